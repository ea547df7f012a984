/*
 * Admin page for a news grid, with export buttons and editing of links between each news item and
 * applications. Editing runs through the session key TempVariableNewsIndex:
 * GridNewsStartRowEditing stores the edited row's news ID and GridNewsInitNewRow stores -1.
 * LinkOnInit then fills the "lbLink" list box with every application and preselects the ones
 * already linked when the key is not -1. On save, GridNewsRowUpdating replaces the edited news
 * item's links with the selected items, and gridNews_RowInserted links the selected items to the
 * newly inserted news ID. GridNewsRowValidating rejects rows with empty fields.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPanel;
using DevExpress.Web.ASPxRoundPanel;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.Classes;
using ArmSADIS.UserControls;

namespace ArmSADIS.ModuleAdmin
{
    public class AdminNews : Page
    {
        /// <summary>
        /// Session key holding the news ID being edited; -1 means a new row is being added.
        /// </summary>
        public const string TempVariableNewsIndex = "tvNewsIndex";
        public const string TempVariableVisibleIndex = "tvVisibleIndex";
        private const string SESSION_AIS_CONTRACTORS = "SESSION_AIS_CONTRACTORS";

        protected ASPxRoundPanel Panel_Info;
        protected PanelContent PanelContent1;
        protected ASPxButton Button_ExportToXLS;
        protected ASPxComboBox cbExportFormat;
        protected ASPxButton btnCustomExport;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected SqlDataSource dsApplication;
        protected SqlDataSource sdsNews;
        protected ASPxGridView gridNews;
        protected PageSizer PageSizer1;

        #region Страница

        protected void Page_Init(object sender, EventArgs e)
        {
            // Table index and grid wrapping are applied only on the first request; postbacks skip
            // them.
            if (!IsPostBack)
            {
                // Обозначаем текущую таблицу!
                SessionManager.SetGlobalTableIndex(Page, 6);
                // wrap
                WrapManager.wrapGridView(Page, gridNews);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Перенастройка датасурсов грида
            EventManager.wrapDataSource(Page, sdsNews, 33, 34, 32, 35, 31, 34);

            // The pager control is reattached to the grid on every load.
            PageSizer1.GridView = gridNews;
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
        }

        #endregion
        #region Кнопки

        protected void ButtonExportToPdfClick(object sender, EventArgs e)
        {
            // PDF and RTF exports call the same report method and differ only in the ExtractType
            // passed.
            SaveManager.NewsReport(Page.Response, ExtractType.EtPdf);
        }

        protected void ButtonExportToRtfClick(object sender, EventArgs e)
        {
            SaveManager.NewsReport(Page.Response, ExtractType.EtRtf);
        }

        protected void ButtonExportToXlsClick(object sender, EventArgs e)
        {
            TableReports.ExportToXlsAdmin(Response, Server, ReportTypesAdmin.AdminNews, -1);
        }

        #endregion
        #region Редактирование

        /// <summary>
        /// Stores the edited row's news ID in session for the update and link-list handlers. The
        /// row is looked up by the key of the row being edited.
        /// </summary>
        protected void GridNewsStartRowEditing(object sender, DevExpress.Web.Data.ASPxStartRowEditingEventArgs e)
        {
            var grid = (ASPxGridView)sender;
            // Получаем ID новостей ***************
            int value = Convert.ToInt32(grid.GetRowValuesByKeyValue(e.EditingKeyValue, "C_NEWS"));
            Session[TempVariableNewsIndex] = value;

            // Validation runs only when an existing row is opened, so its empty fields are flagged
            // as soon as the edit form appears.
            if (!grid.IsNewRowEditing)
            {
                grid.DoRowValidation();
            }
        }

        protected void GridNewsRowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // Reads the ID stored by GridNewsStartRowEditing; if the session entry is missing,
            // Convert.ToInt32(null) yields 0.
            int newsIndex = Convert.ToInt32(Session[TempVariableNewsIndex]);
            var lb = (ASPxListBox)gridNews.FindEditFormTemplateControl("lbLink");
            // All existing links are deleted before the selected ones are re-added, so clearing
            // the selection leaves the news item with no links.
            QueryesSql.DeleteNewsLink(newsIndex);

            if (lb != null)
            {
                // For example, if applications 3 and 7 are selected, rows (newsIndex, 3) and
                // (newsIndex, 7) are added.
                foreach (ListEditItem item in lb.SelectedItems)
                {
                    var applicationId = Convert.ToInt32(item.Value);
                    QueryesSql.AddNewsLink(newsIndex, applicationId);
                }
            }
        }

        #endregion
        #region Фильтры

        protected void LinkOnInit(object sender, EventArgs e)
        {
            var lb = sender as ASPxListBox;
            if (lb != null)
            {
                // Clearing first stops a repeated Init from listing the applications twice.
                lb.Items.Clear();
                var applications = QueryesSql.SelectAllApplications();
                foreach (ListEditItem app in applications)
                {
                    lb.Items.Add(new ListEditItem(app.Text, app.Value));
                }

                // -1 comes from GridNewsInitNewRow, and in that case no item is preselected.
                int newsIndex = Convert.ToInt32(Session[TempVariableNewsIndex]);
                if (newsIndex != -1)
                {
                    var items = QueryesSql.FindNewsLink(newsIndex);
                    // Each linked ID is matched by a linear scan over the list items, so a linked
                    // ID missing from the application list is skipped.
                    foreach (int el in items)
                    {
                        int index = -1;
                        foreach (ListEditItem item in lb.Items)
                        {
                            var id = Convert.ToInt32(item.Value);
                            if (id == el)
                            {
                                index = item.Index;
                                break;
                            }
                        }
                        if (index != -1)
                        {
                            lb.Items[index].Selected = true;
                        }
                    }
                }
            }
        }

        #endregion
        #region Пользовательские выгрузки

        protected void CustomExportOnClick(object sender, EventArgs e)
        {
            // The selected item's value is unboxed directly to ExtractType, so the combo box items
            // must carry ExtractType values.
            var type = (ExtractType)cbExportFormat.SelectedItem.Value;
            SaveManager.NewsReport(Page.Response, type);
        }

        #endregion
        #region Добавление

        protected void GridNewsInitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            // The -1 tells LinkOnInit to leave every application unselected in the new row's form.
            Session[TempVariableNewsIndex] = -1;
            var lb = (ASPxListBox)gridNews.FindEditFormTemplateControl("lbLink");
        }

        protected void gridNews_RowInserted(object sender, DevExpress.Web.Data.ASPxDataInsertedEventArgs e)
        {
            var lb = (ASPxListBox)gridNews.FindEditFormTemplateControl("lbLink");
            // The new news ID comes from a separate query after the insert, and only the items
            // selected in the list box are linked to it.
            var newsIndex = QueryesSql.SelectNewsIdentCurrent();
            if (lb != null)
            {
                foreach (ListEditItem item in lb.SelectedItems)
                {
                    var applicationId = Convert.ToInt32(item.Value);
                    QueryesSql.AddNewsLink(newsIndex, applicationId);
                }
            }
        }

        #endregion
        #region Проверки

        protected void GridNewsRowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            foreach (GridViewColumn column in gridNews.Columns)
            {
                var dataColumn = column as GridViewDataColumn;
                if (dataColumn == null) continue;
                // A data column whose submitted value is null gets its own error text.
                if (e.NewValues[dataColumn.FieldName] == null)
                {
                    e.Errors[dataColumn] = "Данные не заполнены.";
                }
                // The row-level message is set once, at the first column that produces an error,
                // and is kept from then on.
                if (string.IsNullOrEmpty(e.RowError) && e.Errors.Count > 0) e.RowError = "Пожалуйста, заполните все поля.";
            }
        }

        #endregion
    }
}

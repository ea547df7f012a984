/*
 * Admin page for the user accounts grid. It selects the global user table and wraps the grid and
 * its data source with shared managers. Before an insert or update it checks that the login is
 * unique and turns the entered password into a PWD Guid. It also manages contractor links inside
 * each row's detail template. Expanding a row stores its user index and visible index in session,
 * and the contractor-link handlers read them back, so they act on the row expanded last.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxEditors;
using Titul.ArmSADIS.Core;

using ArmSADIS.DataModels;
using System.Data.SqlClient;
using ArmSADIS.ModuleOper.Reports;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using Resources;

namespace ArmSADIS.ModuleAdmin.Sprav
{
    public partial class SpravUser : System.Web.UI.Page
    {
        #region CONSTS

        /// <summary>
        /// These session keys are written when a detail row expands and read by the contractor-link
        /// handlers.
        /// </summary>
        public const string TempVariableUserIndex = "tvUserIndex";
        public const string TempVariableVisibleIndex = "tvVisibleIndex";
        public const string FieldNameGUID = "Identifier";
        public const string FieldNameUserIndex = "C_USER";

        #endregion

        /// <summary>
        /// Table selection and grid wrapping are done only on the first request, not on postbacks.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Выбор используемой таблицы.
                SessionManager.SetGlobalTableIndex(this.Page, (int)(DataTableId.GlobalSprUser));
                WrapManager.wrapGridView(this.Page, GridAccount);
            }
        }

        /// <summary>
        /// Runs on every request, so the delete handler and the data source statements (delete,
        /// insert, update and the three select kinds) are wired again on each postback before the
        /// grid's events fire.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            DialogManager.LoadDeleteHandler(this, phTitul, GridAccount);

            EventManager.wrapDataSource(this.Page, DsAccount,
                StatementType.stDel,
                StatementType.stIns,
                StatementType.stUpd,
                StatementType.stSelTail,
                StatementType.stSelBase,
                StatementType.stSelCount);
            PageSizer1.GridView = GridAccount;
        }

        #region GridAccount Обработчики событий
        // OnRowInserting
        protected void GridAccountRowInserting(Object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            string login = Convert.ToString(e.NewValues["LOGIN"]);
            // A login that is already taken cancels the insert, and the thrown exception carries
            // the formatted message for that login.
            if (QueryesSql.GetLoginExists(login))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, login));
            }
            else
            {
                // A missing ENABLED value is stored as 0.
                e.NewValues["ENABLED"] = e.NewValues["ENABLED"] ?? 0;

                string pwdText = Convert.ToString(e.NewValues["PASSWORD"]);
                // PWD is derived from the entered password and the lowercased login, so logins
                // that differ only in case give the same input for the same password.
                Guid pwd = TitulSecurity.Authorization.MakePwd(pwdText, login.ToLower());
                e.NewValues["PWD"] = pwd;
            }
        }

        // OnRowUpdating
        protected void GridAccountOnRowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            string login = Convert.ToString(e.NewValues["LOGIN"]);
            Int32 userIndex = Convert.ToInt32(e.NewValues[FieldNameUserIndex]);
            // This uniqueness check leaves out the row being edited, identified by its C_USER
            // value, so saving an account without changing its login passes.
            if (QueryesSql.GetLoginExistsWithOutUserIndex(login, userIndex))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, login));
            }
            else
            {
                e.NewValues["ENABLED"] = e.NewValues["ENABLED"] ?? 0;

                // As on insert, PWD is recomputed from the PASSWORD field on every update.
                string pwdText = Convert.ToString(e.NewValues["PASSWORD"]);
                Guid pwd = TitulSecurity.Authorization.MakePwd(pwdText, login.ToLower());
                e.NewValues["PWD"] = pwd;
            }
        }
        
        // Edit (Expanded)
        protected void GridAccountExpandedChanged(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewDetailRowEventArgs e)
        {
            // Collapsing a row leaves the stored indexes as they are; only an expansion records
            // which row the contractor controls belong to.
            if (!e.Expanded) return;
            Session[TempVariableUserIndex] = Convert.ToInt32(((ASPxGridView)sender).GetRowValues(e.VisibleIndex, FieldNameUserIndex));
            Session[TempVariableVisibleIndex] = e.VisibleIndex;
        }

        #endregion

        protected void ButtonExportToPdfClick(object sender, EventArgs e)
        {
            // PDF and RTF exports go through SaveManager.UserList, while the XLS export uses the
            // shared admin table report.
            SaveManager.UserList(Page.Response, ExtractType.EtPdf);
        }

        protected void ButtonExportToRtfClick(object sender, EventArgs e)
        {
            SaveManager.UserList(this.Page.Response, ExtractType.EtRtf);
        }

        protected void ButtonExportToXlsClick(object sender, EventArgs e)
        {
            TableReports.ExportToXlsAdmin(Response, Server, ReportTypesAdmin.SpravUser, 3);
        }

        #region Прикрепление подрядчиков

        protected void DeleteLinkOnClick(object sender, EventArgs e)
        {
            pcDeletePodryadchik.ShowOnPageLoad = true;
        }

        /// <summary>
        /// Rebinds the detail-row controls found at the stored visible index: the linked-contractor
        /// grid and, separately, the contractor combo box, whose selection is then cleared to -1.
        /// Controls not found in that row are skipped.
        /// </summary>
        private void UpdateVc(bool existList, bool availableList)
        {
            Int32 visibleIndex = Convert.ToInt32(Session[TempVariableVisibleIndex]);

            if (existList)
            {
                ASPxGridView gvDetail = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gvExistContractors") as ASPxGridView;
                if (gvDetail != null) gvDetail.DataBind();
            }

            if (availableList)
            {
                ASPxComboBox cbAvailable = GridAccount.FindDetailRowTemplateControl(visibleIndex, "cbAvailableContractor") as ASPxComboBox;
                if (cbAvailable != null)
                {
                    cbAvailable.DataBind();
                    cbAvailable.SelectedIndex = -1;
                }
            }
        }

        protected void AddLinkOnClick(object sender, EventArgs e)
        {
            Int32 userIndex = Convert.ToInt32(Session[TempVariableUserIndex]);
            int visibleIndex = Convert.ToInt32(Session[TempVariableVisibleIndex]);

            ASPxGridView gv = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gvExistContractors") as ASPxGridView;
            ASPxComboBox cb = GridAccount.FindDetailRowTemplateControl(visibleIndex, "cbAvailableContractor") as ASPxComboBox;
            // When a contractor is picked and at least one link is shown, all of the user's links
            // are removed first, so this path leaves the user linked only to the newly chosen
            // contractor.
            if (gv != null && cb != null && cb.SelectedItem != null) if (gv.VisibleRowCount > 0)
            {
                QueryesSql.DeleteAllContractorLink(userIndex);
            }

            if (cb != null) if (cb.SelectedItem != null)
            {
                // The combo item's Identifier value is parsed as a Guid, and both lists are
                // rebound afterwards.
                QueryesSql.AddContractorLink(userIndex, new Guid(Convert.ToString(cb.SelectedItem.GetValue(FieldNameGUID))));
                UpdateVc(true, true);
            }
        }

        /// <summary>
        /// Deletes the link on the focused row of the stored row's detail grid, using its Index
        /// column; when that value is null, nothing is deleted.
        /// </summary>
        protected void pcDeletePodryadchikConfirmAcceptOnClick(object sender, EventArgs e)
        {
            pcDeletePodryadchik.ShowOnPageLoad = false;

            int visibleIndex = Convert.ToInt32(Session[TempVariableVisibleIndex]);

            ASPxGridView gvDetail = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gvExistContractors") as ASPxGridView;
            if (gvDetail != null)
            {
                object idValue = gvDetail.GetRowValues(gvDetail.FocusedRowIndex, "Index");
                if (idValue != null)
                {
                    QueryesSql.DeleteContractorLink(Convert.ToInt32(idValue));
                    UpdateVc(true, true);
                }
            }
        }
        #endregion

        protected void mGeneratePasswordsForAllClick(object sender, EventArgs e)
        {
            // The grid is rebound so that it reloads after the generation query.
            QueryesSql.GenerateContractorsUsers();
            GridAccount.DataBind();
        }
    }
}

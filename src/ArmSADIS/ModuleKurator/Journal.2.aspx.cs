using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxCallbackPanel;
using DevExpress.Web.ASPxPanel;
using ArmSADIS.Classes;
using ArmSADIS.ModuleOper;
using ArmSADIS.ModuleOper.Reports;
using ArmSADIS.UserControls;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.Core.ModuleUser.Journal;

namespace ArmSADIS.ModuleKurator
{
    using Tallaza.ArmSADIS.Core;
    using Classes.HighLevel;
    using Abstract;

    public class JournalKurator : Page, IMostJournalReportHtml
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel cbUpdatePanel;
        protected UpdateProgress UpdateProgress1;
        protected ASPxComboBox ComboBox_Contract;
        protected UpdatePanel JournalDataFiltersUPanel;
        protected JournalDataFilter JournalDataFilters1;
        protected ASPxMenu MenuInstruments;
        protected ASPxMenu menuReports;
        protected ObjectDataSource DSContracts;
        protected SqlDataSource DSMessages;
        protected SqlDataSource dsCommentStatus;
        protected SqlDataSource dsMessageStatus;
        protected SqlDataSource dsJournalDetails;
        protected JournalFilters JournalFilters1;
        protected UpdatePanel gridUpdatePanel;
        protected ASPxGridView gridView;
        protected PageSizer PageSizer1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxPopupControl popup;
        protected ASPxCallbackPanel callbackPanel;
        protected ASPxGridView gridMessages;
        protected ASPxPopupControl popupComment;
        protected ASPxCallbackPanel popupCommentCallbackPanel;
        protected ASPxMemo lbCommentKurator;
        protected ASPxMemo lbCommentUser;
        protected ASPxButton btnSaveComment;
        protected ASPxButton btnCommentCancel;
        protected ASPxPopupControl commentPopup;
        protected ASPxCallbackPanel commentPopupCallbackPanel;
        protected ASPxMemo commentMemo;
        protected ASPxButton btnRefuseWorks;
        protected ASPxButton btnSendCommentCancel;
        protected UpdatePanel UpdatePanelStat;
        protected ASPxPopupControl popup_Stat;
        protected PopupControlContentControl popup_Stat_panel;
        protected ASPxCallbackPanel callbackStat;
        protected PanelContent PanelContent100;
        protected JournalStatistic JournalStatistic1;
        protected ASPxButton popup_StatCancel;

        private static string __takeJournals = "takeJournals";

        public string[] HtmlReportColumns => new [] { "DATE", "N_MAKER", "N_ROAD", "N_OBJECT", "N_ELEMENT", "N_LOCATION", "NAME", "N_UNIT", "VALUE", "COSTONEWORK_NOW", "WORK_COST", "IS_CONTROLLED" };

        public ASPxGridView GridView => gridView;

        public object Data => JournalFilters1.DataView;

        public string CommentImageSrc(int commentStatus)
        {
            if (commentStatus == 1) return "~/Images/Buttons/comment-only-kurator.png";
            if (commentStatus == 2) return "~/Images/Buttons/comment.png";
            if (commentStatus == 3) return "~/Images/Buttons/comments.png";

            return "~/Images/Buttons/comment_add.png";
        }

        // Процедура установки контракта
        private void SetContractData(int contractId, string expression)
        {
            SessionManager.UserContractID = contractId;

            DataTable table;
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalGrid(contractId, out table), ExceptionAction.eaErrorPage);
            JournalFilters1.DataTable = table;

            DatabindGrid();
        }

        // Привязка информации к гриду
        private void DatabindGrid()
        {
            if (ComboBox_Contract.SelectedIndex != -1)
            {
                var view = JournalFilters1.DataView;
                gridView.DataSource = view;
                gridView.DataBind();
            }
            else gridView.DataSource = null;            
        }

        // Проверка контролов
        private void Check_Controls()
        {
            var flag = ComboBox_Contract.SelectedIndex == -1;
            gridView.Enabled = !flag;
        }

        // Загрузка списка контрактов
        private bool LoadContracts(int userId)
        {
            List<ObjectItem> objectsByUserId;
            ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetKuratorObjects(userId, out objectsByUserId), ExceptionAction.eaErrorPage);

            var contracts = new List<ContractItem>();
            var expression = string.Empty;
            foreach (var obj in objectsByUserId)
            {
                expression += string.Format(",{0}", obj.ObjectGuid.ToString().ToUpper());

                var found = contracts.FirstOrDefault(x => x.ContractId == obj.ContractId);
                if (found == null) contracts.Add(new ContractItem(0, obj.ContractId, obj.ContractorId, obj.BlockName, obj.ContractorName, obj.GeneralContractName, obj.GeneralContractorName, Guid.Empty));
            }

            Session["Contracts"] = contracts;
            SessionManager.KuratorExpression = expression.Length > 0 ? expression.Substring(1) : string.Empty;

            return contracts != null && contracts.Count > 0;
        }

        // Инициализация контрактов
        private void InitContract()
        {
            // Привязка данных
            ComboBox_Contract.DataBind();
            if (ComboBox_Contract.Items.Count > 0)
            {
                // Поиск контракта из сессии
                var index = SessionManager.UserContractID;

                // Выбор текшего значения
                ComboBox_Contract.SelectedIndex = ComboBox_Contract.Items.IndexOfValue(index ?? ComboBox_Contract.Items[0].Value);
                if (ComboBox_Contract.SelectedIndex == -1) ComboBox_Contract.SelectedIndex = 0;
                ComboBox_Contract_SelectedIndexChanged(ComboBox_Contract, new EventArgs());
            }
        }

        // Возвращает список контрактов
        public List<ContractItem> GetContracts()
        {
            return Session["Contracts"] as List<ContractItem>;
        }

        #region Event Handling

        protected void Page_Load(object sender, EventArgs e)
        {
            JournalFilters1.GridView = this.gridView;

            if (!IsPostBack)
            {
                Session["selectedWorkStatus"] = null;
                GeneratorDbControls.UpdateConnectionStrings(Request);
                var currentUserIndex = Convert.ToInt32(Session["CurrentUserIndex"]);
                if (currentUserIndex == 0)
                {
                    Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx");
                }
                if (!LoadContracts(currentUserIndex))
                    Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx");
                // Инициализация контрактов
                InitContract();
            }

            if (IsCallback && !gridView.IsEditing)
            {
                DatabindGrid();
                Check_Controls();
            }

            PageSizer1.CallbackFunction = DatabindGrid;
            PageSizer1.GridView = gridView;

            JournalDataFilters1.JournalFilters = JournalFilters1;
            JournalDataFilters1.CallbackFunction = DatabindGrid;
        }

        protected void callbackPanel_Callback(object source, CallbackEventArgsBase e)
        {
            Session["JournalId"] = e.Parameter;
            gridMessages.DataBind();
        }

        protected void checkboxControlled_Init(object sender, EventArgs e)
        {
            ASPxCheckBox checkBox = sender as ASPxCheckBox;
            GridViewDataItemTemplateContainer Container = (GridViewDataItemTemplateContainer)checkBox.NamingContainer;

            bool flag = Convert.ToBoolean(gridView.GetRowValuesByKeyValue(Container.KeyValue, "IS_CONTROLLED"));
            checkBox.Checked = flag;
        }

        protected void checkboxControlled_CheckedChanged(object sender, EventArgs e)
        {
            ASPxCheckBox checkBox = sender as ASPxCheckBox;
            byte _isControlled = (byte)(checkBox.Checked ? 1 : 0);
            GridViewDataItemTemplateContainer Container = (GridViewDataItemTemplateContainer)checkBox.NamingContainer;

            var _cJournal = gridView.GetRowValuesByKeyValue(Container.KeyValue, "C_JOURNAL");
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalIsControlled(Convert.ToInt32(_cJournal), _isControlled), ExceptionAction.eaErrorPage);
            RefreshGrid();

            // Привязка Статистики
            JournalStatistic1.GridView.DataBind();
        }

        protected void ComboBox_Contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetContractData(Convert.ToInt32(ComboBox_Contract.Value), SessionManager.KuratorExpression);

            ASPxComboBox comboBox = sender as ASPxComboBox;
            SessionManager.SelectedContractInfo = new SessionManager.SelectedContractInfoModel()
            {
                ContractorName = (string)comboBox.SelectedItem.GetValue("ContractorName"),
                BlockName = (string)comboBox.SelectedItem.GetValue("BlockName"),
                GenContractName = (string)comboBox.SelectedItem.GetValue("GenContractName"),
                GeneralContractorName = (string)comboBox.SelectedItem.GetValue("GenContractorName")
            };
        }

        protected void gridView_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            Session["TreeListMessageTypeId"] = e.GetValue("C_MESSAGE_TYPE");
            if (e.RowType == GridViewRowType.Data)
            {
                var val = e.GetValue("WORK_STATUS") != null ? e.GetValue("WORK_STATUS") : null;
                switch (Convert.ToInt32(val))
                {
                    case (int)WorkStatus.Undefined: e.Row.CssClass = "simple-row"; break;
                    case (int)WorkStatus.Commented: e.Row.CssClass = "comment-row"; break;
                    case (int)WorkStatus.Accepted: e.Row.CssClass = "controlled-row"; break;
                    case (int)WorkStatus.IsInAct: e.Row.CssClass = "is-in-act-row"; break;
                    default: e.Row.CssClass = "simple-row"; break;
                }
            }
        }

        protected void gridView_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.DataColumn.FieldName == "C_MESSAGE_TYPE" && e.CellValue != DBNull.Value)
            {
                var messType = Convert.ToInt32(Session["TreeListMessageTypeId"]);
                if (messType == 0) e.Cell.Text = null;
                e.Cell.BackColor = Additioanal.GetMessageColor((JournalMessageTypes)messType);
            }

            if (e.DataColumn.FieldName == "WORK_STATUS")
            {
                switch (Convert.ToInt32(e.CellValue))
                {
                    case (int)WorkStatus.Undefined: e.Cell.Text = "Не проверена"; break;
                    case (int)WorkStatus.IsInAct: e.Cell.Text = "Перемещена в акт"; break;
                    case (int)WorkStatus.Accepted: e.Cell.Text = "Принята"; break;
                    case (int)WorkStatus.Refused: e.Cell.Text = "Отказана"; break;
                }
            }
        }

        protected void gridViewOnAutoFilterCellEditorCreate(object sender, ASPxGridViewEditorCreateEventArgs e)
        {
            if (e.Column.FieldName == "WORK_STATUS")
            {
                var editor = new DropDownEditProperties();
                e.EditorProperties = editor;
            }
        }

        protected void gridViewAutoFilterCellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.FieldName == "WORK_STATUS")
            {
                ASPxDropDownEdit editor = e.Editor as ASPxDropDownEdit;
                editor.ClientInstanceName = "checkComboBox";
                editor.DropDownWindowTemplate = new WorkStatusTemplate();
            }

            if (e.Column.FieldName == "COMMENT_STATUS")
            {
                var editor = e.Editor as ASPxComboBox;
                foreach (ListEditItem item in editor.Items)
                {
                    var val = Convert.ToInt32(item.Value);
                    switch (val)
                    {
                        case 0: item.Text = "Без комментариев"; break;
                        case 1: item.Text = "Только куратор"; break;
                        case 2: item.Text = "Только подрядчик"; break;
                        case 3: item.Text = "Диалог"; break;
                    }
                    item.ImageUrl = CommentImageSrc(val);
                }
            }
        }

        class WorkStatusTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                var session = System.Web.HttpContext.Current.Session["selectedWorkStatus"];
                var selectedWorkStatus = session != null ? session as List<int> : new List<int>();

                var hlAll = new ASPxHyperLink()
                {
                    Text = "(Все)",
                    Cursor = "pointer",
                    CssClass = "filter-hlink-all"
                };
                hlAll.ClientSideEvents.Click = "hlSetAllWorkStatus";

                var listBox = new ASPxListBox()
                {
                    SelectionMode = DevExpress.Web.ASPxEditors.ListEditSelectionMode.CheckColumn,
                    ClientInstanceName = "checkListBox"
                };
                listBox.ClientSideEvents.SelectedIndexChanged = "OnListBoxSelectionChanged";
                listBox.Items.Add(new ListEditItem() { Text = "Не проверена", Value = 0, Selected = selectedWorkStatus.Contains(0) });
                listBox.Items.Add(new ListEditItem() { Text = "Перемещено в акт", Value = 1, Selected = selectedWorkStatus.Contains(1) });
                listBox.Items.Add(new ListEditItem() { Text = "Принято", Value = 2, Selected = selectedWorkStatus.Contains(2) });
                listBox.Items.Add(new ListEditItem() { Text = "Отказано", Value = 3, Selected = selectedWorkStatus.Contains(3) });

                var button = new ASPxButton()
                {
                    Text = "Применить",
                    CssClass = "filter-button",
                    AutoPostBack = false,
                    ClientEnabled = selectedWorkStatus.Count > 0,
                    ClientInstanceName = "btnSetWorkStatusFilter"
                };
                button.ClientSideEvents.Click = "function(s,e){setWorkStatusFilters();}";

                container.Controls.Add(hlAll);
                container.Controls.Add(listBox);
                container.Controls.Add(button);
            }
        }

        protected void gridViewCustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            var parameters = e.Parameters;
            var ids = e.Parameters.Split(';');
            var selectedWorkStatus = new List<int>();

            foreach (var id in ids)
            {
                if (!string.IsNullOrEmpty(id))
                    selectedWorkStatus.Add(Convert.ToInt32(id));
            }

            var filterExpression = string.Empty;
            foreach (var workStatus in selectedWorkStatus)
            {
                filterExpression += workStatus + ",";
            }
            if (!string.IsNullOrEmpty(filterExpression))
            {
                gridView.FilterExpression = string.Format("[WORK_STATUS] IN ({0})", filterExpression.Substring(0, filterExpression.Length - 1));
            }
            else
            {
                gridView.FilterExpression = null;
            }
            Session["selectedWorkStatus"] = selectedWorkStatus.Count == 0 ? null : selectedWorkStatus;
        }

        protected void gridViewAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            if (e.CallbackName == "APPLYFILTER")
            {
                Session["selectedWorkStatus"] = null;
            }
        }

        protected void gridMessages_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            Session["GridViewMessageTypeId"] = e.GetValue("C_TYPE_MESSAGE");
        }

        protected void gridMessages_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.DataColumn.FieldName == "N_TYPE_MESSAGE" && e.CellValue != DBNull.Value)
            {
                var messType = Convert.ToInt32(Session["GridViewMessageTypeId"]);
                e.Cell.BackColor = Additioanal.GetMessageColor((JournalMessageTypes)messType);
                e.Cell.Font.Bold = true;
            }
        }

        protected void staticPanell_Callback(object source, CallbackEventArgsBase e)
        {
            JournalStatistic1.GridView.DataBind();
        }

        [Obsolete]
        protected void btnbtnCollapse_Click(object sender, EventArgs e)
        {
            gridView.CollapseAll();
        }

        [Obsolete]
        protected void btnbtnExpand_Click(object sender, EventArgs e)
        {
            gridView.ExpandAll();
        }

        protected void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            ASPxCheckBox checkBox = sender as ASPxCheckBox;
            var isVisible = checkBox.Checked;

            foreach (DataRow row in JournalFilters1.DataTable.Rows)
            {
                row["IS_CONTROLLED"] = isVisible;
                ExceptionHandler.CheckIfErrorDB(
                    QueriesJournalSql.Update_JornalIsControlled(Convert.ToInt32(row["C_JOURNAL"]), Convert.ToByte(isVisible)),
                    ExceptionAction.eaErrorPage);
            }

            RefreshGrid();
        }

        protected void cbSelectAll_Init(object sender, EventArgs e)
        {
            var headerCheckBox = sender as ASPxCheckBox;
            GridViewDataItemTemplateContainer Container = (GridViewDataItemTemplateContainer)headerCheckBox.NamingContainer;

            var dataTable = JournalFilters1.DataTable;
            var array = dataTable.Select("IS_CONTROLLED=1");

            headerCheckBox.Checked = dataTable.Rows.Count == array.Length;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            if (ComboBox_Contract.SelectedItem == null) return;

            int contractID = Convert.ToInt32(ComboBox_Contract.SelectedItem.Value);

            TableReports.ExportToXlsUser(Response, Server, ReportTypesUser.UserJournal, contractID);
        }

        protected void hlOperatorCommentInit(object sender, EventArgs e)
        {
            ASPxHyperLink hyperLink = sender as ASPxHyperLink;
            GridViewDataItemTemplateContainer Container = (GridViewDataItemTemplateContainer)hyperLink.NamingContainer;

            var row = JournalFilters1.DataTable.Rows.Find(Container.KeyValue);
            var commentKurator = row["COMMENT_KURATOR"].ToString();
            if (string.IsNullOrEmpty(commentKurator))
            {
                if (!Convert.ToBoolean(row["IS_CONTROLLED"]))
                    hyperLink.Text = "Добавить комментарий";
            }
            else hyperLink.Text = commentKurator;

            hyperLink.ClientSideEvents.Click = string.Format("function(s, e) {{ alert; {0}.StartEditRow('{1}'); }}", Container.Grid.ClientInstanceName, Container.VisibleIndex);
        }

        private void RefreshGrid()
        {
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var expression = SessionManager.KuratorExpression;

            SetContractData(contractId, expression);
            DatabindGrid();
        }

        protected void popupCommentCallbackPanelCallback(object sender, CallbackEventArgsBase e)
        {
            string kuratorComment;
            string userComment;
            
            QueriesJournalSql.Get_Comment(Convert.ToInt32(e.Parameter), out kuratorComment, out userComment);

            lbCommentUser.Text = userComment;
            lbCommentKurator.Text = kuratorComment;
            Session["C_COMMENT_JOURNAL_ID"] = (e.Parameter);
        }

        protected void commentPopupCallback(object sender, CallbackEventArgsBase e)
        {
            commentMemo.Text = string.Empty;

            var selectedKeys = gridView.GetSelectedFieldValues("C_JOURNAL");
            var takeJournals = string.Empty;
            foreach (var key in selectedKeys)
            {
                takeJournals += string.Format(",{0}", key);
            }

            Session[__takeJournals] = takeJournals.Length > 0 ? takeJournals.Substring(1) : string.Empty;
        }

        protected void WorksTake(object sender, EventArgs e)
        {
            var selectedKeys = gridView.GetSelectedFieldValues("C_JOURNAL");
            var takeJournals = string.Empty;
            foreach (var key in selectedKeys)
            {
                takeJournals += string.Format(",{0}", key);
            }

            if (takeJournals.Length == 0) return;
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.UpdateJournalControlledForMany(takeJournals.Substring(1), true, null), ExceptionAction.eaErrorPage);
            RefreshGrid();
            gridView.Selection.UnselectAll();

            // Привязка Статистики
            JournalStatistic1.GridView.DataBind();
        }

        protected void WorksRefuse(object sender, EventArgs e)
        {
            var comment = commentMemo.Text;
            var takeJournals = Session[__takeJournals] as string;
            if (string.IsNullOrEmpty(takeJournals)) return;

            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.UpdateJournalControlledForMany(takeJournals, false, comment), ExceptionAction.eaErrorPage);
            RefreshGrid();
            gridView.Selection.UnselectAll();

            // Привязка Статистики
            JournalStatistic1.GridView.DataBind();
        }

        protected void btnSaveCommentClick(object sender, EventArgs e)
        {
            int _cCommentJournalId = Convert.ToInt32(Session["C_COMMENT_JOURNAL_ID"]);
            string _comment = lbCommentKurator.Text;

            if (!string.IsNullOrEmpty(_comment))
            {
                QueriesJournalSql.Update_Comment(_cCommentJournalId, _comment, true);
                RefreshGrid();

                // Привязка Статистики
                JournalStatistic1.GridView.DataBind();

                lbCommentKurator.Text = null;
                lbCommentUser.Text = null;
            }
        }

        protected void gridViewDetailsDataSelect(object sender, EventArgs e)
        {
            Session["SelectJournalKuratorIndex"] = (sender as ASPxGridView).GetMasterRowKeyValue();
        }

        protected void gridViewDetailRowGetButtonVisibility(object sender, ASPxGridViewDetailRowButtonEventArgs e)
        {
            int details = Convert.ToInt32(gridView.GetRowValuesByKeyValue(e.KeyValue, "DETAILS_COUNT"));
            e.ButtonState = (details > 0) ? GridViewDetailRowButtonState.Visible : GridViewDetailRowButtonState.Hidden;
        }
        #endregion
    }
}

/*
 * Shows a curator the work journal rows of one selected contract in a DevExpress grid and lets
 * them mark rows as controlled. The chosen contract id lives in SessionManager.UserContractID.
 * SetContractData loads that contract's table into JournalFilters1, and DatabindGrid binds a
 * filtered view of it to gridView. Many handlers pass values to each other through the Session:
 * contracts, journal ids and the message type of the row being rendered. Every change to the
 * controlled flag is written to the database first. The whole table is then reloaded through
 * RefreshGrid, so the grid shows stored values rather than edited in-memory rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using ArmSADIS.Abstract;
using ArmSADIS.Classes;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.Core.ModuleUser.Journal;
using ArmSADIS.UserControls;
using DevExpress.Data;
using DevExpress.Web.ASPxCallbackPanel;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPanel;
using DevExpress.Web.ASPxPopupControl;
using System.Web.UI;
using ArmSADIS.ModuleOper.Reports;
using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.ModuleKurator
{
    /// <summary>
    /// Implements IMostJournalReportHtml through HtmlReportColumns, GridView and Data, exposing the
    /// grid and its data for HTML reports.
    /// </summary>
    public class JournalKuratorTest : Page, IMostJournalReportHtml
    {
        #region controls

        protected ScriptManager ScriptManager1;
        protected UpdatePanel cbUpdatePanel;
        protected UpdateProgress UpdateProgress1;
        protected ASPxComboBox ComboBox_Contract;
        protected UpdatePanel UpdatePanelJDF;
        protected JournalDataFilter JournalDataFilters1;
        protected ASPxButton ASPxButton1;
        protected UpdatePanel UpdatePanel2;
        protected ASPxButton btnShowPrintHtml;
        protected UpdatePanel UpdatePanel3;
        protected ASPxButton btnStatistic;
        protected UpdatePanel UpdatePanelStat;
        protected ASPxPopupControl popup_Stat;
        protected PopupControlContentControl popup_Stat_panel;
        protected ASPxCallbackPanel callbackStat;
        protected PanelContent PanelContent100;
        protected JournalStatistic JournalStatistic1;
        protected ASPxButton popup_StatCancel;
        protected ASPxButton btnRefuse;
        protected JournalFilters JournalFilters1;
        protected UpdatePanel UpdatePanel1;
        protected ObjectDataSource DSContracts;
        protected SqlDataSource DSMessages;
        protected UpdatePanel gridUpdatePanel;
        protected ASPxGridView gridView;
        protected PageSizer PageSizer1;
        protected ASPxPopupControl popup;
        protected ASPxCallbackPanel callbackPanel;
        protected ASPxGridView gridMessages;
        protected ASPxPopupControl popupComment;
        protected ASPxCallbackPanel popupCommentCallbackPanel;
        protected UpdatePanel upJornalComments;
        protected ASPxPopupControl pcJornalComments;
        protected ASPxCallbackPanel cpJornalComments;
        protected JournalCommentsForWork JournalCommentsForWork1;
        protected ASPxButton ASPxButton2;
        protected ASPxButton ASPxButton3;

        #endregion

        #region Event Handlers

        public string[] HtmlReportColumns
        {
            get
            {
                // A new array is built on each call, so callers may change it freely.
                return new[] { "DATE", "N_MAKER", "N_ROAD", "N_OBJECT", "N_ELEMENT", "N_LOCATION", "NAME", "N_UNIT", "VALUE", "COSTONEWORK_NOW", "WORK_COST", "IS_CONTROLLED" };

            }
        }

        public ASPxGridView GridView
        {
            get { return gridView; }
        }

        public Object Data
        {
            get { return JournalFilters1.DataView; }
        }

        #endregion

        /// <summary>
        /// Выполняем переход к контракту, получение построчных данных журнала, обновление грида.
        /// </summary>
        /// <param name="contractId"></param>
        private void SetContractData(int contractId)
        {
            // The id is stored before loading, and RefreshGrid later reads it back to reload the
            // same contract.
            SessionManager.UserContractID = contractId;
            DataTable dt;

            // On a database error ExceptionHandler is told to use the error page action, and dt is
            // only used after that check.
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalGrid(contractId, out dt), ExceptionAction.eaErrorPage);

            // JournalFilters1 owns the loaded table. DatabindGrid, Data and the checkbox handlers
            // all read it from there.
            JournalFilters1.DataTable = dt;

            DatabindGrid();
        }
        /// <summary>
        /// Обновляем грид
        /// </summary>
        private void DatabindGrid()
        {
            // With no contract selected the grid is left unbound, because its source is only set
            // to null.
            if (ComboBox_Contract.SelectedIndex != -1)
            {
                // Обновление данных
                var dv = JournalFilters1.DataView;
                // Hides rows that have only a curator comment. A row with COMMENT_KURATOR "x" and
                // COMMENT_USER null is hidden. A row with both null, or with any user comment, is
                // shown.
                dv.RowFilter = "(COMMENT_KURATOR IS NULL AND COMMENT_USER IS NULL) OR (COMMENT_USER IS NOT NULL)";

                gridView.DataSource = dv;
                gridView.DataBind();
            }
            else
            {
                gridView.DataSource = null;
            }
        }
        /// <summary>
        /// Делаем активными или нет кнопки
        /// </summary>
        private void Check_Controls()
        {
            // The grid is usable only while a contract is selected.
            bool enabled = (ComboBox_Contract.SelectedIndex != -1);
            gridView.Enabled = enabled;
        }
        /// <summary>
        /// Загружает контракты и уст-ит текущий
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        private bool LoadContracts(int userId)
        {
            List<ContractItem> contracts = null;
            // An error page action ends the flow on a database error, so contracts is only checked
            // after a successful query.
            ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContracts(userId, out contracts), ExceptionAction.eaErrorPage);

            // Stored so GetContracts can hand the same list back on later requests.
            Session["Contracts"] = contracts;

            // Returns false for both a null and an empty list, and Page_Load then sends the user
            // to the no-contracts page.
            return contracts != null && contracts.Count > 0;
        }

        private void InitContract()
        {
            ComboBox_Contract.DataBind();

            if (ComboBox_Contract.Items.Count > 0)
            {
                int? userContractId = SessionManager.UserContractID;
                object value = ComboBox_Contract.Items[0].Value;
                // Prefers the contract kept in the session from an earlier visit. The first item's
                // value is used only when the session holds none.
                ComboBox_Contract.SelectedIndex = ComboBox_Contract.Items.IndexOfValue(userContractId.HasValue ? userContractId : value);

                // Setting SelectedIndex in code does not run the change handler, so it is called
                // directly to load the chosen contract's data.
                ComboBox_Contract_SelectedIndexChanged(ComboBox_Contract, new EventArgs());
            }
        }

        public List<ContractItem> GetContracts()
        {
            // Returns null if the session entry is missing or holds another type.
            return Session["Contracts"] as List<ContractItem>;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request so the filters always point at this page's grid.
            JournalFilters1.GridView = gridView;
           
            
            if (!IsPostBack)
            {
                // The rest of the first-load setup runs after the connection strings are updated
                // from the request.
                GeneratorDbControls.UpdateConnectionStrings(Request);

                   // The current user's index is read from the session and passed to
                   // LoadContracts.
                   int idUserKURATOR = Convert.ToInt32(Session["CurrentUserIndex"]);

                // Response.Redirect with one argument ends the request, so InitContract runs only
                // when the user has contracts.
                if (!LoadContracts(idUserKURATOR)) Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx");
                InitContract();
            }

            // Skipped while a row is being edited, because rebinding would replace the data under
            // the editor.
            if (IsCallback && !gridView.IsEditing)
            {
                DatabindGrid();
                Check_Controls();
            }

            // These delegates are set on every request, so paging and data filters rebind the grid
            // through DatabindGrid.
            PageSizer1.CallbackFunction = DatabindGrid;
            PageSizer1.GridView = gridView;
            JournalDataFilters1.JournalFilters = JournalFilters1;
            JournalDataFilters1.CallbackFunction = DatabindGrid;
        }

        protected void callbackPanel_Callback(object source, CallbackEventArgsBase e)
        {
            // Stored before binding, so the id is already in the session when gridMessages binds.
            Session["JournalId"] = e.Parameter;
            gridMessages.DataBind();
        }

        protected void checkboxControlled_Init(object sender, EventArgs e)
        {

            ASPxCheckBox cb = sender as ASPxCheckBox;
            GridViewDataItemTemplateContainer container = cb.NamingContainer as GridViewDataItemTemplateContainer;

            // Reads IS_CONTROLLED for this template's row by its key, so the box shows the stored
            // flag.
            bool ChekedIs = Convert.ToBoolean(gridView.GetRowValuesByKeyValue(container.KeyValue, "IS_CONTROLLED"));

            cb.Checked = ChekedIs;
        }

        protected void checkboxControlled_CheckedChanged(object sender, EventArgs e)
        {

            ASPxCheckBox cb = sender as ASPxCheckBox;//Check box 
            // Gives 1 for checked and 0 for unchecked, the byte form Update_JornalIsControlled
            // takes.
            byte is_controlled = Convert.ToByte(cb.Checked ? 1 : 0);//проверка сост бокса
            GridViewDataItemTemplateContainer container = cb.NamingContainer as GridViewDataItemTemplateContainer;//текущий контэйнер грида

            //получ идентификатора записи
            object journalId = gridView.GetRowValuesByKeyValue(container.KeyValue, "C_JOURNAL");

            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalIsControlled(Convert.ToInt32(journalId), is_controlled), ExceptionAction.eaErrorPage);

            // Reloads the contract from the database, so the grid shows the saved flag. The
            // statistics grid is rebound because its figures depend on the same flag.
            RefreshGrid();
            JournalStatistic1.GridView.DataBind();
        }

        protected void ComboBox_Contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            SetContractData(Convert.ToInt32(ComboBox_Contract.Value));
            var masterId = SessionManager.GetUserGeneralContractorId(Page);
        }

        protected void gridView_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {

            // Saved for the cell handler gridView_HtmlDataCellPrepared, before the filter row
            // returns early.
            Session["TreeListMessageTypeId"] = e.GetValue("C_MESSAGE_TYPE");

            if (e.RowType == GridViewRowType.Filter) return;

            if (Convert.ToString(e.GetValue("COMMENT_KURATOR")) != string.Empty)
            {
                e.Row.CssClass = "comment-row";
            }

            // Set after comment-row, so a row that has a curator comment and IS_CONTROLLED equal
            // to a boxed int 1 ends up with controlled-row.
            if (Equals(e.GetValue("IS_CONTROLLED"), 1))
            {
                e.Row.CssClass = "controlled-row";
            }
        }

        protected void gridView_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.DataColumn.FieldName == "N_MESSAGE_TYPE" && e.CellValue != DBNull.Value)
            {
                // A missing session value converts to 0, and id 0 keeps the default background.
                int id = Convert.ToInt32(Session["TreeListMessageTypeId"]);
                if (id == 0) return;

                // Looks up the background color for this message type through
                // Additioanal.GetMessageColor.
                e.Cell.BackColor = Additioanal.GetMessageColor((JournalMessageTypes)id);
            }
        }

        protected void gridMessages_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            // Read by gridMessages_HtmlDataCellPrepared to color the message type cell.
            Session["GridViewMessageTypeId"] = e.GetValue("C_TYPE_MESSAGE");
        }

        protected void gridMessages_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.DataColumn.FieldName == "N_TYPE_MESSAGE" && e.CellValue != DBNull.Value)
            {
                // Unlike the main grid there is no zero check, so every non-null type cell is
                // colored and made bold.
                int id = Convert.ToInt32(Session["GridViewMessageTypeId"]);
                e.Cell.BackColor = Additioanal.GetMessageColor((JournalMessageTypes)id);
                e.Cell.Font.Bold = true;
            }
        }

        protected void staticPanell_Callback(object source, CallbackEventArgsBase e)
        {
            // Rebinds the statistics grid when its panel calls back.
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
            var cb = sender as ASPxCheckBox;//Check box 

            bool selectAll = cb.Checked;

            // Walks the full loaded table, not the filtered view, so rows hidden by the filter are
            // changed too. One update call is made per row.
            foreach(DataRow dr in JournalFilters1.DataTable.Rows)
            {
                dr["IS_CONTROLLED"] = selectAll;
                // Convert.ToByte gives 1 for true and 0 for false.
                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalIsControlled(Convert.ToInt32(dr["C_JOURNAL"]), Convert.ToByte(selectAll)), ExceptionAction.eaErrorPage);
            }

            RefreshGrid();
        }

        protected void cbSelectAll_Init(object sender, EventArgs e)
        {

            ASPxCheckBox cb = sender as ASPxCheckBox;
            var container = cb.NamingContainer as GridViewDataItemTemplateContainer;

            DataTable dt = JournalFilters1.DataTable;
            DataRow[] drs = dt.Select("IS_CONTROLLED=1");

            // Checked only when every row has IS_CONTROLLED=1. An empty table gives 0 == 0, so the
            // box is checked.
            bool selectAllCheck = dt.Rows.Count == drs.Length;
            cb.Checked = selectAllCheck;
        }



        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Does nothing when no contract is selected.
            if (ComboBox_Contract.SelectedItem == null) return;
            int contractId = Convert.ToInt32(ComboBox_Contract.SelectedItem.Value);

            // Writes the selected contract's user journal as an XLS file to the response.
            TableReports.ExportToXlsUser(Response, Server, ReportTypesUser.UserJournal, contractId);
        }
        protected void hlOperatorCommentInit(object sender, EventArgs e)
        {
            ASPxHyperLink hl = sender as ASPxHyperLink;
            GridViewDataItemTemplateContainer container = hl.NamingContainer as GridViewDataItemTemplateContainer;

            // DataRowCollection.Find needs a primary key on the table, and throws when none is
            // set.
            var row = JournalFilters1.DataTable.Rows.Find(container.KeyValue);
            var comment = row["COMMENT_KURATOR"].ToString();

            // No comment shows "Добавить комментарий" only on uncontrolled rows. Controlled rows
            // without a comment keep the link's default text.
            if (string.IsNullOrEmpty(comment))
            {
                if (!Convert.ToBoolean(row["IS_CONTROLLED"]))
                    hl.Text = "Добавить комментарий";
            }
            else
            {
                hl.Text = comment;
            }

            // Clicking the link opens this row for editing in the client grid by its visible
            // index.
            hl.ClientSideEvents.Click = String.Format(@"function(s, e) {{ alert; {0}.StartEditRow('{1}'); }}",
                                                      container.Grid.ClientInstanceName, container.VisibleIndex);
        }

        private void RefreshGrid()
        {
            // Uses the contract id saved by SetContractData. A null id converts to 0.
            int contractId = Convert.ToInt32(SessionManager.UserContractID);
            SetContractData(contractId);
            DatabindGrid();
        }

        protected void popupCommentCallbackPanelCallback(object sender, CallbackEventArgsBase e)
        {
            // Keeps the ids of the currently selected rows in the session.
            List<object> rows = gridView.GetSelectedFieldValues("C_JOURNAL");
            Session["JOURNAL_IDS_FOR_COMMENT"] = rows;
        }

        protected void btnSaveCommentClick(object sender, EventArgs e)
        {
        }
        protected void btnCommentCancelClick(object sender, EventArgs e)
        {
            // Rebinds the grid after a comment is cancelled.
            DatabindGrid();
        }

        protected void cpJornalCommentsCallback(object sender, CallbackEventArgsBase e)
        {

            List<object> idsList = gridView.GetSelectedFieldValues("C_JOURNAL");
            List<object> ids = idsList != null ? idsList : null;
            // With no selection the comments control is rebound without writing
            // Session["JOURNAL_IDS"], which keeps any earlier value.
            if (ids == null || ids.Count == 0)
            {
                JournalCommentsForWork1.DataBind();
            }
            else
            {
                string idsString = string.Empty;
                foreach (var id in ids)
                {
                    idsString += id + ",";
                }
                // Drops the trailing comma. For selected ids 12 and 15 the loop builds "12,15,"
                // and this gives "12,15".
                idsString = idsString.Substring(0, idsString.Length - 1);
                Session["JOURNAL_IDS"] = idsString;
                JournalCommentsForWork1.DataBind();
            }
        }
    }
}

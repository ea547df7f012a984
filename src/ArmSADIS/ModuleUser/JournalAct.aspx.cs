/*
 * Shows the acts of the selected contract as a tree and lets the user add, edit and delete acts
 * and their sanction names through the tree's edit form. It also builds an acceptance report for
 * the focused node. Picking a contract loads the tree rows from the database into a DataTable
 * keyed on its first column, which is kept in Session along with a DataView over it. The tree
 * binds to that view, and handlers find rows by node key in the same table. Session also carries
 * the act's sanction index, the month table, the selected year and the node chosen for deletion
 * between requests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI;
using System.Data;

using ArmSADIS.Classes;
using ArmSADIS.Classes.Reports;
using ArmSADIS.Classes.Temporary;
using Tallaza.ArmSADIS.Core;

using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTabControl;

namespace ArmSADIS.ModuleUser
{
    public partial class JournalAct : System.Web.UI.Page
    {
        /// <summary>
        /// Session key for the sanction index of the act being edited. FillTreeListEditForm stores
        /// it and btnUpdate_Click reads it back when updating the sanction.
        /// </summary>
        private const string SESSION_ACT_SANCTION_INDEX = "SESSION_ACT_SANCTION_INDEX";
        /// <summary>
        /// Identifies one report run in StatusContainer. Button_ExportToXLS_Click assigns a new
        /// Guid before calling RunReport, so status messages from that run share this key.
        /// </summary>
        private Guid GuidId;
        /// <summary>
        /// Cleared when a report run starts and set again at the end of RunReport.
        /// </summary>
        private bool processComplete = true;

        /// <summary>
        /// Finds the focused node's row in the session table and reads its C_ACT act index. It
        /// passes that index to ReportActAcceptance.CreateReport with the current Response, Server
        /// and the user report folder. An empty returned string counts as success; any other text
        /// is posted to StatusContainer under GuidId after the error prefix. A node must be
        /// focused, which the export handler checks first.
        /// </summary>
        private void RunReport()
        {
            StatusContainer.Add(GuidId, Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + "...");        
            DataTable dtSource = Session["TreeDataTable"] as DataTable;
            // Rows.Find relies on the primary key that SetContractTree sets on the first column,
            // so the table must have been loaded through that method.
            DataRow dtRow = dtSource.Rows.Find(treeList.FocusedNode.Key);
            Int32 cAct = Convert.ToInt32(dtRow["C_ACT"]);
            
            String ErrorReport = ReportActAcceptance.CreateReport(cAct,
                                                                  Response,
                                                                  Server,
                                                                  DirectoryHelper.ReportUserFilesDir);

            if (ErrorReport != String.Empty)
                StatusContainer.Add(GuidId, Resources.ResourceDialogs.err_prefix_caption + ErrorReport);
            else
                StatusContainer.Add(GuidId, Resources.ResourceDialogs.complete_caption);

            processComplete = true;
        }

        /// <summary>
        /// Remembers the contract as the user's current one, loads its tree rows, stores them in
        /// Session and binds the tree. A database error is passed to ExceptionHandler with the
        /// error-page action.
        /// </summary>
        private void SetContractTree(Int32 contractId)
        {
            SessionManager.UserContractID = contractId;

            DataTable dtTree;
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalTreeAct(contractId, out dtTree), ExceptionAction.eaErrorPage);

            // Making the first column the primary key is what lets every handler call Rows.Find
            // with a tree node key, so that column must be unique per row.
            DataColumn[] dcKeys = new DataColumn[1];
            dcKeys[0] = dtTree.Columns[0];
            dtTree.PrimaryKey = dcKeys;

            Session["TreeDataTable"] = dtTree;
            // The view wraps the same table instance, so rows removed from the table also drop out
            // of what the tree binds to.
            Session["TreeDataView"] = new DataView(dtTree);

            DatabindTree();
        }

        /// <summary>
        /// With no contract selected, the tree loses its data source and is not bound. Otherwise it
        /// binds to the session view and collapses all nodes. Page_Load calls this on every
        /// request, so each of those bindings starts from a collapsed tree.
        /// </summary>
        private void DatabindTree()
        {
            if (ComboBox_Contract.SelectedIndex == -1)
            {
                treeList.DataSource = null;
                return;        
            }

            DataView dv = Session["TreeDataView"] as DataView;
            treeList.DataSource = dv;
            treeList.DataBind();
            treeList.CollapseAll();
        }

        /// <summary>
        /// Reloads the tree from the database for the stored contract. It does nothing until a
        /// contract has been stored by SetContractTree.
        /// </summary>
        private void RefreshTree()
        {
            if (SessionManager.UserContractID == null)
                return;
            
            SetContractTree(Convert.ToInt32(SessionManager.UserContractID));
            DatabindTree();
        }

        /// <summary>
        /// The tree is usable only once a contract is chosen, and export only while a node is
        /// focused.
        /// </summary>
        private void Check_Controls()
        {
            Boolean bEnabled = ComboBox_Contract.SelectedIndex != -1;
            treeList.Enabled = bEnabled;
            Button_ExportToXLS.Enabled = (treeList.FocusedNode != null);
        }

        private void Check_ActControls()
        {
            if (treeList.IsEditing)
            {
                ASPxComboBox cbActYear = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
                Boolean cbActMonthEnable = cbActYear.Value != null;

                ASPxComboBox cbActMonth = treeList.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
            }
        }

        /// <summary>
        /// While the edit form is open and a year is chosen, loads that year's months and binds
        /// them to the month box. The month table is also kept in Session under
        /// ActEditMonthDataTable.
        /// </summary>
        private void ActMonthDataBind()
        {
            if (treeList.IsEditing)
            {
                ASPxComboBox cbActYear = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
                if (cbActYear.Value != null)
                {
                    DataTable dtSource;
                    ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_YearMonth(Convert.ToInt32(cbActYear.Value), 0, out dtSource), ExceptionAction.eaErrorPage);
                    Session["ActEditMonthDataTable"] = dtSource;

                    ASPxComboBox cbActMonth = treeList.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
                    cbActMonth.DataSource = dtSource;
                    cbActMonth.DataBind();
                }
            }
        }

        /// <summary>
        /// Fills the edit form when the tree is in edit mode. For a new node it preselects the
        /// first year, if there is one, and loads its months. For an existing node it copies the
        /// row found by EditingNodeKey into the name, sanction, year, month, number and date
        /// editors.
        /// </summary>
        private void FillTreeListEditForm()
        {
            if (treeList.IsEditing)
            {
                DataTable dtSource = Session["TreeDataTable"] as DataTable;

                if (treeList.IsNewNodeEditing)
                {
                    ASPxComboBox cbActYear = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
                    if (cbActYear.Items.Count > 0)
                        cbActYear.SelectedIndex = 0;

                    ActMonthDataBind();
                }

                if (!treeList.IsNewNodeEditing)
                {                    
                    DataRow dtRow = dtSource.Rows.Find(treeList.EditingNodeKey);

                    ASPxTextBox tbActName = treeList.FindEditFormTemplateControl("tbActName") as ASPxTextBox;
                    tbActName.Value = dtRow["NAME"];

                    DataTable dtActSanctionInfo;
                    // The sanction name and index come from a separate query by act index. If that
                    // query returns error text, the sanction box is not filled and the session
                    // index keeps whatever value it held before.
                    String Error = QueriesJournalSql.Get_ActSanctionNameByActIndex(Convert.ToInt32(dtRow["C_ACT"]), 
                                                                                    out dtActSanctionInfo);
                    if (String.IsNullOrEmpty(Error))
                    {
                        ASPxTextBox tbActSanctionName = treeList.FindEditFormTemplateControl("tbActSanctionName") as ASPxTextBox;
                        // Only the first returned row is used: column 1 is shown as the name and
                        // column 0 is kept as the sanction index.
                        tbActSanctionName.Value = dtActSanctionInfo.Rows[0][1];

                        Session[JournalAct.SESSION_ACT_SANCTION_INDEX] = Convert.ToInt32(dtActSanctionInfo.Rows[0][0]);
                    }
                    
                    ASPxComboBox cbActYear = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
                    cbActYear.Value = dtRow["ACT_YEAR"];

                    // The months for the act's year are bound before the month value and text are
                    // set from the row.
                    ActMonthDataBind();

                    ASPxComboBox cbActMonth = treeList.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
                    cbActMonth.Value = dtRow["ACT_C_MONTH"];
                    // Text is set next to Value so the box shows the row's ACT_N_MONTH text.
                    cbActMonth.Text = Convert.ToString(dtRow["ACT_N_MONTH"]);

                    // The number and date editors are null-checked before use, so the form still
                    // fills when the template lacks one of them.
                    ASPxDateEdit dt = treeList.FindEditFormTemplateControl("dateEdit") as ASPxDateEdit;
                    if (dt != null)
                        dt.Value = dtRow["ACT_DATE"];

                    ASPxSpinEdit se = treeList.FindEditFormTemplateControl("seNumber") as ASPxSpinEdit;
                    if (se != null)
                        se.Value = dtRow["NUMBER"];

                    ASPxDateEdit dt1 = treeList.FindEditFormTemplateControl("dateBegin") as ASPxDateEdit;
                    if (dt1 != null)
                        dt1.Value = dtRow["ACT_DATE_BEGIN"];

                    ASPxDateEdit dt2 = treeList.FindEditFormTemplateControl("dateEnd") as ASPxDateEdit;
                    if (dt2 != null)
                        dt2.Value = dtRow["ACT_DATE_END"];

                }

                Check_ActControls();
            }
        }

        /// <summary>
        /// An empty string hides the validation row; any other text makes it visible and shows the
        /// text in lblValidate.
        /// </summary>
        private void TreeSetValidateError(String errorText)
        {
            System.Web.UI.WebControls.TableRow tr = treeList.FindEditFormTemplateControl("RowEditValidateError") as System.Web.UI.WebControls.TableRow;
            tr.Visible = errorText != String.Empty;
            if (tr.Visible)
            {
                ASPxLabel lblErrorText = treeList.FindEditFormTemplateControl("lblValidate") as ASPxLabel;
                lblErrorText.Text = errorText;
            }
        }

        /// <summary>
        /// Selects the first item only when the list has items and nothing is selected yet, so an
        /// existing choice is kept.
        /// </summary>
        private void SetComboboxFirstItem(ASPxComboBox comboBox)
        {
            if ((comboBox.Items.Count > 0) && (comboBox.SelectedIndex == -1))
                comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the contract list. When it holds exactly one contract, that contract is selected
        /// and the change handler is called directly, so the tree loads without a user action. With
        /// zero or several contracts nothing is selected and the tree stays empty.
        /// </summary>
        private void InitFilters()
        {
            ComboBox_Contract.DataBind();
            if (ComboBox_Contract.Items.Count == 1)
            {
                ComboBox_Contract.SelectedIndex = 0;
                ComboBox_Contract_SelectedIndexChanged(ComboBox_Contract, new EventArgs());
            }            
        }

        #region page and contorols events
        /// <summary>
        /// On the first request it sets connection strings, checks the user and stores the user's
        /// contractor id in Session before the filters are set up. A missing user index converts to
        /// 0 and redirects, as does a contractor id of -1.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GeneratorDbControls.UpdateConnectionStrings(Request);

                Int32 userIndex = Convert.ToInt32(Session["CurrentUserIndex"]);
                if (userIndex == 0)
                    Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");

                Int32 userContractorId;
                ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(userIndex, out userContractorId), ExceptionAction.eaErrorPage);
                if (userContractorId == -1)
                    Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
                else
                {
                    Session["ContractorId"] = userContractorId;
                }

                ASPxWebControl.RegisterBaseScript(this.Page);
                InitFilters();
            }

            // Binding on every request, postbacks and callbacks included, keeps the tree filled
            // from the session view.
            DatabindTree();
            Check_Controls();
        }

        /// <summary>
        /// The callback parameter is stored in Session as JournalId before the message grid is
        /// rebound.
        /// </summary>
        protected void callbackPanel_Callback(object source, CallbackEventArgsBase e)
        {
            Session["JournalId"] = e.Parameter;
            gridMessages.DataBind();
        }

        /// <summary>
        /// Months are reloaded only when the chosen year differs from the one stored in Session as
        /// ActEditYear. Reselecting the same year returns early. The stored value starts as
        /// missing, which converts to 0, so the first real year selected always triggers a reload.
        /// </summary>
        protected void cbActYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxComboBox cbActYear = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
            if (Convert.ToInt32(Session["ActEditYear"]) == Convert.ToInt32(cbActYear.Value))
                return;

            Session["ActEditYear"] = cbActYear.Value;

            ActMonthDataBind();
            Check_ActControls();
        }

        /// <summary>
        /// Checks the edit form fields in order and stops at the first failure, showing its message
        /// in the form. After that it inserts or updates the act and its sanction.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            ASPxTextBox tbActName = treeList.FindEditFormTemplateControl("tbActName") as ASPxTextBox;
            if (tbActName.Value == null)
            {
                TreeSetValidateError("Необходимо ввести наименование!");
                return;
            }

            ASPxComboBox cbActMonth = treeList.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;

            ASPxSpinEdit seActNumber = treeList.FindEditFormTemplateControl("seNumber") as ASPxSpinEdit;
            if (seActNumber.Value == null)
            {
                TreeSetValidateError("Необходимо ввести номер!");
                return;
            }

            ASPxDateEdit dtActDate = treeList.FindEditFormTemplateControl("dateEdit") as ASPxDateEdit;
            if (dtActDate.Value == null)
            {
                TreeSetValidateError("Необходимо ввести дату формирования!");
                return;
            }

            ASPxDateEdit dtActDateBegin = treeList.FindEditFormTemplateControl("dateBegin") as ASPxDateEdit;
            if (dtActDateBegin.Value == null)
            {
                TreeSetValidateError("Необходимо ввести начало отчетного периода!");
                return;
            }

            ASPxDateEdit dtActDateEnd = treeList.FindEditFormTemplateControl("dateEnd") as ASPxDateEdit;
            if (dtActDateEnd.Value == null)
            {
                TreeSetValidateError("Необходимо ввести конец отчетного периода!");
                return;
            }
            // The period must start strictly before it ends. A begin date equal to the end date is
            // rejected.
            if (Convert.ToDateTime(dtActDateBegin.Value) >= Convert.ToDateTime(dtActDateEnd.Value))
            {
                TreeSetValidateError("Начало отчетного периода должно быть меньше конца отчетного периода!");
                return;
            }

            ASPxTextBox tbActSanctionName = treeList.FindEditFormTemplateControl("tbActSanctionName") as ASPxTextBox;
            if (tbActSanctionName.Value == null)
            {
                TreeSetValidateError("Необходимо ввести наименование!");
                return;
            }

            Int32 id = -1;
            DataTable dt = Session["ActEditMonthDataTable"] as DataTable;

            String Error = String.Empty;
            if (treeList.IsNewNodeEditing)
            {
                // For a new node, the act is inserted with the current contract and the sanction
                // is inserted with the current user's index and name. Their error texts are
                // concatenated, so a failure in either one leaves Error non-empty. The sanction
                // insert runs whatever the act insert returned.
                Error = QueriesJournalSql.Insert_Act(tbActName.Text,
                                                     id,
                                                     Convert.ToInt32(SessionManager.UserContractID),
                                                     Convert.ToInt32(seActNumber.Value),
                                                     Convert.ToDateTime(dtActDate.Value),
                                                     Convert.ToDateTime(dtActDateBegin.Value),
                                                     Convert.ToDateTime(dtActDateEnd.Value));

                Error += QueriesJournalSql.Insert_ActSanction(null, 
                                                              SessionManager.GetUserIndex(Page), 
                                                              SessionManager.GetUserName(), 
                                                              tbActSanctionName.Text);
            }
            else
            {
                dt = Session["TreeDataTable"] as DataTable;
                DataRow dtRow = dt.Rows.Find(treeList.EditingNodeKey);
                Error = QueriesJournalSql.Update_Act(Convert.ToInt32(dtRow["C_ACT"]),
                                                     tbActName.Text,
                                                     Convert.ToInt32(seActNumber.Value),
                                                     Convert.ToDateTime(dtActDate.Value),
                                                     Convert.ToDateTime(dtActDateBegin.Value),
                                                     Convert.ToDateTime(dtActDateEnd.Value));

                // Uses the sanction index that FillTreeListEditForm put in Session, so the form
                // must have been filled for this same act first.
                Error += QueriesJournalSql.Update_ActSanction(Convert.ToInt32(Session[SESSION_ACT_SANCTION_INDEX]), 
                                                              tbActSanctionName.Text);
            }

            // On any error the form stays open and shows the prefixed message. On success, editing
            // ends and the tree is reloaded from the database.
            if (Error != String.Empty)
                TreeSetValidateError(Resources.ResourceDialogs.err_prefix_caption + Error);
            else
            {
                treeList.CancelEdit();
                RefreshTree();
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            treeList.CancelEdit();

            Check_Controls();
        }

        /// <summary>
        /// Refills the edit form before the tree builds each callback result, so the form shows the
        /// stored row values, or the defaults for a new node.
        /// </summary>
        protected void treeList_BeforeGetCallbackResult(object sender, EventArgs e)
        {
            FillTreeListEditForm();
        }

        /// <summary>
        /// Shows the edit icon only on act rows. Its client click starts editing this node; doubled
        /// braces in the format string emit literal braces in the script.
        /// </summary>
        protected void imageEdit_Init(object sender, EventArgs e)
        {
            ASPxImage image = sender as ASPxImage;
            TreeListDataCellTemplateContainer container = image.NamingContainer as TreeListDataCellTemplateContainer;

            DataTable dtSource = Session["TreeDataTable"] as DataTable;
            DataRow dtRow = dtSource.Rows.Find(container.NodeKey);

            image.Visible = dtRow != null && Convert.ToInt32(dtRow["RECORD_TYPE"]) == Convert.ToInt32(JournalRecordTypes.jtAct);
            image.ClientSideEvents.Click = String.Format("function(s, e) {{ {0}.StartEdit('{1}'); }}",
                                           container.TreeList.ClientInstanceName, container.NodeKey);
        }

        /// <summary>
        /// Shows the add icon only on act rows. Its client click starts a new node with this node's
        /// key passed to StartEditNewNode.
        /// </summary>
        protected void imageNew_Init(object sender, EventArgs e)
        {
            ASPxImage image = sender as ASPxImage;
            TreeListDataCellTemplateContainer container = image.NamingContainer as TreeListDataCellTemplateContainer;

            DataTable dtSource = Session["TreeDataTable"] as DataTable;
            DataRow dtRow = dtSource.Rows.Find(container.NodeKey);

            image.Visible = dtRow != null && Convert.ToInt32(dtRow["RECORD_TYPE"]) == Convert.ToInt32(JournalRecordTypes.jtAct);
            image.ClientSideEvents.Click = String.Format("function(s, e) {{ {0}.StartEditNewNode('{1}'); }}",
                                           container.TreeList.ClientInstanceName, container.NodeKey);
        }

        /// <summary>
        /// Shows the delete icon only on work rows, and only when the user's general contractor id
        /// is positive.
        /// </summary>
        protected void imageDelete_Init(object sender, EventArgs e)
        {
            ASPxImage image = sender as ASPxImage;
            TreeListDataCellTemplateContainer container = image.NamingContainer as TreeListDataCellTemplateContainer;

            DataTable dtSource = Session["TreeDataTable"] as DataTable;
            DataRow dtRow = dtSource.Rows.Find(container.NodeKey);

            image.Visible = dtRow != null && 
                            (Convert.ToInt32(dtRow["RECORD_TYPE"]) == Convert.ToInt32(JournalRecordTypes.jtWork) &&
                            SessionManager.GetUserGeneralContractorId(Page) > 0);                              
        }

        /// <summary>
        /// Changing the contract reloads the tree from the database and collapses it.
        /// </summary>
        protected void ComboBox_Contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetContractTree(Convert.ToInt32(ComboBox_Contract.Value));

            DatabindTree();
            treeList.CollapseAll();
        }

        #region tree events
        /// <summary>
        /// Stores each row's C_MESSAGE_TYPE in Session. Work rows get a green background and bold
        /// text.
        /// </summary>
        protected void treeList_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
        {
            Session["TreeListMessageTypeId"] = e.GetValue("C_MESSAGE_TYPE");

            if (Convert.ToInt32(e.GetValue("RECORD_TYPE")) == Convert.ToInt32(JournalRecordTypes.jtWork))
            {
                e.Row.BackColor = Color.FromArgb(211, 235, 183);
                e.Row.Font.Bold = true;
            }
        }

        /// <summary>
        /// Message type cells that hold a value are drawn in bold.
        /// </summary>
        protected void treeList_HtmlDataCellPrepared(object sender, TreeListHtmlDataCellEventArgs e)
        {
            if (e.Column.FieldName == "N_MESSAGE_TYPE")
                if (e.CellValue != DBNull.Value)
                {
                    Int32 messageTypeId = Convert.ToInt32(Session["TreeListMessageTypeId"]);
                    e.Cell.Font.Bold = true;
                }
        }
        #endregion

        #region gridview events
        /// <summary>
        /// Two grids share this handler: the one named gridMessages reads C_TYPE_MESSAGE, and any
        /// other reads MessageType.
        /// </summary>
        protected void gridMessages_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            if ((sender as ASPxGridView).ClientInstanceName == "gridMessages")
                Session["GridViewMessageTypeId"] = e.GetValue("C_TYPE_MESSAGE");
            else
                Session["GridViewMessageTypeId"] = e.GetValue("MessageType");
        }

        protected void gridMessages_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if ((e.DataColumn.FieldName == "N_TYPE_MESSAGE" || e.DataColumn.FieldName == "MessageTypeText") &&
                (e.CellValue != DBNull.Value))
            {
                Int32 messageTypeId = Convert.ToInt32(Session["GridViewMessageTypeId"]);
                e.Cell.Font.Bold = true;
            }
        }
        #endregion

        /// <summary>
        /// Ignored while the edit form is already open. Otherwise it starts a new node with an
        /// empty key and fills the form with new-node defaults.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (treeList.IsEditing || treeList.IsNewNodeEditing)
                return;

            treeList.StartEditNewNode("");
            FillTreeListEditForm();
        }

        protected void btnbtnCollapse_Click(object sender, EventArgs e)
        {
            treeList.CollapseAll();
        }

        protected void btnbtnExpand_Click(object sender, EventArgs e)
        {
            treeList.ExpandAll();
        }

        /// <summary>
        /// Runs the report synchronously inside this handler. The wait label is made visible and
        /// then hidden again before the page renders.
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            if (treeList.FocusedNode == null) 
                return;

            LabelRun.Text = Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + "…";
            LabelRun.Visible = true;

            processComplete = false;
            GuidId = Guid.NewGuid();
            RunReport();
            
            LabelRun.Visible = false;
        }

        protected void treeList_FocusedNodeChanged(object sender, EventArgs e)
        {
            Check_Controls();
        }

        /// <summary>
        /// Deletes the node whose key callbackDeletePanel_Callback stored in Session, so that
        /// callback must run first. For an act, every work row with the same C_ACT is relinked to
        /// -1, then the act's sanction and the act itself are deleted. For any other row type, only
        /// that row's journal link is set to -1. Each database step goes through ExceptionHandler
        /// with the error-page action.
        /// </summary>
        protected void btnDeleteActClick(object sender, EventArgs e)
        {
            Int32 nodeKeyForDelete = Convert.ToInt32(Session["TEMP_ActIdForDelete"]);
            DataTable dtSource = Session["TreeDataTable"] as DataTable;
            DataRow dtRow = dtSource.Rows.Find(nodeKeyForDelete);
            Int32 recordType = Convert.ToInt32(dtRow["RECORD_TYPE"]);
            
            if (recordType == Convert.ToInt32(JournalRecordTypes.jtAct))
            {
                foreach (DataRow dr in dtSource.Rows)
                {
                    if (Convert.ToInt32(dr["RECORD_TYPE"]) == Convert.ToInt32(JournalRecordTypes.jtWork) &&
                        Object.Equals(dr["C_ACT"], dtRow["C_ACT"]))
                    {                        
                        ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalActId(Convert.ToInt32(dr["C_JOURNAL"]), -1), ExceptionAction.eaErrorPage);
                    }
                }

                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Delete_ActSanction(Convert.ToInt32(dtRow["C_ACT"])), ExceptionAction.eaErrorPage);
                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Delete_Act(Convert.ToInt32(dtRow["C_ACT"])), ExceptionAction.eaErrorPage);
            }
            else
            {
                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalActId(Convert.ToInt32(dtRow["C_JOURNAL"]), -1), ExceptionAction.eaErrorPage);
            }

            // The row is removed from the session table before the tree is reloaded from the
            // database.
            dtSource.Rows.Remove(dtRow);
            RefreshTree();
        }

        /// <summary>
        /// Stores the chosen node key for the delete button and builds the confirmation text from
        /// the row's NAME. Act rows and work rows each get their own question; any other record
        /// type gets an empty question.
        /// </summary>
        protected void callbackDeletePanel_Callback(object source, CallbackEventArgsBase e)
        {
            Int32 nodeKeyForDelete = Convert.ToInt32(e.Parameter);
            Session["TEMP_ActIdForDelete"] = nodeKeyForDelete;
            
            DataTable dtSource = Session["TreeDataTable"] as DataTable;
            DataRow dtRow = dtSource.Rows.Find(nodeKeyForDelete);
            Int32 recordType = Convert.ToInt32(dtRow["RECORD_TYPE"]);
            
            String deleteQuestion = String.Empty;
            if (recordType == Convert.ToInt32(JournalRecordTypes.jtAct))
            {
                deleteQuestion += String.Format("Удалить '{0}'?\n", dtRow["NAME"]);
                deleteQuestion += "(после удаление работы акта будут перемещены в журнал производства работ)";
            }
            else if (recordType == Convert.ToInt32(JournalRecordTypes.jtWork))
            {
                deleteQuestion += String.Format("Удалить работу '{0}'?\n", dtRow["NAME"]);
                deleteQuestion += "(после удаление работа будет перемещена в журнал производства работ)";
            }

            (PanelContent2.FindControl("lbDeleteQuestion") as ASPxLabel).Text = deleteQuestion;
        }
        #endregion
    }
}

/*
 * Shows one user's curator journal as a tree of periods, acts and journal rows for a chosen
 * contract, and lets the user filter it and unlink or delete acts. On the first request the page
 * loads the user's contracts, then InitFilters binds the contract combo. Choosing a contract loads
 * the tree table with SetContractTree, binds it and fills the filter lists from that table. Filter
 * values, the tree table and its view are shared through Session keys, so every handler must write
 * its filter key before it calls SetTreeFilters. Deleting a node changes the database and then
 * reloads the whole tree with RefreshTree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;
using System.Data;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data;
using ArmSADIS.Classes;
using Tallaza.ArmSADIS.Core;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxNavBar;

using ArmSADIS.Classes.HighLevel;

namespace ArmSADIS.ModuleKurator
{
  public partial class JournalActKurator : System.Web.UI.Page
  {
    /// <summary>
    /// Builds the contract list from the objects the user curates. Each contract appears once, and
    /// the first object found for it supplies its names. Returns true only when at least one
    /// contract was found, which Page_Load needs to stay on the page.
    /// </summary>
    bool LoadContracts(int userId)
    {
      List<ObjectItem> objects;
      ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetKuratorObjects(userId, out objects), ExceptionAction.eaErrorPage);

      List<ContractItem> contracts = new List<ContractItem>();
      string strObjectsKurator = string.Empty;
      foreach (ObjectItem obj in objects)
      {
        // Each GUID is prefixed with a comma and the first comma is removed below, e.g. two
        // objects a and b give ",A,B", which becomes "A,B".
        strObjectsKurator += String.Format(",{0}", obj.ObjectGuid.ToString().ToUpper());
        // A linear search keeps ContractId unique, so later objects of the same contract are
        // skipped.
        ContractItem contract = contracts.FirstOrDefault(x => x.ContractId == obj.ContractId);
        if (contract == null)
          contracts.Add(new ContractItem(0, obj.ContractId, obj.ContractorId, obj.BlockName, obj.ContractorName,
                                         obj.GeneralContractName, obj.GeneralContractorName, Guid.Empty));
      }
      // GetContracts reads this list back from Session.
      Session["Contracts"] = contracts;
      SessionManager.KuratorExpression = strObjectsKurator.Length > 0 ? strObjectsKurator.Substring(1) : string.Empty;
      return ((contracts != null) && (contracts.Count > 0));
    }

    #region Methods
    /// <summary>
    /// Loads the tree table for one contract and stores the contract id in SessionManager, which
    /// RefreshTree reads back to reload after a delete.
    /// </summary>
    void SetContractTree(int contractId)
    {
      SessionManager.UserContractID = contractId;

      DataTable dataSource;
      ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalTreeAct(contractId, out dataSource), ExceptionAction.eaErrorPage);
      DataColumn[] primaryColumns = new DataColumn[1];
      // The first column becomes the primary key, which Rows.Find in the delete and image handlers
      // needs. Duplicate values in that column make this assignment throw.
      primaryColumns[0] = dataSource.Columns[0];
      dataSource.PrimaryKey = primaryColumns;

      Session["TreeDataTable"] = dataSource;
      // Clearing the view makes SetTreeFilters create a new DataView over the new table instead of
      // reusing one built over the previous contract's table.
      Session["TreeDataView"] = null;

      SetTreeFilters();
    }
    /// <summary>
    /// Binds only while a contract is selected. Otherwise the data source is just cleared and
    /// DataBind is not called.
    /// </summary>
    void DatabindTree()
    {
      if (ComboBox_Contract.SelectedIndex != -1)
      {
        DataView tree = Session["TreeDataView"] as DataView;
        treeList.DataSource = tree;
        treeList.DataBind();
      }
      else
      {
        treeList.DataSource = null;
      }
    }
    /// <summary>
    /// Reloads the current contract from the database, re-applies the filters kept in Session and
    /// rebuilds the filter lists. Does nothing if no contract was ever set.
    /// </summary>
    void RefreshTree()
    {
      if (SessionManager.UserContractID == null)
        return;
      SetContractTree(Convert.ToInt32(SessionManager.UserContractID));
      DatabindTree();
      FiltersDataBind();
    }
    /// <summary>
    /// With no contract every filter is off. Month, object and work also need their parent combo
    /// set to something other than its first item, e.g. year index 0 disables month.
    /// </summary>
    void Check_Controls()
    {
      bool activate = ComboBox_Contract.SelectedIndex != -1;
      treeList.Enabled = activate;
      cbFilterYear.Enabled = activate;
      cbFilterMonth.Enabled = cbFilterYear.Enabled && cbFilterYear.SelectedIndex > 0;
      cbFilterRoad.Enabled = activate;
      cbFilterObject.Enabled = cbFilterRoad.Enabled && cbFilterRoad.SelectedIndex > 0; ;
      cbFilterElement.Enabled = activate;
      cbFilterWork.Enabled = cbFilterElement.Enabled && cbFilterElement.SelectedIndex > 0; 
    }
    /// <summary>
    /// Acts only while the edit form is open: the month combo is enabled once the year combo has a
    /// value.
    /// </summary>
    void Check_ActControls()
    {
      if (!treeList.IsEditing)
        return;
      ASPxComboBox cbYears = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
      bool activate = cbYears.Value != null;
      cbYears = treeList.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
      cbYears.Enabled = activate;
    }
    /// <summary>
    /// Fills the edit form's month combo for the chosen year and keeps the table in Session.
    /// Returns early when not editing or when no year is chosen.
    /// </summary>
    void ActMonthDataBind()
    {
      if (!treeList.IsEditing)
        return;

      ASPxComboBox cbYears = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
      if (cbYears.Value == null)
        return;
      DataTable dataMonths;
      ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_YearMonth(Convert.ToInt32(cbYears.Value), 0, out dataMonths), ExceptionAction.eaErrorPage);
      Session["ActEditMonthDataTable"] = dataMonths;

      ASPxComboBox cbMonths = treeList.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
      cbMonths.DataSource = dataMonths;
      cbMonths.DataBind();
    }
    #endregion

    #region Filters
    /// <summary>
    /// Picks the first item only when nothing is selected, so an existing user choice is kept.
    /// </summary>
    void SetComboboxFirstItem(ASPxComboBox comboBox)
    {
      if ((comboBox.Items.Count > 0) && (comboBox.SelectedIndex == -1))
        comboBox.SelectedIndex = 0;
    }
    /// <summary>
    /// When there is exactly one contract, it is selected and the change handler is called
    /// directly, so the tree loads without the user picking anything.
    /// </summary>
    void InitFilters()
    {
      ComboBox_Contract.DataBind();
      if (ComboBox_Contract.Items.Count == 1)
      {
        ComboBox_Contract.SelectedIndex = 0;
        ComboBox_Contract_SelectedIndexChanged(ComboBox_Contract, new System.EventArgs());
      }
      FiltersClear();
    }
    /// <summary>
    /// Rebuilds the visible tree from the filter values in Session. A filter applies only when its
    /// value is above zero, and the date range applies only when both ends are set and begin is not
    /// after end. If any filter applies, the view shows only rows with ENABLED=1; otherwise it
    /// shows every row.
    /// </summary>
    void SetTreeFilters()
    {
      if (Session["TreeDataTable"] == null)
        return;
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      // The view is created once per loaded table and reused until SetContractTree clears it.
      if (Session["TreeDataView"] == null)
        Session["TreeDataView"] = new DataView(dataTable);
      DataView dataView = Session["TreeDataView"] as DataView;

      // This reset runs on every pass, before any field filter.
      TreeListFilters.ClearFilter(dataTable);
      bool hasFilter = false;

      // Convert.ToInt32 turns null into 0, so both the -1 set by FiltersClear and the null set by
      // the parent-change handlers mean no filter.
      int filterValue = Convert.ToInt32(Session["FilterYear"]);
      if (filterValue > 0)
      {
        hasFilter = true;
        TreeListFilters.FilterField(dataTable, "WORK_YEAR", filterValue);
      }
      filterValue = Convert.ToInt32(Session["FilterMonth"]);
      if (filterValue > 0)
      {
        hasFilter = true;
        TreeListFilters.FilterField(dataTable, "WORK_C_MONTH", filterValue);
      }
      filterValue = Convert.ToInt32(Session["FilterRoad"]);
      if (filterValue > 0)
      {
        hasFilter = true;
        TreeListFilters.FilterField(dataTable, "C_ROAD", filterValue);
      }
      filterValue = Convert.ToInt32(Session["FilterObject"]);
      if (filterValue > 0)
      {
        hasFilter = true;
        TreeListFilters.FilterField(dataTable, "C_Object", filterValue);
      }
      filterValue = Convert.ToInt32(Session["FilterElement"]);
      if (filterValue > 0)
      {
        hasFilter = true;
        TreeListFilters.FilterField(dataTable, "C_ELEMENT", filterValue);
      }
      filterValue = Convert.ToInt32(Session["FilterWork"]);
      if (filterValue > 0)
      {
        hasFilter = true;
        TreeListFilters.FilterField(dataTable, "C_WORK", filterValue);
      }
      // DateTime.MinValue is the unset marker, matching what FiltersClear stores.
      DateTime dateValue = DateTime.MinValue;
      if (Session["FilterDateBeg"] != null)
        dateValue = (DateTime)Session["FilterDateBeg"];
      DateTime dateValue2 = DateTime.MinValue;
      if (Session["FilterDateEnd"] != null)
        dateValue2 = (DateTime)Session["FilterDateEnd"];
      // A begin date later than the end date skips the range filter instead of matching nothing.
      if ((dateValue != DateTime.MinValue) && (dateValue2 != DateTime.MinValue) && (dateValue <= dateValue2))
      {
        hasFilter = true;
        TreeListFilters.FilterFieldByRange(dataTable, "DATE", dateValue, dateValue2);
      }
      if (hasFilter)
        dataView.RowFilter = "ENABLED=1";
      else
        dataView.RowFilter = "";
      treeList.DataBind();
    }
    /// <summary>
    /// Refreshes the lists that depend on a parent filter (object, work, month) after that parent
    /// changes.
    /// </summary>
    void FilterDetailsDataBind()
    {
      FilterObjectDataBind();
      FilterWorkDataBind();
      FilterMonthDataBind();
    }
    /// <summary>
    /// Refreshes the top-level lists and the date range from the current tree table.
    /// </summary>
    void FiltersDataBind()
    {
      FilterYearDataBind();
      FilterRoadDataBind();
      FilterElementDataBind();
      FilterDatePeriodDataBind();
    }
    /// <summary>
    /// -1 and MinValue mark every filter as unset. Resetting the editors to MinValue lets
    /// FilterDatePeriodDataBind refill them from the data, because it only overwrites dates that
    /// are MinValue.
    /// </summary>
    void FiltersClear()
    {
      Session["FilterYear"] = -1;
      Session["FilterMonth"] = -1;
      Session["FilterRoad"] = -1;
      Session["FilterElement"] = -1;
      Session["FilterWork"] = -1;
      Session["FilterObject"] = -1;
      Session["FilterDateBeg"] = DateTime.MinValue;
      Session["FilterDateEnd"] = DateTime.MinValue;

      dateEditBeg.Date = DateTime.MinValue;
      dateEditEnd.Date = DateTime.MinValue;
      dateEditBeg.MinDate = DateTime.MinValue;
      dateEditBeg.MaxDate = DateTime.MinValue;
      dateEditEnd.MinDate = DateTime.MinValue;
      dateEditEnd.MaxDate = DateTime.MinValue;
    }
    void FilterYearDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      TreeListFilters.UpdateFilterValues(dataTable, "WORK_YEAR", "WORK_YEAR", cbFilterYear.Items, "", null, false);
      SetComboboxFirstItem(cbFilterYear);
    }
    void FilterMonthDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      // Unlike the year list, this call passes true as the last argument, as do the object and
      // work lists, which depend on a parent filter.
      TreeListFilters.UpdateFilterValues(dataTable, "WORK_C_MONTH", "WORK_N_MONTH", cbFilterMonth.Items, "", null, true);
      SetComboboxFirstItem(cbFilterMonth);
    }
    void FilterRoadDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      TreeListFilters.UpdateFilterValues(dataTable, "C_ROAD", "NAME", cbFilterRoad.Items, "RECORD_TYPE", (int)JournalRecordTypes.jrtRoad, false);
      SetComboboxFirstItem(cbFilterRoad);
    }
    void FilterObjectDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      TreeListFilters.UpdateFilterValues(dataTable, "C_OBJECT", "NAME", cbFilterObject.Items, "RECORD_TYPE", (int)JournalRecordTypes.jrtObject, true);
      SetComboboxFirstItem(cbFilterObject);
    }
    void FilterElementDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      TreeListFilters.UpdateFilterValues(dataTable, "C_ELEMENT", "NAME", cbFilterElement.Items, "RECORD_TYPE", (int)JournalRecordTypes.jrtElement, false);
      SetComboboxFirstItem(cbFilterElement);
    }
    void FilterWorkDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      TreeListFilters.UpdateFilterValues(dataTable, "C_WORK", "NAME", cbFilterWork.Items, "RECORD_TYPE", (int)JournalRecordTypes.jrtAct, true);
      SetComboboxFirstItem(cbFilterWork);
    }
    /// <summary>
    /// Takes the earliest and latest DATE among act rows. A missing bound becomes MinValue. The
    /// editors are filled only when empty, so a user's chosen dates survive a rebind. Each editor
    /// is limited by the other, and the result is written to Session so SetTreeFilters sees the
    /// range.
    /// </summary>
    void FilterDatePeriodDataBind()
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      object minValue, maxValue;
      TreeListFilters.GetFilterRange(dataTable, "DATE", out minValue, out maxValue, "RECORD_TYPE", (int)JournalRecordTypes.jrtAct, false);
      if (minValue == null)
        minValue = DateTime.MinValue;
      if (maxValue == null)
        maxValue = DateTime.MinValue;
      if (dateEditBeg.Date == DateTime.MinValue)
        dateEditBeg.Date = (DateTime)minValue;
      if (dateEditEnd.Date == DateTime.MinValue)
        dateEditEnd.Date = (DateTime)maxValue;

      dateEditBeg.MinDate = (DateTime)minValue;
      dateEditBeg.MaxDate = dateEditEnd.Date;
      dateEditEnd.MinDate = dateEditBeg.Date;
      dateEditEnd.MaxDate = (DateTime)maxValue;

      Session["FilterDateBeg"] = dateEditBeg.Date;
      Session["FilterDateEnd"] = dateEditEnd.Date;
    }
    #endregion

    /// <summary>
    /// Returns null when the Session entry is missing or is not a contract list.
    /// </summary>
    public List<ContractItem> GetContracts()
    {
      return Session["Contracts"] as List<ContractItem>;
    }

    #region EventHandlers
    /// <summary>
    /// On the first request the page needs a user id in Session (a missing id converts to 0) and at
    /// least one contract; otherwise it redirects. The tree is rebound and control states are
    /// rechecked on every request, including postbacks and callbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        GeneratorDbControls.UpdateConnectionStrings(Request);
        
          int userId = Convert.ToInt32(Session["CurrentUserIndex"]);
          // Response.Redirect(string) ends the response here, so the lines after it do not run for
          // an unknown user.
          if (userId == 0)
            Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx");
          
          if (!LoadContracts(userId))
             Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx");


          
          DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterBaseScript(this.Page);
          InitFilters();
      }
      DatabindTree();
      Check_Controls();
    }
    protected void callbackPanel_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
    {
      // The callback parameter is stored before the message grid rebinds, so the grid can read it
      // as the selected journal id.
      Session["JournalId"] = e.Parameter;
      gridMessages.DataBind();
    }
    /// <summary>
    /// Skips work when the year is unchanged. A null value converts to 0 on both sides.
    /// </summary>
    protected void cbActYear_SelectedIndexChanged(object sender, EventArgs e)
    {
      ASPxComboBox cbYears = treeList.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
      if (Convert.ToInt32(Session["ActEditYear"]) == Convert.ToInt32(cbYears.Value))
        return;

      Session["ActEditYear"] = cbYears.Value;
      ActMonthDataBind();
      Check_ActControls();
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
      treeList.CancelEdit();
      Check_Controls();
    }
    /// <summary>
    /// For a period row, every act row with the same C_ACT is unlinked from its act (id -1), and
    /// then the act itself is deleted. For any other row only that journal entry is unlinked. The
    /// local row is then removed, and the tree is reloaded from the database.
    /// </summary>
    protected void treeList_NodeDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
      DataTable dataTable = Session["TreeDataTable"] as DataTable;
      // Find relies on the primary key set in SetContractTree.
      DataRow row = dataTable.Rows.Find(e.Keys[0]);
      if (Convert.ToInt32(row["RECORD_TYPE"]) == (int)JournalRecordTypes.jrtPeriod)
      {
        #region Delete Period
        foreach (DataRow nextRow in dataTable.Rows)
        {
          if ((Convert.ToInt32(nextRow["RECORD_TYPE"]) == (int)JournalRecordTypes.jrtAct) && object.Equals(nextRow["C_ACT"], row["C_ACT"]))
          {
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalActId(Convert.ToInt32(nextRow["C_JOURNAL"]), -1), ExceptionAction.eaErrorPage);
          }
        }
        ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Delete_Act(Convert.ToInt32(row["C_ACT"])), ExceptionAction.eaErrorPage);
        #endregion
      }
      else
      {
        #region Delete Act
        ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalActId(Convert.ToInt32(row["C_JOURNAL"]), -1), ExceptionAction.eaErrorPage);

        #endregion
      }
      // Delete dataTable row
      dataTable.Rows.Remove(row);
      RefreshTree();
      // Cancelling stops the tree list from running its own delete, because the database work is
      // already done above.
      e.Cancel = true;
    }
    protected void treeList_BeforeGetCallbackResult(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Shows the edit icon only on period rows. On the client, the click starts editing that node
    /// through the tree's client instance name.
    /// </summary>
    protected void imageEdit_Init(object sender, EventArgs e)
    {
      ASPxImage image = sender as ASPxImage;
      TreeListDataCellTemplateContainer container = image.NamingContainer as TreeListDataCellTemplateContainer;
      DataTable dataSource = Session["TreeDataTable"] as DataTable;
      DataRow row = dataSource.Rows.Find(container.NodeKey);
      image.Visible = (row != null) && (Convert.ToInt32(row["RECORD_TYPE"]) == (int)JournalRecordTypes.jrtPeriod);
      image.ClientSideEvents.Click = string.Format("function(s, e) {{ {0}.StartEdit('{1}'); }}", container.TreeList.ClientInstanceName, container.NodeKey);
    }
    /// <summary>
    /// Shows the add icon only on period rows. The click starts a new child node under that period.
    /// </summary>
    protected void imageNew_Init(object sender, EventArgs e)
    {
      ASPxImage image = sender as ASPxImage;
      TreeListDataCellTemplateContainer container = image.NamingContainer as TreeListDataCellTemplateContainer;
      DataTable dataSource = Session["TreeDataTable"] as DataTable;
      DataRow row = dataSource.Rows.Find(container.NodeKey);
      image.Visible = (row != null) && (Convert.ToInt32(row["RECORD_TYPE"]) == (int)JournalRecordTypes.jrtPeriod);
      image.ClientSideEvents.Click = string.Format("function(s, e) {{ {0}.StartEditNewNode('{1}'); }}", container.TreeList.ClientInstanceName, container.NodeKey);
    }
    /// <summary>
    /// Shows the delete icon on period and act rows, and the click deletes that node.
    /// </summary>
    protected void imageDelete_Init(object sender, EventArgs e)
    {
      ASPxImage image = sender as ASPxImage;
      TreeListDataCellTemplateContainer container = image.NamingContainer as TreeListDataCellTemplateContainer;
      DataTable dataSource = Session["TreeDataTable"] as DataTable;
      DataRow row = dataSource.Rows.Find(container.NodeKey);
      image.Visible = (row != null) &&
                      ((Convert.ToInt32(row["RECORD_TYPE"]) == (int)JournalRecordTypes.jrtPeriod) ||
                       (Convert.ToInt32(row["RECORD_TYPE"]) == (int)JournalRecordTypes.jrtAct));
      image.ClientSideEvents.Click = string.Format("function(s, e) {{ {0}.DeleteNode('{1}'); }}", container.TreeList.ClientInstanceName, container.NodeKey);
    }
    /// <summary>
    /// Filters are cleared first, so the SetTreeFilters run inside SetContractTree applies none to
    /// the new table. The filter lists are then rebuilt from the new table's data.
    /// </summary>
    protected void ComboBox_Contract_SelectedIndexChanged(object sender, EventArgs e)
    {
      FiltersClear();
      SetContractTree(Convert.ToInt32(ComboBox_Contract.Value));
      DatabindTree();
      treeList.ExpandAll();
      FiltersDataBind();
    }
    protected void treeList_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
    {
      // The row's message type is kept in Session because HtmlDataCellPrepared colours the
      // N_MESSAGE_TYPE cell from this value instead of reading the row.
      Session["TreeListMessageTypeId"] = e.GetValue("C_MESSAGE_TYPE");
      if (Convert.ToInt32(e.GetValue("RECORD_TYPE")) == (int)JournalRecordTypes.jrtPeriod)
      {
        e.Row.BackColor = System.Drawing.Color.FromArgb(160, 210, 255);
        e.Row.Font.Bold = true;
      }
      if (Convert.ToInt32(e.GetValue("RECORD_TYPE")) == (int)JournalRecordTypes.jrtAct)
      {
        e.Row.BackColor = System.Drawing.Color.FromArgb(211, 235, 183);
        e.Row.Font.Bold = true;
      }
    }
    protected void treeList_HtmlDataCellPrepared(object sender, TreeListHtmlDataCellEventArgs e)
    {
      // Only non-empty message-type cells are coloured, using the type stored by the row event.
      if (e.Column.FieldName == "N_MESSAGE_TYPE" && e.CellValue != DBNull.Value)
      {
        int messageTypeId = Convert.ToInt32(Session["TreeListMessageTypeId"]);
          e.Cell.BackColor = ArmSADIS.Core.ModuleUser.Journal.Additioanal.GetMessageColor((JournalMessageTypes)messageTypeId);
        e.Cell.Font.Bold = true;
      }
    }
    protected void gridMessages_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
      // The handler serves two grids whose rows name the message type differently, so the grid is
      // told apart by ClientInstanceName.
      if ((sender as ASPxGridView).ClientInstanceName == "gridMessages")
        Session["GridViewMessageTypeId"] = e.GetValue("C_TYPE_MESSAGE");
      else
        Session["GridViewMessageTypeId"] = e.GetValue("MessageType");
    }
    protected void gridMessages_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
    {
      if (((e.DataColumn.FieldName == "N_TYPE_MESSAGE") || (e.DataColumn.FieldName == "MessageTypeText")) &&
        (e.CellValue != DBNull.Value))
      {
        int messageTypeId = Convert.ToInt32(Session["GridViewMessageTypeId"]);
          e.Cell.BackColor = ArmSADIS.Core.ModuleUser.Journal.Additioanal.GetMessageColor((JournalMessageTypes)messageTypeId);
        e.Cell.Font.Bold = true;
      }
    }
    /// <summary>
    /// A new year clears the month (null means no filter), refilters the tree and rebuilds the
    /// dependent lists, so the month list only offers months of the chosen year.
    /// </summary>
    protected void cbFilterYear_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Convert.ToInt32(Session["FilterYear"]) == Convert.ToInt32(cbFilterYear.Value))
        return;

      Session["FilterYear"] = cbFilterYear.Value;
      Session["FilterMonth"] = null;
      SetTreeFilters();
      FilterDetailsDataBind();
      Check_Controls();
    }
    protected void cbFilterMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Convert.ToInt32(Session["FilterMonth"]) == Convert.ToInt32(cbFilterMonth.Value))
        return;

      Session["FilterMonth"] = cbFilterMonth.Value;
      SetTreeFilters();
      Check_Controls();
    }
    /// <summary>
    /// A new road clears the object filter in the same way a new year clears the month.
    /// </summary>
    protected void cbFilterRoad_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Convert.ToInt32(Session["FilterRoad"]) == Convert.ToInt32(cbFilterRoad.Value))
        return;

      Session["FilterRoad"] = cbFilterRoad.Value;
      Session["FilterObject"] = null;
      SetTreeFilters();
      FilterDetailsDataBind();
      Check_Controls();
    }
    protected void cbFilterObject_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Convert.ToInt32(Session["FilterObject"]) == Convert.ToInt32(cbFilterObject.Value))
        return;

      Session["FilterObject"] = cbFilterObject.Value;
      SetTreeFilters();
      Check_Controls();
    }
    /// <summary>
    /// A new element clears the work filter and rebuilds the dependent lists.
    /// </summary>
    protected void cbFilterElement_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Convert.ToInt32(Session["FilterElement"]) == Convert.ToInt32(cbFilterElement.Value))
        return;

      Session["FilterElement"] = cbFilterElement.Value;
      Session["FilterWork"] = null;
      SetTreeFilters();
      FilterDetailsDataBind();
      Check_Controls();
    }
    protected void cbFilterWork_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Convert.ToInt32(Session["FilterWork"]) == Convert.ToInt32(cbFilterWork.Value))
        return;

      Session["FilterWork"] = cbFilterWork.Value;
      SetTreeFilters();
      Check_Controls();
    }
    /// <summary>
    /// Moving the begin date raises the lowest date the end editor accepts, which keeps the range
    /// ordered.
    /// </summary>
    protected void dateEditBeg_DateChanged(object sender, EventArgs e)
    {
      if (Convert.ToDateTime(Session["FilterDateBeg"]) == Convert.ToDateTime(dateEditBeg.Value))
        return;

      Session["FilterDateBeg"] = dateEditBeg.Value;
      dateEditEnd.MinDate = dateEditBeg.Date;
      SetTreeFilters();
      Check_Controls();
    }
    /// <summary>
    /// Moving the end date lowers the highest date the begin editor accepts.
    /// </summary>
    protected void dateEditEnd_DateChanged(object sender, EventArgs e)
    {
      if (Convert.ToDateTime(Session["FilterDateEnd"]) == Convert.ToDateTime(dateEditEnd.Value))
        return;

      Session["FilterDateEnd"] = dateEditEnd.Value;
      dateEditBeg.MaxDate = dateEditEnd.Date;
      SetTreeFilters();
      Check_Controls();
    }
    #endregion

    #region Navigation bar events
    /// <summary>
    /// Collapses every node, and the expand button below expands them all.
    /// </summary>
    protected void btnbtnCollapse_Click(object sender, EventArgs e)
    {
      treeList.CollapseAll();
    }
    protected void btnbtnExpand_Click(object sender, EventArgs e)
    {
      treeList.ExpandAll();
    }
    #endregion
  }
}

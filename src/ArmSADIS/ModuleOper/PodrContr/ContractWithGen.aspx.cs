/*
 * Backs a DevExpress grid of general contracts whose detail rows hold a contractor grid, which in
 * turn holds the objects attached to that contractor's contract. Expanding a row in either grid
 * stores the row's key and visible index in session. The button handlers read those values back to
 * find the nested detail-template controls, then add or delete records through a new entity
 * context and rebind the affected controls. A general-contract row, and for the object buttons a
 * contractor row, must therefore be expanded before its buttons can find their controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper.Reports;

namespace ArmSADIS.ModuleOper.PodrContr
{
  public partial class ContractWithGen : Page
  {
    protected void Page_Init(object sender, EventArgs e)
    {
      // The grid wrapper is applied only on the first request, not on postbacks.
      if (!IsPostBack)
      {
        WrapManager.wrapGridView(Page, gridGenContract);
      }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      // Unlike the grid wrapper, the data source is wrapped and the pager attached on every load,
      // postbacks included.
      EventManager.wrapDataSource(Page, DSGenContr);

      PageSizer1.GridView = gridGenContract;
    }

    protected void Button_ExportToXLS_Click(object sender, EventArgs e)
    {
      // Session["TypeObjectId"] must already hold an int, because unboxing a missing value with
      // this cast throws.
      TableReports.ExportToXls(Response, Server, ReportTypesOper.ContractWithGen, (int)Session["TypeObjectId"]);
    }

    protected void gridGenContract_DetailRowExpandedChanged(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewDetailRowEventArgs e)
    {
      // Collapsing a row changes nothing, so session keeps the values of the last row that was
      // expanded.
      if (!e.Expanded) return;
      var g = (sender as DevExpress.Web.ASPxGridView.ASPxGridView);
      var c_gen_contr = g.GetRowValues(e.VisibleIndex, "C_GENERAL_CONTRACT");
      // The key and visible index are saved together: the visible index finds this row's
      // detail-template controls and the key is the parent id.
      Session["GenContrID"] = c_gen_contr;
      Session["GenContrID_VisibleIndex"] = e.VisibleIndex;
    }

    /// <summary>
    /// Same pattern one level down, for the contractor grid inside a general contract's detail row;
    /// the add-object and row-deleting handlers need both saved indexes.
    /// </summary>
    protected void gridPodr_DetailRowExpandedChanged(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewDetailRowEventArgs e)
    {
      if (!e.Expanded) return;
      var g = (sender as DevExpress.Web.ASPxGridView.ASPxGridView);
      var c_contr = g.GetRowValues(e.VisibleIndex, "C_CONTRACTOR");
      Session["ContractorID"] = c_contr;
      Session["ContractorID_VisibleIndex"] = e.VisibleIndex;
    }

    protected void Button_AddPodr_Click(object sender, EventArgs e)
    {
      try
      {
        // Convert.ToInt32 turns a missing session value into 0, so with no row expanded index 0
        // and id 0 are used.
        var index = Convert.ToInt32(Session["GenContrID_VisibleIndex"]);
        var id = Convert.ToInt32(Session["GenContrID"]);

        // The contractor picker sits in the detail template of the expanded general-contract row.
        var cmbPodr = gridGenContract.FindDetailRowTemplateControl(index, "ComboBox_Podr") as DevExpress.Web.ASPxEditors.ASPxComboBox;
        var newContract = new DataModels.D_CONTRACT();

        using (var _context = new ArmActiveEntities())
        {
          newContract.C_GENERAL_CONTRACT = id;
          newContract.C_CONTRACTOR = Convert.ToInt32(cmbPodr.Value);
          // A new contract gets fixed defaults: block type 1, a placeholder number text, an empty
          // block name, a zero deflator and a fresh GUID.
          newContract.C_TYPE_BLOCK = 1;
          newContract.N_CONTRACT = "нет контракта";
          newContract.N_BLOCK = "";
          newContract.DEFLATOR = 0.0;
          newContract.UNIQUE_VALUE = Guid.NewGuid();

          _context.AddToD_CONTRACT(newContract);
          _context.SaveChanges();

          // Rebinding the outer grid makes the new contractor appear in the expanded detail.
          gridGenContract.DataBind();
        }
      }
      catch (Exception ex)
      {
        // Any failure, including a missing combo box or an unset value, is handed over only as its
        // message and is not rethrown.
        ExceptionHandler.CheckIfErrorDB(ex.Message);
      }
    }

    protected void Button_AddObject_Click(object sender, EventArgs e)
    {
      try
      {
        var indexGen = Convert.ToInt32(Session["GenContrID_VisibleIndex"]);
        var idGen = Convert.ToInt32(Session["GenContrID"]);
        var indexCont = Convert.ToInt32(Session["ContractorID_VisibleIndex"]);
        var idCont = Convert.ToInt32(Session["ContractorID"]);

        // The controls sit two levels down: the contractor grid is in the general contract's
        // detail, and the object list and road combo are in the contractor's detail.
        var gridPodr = gridGenContract.FindDetailRowTemplateControl(indexGen, "gridPodr") as DevExpress.Web.ASPxGridView.ASPxGridView;
        var gridPodrObj = gridPodr.FindDetailRowTemplateControl(indexCont, "gridPodrObject") as DevExpress.Web.ASPxGridView.ASPxGridView;
        var cmbObjs = gridPodr.FindDetailRowTemplateControl(indexCont, "ListBox_Objects") as DevExpress.Web.ASPxEditors.ASPxListBox;
        var cmbRoads = gridPodr.FindDetailRowTemplateControl(indexCont, "ComboBox_Roads") as DevExpress.Web.ASPxEditors.ASPxComboBox;

        // With nothing selected the value is null, converts to 0 and nothing is added.
        if (Convert.ToInt32(cmbObjs.Value) < 0) return;

        // The contract id comes from the expanded contractor row, not from session.
        var contractID = (int)gridPodr.GetRowValues(indexCont, "C_CONTRACT");
        var roadID = Convert.ToInt32(cmbRoads.Value);

        // Only the selected items are attached, each by its own insert.
        foreach (DevExpress.Web.ASPxEditors.ListEditItem item in cmbObjs.SelectedItems)
        {
          // A type of -1 means a virtual object; a positive type means a road object, and items
          // with type 0 or below -1 are skipped.
          if (Convert.ToInt32(item.GetValue("C_TYPE_OBJECT")) == -1)
          {
            var objContr2 = new DataModels.D_VIRTUAL_OBJECT_CONTRACT();

            using (var _context = new DataModels.ArmActiveEntities())
            {
              // The earliest and latest C_MONTH set the range, so months 1 to 12 give MONTH_BEG 1
              // and MONTH_END 12; an empty D_MONTH table makes these null and the next access
              // throws into the catch.
              var startMonth = _context.D_MONTH.OrderBy(c => c.C_MONTH).FirstOrDefault();
              var endMonth = _context.D_MONTH.OrderByDescending(c => c.C_MONTH).FirstOrDefault();
              objContr2.C_CONTRACT = contractID;
              objContr2.C_VIRTUAL_OBJECT = (int)item.Value;
              objContr2.MONTH_BEG = (int)startMonth.C_MONTH;
              objContr2.MONTH_END = (int)endMonth.C_MONTH;

              _context.AddToD_VIRTUAL_OBJECT_CONTRACT(objContr2);
              // Each item is saved in its own context, so items before a failing one stay saved.
              _context.SaveChanges();
            }
          }
          if (Convert.ToInt32(item.GetValue("C_TYPE_OBJECT")) > 0)
          {
            var objContr = new DataModels.D_OBJECT_CONTRACT();

            using (var _context = new DataModels.ArmActiveEntities())
            {
              var startMonth = _context.D_MONTH.OrderBy(c => c.C_MONTH).FirstOrDefault();
              var endMonth = _context.D_MONTH.OrderByDescending(c => c.C_MONTH).FirstOrDefault();
              objContr.C_CONTRACT = contractID;
              objContr.C_OBJECT = (int)item.Value;
              objContr.MONTH_BEG = (int)startMonth.C_MONTH;
              objContr.MONTH_END = (int)endMonth.C_MONTH;

              _context.AddToD_OBJECT_CONTRACT(objContr);
              _context.SaveChanges();
            }
          }
        }

        // Both the object grid and the list are rebound, so the list can reflect the new links.
        gridPodrObj.DataBind();
        cmbObjs.DataBind();
      }
      catch (Exception ex)
      {
        ExceptionHandler.CheckIfErrorDB(ex.Message);
      }
    }

    /// <summary>
    /// Like Button_AddObject_Click but over every item in the list, with no selection check.
    /// </summary>
    protected void Button_AddAllObject_Click(object sender, EventArgs e)
    {
      try
      {
        var indexGen = Convert.ToInt32(Session["GenContrID_VisibleIndex"]);
        var idGen = Convert.ToInt32(Session["GenContrID"]);
        var indexCont = Convert.ToInt32(Session["ContractorID_VisibleIndex"]);
        var idCont = Convert.ToInt32(Session["ContractorID"]);
        var gridPodr = gridGenContract.FindDetailRowTemplateControl(indexGen, "gridPodr") as DevExpress.Web.ASPxGridView.ASPxGridView;
        var gridPodrObj = gridPodr.FindDetailRowTemplateControl(indexCont, "gridPodrObject") as DevExpress.Web.ASPxGridView.ASPxGridView;
        var cmbObjs = gridPodr.FindDetailRowTemplateControl(indexCont, "ListBox_Objects") as DevExpress.Web.ASPxEditors.ASPxListBox;
        var cmbRoads = gridPodr.FindDetailRowTemplateControl(indexCont, "ComboBox_Roads") as DevExpress.Web.ASPxEditors.ASPxComboBox;
        var contractID = (int)gridPodr.GetRowValues(indexCont, "C_CONTRACT");
        var roadID = Convert.ToInt32(cmbRoads.Value);

        foreach (DevExpress.Web.ASPxEditors.ListEditItem item in cmbObjs.Items)
        {
          // As in Button_AddObject_Click, the item's C_TYPE_OBJECT column decides: -1 is a virtual
          // object, a positive type a road object (the item's value is its id in either table).
          if (Convert.ToInt32(item.GetValue("C_TYPE_OBJECT")) == -1)
          {
            var objContr2 = new DataModels.D_VIRTUAL_OBJECT_CONTRACT();
            using (var _context = new DataModels.ArmActiveEntities())
                        {
              // The month range is queried again for each item.
              var startMonth = _context.D_MONTH.OrderBy(c => c.C_MONTH).FirstOrDefault();
              var endMonth = _context.D_MONTH.OrderByDescending(c => c.C_MONTH).FirstOrDefault();
                  
              objContr2.C_CONTRACT = contractID;
              objContr2.C_VIRTUAL_OBJECT = (int)item.Value;
              objContr2.MONTH_BEG = (int)startMonth.C_MONTH;
              objContr2.MONTH_END = (int)endMonth.C_MONTH;
              _context.AddToD_VIRTUAL_OBJECT_CONTRACT(objContr2);
              _context.SaveChanges();
            }
          }
          if (Convert.ToInt32(item.GetValue("C_TYPE_OBJECT")) > 0)
          {
            var objContr = new DataModels.D_OBJECT_CONTRACT();
            using (var _context = new DataModels.ArmActiveEntities())
                        {
              var startMonth = _context.D_MONTH.OrderBy(c => c.C_MONTH).FirstOrDefault();
              var endMonth = _context.D_MONTH.OrderByDescending(c => c.C_MONTH).FirstOrDefault();
              objContr.C_CONTRACT = contractID;
              objContr.C_OBJECT = (int)item.Value;
              objContr.MONTH_BEG = (int)startMonth.C_MONTH;
              objContr.MONTH_END = (int)endMonth.C_MONTH;

              _context.AddToD_OBJECT_CONTRACT(objContr);
              _context.SaveChanges();
            }
          }
        }

        gridPodrObj.DataBind();
        cmbObjs.DataBind();
      }
      catch (Exception ex)
      {
        ExceptionHandler.CheckIfErrorDB(ex.Message);
      }
    }

    protected void Button_UpdateObjects_Click(object sender, EventArgs e)
    {
      // This handler has no try/catch, so a control missing at the saved indexes throws to the
      // page.
      var indexGen = Convert.ToInt32(Session["GenContrID_VisibleIndex"]);
      var indexCont = Convert.ToInt32(Session["ContractorID_VisibleIndex"]);
      
      var gridPodr = gridGenContract.FindDetailRowTemplateControl(indexGen, "gridPodr") as DevExpress.Web.ASPxGridView.ASPxGridView;
      var cmbObjs = gridPodr.FindDetailRowTemplateControl(indexCont, "ListBox_Objects") as DevExpress.Web.ASPxEditors.ASPxListBox;
      cmbObjs.DataBind();
    }

    protected void Button_DelPodr_Click(object sender, EventArgs e)
    {
      var indexGen = Convert.ToInt32(Session["GenContrID_VisibleIndex"]);
      var idGen = Convert.ToInt32(Session["GenContrID"]);

      var gridPodr = gridGenContract.FindDetailRowTemplateControl(indexGen, "gridPodr") as DevExpress.Web.ASPxGridView.ASPxGridView;
      var cmbPodr = gridGenContract.FindDetailRowTemplateControl(indexGen, "ComboBox_Podr") as DevExpress.Web.ASPxEditors.ASPxComboBox;

      // The contractor to delete is the focused row of the nested grid, not the one saved in
      // session.
      var indexCont = gridPodr.FocusedRowIndex;

      // FocusedRowIndex is negative when no row has focus, and then nothing is deleted.
      if (indexCont >= 0)
      {
        var contractID = (int)gridPodr.GetRowValues(indexCont, "C_CONTRACT");

        using (var _context = new DataModels.ArmActiveEntities())
        {
          // First throws if the contract no longer exists, and no catch surrounds this.
          var contract = (from c in _context.D_CONTRACT
                          where c.C_CONTRACT == contractID
                          select c).First();

          _context.DeleteObject(contract);
          _context.SaveChanges();
        }

        gridPodr.DataBind();
        // Rebinding the picker refreshes its options after the contractor is removed.
        cmbPodr.DataBind();
      }
    }

    protected void gridPodrObject_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
      int indexGen = Convert.ToInt32(Session["GenContrID_VisibleIndex"]);
      int indexCont = Convert.ToInt32(Session["ContractorID_VisibleIndex"]);

      var gridPodr = gridGenContract.FindDetailRowTemplateControl(indexGen, "gridPodr") as DevExpress.Web.ASPxGridView.ASPxGridView;
      var gridPodrObject = gridPodr.FindDetailRowTemplateControl(indexCont, "gridPodrObject") as DevExpress.Web.ASPxGridView.ASPxGridView;

      // The row's visible index is found from the deleted key so that its other columns can be
      // read.
      int rowIndex = gridPodrObject.FindVisibleIndexByKeyValue(e.Keys[gridPodrObject.KeyFieldName]);
      int typeObjId = Convert.ToInt32(gridPodrObject.GetRowValues(rowIndex, "C_TYPE_OBJECT"));

      // For virtual rows the C_OBJECT_CONTRACT column is used as the virtual link's own id.
      int objectContractId = Convert.ToInt32(gridPodrObject.GetRowValues(rowIndex, "C_OBJECT_CONTRACT"));
      if (typeObjId == -1)
      {
        // Virtual links are removed here and the grid's own delete is cancelled; for other types
        // Cancel stays false and the grid's data source deletes the row.
        e.Cancel = true;

        using (var _context = new DataModels.ArmActiveEntities())
        {
          var virtualObjectContract = _context.D_VIRTUAL_OBJECT_CONTRACT.SingleOrDefault(x => x.C_VIRTUAL_OBJECT_CONTRACT == objectContractId);

          // A link that is already gone is ignored.
          if (virtualObjectContract != null)
          {
            _context.D_VIRTUAL_OBJECT_CONTRACT.DeleteObject(virtualObjectContract);
            _context.SaveChanges();
          }
        }
      }

      // The grid is rebound whichever branch ran.
      gridPodrObject.DataBind();
    }
  }
}

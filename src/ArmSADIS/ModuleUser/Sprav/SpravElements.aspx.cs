/*
 * Code-behind for a master-detail grid of elements. Each element row expands into a detail
 * template that lists its work groups, with a combo box and buttons to add or remove them. Two
 * session keys tie the steps together. Expanding a row stores its visible index, and binding the
 * detail grid stores the master element key. The add and delete handlers read these back to find
 * the detail controls and the element. Validation, delete errors and export to PDF, RTF or XLS are
 * handled on the master grid.
 */
using System;
using System.Linq;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using ArmSADIS.Classes;
using ArmSADIS.ModuleOper.Reports;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using DevExpress.Utils;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravElements : System.Web.UI.Page
    {
        #region Page events

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Runs only on the first request. The table index 5 is also passed to
                // EventManager.pushEvent during validation.
                SessionManager.SetGlobalTableIndex(this.Page, 5);
                WrapManager.wrapGridView(this.Page, gridElementGroup);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, unlike the grid wrapping done in
            // Page_Init.
            EventManager.wrapDataSource(this.Page, DSElementGroup);
            // Cleared on each request so the client sees '1' only when a delete failed in the
            // current round trip, as set in gridElementGroup_RowDeleted.
            gridElementGroup.JSProperties["cpErrorDeleting"] = "";

            if (!IsPostBack)
            {
                // Parsing the string "None" yields GridViewDetailExportMode.None, so detail rows
                // are left out of PDF and RTF exports.
                gridElementGroup.SettingsDetail.ExportMode = (GridViewDetailExportMode)Enum.Parse(typeof(GridViewDetailExportMode), "None");
            }

            PageSizer1.GridView = gridElementGroup;
        }

        #endregion

        #region Export

        protected void Button_ExportToPDF_Click(object sender, EventArgs e)
        {
            exporter.WritePdfToResponse();
        }

        protected void Button_ExportToRTF_Click(object sender, EventArgs e)
        {
            exporter.WriteRtfToResponse();
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 on a missing session value gives 0, which is then passed as the type
            // object id.
            int typeObjectId = Convert.ToInt32(Session["TypeObjectId"]);
            TableReports.ExportToXls(Response, Server, ReportTypesOper.Elements, typeObjectId);
        }

        #endregion

        #region Работы вида элемента

        protected void gridElementGroup_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            // запоминаем индекс разворачиваемого грида
            Session["WorkGroupExpandedID"] = e.VisibleIndex;
        }

        // добавление работы в элемент
        protected void Button_AddWork_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the index saved by gridElementGroup_DetailRowExpandedChanged; with nothing
                // saved it falls back to row 0.
                int masterVisibleIndex = Convert.ToInt32(Session["WorkGroupExpandedID"]);
                var combo = gridElementGroup.FindDetailRowTemplateControl(masterVisibleIndex, "ComboBox_WorkGroups") as DevExpress.Web.ASPxEditors.ASPxComboBox;
                // Leaves without saving when the detail template has no combo box or no work group
                // is chosen.
                if (combo == null || combo.Value == null) return;

                using (ArmActiveEntities entity = new ArmActiveEntities())
                {
                    D_WORK_ELEMENT workElement = new D_WORK_ELEMENT();
                    workElement.C_WORK_GROUP = Convert.ToInt32(combo.Value);
                    // The element id comes from the session key set in
                    // gridWorksGroup_BeforePerformDataSelect, so the detail grid must have bound
                    // before this click.
                    workElement.C_ELEMENT = Convert.ToInt32(Session["ElementID"]);

                    entity.AddToD_WORK_ELEMENT(workElement);
                    entity.SaveChanges();

                    // Rebinds the master grid so the expanded detail shows the new work group.
                    gridElementGroup.DataBind();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad conversion or a database error, is passed by
                // message to ExceptionHandler with the error-page action.
                ExceptionHandler.CheckIfErrorDB(ex.Message, ExceptionAction.eaErrorPage);
            }
        }

        protected void Button_DelWork_Click(object sender, EventArgs e)
        {
            int masterVisibleIndex = Convert.ToInt32(Session["WorkGroupExpandedID"]);
            var grid = (DevExpress.Web.ASPxGridView.ASPxGridView)gridElementGroup.FindDetailRowTemplateControl(masterVisibleIndex, "gridWorksGroup");
            // A FocusedRowIndex of -1 means no row is focused, so nothing is deleted.
            int indexRecord = grid.FocusedRowIndex;
            if (indexRecord >= 0)
            {
                var workGroupID = (int)grid.GetRowValues(indexRecord, "C_WORK_GROUP");
                // Here the element id is taken from the detail grid's master key rather than from
                // the session.
                var elementID = Convert.ToInt32(grid.GetMasterRowKeyValue());
                using (var entity = new ArmActiveEntities())
                {
                    // Matches on work group and element and takes the first such record; First throws if
                    // none exists.
                    var workElement = entity.D_WORK_ELEMENT.Where(c => c.C_WORK_GROUP == workGroupID && c.C_ELEMENT == elementID).First();
                    entity.DeleteObject(workElement);
                    entity.SaveChanges();
                }

                grid.DataBind();
            }
        }

        protected void gridWorksGroup_BeforePerformDataSelect(object sender, EventArgs e)
        {
            // Runs before each detail grid fetches data, so the session holds the key of the
            // element most recently bound.
            Session["ElementID"] = (sender as ASPxGridView).GetMasterRowKeyValue();
        }

        #endregion

        #region Validate

        protected void gridElementGroup_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
        }

        protected void gridElementGroup_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            string[] RequiredStrings = { "N_ELEMENT", "C_UNIT", "C_TYPE_ELEMENT" };

            foreach (GridViewColumn column in this.gridElementGroup.Columns)
            {
                GridViewDataColumn dataColumn = column as GridViewDataColumn;
                if (dataColumn == null) continue;
                // A field fails only when its new value is null and it is one of the three
                // required names. For example, a null C_UNIT gets an error, while a null value in
                // any other column is accepted.
                if (e.NewValues[dataColumn.FieldName] == null && Array.Exists(RequiredStrings, c => c.Equals(dataColumn.FieldName) ))
                {
                    e.Errors[dataColumn] = "Поле обязательно для заполнения.";
                }
            }

            // Sets a row-level message only if none is set yet. The event code is 6 for inserts
            // and 5 for edits.
            if (string.IsNullOrEmpty(e.RowError) && e.Errors.Count > 0)
            {
                e.RowError = "Пожалуйста исправьте ошибки.";
                EventManager.pushEvent(this.Page, 5, (e.IsNewRow ? 6 : 5));
            }
        }

        #endregion
        
        #region Delete

        protected void gridElementGroup_RowDeleted(object sender, DevExpress.Web.Data.ASPxDataDeletedEventArgs e)
        {
            if (e.Exception != null)
            {
                // Marks the exception handled so the grid does not raise it, and flags the failure
                // to the client instead.
                e.ExceptionHandled = true;
                ((ASPxGridView)sender).JSProperties["cpErrorDeleting"] = '1';
            }
        }

        #endregion
    }
}

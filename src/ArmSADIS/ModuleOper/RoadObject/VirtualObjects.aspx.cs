/*
 * Code-behind for a page where virtual objects are edited in a master grid whose detail rows hold
 * a grid of their works and a combo box of works to add. Expanding a master row stores its key and
 * visible index in session state. The add and delete handlers read both back, use the index to
 * find the detail row's grid and combo box, change the database, and rebind those controls. Row
 * validation enforces required fields, and a custom callback leaves a single row of the months
 * grid expanded.
 */
#region Directives

using System;
using System.Linq;
using System.Web.UI;
using System.Data;

using ArmSADIS.Classes;
using DevExpress.Web.ASPxGridView;

using ArmSADIS.DataModels;

using ArmSADIS.Classes.Temporary;

using ArmSADIS.UserControls;
using DevExpress.Web.ASPxEditors;

#endregion

namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class VirtualObjects : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// Adds the work chosen in the expanded row's combo box to that virtual object; any
        /// exception is caught and the handler simply returns, so a failure shows no message.
        /// </summary>
        protected void Button_AddVirtualWork_Click(object sender, EventArgs e)
        {
            try
            {
                // The key ending in VisibleIndex holds the master grid's visible index, used to
                // locate the detail controls, while the other holds the C_VIRTUAL_OBJECT key
                // stored on the new record. Both are set by
                // gridVirtualObject_DetailRowExpandedChanged and convert to 0 if it never ran.
                int virtualObjectId = Convert.ToInt32(Session["EXPANDED_VIRTUAL_OBJECT_ID_VisibleIndex"]);
                int virtualObjectID = Convert.ToInt32(Session["EXPANDED_VIRTUAL_OBJECT_ID"]);
                ASPxGridView gridVirtualWorks = gridVirtualObject.FindDetailRowTemplateControl(virtualObjectId, "gridVirtualWorks") as ASPxGridView;
                ASPxComboBox comboBoxVirtualWorks = gridVirtualObject.FindDetailRowTemplateControl(virtualObjectId, "ComboBox_VirtualWorks") as ASPxComboBox;

                D_VIRTUAL_OBJECT_WORK newVirtualWork = new D_VIRTUAL_OBJECT_WORK();
                using (ArmActiveEntities context = new ArmActiveEntities())
                {
                    newVirtualWork.C_VIRTUAL_OBJECT = virtualObjectID;
                    // Convert.ToInt32 would turn a null combo value into 0, so nothing is
                    // inserted when no work is selected.
                    if (comboBoxVirtualWorks.Value == null) return;
                    newVirtualWork.C_WORK = Convert.ToInt32(comboBoxVirtualWorks.Value);

                    context.AddToD_VIRTUAL_OBJECT_WORK(newVirtualWork);
                    // SaveChanges writes the new row before the grids are rebound, so the added
                    // work appears in the reloaded list.
                    context.SaveChanges();
                    gridVirtualWorks.DataBind();
                }
                
                gridVirtualWorks.DataBind();
                comboBoxVirtualWorks.DataBind();
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Deletes the focused row of the expanded object's works grid; unlike the add handler, it
        /// has no try block, so exceptions reach the page.
        /// </summary>
        protected void Button_DelVirtualWork_Click(object sender, EventArgs e)
        {
            int virtualObjectId = Convert.ToInt32(Session["EXPANDED_VIRTUAL_OBJECT_ID_VisibleIndex"]);
            int virtualObjectID = Convert.ToInt32(Session["EXPANDED_VIRTUAL_OBJECT_ID"]);
            ASPxGridView gridVirtualWorks = gridVirtualObject.FindDetailRowTemplateControl(virtualObjectId, "gridVirtualWorks") as ASPxGridView;
            ASPxComboBox comboBoxVirtualWorks = gridVirtualObject.FindDetailRowTemplateControl(virtualObjectId, "ComboBox_VirtualWorks") as ASPxComboBox;
            int rowindex = gridVirtualWorks.FocusedRowIndex;
            // A negative FocusedRowIndex means no row is focused, and then nothing is deleted or
            // rebound.
            if (rowindex >= 0)
            {
                int virtualObjectWorkID = (int)gridVirtualWorks.GetRowValues(rowindex, "C_VIRTUAL_OBJECT_WORK");

                using(ArmActiveEntities context = new ArmActiveEntities())
                {
                    // First throws InvalidOperationException if no record with that key exists any
                    // more.
                    D_VIRTUAL_OBJECT_WORK vObjectWork = context.D_VIRTUAL_OBJECT_WORK.Where(c => c.C_VIRTUAL_OBJECT_WORK == virtualObjectWorkID).First();
                    context.DeleteObject(vObjectWork);
                    context.SaveChanges();
                }

                gridVirtualWorks.DataBind();
                comboBoxVirtualWorks.DataBind();
            }
        }

        protected void gridVirtualObject_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            // Collapsing returns early and leaves the previous values in session, so the add and
            // delete buttons act on the last row that was expanded.
            if (!e.Expanded) return;
            Session["EXPANDED_VIRTUAL_OBJECT_ID"] = (sender as ASPxGridView).GetRowValues(e.VisibleIndex, "C_VIRTUAL_OBJECT");
            Session["EXPANDED_VIRTUAL_OBJECT_ID_VisibleIndex"] = e.VisibleIndex;
        }

        protected void gridVirtualWorks_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            if (!e.Expanded) return;
            // Same bookkeeping for the detail rows of the works grid, kept under separate session
            // keys.
            Session["EXPANDED_VIRTUAL_OBJECT_WORK_ID"] = (sender as ASPxGridView).GetRowValues(e.VisibleIndex, "C_VIRTUAL_OBJECT_WORK");
            Session["EXPANDED_VIRTUAL_OBJECT_WORK_ID_VisibleIndex"] = e.VisibleIndex;
        }

        protected void gridVirtualObject_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // Columns are matched by FieldName against this list; C_TYPE_OBJECT is also required
            // when GetObjectType returns -1 for this page.
            string[] requiredFields = new string[] { "C_EXPL_CATEGORY", "C_CLIMAT_ZONE", "CODE_VIRTUAL_OBJECT", "N_VIRTUAL_OBJECT", "COUNT_VALUE" };
            foreach (GridViewColumn c in gridVirtualObject.Columns)
            {
                GridViewDataColumn dataColumn = c as GridViewDataColumn;
                // Columns that are not GridViewDataColumn have no FieldName to check and are
                // skipped.
                if (dataColumn == null) continue;
                if (e.NewValues[dataColumn.FieldName] == null && requiredFields.Contains(dataColumn.FieldName))
                {
                    e.Errors[dataColumn] = "Поле обязательно для заполнения.";
                }
                if (SessionManager.ApplicationOptions.GetObjectType(this.Page) == -1)
                    if (e.NewValues[dataColumn.FieldName] == null && "C_TYPE_OBJECT" == dataColumn.FieldName)
                    {
                        e.Errors[dataColumn] = "Поле обязательно для заполнения.";
                    }

            }
            // A general row message is added only when field errors exist and no row error has
            // been set already.
            if (string.IsNullOrEmpty(e.RowError) && e.Errors.Count > 0) e.RowError = "Пожалуйста исправьте ошибки.";
        }

        protected void gridVirtualWorkMonths_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            // The parameter is a visible row index. Rows before it with a level above 0 are
            // counted because CollapseAll removes them, which moves the target up. For example,
            // target 5 with rows 1 and 2 at level 1 is expanded as row 3.
            int row = Convert.ToInt32(e.Parameters);
            int masterRowLevel = 0;
            if ((sender as ASPxGridView) != null)
            {
                for (int i = 0; i < row; i++) 
                    if ((sender as ASPxGridView).GetRowLevel(i) > 0) 
                        masterRowLevel++;
                (sender as ASPxGridView).CollapseAll();
                (sender as ASPxGridView).ExpandRow(row - masterRowLevel);
            }
        }
    }
}

/*
 * Code-behind for a master-detail page of work groups, where each group row expands to a detail
 * grid of its works. Expanding a row stores its visible index in session as WorkGroupExpandedID,
 * and the detail grid's data selection stores the master key as WorkGroupID. The add and delete
 * buttons read these session values to find the detail template controls and to create or locate
 * the S_WORK_DETAIL link row. A row therefore has to be expanded, and its detail grid loaded,
 * before those buttons act on it.
 */
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravWorkGroups : System.Web.UI.Page
    {
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.WorkGroups, 0);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)TabIndexSD.Work);
                WrapManager.wrapGridView(Page, gridWorkGroup);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, WorkGroupDS);
            DialogManager.LoadDeleteHandler(Page, phTallaza, gridWorkGroup);
            if (!IsPostBack)
            {
                // Parses the name "None" into the enum, so detail rows are left out of exports of
                // the master grid.
                gridWorkGroup.SettingsDetail.ExportMode = (GridViewDetailExportMode)Enum.Parse(typeof(GridViewDetailExportMode), "None");
                gridWorkGroup.DataBind();
                // Expands the first visible group on initial load, so its detail grid is shown
                // straight away.
                gridWorkGroup.DetailRows.ExpandRow(0);
            }
            PageSizer1.GridView = gridWorkGroup;
        }

        #region Обработчики определения в работы в групп

        protected void gridWorksDetail_BeforePerformDataSelect(object sender, EventArgs e)
        {
            // Runs before the detail grid selects its data, so the session holds the key of the
            // group whose detail is loading. Button_AddWork_Click later uses that key as the group
            // of the new link row.
            Session["WorkGroupID"] = (sender as ASPxGridView).GetMasterRowKeyValue();
        }

        protected void Button_AddWork_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 turns a missing session value into 0, so the first visible row
                // is used when nothing was expanded.
                int expandedRowIndex = Convert.ToInt32(Session["WorkGroupExpandedID"]);
                ASPxComboBox cbWorks = gridWorkGroup.FindDetailRowTemplateControl(expandedRowIndex, "ComboBox_Works") as ASPxComboBox;
                using (ArmActiveEntities dataContext = new ArmActiveEntities())
                {
                    S_WORK_DETAIL newDetailWork = new S_WORK_DETAIL();
                    newDetailWork.C_WORK = Convert.ToInt32(cbWorks.Value);
                    newDetailWork.C_WORK_GROUP = Convert.ToInt32(Session["WorkGroupID"]);
                    dataContext.AddToS_WORK_DETAIL(newDetailWork);
                    dataContext.SaveChanges();
                    gridWorkGroup.DataBind();
                }
            }
            catch (Exception ex)
            { }
        }

        protected void Button_DelWork_Click(object sender, EventArgs e)
        {
            int expandedRowIndex = Convert.ToInt32(Session["WorkGroupExpandedID"]);
            ASPxGridView gv = gridWorkGroup.FindDetailRowTemplateControl(expandedRowIndex, "gridWorksDetail") as ASPxGridView;
            int focusedRowIndex = gv.FocusedRowIndex;
            // FocusedRowIndex is -1 when no detail row is focused, and then nothing is deleted.
            if (focusedRowIndex >= 0)
            {                
                int workId = (int)gv.GetRowValues(focusedRowIndex, "C_WORK");
                int workGroupId = (int)gv.GetRowValues(focusedRowIndex, "C_WORK_GROUP");
                using (ArmActiveEntities dataContext = new ArmActiveEntities())
                {
                    // First() throws if no row matches the pair, for example when it was removed
                    // elsewhere after this grid was bound.
                    var delWorkDetail = dataContext.S_WORK_DETAIL.Where(c => c.C_WORK == workId && c.C_WORK_GROUP == workGroupId).First();
                    dataContext.DeleteObject(delWorkDetail);
                    dataContext.SaveChanges();
                }
                gv.DataBind();
            }            
        }

        #endregion

        #region Обработчики раскрытия деталей и добавления записей

        protected void gridWorkGroup_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            Session["WorkGroupExpandedID"] = e.VisibleIndex;
        }

        protected void gridWorkGroup_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Groups inserted through the grid always get KIND 0, whatever the editor holds.
            e.NewValues["KIND"] = 0;
        }

        #endregion
    }
}

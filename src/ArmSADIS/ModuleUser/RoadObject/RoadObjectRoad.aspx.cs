/*
 * Shows the road guide in a grid with paging, a delete dialog and Excel export. The first request
 * marks roads as the session's current table and wraps the grid. Every request wires the
 * data-source events, the delete dialog on phTitul and the page sizer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using ArmSADIS.Classes.Temporary;
using Resources;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxRoundPanel;
using DevExpress.Web.ASPxGridView.Export;
using ArmSADIS.UserControls;

namespace ArmWeb.ModuleUser.RoadObject
{
    public partial class RoadObjectRoad : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //[Road]
                SessionManager.SetGlobalTableIndex(Page, (int)TypesGuides.oRoad);
                WrapManager.wrapGridView(Page, gridRoad);
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, DSRoads);
            DialogManager.LoadDeleteHandler(Page, phTitul, gridRoad);

            PageSizer1.GridView = gridRoad;
        }

        /// <summary>
        /// The workbook is built by TableReports for the RoadObjectRoad report type, using the
        /// response and server objects passed in.
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Экспорт
            TableReports.ExportToXls(Response, Server, ReportTypesOper.RoadObjectRoad);
        }
    }
}

/*
 * Shows the region guide in a grid with paging, a delete dialog and export. The first request
 * records regions as the session's current table and wraps the grid. Each request attaches the
 * data-source events, the delete dialog on phTitul and the page sizer again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes.Temporary;
using Resources;
using DevExpress.XtraPrinting;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxRoundPanel;
using System.Net.Cache;
using DevExpress.Web.ASPxGridView.Export;
using ArmSADIS.UserControls;

namespace ArmWeb.ModuleUser.RoadObject
{
    public partial class RoadObjectRegion : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //[Region]
                SessionManager.SetGlobalTableIndex(Page, (int)TypesGuides.oRegion);
                WrapManager.wrapGridView(Page, gridRegion);
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, DSRegion);
            DialogManager.LoadDeleteHandler(this, phTitul, gridRegion);
            

            PageSizer1.GridView = gridRegion;
        }

        /// <summary>
        /// PDF and RTF go through the DevExpress exporter bound to the grid, which writes the file
        /// straight into the response.
        /// </summary>
        protected void Button_ExportToPDF_Click(object sender, EventArgs e)
        {
            // Экспорт
            gridExport.WritePdfToResponse();
        }
        protected void Button_ExportToRTF_Click(object sender, EventArgs e)
        {
            // Экспорт
            gridExport.WriteRtfToResponse();
        }
        /// <summary>
        /// The workbook is built by TableReports for the RoadObjectRegion report type, not by the
        /// grid's exporter.
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Экспорт
            TableReports.ExportToXls(Response, Server, ReportTypesOper.RoadObjectRegion);
        }
    }
}

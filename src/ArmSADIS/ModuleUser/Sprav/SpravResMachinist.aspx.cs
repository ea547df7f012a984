/*
 * Shows the machinist reference grid and exports it. On the first init it stores table index 6 in
 * the session and applies the default grid display. Every load wraps the data source and attaches
 * the pager to the grid. PDF and RTF go through the grid exporter, while XLS uses the shared
 * table-report export with the ResMachinist report type.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes.Temporary;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravResMachinist : System.Web.UI.Page
    {
        private const string extention_xlsx = "xlsx";

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, 6);

                // Установка отображения GridView по умолчанию
                ArmSADIS.Classes.Temporary.WrapManager.wrapGridView(Page, gridMachinist);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on postbacks too, so the data source and pager are set up on every
            // request.
            EventManager.wrapDataSource(Page, MachinistDS);
            PageSizer1.GridView = gridMachinist;
        }

        protected void Button_ExportToPDF_Click(object sender, EventArgs e)
        {
            gridExport.WritePdfToResponse();
        }

        protected void Button_ExportToRTF_Click(object sender, EventArgs e)
        {
            gridExport.WriteRtfToResponse();
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            ArmSADIS.ModuleOper.Reports.TableReports.ExportToXls(Response, Server, ArmSADIS.ModuleOper.Reports.ReportTypesOper.ResMachinist, 0);
        }
    }
}

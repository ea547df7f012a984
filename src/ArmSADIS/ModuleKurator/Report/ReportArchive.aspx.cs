using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.SessionState;
using DevExpress.Web.ASPxGridView;


using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper;
using ArmSADIS.ModuleOper.Reports;


namespace ArmWeb.ModuleKurator.Report
{
    public partial class ReportArchive : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Unlike other archive pages, the grid is not wrapped here.
                SessionManager.SetGlobalTableIndex(Page, 16);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request so postbacks also use the wrapped data source.
            EventManager.wrapDataSource(Page, DSReportsDetail);
            PageSizer1.GridView = gridReportsDetail;
        }
    }
}

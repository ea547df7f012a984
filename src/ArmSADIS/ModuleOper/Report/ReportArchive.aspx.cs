using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper;
using ArmSADIS.ModuleOper.Reports;

namespace ArmWeb.ModuleOper.Report
{
    public partial class ReportArchive : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Set once on the first request; the grid is wrapped at the same time.
                SessionManager.SetGlobalTableIndex(Page, 16);
                WrapManager.wrapGridView(Page, gridReportsDetail);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Called on every request so the data source is wrapped for postbacks as well.
            EventManager.wrapDataSource(Page, DSReportsDetail);
            PageSizer1.GridView = gridReportsDetail;
        }
    }
}

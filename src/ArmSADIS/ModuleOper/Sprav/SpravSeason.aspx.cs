/*
 * Reference page for seasons. On the first request it registers a table index and wraps the grid,
 * and on every request it wraps the data source. Its button exports the season table to an Excel
 * file.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;

namespace ArmWeb.ModuleOper.Sprav
{
    public partial class SpravSeason : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // The table index and grid wrapping run only on the initial request; postbacks skip
            // them.
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, 10);
                WrapManager.wrapGridView(this.Page, gvSeason);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(this.Page, dsSeason);
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.Season, 0);
        }
    }
}

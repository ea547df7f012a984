/*
 * Code-behind for the units reference page. On first load it records the units tab index in
 * session and wraps the grid; on every request it hooks the data source and a delete dialog. The
 * export button streams the Units table report.
 */
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravUnits : System.Web.UI.Page
    {
        private const string extention_xlsx = "xlsx";

        protected void Page_Init(object sender, EventArgs e)
        {
            // The pager is linked to the grid before the IsPostBack check, so the link is made on
            // postbacks too.
            PageSizer1.GridView = gvUnit;

            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)TabIndexSD.Units);
                WrapManager.wrapGridView(Page, gvUnit);
            }

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, dsUnit);
            DialogManager.LoadDeleteHandler(this, phTallaza, gvUnit);
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.Units, 0);
        }
    }
}

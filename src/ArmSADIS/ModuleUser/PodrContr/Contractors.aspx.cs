/*
 * Contractor grid page. On the first request only, Page_Init sets global table index 13 and wraps
 * the grid. Page_Load runs on every request, postbacks included, and reattaches the data source
 * wrapper, the delete handler and the page sizer. The export button writes the contractors report
 * as XLS.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxGridView;

namespace ArmWeb.ModuleUser.PodrContr
{
    public partial class Contractors : Page
    {

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, 13);
                WrapManager.wrapGridView(Page, gvContractor);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, dsContractor);
            DialogManager.LoadDeleteHandler(this, phTallaza, gvContractor);
            PageSizer1.GridView = gvContractor;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.Contractors, 0);
        }
    }
}

/*
 * Backs a page with a grid of general contractors. On first load it registers the grid's table
 * index and wraps the grid; on every load it hooks the data source, delete dialog and page sizer
 * to that grid. Its button exports the general-contractors report to XLS.
 */
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using System;
using System.Web.UI;

namespace ArmWeb.ModuleUser.PodrContr
{
    public partial class GenContractors : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, (int)WrapIndex.GenPodr);
                WrapManager.wrapGridView(this.Page, gvGenContractors);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // Logs the data source's inserts, updates and deletes on every load, postbacks included,
            // so grid callbacks are logged too.
            EventManager.wrapDataSource(this.Page, this.dsGenContractor);
            
            // Set up again on every request, so the delete handler also exists on postbacks.
            DialogManager.LoadDeleteHandler(this, this.phTallaza, this.gvGenContractors);
            PageSizer1.GridView = gvGenContractors;
        }
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Writes the report straight into the current response, passing 0 as the last
            // argument.
            TableReports.ExportToXls(Response, Server, ReportTypesOper.GenContractors, 0);

        }
    }
}

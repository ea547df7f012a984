/*
 * Code-behind for a grid of general contractors. On the first request it stores the GenPodr table
 * index in session and wraps the grid. On every request it binds the data source parameters, the
 * delete dialog and the pager. The export button writes the GenContractors report as XLS.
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

            // This runs on postbacks as well, so the parameter indexes are bound to the data
            // source again on every request, not only on the first one.
            EventManager.wrapDataSource(this.Page, this.dsGenContractor, (int)ParamsIndex.u_c_general_contractor, 
                (int)ParamsIndex.u_n_gen_contractor, (int)ParamsIndex.n_general_contractor, (int)ParamsIndex.c_general_contractor, (int)ParamsIndex.n_contractor, (int)ParamsIndex.u_n_contractor);
            
            DialogManager.LoadDeleteHandler(this, this.phTallaza, this.gvGenContractors);
            PageSizer1.GridView = gvGenContractors;
        }
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.GenContractors, 0);

        }
    }
}

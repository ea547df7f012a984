/*
 * Reference page for workers. On the first request it registers a table index and wraps the grid.
 * On every request it hooks a delete handler into the placeholder, wraps the data source and binds
 * the page sizer to the grid. A button exports the table to Excel.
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
using ArmSADIS.UserControls;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravResWorker : System.Web.UI.Page
    {
        
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, 9);
                WrapManager.wrapGridView(this.Page, gridWorker);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            DialogManager.LoadDeleteHandler(this, phTallaza, gridWorker);
            EventManager.wrapDataSource(this.Page, this.WorkerDS);
            PageSizer1.GridView = gridWorker;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ResWorker, 0);
        }
    }
}

/*
 * Reference page for object statuses. It does a one-time table index registration and grid
 * wrapping, then on each request sets up the page sizer, data source wrapping and a delete
 * handler. An Excel export button completes the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.ModuleOper.Reports;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravStatusObj : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, 2);
                WrapManager.wrapGridView(this.Page, gridStatus);
            }
            // This sits outside the IsPostBack check, so the page sizer is bound to the grid on
            // postbacks as well.
            PageSizer1.GridView = gridStatus;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(this.Page, this.StatusDS);
            DialogManager.LoadDeleteHandler(this, phTallaza, gridStatus);
        }
        
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.StatusObj, 0);
        }
    }
}

/*
 * Code-behind for a material reference page built around one grid. On a first request it records
 * the page's table index in session and wraps the grid. On every load it wraps the data source,
 * attaches the delete dialog and binds the page sizer. The export button writes the table as XLS.
 */
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravResMaterial : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)TabIndexSD.ResMaterial);
                WrapManager.wrapGridView(Page, gridMaterial);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, unlike the first-request setup in Page_PreInit.
            EventManager.wrapDataSource(Page, MaterialDS);
            DialogManager.LoadDeleteHandler(this, phTallaza, gridMaterial);
            PageSizer1.GridView = gridMaterial;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // The final 0 matches the other reference pages' export calls.
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ResMaterial, 0);
        }

        /// <summary>
        /// An empty handler accepts every row as entered.
        /// </summary>
        protected void gridMaterial_RowValidating(object sender, ASPxDataValidationEventArgs e)
        {

        }
    }
}

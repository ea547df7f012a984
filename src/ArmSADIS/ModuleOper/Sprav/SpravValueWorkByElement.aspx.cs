/*
 * A work-value-by-element reference page: each load passes its SqlDSValueWork data source to
 * EventManager.wrapDataSource, and the export button writes the ValueWorkByElements report to the
 * response as an XLS file through TableReports.ExportToXls.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.ModuleOper.Reports;

namespace ArmSADIS.ModuleOper.Sprav
{
    public partial class SpravValueWorkByElement : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Classes.Temporary.EventManager.wrapDataSource(Page, SqlDSValueWork);
        }
        //***************************************************************************************************
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ValueWorkByElements, 0);
        }
        //***************************************************************************************************
    }
}

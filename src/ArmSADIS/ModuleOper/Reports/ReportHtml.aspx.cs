/*
 * Rebuilds a grid from the page that posted here. It reads GridView, HtmlReportColumns and Data
 * from PreviousPage by reflection, copies only the listed columns, and binds the data.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleOper.Reports
{
    public partial class ReportHtml : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            // PreviousPage must expose public properties with these exact names; if one is
            // missing, GetProperty returns null and GetValue throws NullReferenceException.
            ASPxGridView grid = PreviousPage.GetType().GetProperty("GridView").GetValue(PreviousPage, null) as ASPxGridView;
            string[] columns = PreviousPage.GetType().GetProperty("HtmlReportColumns").GetValue(PreviousPage, null) as string[];

            foreach (GridViewColumn column in grid.AllColumns)
            {
                // Columns match by Name, so a column with an unlisted or empty name is left out.
                if (columns.Contains(column.Name))
                    gridView.Columns.Add(column);
            }

            gridView.DataSource = PreviousPage.GetType().GetProperty("Data").GetValue(PreviousPage, null);
            // Copies the key field so rows are keyed the same way as in the source grid.
            gridView.KeyFieldName = grid.KeyFieldName;
            gridView.DataBind();
        }
    }
}

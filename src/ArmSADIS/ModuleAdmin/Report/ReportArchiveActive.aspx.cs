/*
 * Code-behind for a report page that binds gridReportsDetail and DSReportsDetail through the
 * shared SessionManager, WrapManager and EventManager helpers.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.SessionState;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper;

namespace ArmWeb.ModuleAdmin.Report
{
    public partial class ReportArchiveActive : System.Web.UI.Page
    {

        protected void Page_Init(object sender, EventArgs e)
        {
            // The table index and grid wrapping are set only on the first request, while the data
            // source is wrapped on every load, postbacks included.
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, 16);
                WrapManager.wrapGridView(Page, gridReportsDetail);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, DSReportsDetail);
        }
    }
}

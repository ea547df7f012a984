/*
 * Code-behind for an admin report page that shows a detail grid. On the first request only,
 * Page_Init stores the page's main-menu position and wraps the grid. Page_Load wraps the data
 * source on every request, postbacks included, so grid setup runs once while data-source wrapping
 * repeats.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes;
using static ArmSADIS.Classes.ArmAuthentification;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using MSO;
using ArmSADIS.Classes.Reports;
using DevExpress.Web.ASPxLoadingPanel;
using DevExpress.XtraPrinting;
using ArmSADIS.UserControls;

namespace ArmWeb.ModuleAdmin.Report
{
    public partial class ReportArchiveWorked : System.Web.UI.Page
    {

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //Номер позиции открываемой страницы в главном меню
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

/*
 * Shows operation history in three grids, one for each view of a multi-view, and switches between
 * them from a menu. Picking a menu item sets the page title, moves the multi-view to the item's
 * visible index and rebinds the grid of that view. The export button passes the response to a
 * shared Excel report exporter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Net;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;

namespace ArmSADIS.ModuleAdmin.Security
{
    public partial class AdminSecurityHistory : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // Grids are wrapped only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                WrapManager.wrapGridView(this.Page, gvModel);
                WrapManager.wrapGridView(this.Page, gvActive);
                WrapManager.wrapGridView(this.Page, gvWork);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        private DevExpress.Web.ASPxGridView.ASPxGridView getActiveGrid()
        {
            DevExpress.Web.ASPxGridView.ASPxGridView dgActiveGrid = null;
            // Views 0, 1 and 2 map to the model, active and work grids, and any other index
            // returns null.
            switch (this.mvMain.ActiveViewIndex)
            {
                case 0:
                    dgActiveGrid = this.gvModel;
                    break;
                case 1:
                    dgActiveGrid = this.gvActive;
                    break;
                case 2:
                    dgActiveGrid = this.gvWork;
                    break;
            }
            return dgActiveGrid;
        }

        protected void MainMenuOnItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // The item's visible index is used directly as the view index, so the menu's visible
            // items must keep the same order as the three views.
            int nIndex = this.MainMenu.SelectedItem.VisibleIndex;
            this.lMainTitle.Text = "История операций ПМ АРМ " + WebUtility.HtmlDecode("&quot;САДиС&quot;") + " (" + this.MainMenu.SelectedItem.Text + ")";
            this.mvMain.ActiveViewIndex = nIndex;
            getActiveGrid().DataBind();
        }

        protected void gvModel_CustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "fieldUserName")
            {
                // A null user gets a placeholder and the super-user key gets the administrators'
                // label, while other values keep their default text. The cast expects the value to
                // be a boxed int.
                if (e.Value == DBNull.Value) e.DisplayText = "(Не определено)";
                else if ((int)e.Value == ArmAuthentification.SUPER_USER_KEY) e.DisplayText = "Администраторы";
            }
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXlsAdmin(Response, Server, ReportTypesAdmin.AdminSecurityHistory, -1);
        }
    }
}

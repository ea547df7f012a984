/*
 * User control that lets the user pick a grid's row count. The host page must set GridView before
 * this control's Page_Load, which reapplies grid settings and picks a pager CSS class. A new
 * choice is saved to the session options, the grid is rewrapped and rebound, and CallbackFunction
 * runs last.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes;

namespace ArmSADIS.UserControls
{
    public class PageSizer : System.Web.UI.UserControl
    {
        protected Table Table1;
        protected ASPxComboBox cbPageSettings;

        public ASPxGridView GridView { get; set; }
        public string PagerClass { get; set; }
        /// <summary>
        /// Optional hook run after a new row count is applied.
        /// </summary>
        public Action CallbackFunction { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            WrapManager.wrapGridView(Page, GridView);
            // -1 in the combo gives the "full" class, any other value the "page" class.
            PagerClass = Convert.ToInt32(cbPageSettings.Value) == -1 ? "pager-settings full" : "pager-settings page";
            // Re-evaluates the table's binding expressions after PagerClass changes.
            Table1.DataBind();
        }

        protected void cbPageSettingsChanged(object sender, EventArgs e)
        {
            int rowCount = Convert.ToInt32(cbPageSettings.SelectedItem.Value);

            if (rowCount != -1)
            {
                GridView.SettingsPager.PageSize = rowCount;
            }
            else
            {
                GridView.SettingsPager.Mode = DevExpress.Web.ASPxGridView.GridViewPagerMode.ShowAllRecords;
            }

            // Saved before wrapGridView, which reads it back, so choosing 50 after "all" switches
            // the mode back to ShowPager with 50 rows.
            SessionManager.ApplicationOptions.SetGridRowCount(Page, rowCount);
            WrapManager.wrapGridView(Page, GridView);
            GridView.DataBind();
            PagerClass = rowCount == -1 ? "pager-settings full" : "pager-settings page";
            Table1.DataBind();

            if (CallbackFunction != null)
            {
                CallbackFunction();
            }
        }

        protected void cbPageSettingsInit(object sender, EventArgs e)
        {
            var combobox = (sender as ASPxComboBox);
            // A value kept under "TEMP_PagerSettingsValue" takes priority over the stored row
            // count.
            combobox.Text = Session["TEMP_PagerSettingsValue"] != null ? Session["TEMP_PagerSettingsValue"].ToString() : SessionManager.ApplicationOptions.GetGridRowCount(Page).ToString();
        }
    }
}

/*
 * Web page for managing sanction groups in a DevExpress grid. On the first request, Page_Init
 * records the sanction guide as the global table index and wraps the grid. Every Page_Load then
 * wires the delete dialog and the data source. Expanding a detail row stores that group's key in
 * session, and the refresh button rebinds the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.Classes;
using ArmSADIS.UserControls;
using Resources;

namespace ArmSADIS.ModuleOper
{
    public partial class Sanctions : System.Web.UI.Page
    {
        private const String C_SANCTION_GROUP = "C_SANCTION_GROUP";
        /// <summary>
        /// Session key that holds the C_SANCTION_GROUP value of the most recently expanded detail
        /// row.
        /// </summary>
        private const String SESSION_SANCTION_GROUP_INDEX = "SESSION_SANCTION_GROUP_INDEX";

        protected void Page_Init(object sender, EventArgs e)
        {
            // Setup runs only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)TypesGuides.oSanction);
                WrapManager.wrapGridView(Page, gvSanctionGroup);
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            //// set up all delete dialog
            DialogManager.LoadDeleteHandler(this, phTitul1, gvSanctionGroup);

            // Called on every request, including postbacks.
            EventManager.wrapDataSource(Page, dsSanctionGroup);
        }
        protected void gvSanctionGroup_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            object obj = gvSanctionGroup.GetRowValues(e.VisibleIndex, C_SANCTION_GROUP);
            // Collapsing a row leaves the stored session value unchanged, so it still points to
            // the last expanded group.
            if (e.Expanded)
                Session[SESSION_SANCTION_GROUP_INDEX] = obj;
        }
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebinding makes the grid query its data source again.
            gvSanctionGroup.DataBind();
        }
    }
}

/*
 * Stores in session the premium group key of the detail row the user most recently expanded in the
 * grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleOper
{
    public partial class Premiums : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void gridPremiumGroup_DetailRowExpandedChanged(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewDetailRowEventArgs e)
        {
            // Collapsing a row returns early, so the session keeps the last expanded group instead
            // of clearing it.
            if (!e.Expanded) return;
            Session["PremiumGroupId"]= (sender as ASPxGridView).GetRowValues(e.VisibleIndex, "C_PREMIUM_GROUP");
        }
    }
}

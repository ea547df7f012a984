/*
 * Page code-behind whose Page_Load is empty, so everything the page shows comes from its markup
 * controls.
 */
using DevExpress.Web.ASPxEditors;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ArmSADIS.Account
{
    public partial class NotFound : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

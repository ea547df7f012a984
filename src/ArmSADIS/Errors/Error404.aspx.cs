/*
 * Code-behind for the not-found error page; its load handler does nothing.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ArmSADIS.Errors
{
    public partial class Error404 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}

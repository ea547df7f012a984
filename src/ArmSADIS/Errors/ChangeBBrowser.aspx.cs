/*
 * Code-behind page with an empty load handler; its output comes entirely from the markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;

namespace ArmSADIS.Errors
{
    public partial class ChangeBrowser : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

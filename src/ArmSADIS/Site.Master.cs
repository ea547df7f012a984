/*
 * Master page that sends Internet Explorer 6.0 and 7.0 to a page asking for another browser.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using Tallaza.ArmSADIS.Core;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace ArmSADIS
{
    public partial class SiteEmptyMaster : System.Web.UI.MasterPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            System.Web.HttpBrowserCapabilities browser = Request.Browser;
            string ver = browser.Version;
            // Version is already a string, and other IE versions and all other browsers pass
            // through. Server.Transfer ends this request after the error page has run.
            if (browser.IsBrowser("IE") && (ver.ToString() == "6.0" || ver.ToString() == "7.0"))
                Server.Transfer("~/Errors/ChangeBBrowser.aspx");
        }
    }
}

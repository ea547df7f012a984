/*
 * Code-behind for a help page; its Init and Load handlers do nothing.
 */
using System;
using System.Web.UI;

namespace ArmWeb.ModuleUser.Report
{
    public partial class UserHelp : Page
    {
        protected void Page_Init( object sender, EventArgs e )
        {
        }

        protected void Page_Load( object sender, EventArgs e )
        {
        }
    }
}

/*
 * Page code for a help page; its Init and Load handlers contain no code.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ArmWeb.ModuleOper.Report
{
    public partial class OperHelp : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Serves a curator help page. Its code only declares the script manager and update panel, and both
 * page handlers are empty.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ArmWeb.ModuleKurator.Report
{
    public class KuratorHelp : Page
    {
        protected ScriptManager ScriptManagerMain;
        protected UpdatePanel UpdatePanelMain;

        protected void Page_Init(object sender, EventArgs e)
        {


        }
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

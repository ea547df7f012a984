/*
 * Code-behind page class exposing a ScriptManager and UpdatePanel; its Page_Init and Page_Load
 * handlers are empty and do nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ArmWeb.ModuleAdmin.Report
{
    public class AdminHelp : System.Web.UI.Page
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

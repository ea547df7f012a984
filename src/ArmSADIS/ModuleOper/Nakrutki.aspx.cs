/*
 * Grid page over an entity data source: on the first request it sets table index 16 and wraps the
 * grid, and on every request it rewires the data source.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.Classes;
using ArmSADIS.UserControls;

namespace ArmSADIS.ModuleOper
{
    public class Nakrutki : Page
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected EntityDataSource DSNakrutki;
        protected ASPxGridView gvNakrutki;
        protected PageSizer PageSizer1;

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, 16);
                WrapManager.wrapGridView(Page, gvNakrutki);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the data source is passed here, with no extra numeric arguments.
            EventManager.wrapDataSource(Page, DSNakrutki);
        }
    }
}

/*
 * Stores no settings. Save only opens the popup that says the settings were saved, and its OK
 * button clears the text and sends the user to the journal page. Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS.ModuleUser
{
    public partial class Options : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            { }
        }
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            // кнопка ОК в диалоговом окне для уведомления

            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;

            // The redirect leaves this page, so the popup state set just above is not rendered
            // here.
            Response.Redirect("~/ModuleUser/Journal.aspx");
        }

        protected void Button_Save_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "Настройки успешно сохранены";
            PopupControl_Notification.ShowOnPageLoad = true;
        }
    }
}

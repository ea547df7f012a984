/*
 * Shows a settings page whose Save button only displays a success popup. Confirming that popup
 * clears its text, hides it and redirects to the journal page. Page_Load does nothing on either
 * the first request or a postback.
 */
using System;
using System.Web.UI;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS.ModuleKurator
{
    public partial class Options : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                
            }
        }

        protected void Button_Notif_OK_Click(Object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = String.Empty;
            PopupControl_Notification.ShowOnPageLoad = false;
            // The redirect ends the request, so the popup is hidden before leaving.
            Response.Redirect("~/ModuleKurator/Journal.aspx");
        }
        
        protected void Button_Save_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = @"Настройки успешно сохранены";
            PopupControl_Notification.ShowOnPageLoad = true;
        }
    }
}

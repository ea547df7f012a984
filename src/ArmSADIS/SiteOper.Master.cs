/*
 * Master page for operator screens. Each load fills the header labels with the actual report, the
 * price level and the allowed object type. It then signs the user out if the session conflicts
 * with the Operator application. If there is no conflict, notifications are refreshed on the first
 * request only. On logout the auth info for the session's login is updated with false.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using ArmSADIS.Classes;
using static ArmSADIS.Classes.ArmAuthentification;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS
{
    public partial class SiteOper : MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Label_InfoActual2 != null) Label_InfoActual2.Text = SessionManager.SmetaOptions.GetActualReport(Page);
            if (Label_InfoPriceLevel2 != null) Label_InfoPriceLevel2.Text = SessionManager.SmetaOptions.GetPriceLevel(Page);

            // Type 1 means roads and 2 means bridge structures. Any other value shows that all
            // object types are allowed.
            switch (SessionManager.ApplicationOptions.GetObjectType(Page))
            {
                case 1:
                    if (Label_InfoTypeObject2 != null) Label_InfoTypeObject2.Text = "Автомобильные дороги";
                    break;
                case 2:
                    if (Label_InfoTypeObject2 != null) Label_InfoTypeObject2.Text = "Мостовые сооружения";
                    break;
                default:
                    if (Label_InfoTypeObject2 != null) Label_InfoTypeObject2.Text = "(Допускаются все типы объектов)";
                    break;
            }
            
            if (SessionManager.IsConflict(Page, Classes.ArmAuthentification.Application.Operator))
            {
                FormsAuthentication.SignOut();
                FormsAuthentication.RedirectToLoginPage();
                // RedirectToLoginPage does not end the response by itself, so Response.End stops
                // the rest of the page from running after the sign-out.
                Response.End();
            }
            else if (!IsPostBack)
            {
                DialogManager.refreshNotification(SessionManager.GetUserIndex(Page), lhNotifications);
            }
        }

        protected void OnLoggedOut(object sender, EventArgs e)
        {
            // The login is read from the session, so this handler needs the user info to still be
            // there.
            string login = SessionManager.GetUserInfo(Page).LoginText;
            QueryesSql.UpdateAuthInfo(login, false);
        }
    }
}

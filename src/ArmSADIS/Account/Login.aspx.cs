/*
 * Handles sign-in. The first, non-postback request signs out any forms ticket, loads proxy
 * settings and copies four named connection strings from web.config into static fields of
 * GeneratorDbControls, which then serve the whole application. Every load empties the session. The
 * login button validates the form and authenticates the typed name and password; on success it
 * fills the session, issues the forms ticket and redirects to the start page chosen for the user.
 */
using System;
using System.Web.Security;
using Resources;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using System.Configuration;
using System.Web.Configuration;
using System.Web;

namespace ArmSADIS.Account
{
    public partial class Login : System.Web.UI.Page
    {
        public Login()
        {
            // Handlers are attached in the constructor, so PageInit and PageLoad run on every
            // request to this page whatever their names.
            Init += new EventHandler(PageInit);
            Load += new EventHandler(PageLoad);
        }

        protected void PageInit(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FormsAuthentication.SignOut();
                ProxyManager.Instance.LoadOnDemand(Server.MapPath(ResourcePath.CONNECT_PROXY_SERVER));
                Configuration WebConfig = WebConfigurationManager.OpenWebConfiguration(Request.ApplicationPath);
                // The indexer returns null for a missing name, so if any of these four entries is
                // absent from web.config, reading ConnectionString throws and the page fails
                // before the form is shown.
                GeneratorDbControls.ConnectionStringActive = WebConfig.ConnectionStrings.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString;
                GeneratorDbControls.ConnectionStringWork = WebConfig.ConnectionStrings.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString;
                GeneratorDbControls.ConnectionStringSmetaDBModel = WebConfig.ConnectionStrings.ConnectionStrings["SmetaDBConnectionString"].ConnectionString;
                GeneratorDbControls.ConnectionStringSupport = WebConfig.ConnectionStrings.ConnectionStrings["ArmSupportConnectionString"].ConnectionString;
            }
        }

        /// <summary>
        /// При окончательной загрузке страницы - очищаем сессии
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void PageLoad(object sender, EventArgs e)
        {
            // Load runs before control events such as the login button, so the session is already
            // empty when ButtonLoginOnClick starts.
            Session.Clear();
        }

        /// <summary>
        /// При нажатии кнопки логина - проверяем введенные пользователем данные
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonLoginOnClick(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Session.Clear();
            // Runs the required-field and regular-expression validators on both boxes; if any
            // fails, the page returns with their messages and authentication is not tried.
            Page.Validate();
            if (!Page.IsValid)
                return;

            ArmUserInfo infoUser;
            ArmAuthentification.AuthResult resultAuth = ArmAuthentification.Authentificate(UsernameText.Text, PasswordText.Text, out infoUser);
            switch (resultAuth)
            {
                // проверка LDAP пройдена
                case ArmAuthentification.AuthResult.AuthPass:
                    // сохранить в сессию об объекте инфо пользователя
                    SessionManager.SetUserInfo(Page, infoUser);
                    SessionManager.ApplicationOptions.Import(Page, infoUser.UserIndex); // загрузка настроек приложения
                    SessionManager.SmetaOptions.Import(Page); // загрузка настроек сметы из файла настроек
                    FormsAuthentication.RedirectFromLoginPage(infoUser.DisplayName, false); // Нужно вызвать - иначе перезапускает страницу логина
                    // The event is logged before Response.Redirect because that call ends the
                    // response by default, so no code after it runs.
                    EventManager.pushEvent(Page, -1, 0, String.Format(ResourceMessages.LOGIN_AUTH_PASS_MASK, ArmAuthentification.GetRoleTitle(infoUser), infoUser.DisplayName));
                    Response.Redirect(ArmAuthentification.GetStartPage(infoUser));
                    break;
                // проверка LDAP не пройдена - не правильно указан пароль или логин
                case ArmAuthentification.AuthResult.AuthDeny:
                    LegendStatus.Text = ResourceMessages.LOGIN_AUTH_DENY;
                    // The password is never logged; the mask gets a fixed placeholder in its
                    // place. A result matched by no case leaves the status label as it was and
                    // logs nothing.
                    EventManager.pushEvent(Page, -1, 1, String.Format(ResourceMessages.LOGIN_AUTH_DENY_MASK, UsernameText.Text, "***"));
                    break;
                // проверка LDAP не пройдена - учетная запись отключена
                case ArmAuthentification.AuthResult.AuthDisable:
                    LegendStatus.Text = ResourceMessages.LOGIN_AUTH_DISABLE;
                    EventManager.pushEvent(Page, -1, 1, String.Format(ResourceMessages.LOGIN_AUTH_DISABLE_MASK, UsernameText.Text));
                    break;
            }
        }
    }
}

/*
 * Master page for curator pages that ties the session to the logged-in user. Page_Init stores the
 * current user's index and name as the curator id and name. Page_Load signs the user out when
 * SessionManager reports a conflict for the Kurator application. OnLoggedOut records the logout
 * through QueryesSql.
 */
using System;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.Classes;
using System.Web;
using Resources;
using TallazaSecurity;

namespace ArmSADIS
{
    public partial class KuratorJournalMasterPage : MasterPage
    {
        #region Методы: события страницы        
        #region void Page_Init(object sender,  EventArgs e)
        /// <summary>
        /// Инициализация страницы
        /// </summary>
        protected void Page_Init(object sender,  EventArgs e)
        {
            var old = Session["ApplicationId"];

            var userId = SessionManager.GetUserIndex(Page);
            var userName = SessionManager.GetUserName();
            // Init runs before Load, so these curator values are set before the conflict check.
            SessionManager.SetKuratorId(Page, userId);            
            SessionManager.SetKuratorName(Page, userName);
        }
        #endregion
        #region void Page_Load(object sender,  EventArgs e)
        /// <summary>
        /// Загрузка страницы
        /// </summary>
        protected void Page_Load(object sender,  EventArgs e)
        {
            // The sign-out steps below run only when IsConflict returns true.
            if (!SessionManager.IsConflict(Page, ArmAuthentification.Application.Kurator)) return;
            FormsAuthentication.SignOut();
            FormsAuthentication.RedirectToLoginPage();
            // Ending the response stops further page processing after the redirect.
            Response.End();
        }
        #endregion
        #endregion

        #region Методы: события управляющих элементов
        #region void OnLoggedOut(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при отключении пользователя
        /// </summary>
        protected void OnLoggedOut(object sender, EventArgs e)
        {
            var userLogin = SessionManager.GetUserInfo(Page).LoginText;
            // Passing false records this login as no longer authenticated.
            QueryesSql.UpdateAuthInfo(userLogin, false);
        }
        #endregion
        #endregion
    }
}

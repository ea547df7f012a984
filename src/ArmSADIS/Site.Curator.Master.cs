using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using ArmSADIS.Classes;
using static ArmSADIS.Classes.ArmAuthentification;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS
{
    public partial class SiteKurator : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Runs on every request, so the session always carries the current user as curator before
        /// the header labels are filled.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //Получение Id пользователя
            int userId = SessionManager.GetUserIndex(Page);
			
			//Получение имени пользователя
            string userName = SessionManager.GetUserName();
			
			//Перенос переменных в объект Session
            SessionManager.SetKuratorId(Page, userId);
            // The labels below read the name back from the session, so it has to be stored first.
            SessionManager.SetKuratorName(Page, userName);
			
			//Информация о кураторе
            if(Label_InfoKurator2 != null)
                Label_InfoKurator2.Text = SessionManager.GetKuratorName(Page);

            //Действующий отчет
            if(Label_InfoActual2 != null)
                Label_InfoActual2.Text = SessionManager.SmetaOptions.GetActualReport(Page);

            //Уровень цен
            if(Label_InfoPriceLevel2 != null)
                Label_InfoPriceLevel2.Text = SessionManager.SmetaOptions.GetPriceLevel(Page);
        }

        /// <summary>
        /// The conflict check runs before anything else, so a session taken over by another login
        /// never reaches the notification refresh.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
                //Проверка на повторный вход под другим пользователем
                if (SessionManager.IsConflict(Page, ArmSADIS.Classes.ArmAuthentification.Application.Kurator))
                {
                    // Sign-out clears the forms ticket before the redirect. RedirectToLoginPage
                    // does not end the request by itself, so it is ended here.
                    System.Web.Security.FormsAuthentication.SignOut();
                    System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                    Response.End();
                }
                //Первый вызов страницы
                else if (!IsPostBack)
                {
					//Информация об извещениях
                    DialogManager.refreshNotification(SessionManager.GetUserIndex(Page), lhNotifications);
                }
        }

        /// <summary>
        /// Разлогиниться
        /// </summary>
        protected void OnLoggedOut(Object sender, EventArgs e)
        {
            // Marks the login as signed out in the auth table so that a later login is not treated
            // as a conflict.
            string login = SessionManager.GetUserInfo(Page).LoginText;
            QueryesSql.UpdateAuthInfo(login, false);
        }
    }
}

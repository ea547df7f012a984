/*
 * Master page for the administrator area. On every init it creates a synonym for the logs table
 * and shows the actual-report and price-level values. On first load it shows the two admin menu
 * items only to super administrators. On load, a session conflict with the Administrator
 * application signs the user out; otherwise the first load refreshes the notification count.
 * Logging out sets the login's auth info to false.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS
{
    public partial class SiteAdmin : System.Web.UI.MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, before Page_Load checks for a session
            // conflict.
            QueryesSql.CreateSynonymForLogsTable();

            if (!this.IsPostBack)
            {
                MenuAdmin.Items.FindByName("AdminMenuItem").Visible = SessionManager.UserIsSuperAdmin(this.Page);
                MenuAdmin.Items.FindByName("AdminChangePwdMenuItem").Visible = SessionManager.UserIsSuperAdmin(this.Page);
            }

            Label_InfoActual2.Text = SessionManager.SmetaOptions.GetActualReport(this.Page);
            Label_InfoPriceLevel2.Text = SessionManager.SmetaOptions.GetPriceLevel(this.Page);
        }

        #region ВЕСЬ КЛАСС И ЗАГЛУШКА

        protected void Page_Load(object sender, EventArgs e)
        {
            if (SessionManager.IsConflict(this.Page, Classes.ArmAuthentification.Application.Administrator))
            {
                FormsAuthentication.SignOut();
                FormsAuthentication.RedirectToLoginPage();
                // Response.End stops the request after the redirect, so no further page processing
                // runs.
                Response.End();
            }
            else
            {
                // подсчет непрочитанных уведомлений
                if (!this.IsPostBack)
                {
                    DialogManager.refreshNotification(SessionManager.GetUserIndex(this.Page), lhNotifications);
                    QueryesSql.UpdateAuthInfoForAll(); // сразу заново делаем проверку доступа к БД
                }
            }

        }

        protected void OnLoggedOut(object sender, EventArgs e)
        {
            string name = SessionManager.GetUserInfo(this.Page).LoginText;
            // Uses the login text from the session's user info as the key whose auth info is set
            // to false.
            QueryesSql.UpdateAuthInfo(name, false);
        }

        #endregion ВЕСЬ КЛАСС И ЗАГЛУШКА
    }
}

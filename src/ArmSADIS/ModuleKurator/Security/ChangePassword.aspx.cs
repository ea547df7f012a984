/*
 * Lets the logged-in kurator change their own password. On first load, Page_Init sends anyone
 * without a positive kurator id in the session to the not-found page, and Page_Load shows the
 * login and empties the three password boxes. The change button checks the input in order and
 * stops at the first failure, showing its text in LabelError. It then loads the user row by the
 * session's user index, compares the Guid built from the old password with the stored PWD, saves
 * the Guid built from the new one and shows the notification popup.
 */
using System;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleKurator.Security
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        // Загрузка страницы
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A zero or negative id means no kurator is logged in, so the redirect happens
                // before any control is filled.
                if (SessionManager.GetKuratorId(Page) <= 0)
                    Response.Redirect("~/Account/NotFound.aspx");
            }
        }
        // Загрузка данных
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Label_ChangeSuccess.Visible = false;
                Panel_ChangePass.Visible = true;

                Label_Login.Text = SessionManager.GetUserName();

                TextBox_NewPass.Text = string.Empty;
                TextBox_OldPass.Text = string.Empty;
                TextBox_RepeatPass.Text = string.Empty;
            }
        }

        // кнопка ОК в диалоговом окне для уведомления
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }

        protected void Button_ChangePassword_Click(object sender, EventArgs e)
        {

            // A new password of only spaces is caught here, because it trims to an empty string.
            if (TextBox_NewPass.Text.Trim() == "")
            {
                LabelError.Visible = true;
                LabelError.Text = "Ошибка ввода нового пароля";
                return;
            }

            // The comparison uses the untrimmed text, so "abcdef " and "abcdef" count as
            // different.
            if (TextBox_NewPass.Text != TextBox_RepeatPass.Text)
            {
                LabelError.Visible = true;
                LabelError.Text = "Ошибка ввода в поле подтверждения пароля - пароли должны совпадать";
                return;
            }

            // Length is counted before trimming, so " abcde" has 6 characters and passes.
            if (TextBox_NewPass.Text.Length < 6)
            {
                LabelError.Visible = true;
                LabelError.Text = "Новый пароль должен содержать не менее 6 символов";
                return;
            }

            var userIndex = SessionManager.GetUserIndex(Page);

            using (SmetaDBEntities context = new SmetaDBEntities())
            {
                D_USER kurator = context.D_USER.Where(o => o.C_USER == userIndex).FirstOrDefault();
                if (kurator == null)
                {
                    LabelError.Visible = true;
                    LabelError.Text = "Ошибка смены пароля куратора - текущий куратор не найден! Обратитесь в службу поддержки!";
                    return;
                }

                var userInfo = SessionManager.GetUserInfo(Page);

                // Both Guids come from the trimmed text plus the user's login, so PWD must hold a
                // value made the same way for the old password to match.
                Guid newPassword = TallazaSecurity.Authorization.MakePwd(TextBox_NewPass.Text.Trim(), userInfo.LoginText);
                Guid oldPassword = TallazaSecurity.Authorization.MakePwd(TextBox_OldPass.Text.Trim(), userInfo.LoginText);

                // This check runs after the row is found and before any write, so a wrong old
                // password leaves PWD unchanged.
                if (TextBox_OldPass.Text.Trim() == "" || !oldPassword.Equals(kurator.PWD))
                {
                    LabelError.Visible = true;
                    LabelError.Text = "Ошибка ввода старого пароля";
                    return;
                }
                
                kurator.PWD = newPassword;
                // The popup opens only after SaveChanges returns; if it throws, no success message
                // is shown.
                context.SaveChanges();
                Label_Notif_DialogText.Text = "Пароль пользователя успешно изменён!";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
        }


    }
}

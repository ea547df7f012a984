/*
 * Lets a signed-in user change their own password. On the first request a user whose contractor id
 * is not positive is redirected to a not-found page, and the form is cleared. On the button click
 * the new password is validated, the old one is checked against the stored D_USER.PWD value, and
 * the new hash is saved through SmetaDBEntities. Errors go to LabelError, and success opens a
 * notification popup that its OK button closes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Text.RegularExpressions;
using ArmSADIS.DataModels;
using TallazaSecurity;

using ArmSADIS.Classes.Temporary;
using ArmSADIS.Classes;

namespace ArmSADIS.ModuleUser.Security
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        #region Методы: События страницы
        #region void Page_Init(object sender, EventArgs e)
        /// <summary>
        /// Инициализация страницы
        /// </summary>
        protected void Page_Init (object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Checked only on the first request, because postbacks skip it. A contractor id of
                // 0 or less redirects.
                if(SessionManager.GetUserContractorId(Page) <= 0) Response.Redirect(@"~/Account/NotFound.aspx");
            }
        }
        #endregion

        #region void Page_Load(object sender, EventArgs e)
        /// <summary>
        /// Загрузка страницы
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the typed values. Only the first load resets the labels and fields.
            if (IsPostBack) return;
            Label_ChangeSuccess.Visible = false;
            Panel_ChangePass.Visible = true;
            Label_Login.Text = SessionManager.GetUserName();
            TextBox_NewPass.Text = string.Empty;
            TextBox_OldPass.Text = string.Empty;
            TextBox_RepeatPass.Text = string.Empty;
        }
        #endregion
        #endregion

        #region Методы: События управляющих элементов
        #region void Button_Notif_OK_Click(object sender, EventArgs e)
        /// <summary>
        /// Обработчик нажатия кнопки подтверждения
        /// </summary>
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            // Clears the text and hides the popup that a successful change opens.
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }

        #region void Button_ChangePassword_Click(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при изменении пароля
        /// </summary>
        protected void Button_ChangePassword_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure: blank after trimming, a
            // mismatch with the repeat field, fewer than 6 characters, then any character that is
            // not a Latin letter or digit. For example, "abc12" fails on length and "abc 123"
            // fails on the pattern.
            if (TextBox_NewPass.Text.Trim() == string.Empty)
            {
                LabelError.Visible = true;
                LabelError.Text = @"Ошибка ввода нового пароля";
                return;
            }
            if (TextBox_NewPass.Text != TextBox_RepeatPass.Text)
            {
                LabelError.Visible = true;
                LabelError.Text = @"Ошибка ввода в поле подтверждения пароля - пароли должны совпадать";
                return;
            }
            if (TextBox_NewPass.Text.Length < 6)
            {
                LabelError.Visible = true;
                LabelError.Text = @"Новый пароль должен содержать не менее 6 символов";
                return;
            }
            // The pattern is anchored at both ends, so a single space or non-Latin letter anywhere
            // rejects the password.
            string pattern = "^[a-zA-Z0-9]+$";
            if (!Regex.Match(TextBox_NewPass.Text, pattern).Success)
            {
                LabelError.Visible = true;
                LabelError.Text = @"Пароль может содержать только цифры и латинские буквы";
                return;
            }

            var userIndex = SessionManager.GetUserIndex(Page);
            using (var model = new SmetaDBEntities())
            {
                // Finds the account by the session's user index, not by the login shown on the
                // page.
                D_USER du = model.D_USER.Where(o => o.C_USER == userIndex).FirstOrDefault();
                if(du == null)
                {
                    LabelError.Visible = true;
                    LabelError.Text = "Ошибка смены пароля пользователя - текущий пользователь не найден! Обратитесь в службу поддержки!";
                    return;
                }

                ArmUserInfo userInfo = SessionManager.GetUserInfo(Page);
                // Both passwords are hashed with the same login, so the old one passes only when
                // MakePwd gives the stored PWD value.
                Guid PWDGen = Authorization.MakePwd(TextBox_NewPass.Text.Trim(), userInfo.LoginText);
                Guid PWDCurr = Authorization.MakePwd(TextBox_OldPass.Text.Trim(), userInfo.LoginText);

                if (TextBox_OldPass.Text.Trim() == string.Empty ||
                    !PWDCurr.Equals(du.PWD))
                {
                    LabelError.Visible = true;
                    LabelError.Text = "Ошибка ввода старого пароля";
                    return;
                }

                // The new hash replaces the stored one only after the old-password check has
                // passed, and SaveChanges writes it before the popup is shown.
                du.PWD = PWDGen;
                model.SaveChanges();
                Label_Notif_DialogText.Text = "Пароль пользователя успешно изменён!";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}

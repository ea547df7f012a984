/*
 * Lets the super administrator change a password kept in the forms credentials of web.config. On
 * the first request anyone else is redirected to the not-found page, and the form is cleared. The
 * click handler validates the input and checks the old password. It then writes a SHA1 hash of the
 * new password to the user's entry and saves a freshly opened web.config.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ArmSADIS.Classes.Temporary;

namespace ArmSADIS.ModuleAdmin.Security
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The role check runs on the first request, before Page_Load fills the form.
                if (!SessionManager.UserIsSuperAdmin(this.Page)) Response.Redirect("~/Account/NotFound.aspx");
            }
        }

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

        /// <summary>
        /// web.config opened anew for a save, not taken from the configurations that WebConfigurationManager keeps: under Mono
        /// a save leaves out each section that was read and not changed, and the kept configurations hold the sections that
        /// other pages have read (the connection strings, for one).
        /// </summary>
        private System.Configuration.Configuration OpenWebConfigToSave()
        {
            var map = new WebConfigurationFileMap();
            // Maps the root virtual path to the application's physical folder and marks it as the
            // application root, so "/" opens this site's own web.config.
            map.VirtualDirectories.Add("/", new VirtualDirectoryMapping(Request.PhysicalApplicationPath, true));
            return WebConfigurationManager.OpenMappedWebConfiguration(map, "/");
        }

        protected void Button_ChangePassword_Click(object sender, EventArgs e)
        {
            // Checks run in this order: blank after trimming, mismatch with the repeat box, then
            // fewer than 6 characters. The first failure shows its message and stops.
            if (TextBox_NewPass.Text.Trim() == string.Empty)
            {
                LabelError.Visible = true;
                LabelError.Text = "Ошибка ввода нового пароля";
                return;
            }

            if (TextBox_NewPass.Text != TextBox_RepeatPass.Text)
            {
                LabelError.Visible = true;
                LabelError.Text = "Ошибка ввода в поле подтверждения пароля - пароли должны совпадать";
                return;
            }

            // The length is taken on the untrimmed text, so spaces count: " abc1 " has 6
            // characters and passes.
            if (TextBox_NewPass.Text.Length < 6)
            {
                LabelError.Visible = true;
                LabelError.Text = "Новый пароль должен содержать не менее 6 символов";
                return;
            }

            System.Configuration.Configuration config = OpenWebConfigToSave();
            ConfigurationSectionGroup configSectionGroup = config.SectionGroups["system.web"];
            if (configSectionGroup != null)
            {
                AuthenticationSection section = (AuthenticationSection)configSectionGroup.Sections["authentication"];
                // The entry is looked up by the lowercased user name held in application state,
                // not by the session name shown in the label. If no entry is found, the not-found
                // error branch runs.
                FormsAuthenticationUser user = section.Forms.Credentials.Users.Get(Application["UserName"].ToString().ToLower());

                if (user != null)
                {
                    // The old password is checked through forms authentication against the stored
                    // credentials before anything is changed.
                    if (TextBox_OldPass.Text.Trim() == string.Empty ||
                        !FormsAuthentication.Authenticate(user.Name, TextBox_OldPass.Text))
                    {
                        LabelError.Visible = true;
                        LabelError.Text = "Ошибка ввода старого пароля";
                        return;
                    }

                    // The format is set on the whole credentials section, and the user's password
                    // becomes the SHA1 hash of the new text. Save then writes the file.
                    section.Forms.Credentials.PasswordFormat = FormsAuthPasswordFormat.SHA1;
                    user.Password = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_NewPass.Text, "SHA1");
                    config.Save();
                    Panel_ChangePass.Visible = false;
                    Label_ChangeSuccess.Visible = true;
                }
                else
                {
                    LabelError.Visible = true;
                    LabelError.Text = "Ошибка смены пароля пользователя - текущий пользователь не найден!";
                    return;
                }
            }
            else
            {
                LabelError.Visible = true;
                LabelError.Text = "Ошибка смены пароля пользователя - не удалось распознать файл конфигурации!";
                return;
            }
        }

    }
}

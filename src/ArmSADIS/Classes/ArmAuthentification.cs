/*
 * Maps a user's 1-based role index to a display title and a start page, and signs in a login.
 * Sign-in first checks the Forms credentials from configuration and otherwise hands off to a
 * database query. ArmUserInfo carries the result, and its RoleIndex is the Application member
 * value plus one, which every switch here relies on.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using TallazaSecurity;
using Tallaza.Core;


namespace ArmSADIS.Classes
{
    /// <summary>
    /// Прикладные типы
    /// </summary>
    public class ArmUserInfo
    {
        public int UserIndex;
        public int RoleIndex;
        public string DisplayName;
        public string LoginText;
        public string RoleName;

        /// <summary>
        /// RoleName is the Application member at RoleIndex - 1, so RoleIndex 2 gives "Operator". An
        /// index with no matching member makes GetEnumName return null.
        /// </summary>
        public ArmUserInfo(int userIndex, int roleIndex, string displayName, string loginText)
        {
            UserIndex = userIndex;
            RoleIndex = roleIndex;
            DisplayName = displayName;
            LoginText = loginText;
            RoleName = typeof (ArmAuthentification.Application).GetEnumName(RoleIndex - 1);
        }
    }

    /// <summary>
    /// Программа для авторизаии пользователей в ДБ
    /// </summary>
    public class ArmAuthentification
    {
        /// <summary>
        /// Marks the built-in account. GetRoleTitle compares UserIndex against it to tell the super
        /// administrator from an ordinary administrator.
        /// </summary>
        public const int SUPER_USER_KEY = -1987;

        public static string GetRoleTitle(ArmUserInfo value)
        {
            switch(value.RoleIndex)
            {
                case (int)Application.Administrator + 1:
                    return value.UserIndex == SUPER_USER_KEY ? "Супер Администратор" : "Администратор";
                case (int)Application.Operator + 1:
                    return "Оператор";
                case (int)Application.User + 1:
                    return "Пользователь";
                case (int)Application.Kurator + 1:
                    return "Куратор";
                // RoleIndex 5 (ContentAnalysis) and any unknown index land here.
                default:
                    return "Шпион";
            }
        }

        public static string GetStartPage(ArmUserInfo value)
        {
            switch (value.RoleIndex)
            {
                case (int)Application.Administrator + 1:
                    return "~/ModuleAdmin/AdminInfo.aspx";
                case (int)Application.Operator + 1:
                    return "~/ModuleOper/OperInfo.aspx";
                case (int)Application.User + 1:
                    return "~/ModuleUser/UserInfo.aspx";
                case (int)Application.Kurator + 1:
                    return "~/ModuleKurator/KuratorInfo.aspx";
                // Unmapped roles, ContentAnalysis included, get the NotFound page.
                default:
                    return "~/Account/NotFound.aspx";
            }
        }

        public static AuthResult Authentificate(string login, string password, out ArmUserInfo userInfo)
        {
            // Credentials matched by FormsAuthentication skip the database and produce a fixed
            // administrator whose UserIndex is SUPER_USER_KEY. The fallback below needs a non-null
            // login, because it passes the password through MakePwd together with the lower-cased
            // login.
            if (FormsAuthentication.Authenticate(login, password))
            {
                HttpContext.Current.Application["UserName"] = login; // read by ModuleAdmin/Security/ChangePassword
                userInfo = new ArmUserInfo(SUPER_USER_KEY, (int)Application.Administrator + 1, "Супер Администратор", "architect");
                return AuthResult.AuthPass;
            }
            return QueryesSql.GetAccountAuth(login, Authorization.MakePwd(password, login.ToLower()), out userInfo);
        }
        public enum Application
        {
            /// <summary>
            /// Each Description equals the member's value plus one, which is the RoleIndex stored
            /// for that role.
            /// </summary>
            [Description("1")]
            Administrator,
            [Description("2")]
            Operator,
            [Description("3")]
            User,
            [Description("4")]
            Kurator,
            [Description("5")]
            ContentAnalysis
        }
        /// <summary>
        /// Success and DisableAccount share the values of AuthPass and AuthDisable, so either name
        /// compares equal.
        /// </summary>
        public enum AuthResult
        {
            AuthPass,
            AuthDeny,
            AuthDisable,
            Success = AuthPass,
            DisableAccount = AuthDisable
        }
    }
}

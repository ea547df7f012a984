using System;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The login page and the administrator's start page.</summary>
    [Collection("Site")]
    public class LoginTests
    {
        [Fact]
        public void SuperAdministratorLandsOnAdminInfo()
        {
            var browser = new Browser();
            browser.Login("architect", "Architect1");

            Assert.EndsWith("/ModuleAdmin/AdminInfo.aspx", browser.Location.AbsolutePath);
            Assert.Contains("Смета содержания автомобильных дорог", browser.Html);
            Assert.Matches(@"Label_Months2"">\d+ из 48<", browser.Html);
        }

        [Fact]
        public void StoredAdministratorLogsInWithItsPassword()
        {
            string login = "adm" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.AddUser(login, "Pa$$w0rd", 1);

            var browser = new Browser();
            browser.Login(login.ToUpper(), "Pa$$w0rd");

            Assert.EndsWith("/ModuleAdmin/AdminInfo.aspx", browser.Location.AbsolutePath);
            Assert.Contains("Пользователь " + login, browser.Html);
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndDisabledAccount()
        {
            string login = "off" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.AddUser(login, "secret", 2, enabled: false);
            var browser = new Browser();

            browser.Login("architect", "wrong");
            Assert.EndsWith("/Account/Login.aspx", browser.Location.AbsolutePath);
            Assert.Contains("неверный логин или пароль", browser.Html);

            browser.Login(login, "secret");
            Assert.EndsWith("/Account/Login.aspx", browser.Location.AbsolutePath);
            Assert.Matches("LegendStatus\"[^>]*>[^<]*заблокирована", browser.Html);
        }
    }
}

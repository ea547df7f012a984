/*
 * Drives the site's login page through Browser and checks where each account lands and what the
 * administrator's start page shows. Accounts other than the built-in one are created per test
 * through Db.AddUser under a random GUID fragment, so reruns against the same database do not
 * collide.
 */
using System;
using System.Collections.Generic;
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
            // Any count of digits before "из 48" passes; only the shape of the label's text is
            // checked.
            Assert.Matches(@"Label_Months2"">\d+ из 48<", browser.Html);
        }

        [Fact]
        public void AdminInfoCountsUsersByRoleAndSearchesTheNews()
        {
            // Both titles share one tag but differ in their first word, so a search for that word
            // must return exactly one of them.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6), found = "Гололед " + tag, other = "Ремонт " + tag;
            const string insert = "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, N'Текст', 1, GETDATE(), GETDATE(), 1)";
            Db.Scalar("SmetaDBConnectionString", insert, found);
            Db.Scalar("SmetaDBConnectionString", insert, other);
            Db.AddUser("kur" + tag, "secret", 4);
            var browser = new Browser();
            browser.Login("architect", "Architect1");

            Assert.Contains("Куратор", browser.Html);
            Assert.Contains(found, browser.Html);
            Assert.Contains(other, browser.Html);

            string box = browser.Field("tbNewsFilter");
            // The filter is typed in lower case while the stored title is capitalised, so the
            // search has to ignore case; the button's name is built from the box's full name so
            // both keep the same naming prefix.
            browser.PostBack(new Dictionary<string, string> { { box, "гололед " + tag } }, box.Replace("tbNewsFilter", "btnNewsSearch"));
            Assert.Contains(found, browser.Html);
            Assert.DoesNotContain(other, browser.Html);
        }

        [Fact]
        public void StoredAdministratorLogsInWithItsPassword()
        {
            string login = "adm" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.AddUser(login, "Pa$$w0rd", 1);

            var browser = new Browser();
            // Upper-casing the login makes the test pass only if login names are matched without
            // regard to case.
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

            // Here the password is right but the account is disabled, and the page must still stay
            // on Login.aspx with the status legend saying it is blocked.
            browser.Login(login, "secret");
            Assert.EndsWith("/Account/Login.aspx", browser.Location.AbsolutePath);
            Assert.Matches("LegendStatus\"[^>]*>[^<]*заблокирована", browser.Html);
        }
    }
}

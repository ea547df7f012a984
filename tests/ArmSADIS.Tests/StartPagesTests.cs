/*
 * Drives the running site through the Browser and Chromium helpers to check what each role sees
 * right after login, and the shared pages around those start pages. Most tests first write rows
 * straight into the ArmWorked and main databases through Db.Scalar. They then create a user of
 * role 2, 3 or 4, link it to a contractor or to road objects, log in, and read labels back out of
 * the returned HTML. The remaining tests call the error pages, the image handler and the report
 * service, partly with a plain HttpClient. Every login and name carries a random suffix, so
 * repeated runs against the same databases do not collide.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>Each role's start page and master, logout, the error pages, the image handler, the WCF report service.</summary>
    [Collection("Site")]
    public class StartPagesTests
    {
        /// <summary>
        /// Appends the first six hex digits of a fresh GUID, e.g. "op" + "3f9a1c" gives "op3f9a1c",
        /// so each run uses logins and names that no earlier row holds.
        /// </summary>
        private static string NewLogin(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Runs an INSERT in ArmWorked and reads SCOPE_IDENTITY() in the same batch, so the key
        /// returned is the one this insert created, even if other sessions insert into the table
        /// meanwhile.
        /// </summary>
        private static int Worked(string sql, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
        }

        /// <summary>A contractor with one contract of a general contract in ArmWorked; returns C_CONTRACT.</summary>
        private static int AddContract(string contractor, string generalContract, Guid contractorGuid)
        {
            // Builds the chain top down, each insert taking the key returned by the one before:
            // the general contractor, its general contract over months 1 to 48, the contractor
            // carrying the caller's GUID, then the block 1 contract joining them.
            int gen = Worked("INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0)", "Генподрядчик " + contractor);
            int genContract = Worked("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, NUMBER, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @p1, N'1', 1, 48)", generalContract, gen);
            int contractorId = Worked("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", contractor, contractorGuid);
            return Worked("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, N'1', @p2)", genContract, contractorId, Guid.NewGuid());
        }

        /// <summary>A road object of the given length in ArmWorked, linked to the contract; returns its UNIQUE_VALUE.</summary>
        private static Guid AddObject(int contract, double length)
        {
            var guid = Guid.NewGuid();
            // The insert supplies C_OBJECT itself as the largest key plus one (1 on an empty
            // table), so the new row is found again by its fresh GUID rather than by
            // SCOPE_IDENTITY.
            int obj = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString",
                "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, LENGTH, UNIQUE_VALUE) " +
                "SELECT ISNULL(MAX(C_OBJECT), 0) + 1, 1, 1, 1, 1, N'Дорога', N'01', @p0, @p1 FROM D_OBJECT; SELECT C_OBJECT FROM D_OBJECT WHERE UNIQUE_VALUE = @p1", length, guid));
            // Ties the object to the contract for months 1 to 48, the same span as the general
            // contract that AddContract creates.
            Worked("INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 1, 48)", contract, obj);
            return guid;
        }

        /// <summary>
        /// Joins a main-database user to an ArmWorked row by GUID; these tests pass kind 1 with a
        /// contractor's UNIQUE_VALUE and kind 3 with a road object's.
        /// </summary>
        private static void Link(int user, int kind, Guid value)
        {
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, @p1, @p2)", user, kind, value);
        }

        /// <summary>
        /// Gives the text of the first element whose id ends with the given id, up to its first
        /// tag: &lt;span id="Main_Label_Months"&gt;3 из 48&lt;/span&gt; with "Label_Months" gives
        /// "3 из 48". With no such element it gives "", so a missing label fails the equality
        /// asserts instead of throwing.
        /// </summary>
        private static string Label(string html, string id)
        {
            return Regex.Match(html, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<").Groups[1].Value;
        }

        [Fact]
        public void OperatorLandsOnOperInfoWithCountsAndNews()
        {
            string login = NewLogin("op"), news = "Новость " + login;
            Db.AddUser(login, "secret", 2);
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, N'Текст', 2, GETDATE(), GETDATE(), 1)", news);
            // The expected count is read from ArmActive when the test runs, so the assertion holds
            // whatever objects earlier tests left there.
            object roads = Db.Scalar("SmetaActiveConnectionString", "SELECT COUNT(*) FROM D_OBJECT WHERE C_BRIDGE_OBJECT IS NULL");

            var browser = new Browser();
            browser.Login(login, "secret");

            Assert.EndsWith("/ModuleOper/OperInfo.aspx", browser.Location.AbsolutePath);
            Assert.Equal("Смета содержания автомобильных дорог", Label(browser.Html, "Label_SmetaName"));
            // Only the total of 48 months is fixed; the first number depends on the current date.
            Assert.Matches(@"^\d+ из 48$", Label(browser.Html, "Label_Months"));
            Assert.Equal(roads.ToString(), Label(browser.Html, "Label_ObjectRoad2"));
            Assert.Contains(news, browser.Html);
            Assert.Contains("ModuleOper/Sanctions.aspx", browser.Html);
        }

        [Fact]
        public void ContractorUserLandsOnUserInfoWithItsContractorAndContracts()
        {
            string login = NewLogin("us"), contractor = "Подрядчик " + login;
            var guid = Guid.NewGuid();
            // The user is linked by the contractor's GUID (kind 1), so the start page is expected
            // to find the contractor, its one contract, the single object of length 12.5 and the
            // single act written here.
            int contract = AddContract(contractor, "Госконтракт " + login, guid);
            AddObject(contract, 12.5);
            Worked("INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END) VALUES (@p0, 1, N'Акт', 1, GETDATE(), GETDATE(), GETDATE())", contract);
            Link(Db.AddUser(login, "secret", 3), 1, guid);

            var browser = new Browser();
            browser.Login(login, "secret");

            Assert.EndsWith("/ModuleUser/UserInfo.aspx", browser.Location.AbsolutePath);
            Assert.Equal(contractor, Label(browser.Html, "Label_ContractorName2"));
            Assert.Equal(contractor, Label(browser.Html, "Label_InfoContractor2"));
            Assert.DoesNotContain("(генеральный подрядчик)", browser.Html); // its contracts' general contractor is another one
            Assert.Equal("Госконтракт " + login + ", блок 1; ", Label(browser.Html, "Label_ContractList2"));
            Assert.Equal("1", Label(browser.Html, "Label_ObjectRoad2"));
            // Decimals are printed with a comma, so a length of 12.5 reads "12,5".
            Assert.Equal("12,5", Label(browser.Html, "Label_ObjectLength2"));
            Assert.Equal("1 из 48", Label(browser.Html, "Label_ActPriemki2"));
            Assert.Matches(@"^\d+ из 48$", Label(browser.Html, "Label_Months"));
        }

        [Fact]
        public void CuratorLandsOnKuratorInfoWithItsObjects()
        {
            string login = NewLogin("ku"), contractor = "Подрядчик " + login;
            int contract = AddContract(contractor, "Госконтракт " + login, Guid.NewGuid());
            int user = Db.AddUser(login, "secret", 4);
            // Kind 3 links the curator to each object; both objects sit in one contract of one
            // contractor, which the page is expected to list once.
            Link(user, 3, AddObject(contract, 2));
            Link(user, 3, AddObject(contract, 3.25));

            var browser = new Browser();
            browser.Login(login, "secret");

            Assert.EndsWith("/ModuleKurator/KuratorInfo.aspx", browser.Location.AbsolutePath);
            Assert.Equal("Пользователь " + login, Label(browser.Html, "Label_KuratorName2"));
            Assert.Equal("Пользователь " + login, Label(browser.Html, "Label_InfoKurator2"));
            Assert.Equal(contractor + "; ", Label(browser.Html, "Label_ContractorList2"));
            Assert.Equal("2", Label(browser.Html, "Label_ObjectRoad2"));
            // Lengths 2 + 3.25 = 5.25, printed with a decimal comma; no act was written, hence "0
            // из 48" below.
            Assert.Equal("5,25", Label(browser.Html, "Label_ObjectLength2"));
            Assert.Equal("0 из 48", Label(browser.Html, "Label_ActPriemki2"));
        }

        [Fact]
        public void EveryMastersPagesRunTheirScriptsInTheBrowser()
        {
            string login = NewLogin("ms");
            var guid = Guid.NewGuid();
            int contract = AddContract("Подрядчик " + login, "Госконтракт " + login, guid);
            Guid road = AddObject(contract, 1);
            Db.AddUser("op" + login, "secret", 2);
            Link(Db.AddUser("us" + login, "secret", 3), 1, guid);
            Link(Db.AddUser("ku" + login, "secret", 4), 3, road);
            var pages = new Dictionary<string, string[]>
            {
                { "op" + login, new[] { "ModuleOper/OperReport.aspx" } },
                { "us" + login, new[] { "ModuleUser/UserInfo.aspx", "ModuleUser/Journal.aspx" } },
                { "ku" + login, new[] { "ModuleKurator/KuratorInfo.aspx", "ModuleKurator/Journal.aspx" } }
            };
            // A fresh Chromium per user keeps the sessions apart, and it is disposed before the
            // next user logs in.
            foreach (var user in pages)
                using (var chromium = new Chromium())
                {
                    chromium.Login(user.Key, "secret");
                    foreach (string page in user.Value)
                    {
                        chromium.Go(page);
                        // The path is checked before the script errors, so a redirect away from
                        // the page fails here instead of passing the check on some other page.
                        Assert.Equal("/" + page, chromium.Path);
                        chromium.AssertNoScriptErrors();
                    }
                }
        }

        [Fact]
        public void AnotherRolesModuleSendsToLogin()
        {
            string login = NewLogin("op");
            Db.AddUser(login, "secret", 2);
            var browser = new Browser();
            foreach (string page in new[] { "ModuleUser/UserInfo.aspx", "ModuleKurator/KuratorInfo.aspx", "ModuleAdmin/AdminInfo.aspx" })
            {
                // Logging in again before each page makes every attempt start as a signed-in
                // operator, whatever the previous redirect left of the session.
                browser.Login(login, "secret");
                browser.Get(page);
                Assert.EndsWith("/Account/Login.aspx", browser.Location.AbsolutePath);
            }
        }

        [Fact]
        public void LogoutClearsTheLoginRecord()
        {
            string login = NewLogin("op");
            Db.AddUser(login, "secret", 2);
            var browser = new Browser();
            browser.Login(login, "secret");
            // Right after login the user's row reads online; the logout below must turn it to
            // false.
            Assert.Equal(true, Db.Scalar("SmetaDBConnectionString", "SELECT IS_ONLINE FROM D_USER WHERE LOGIN = @p0", login));

            // The logout link is an ASP.NET __doPostBack with HTML-encoded quotes (&#39;); the
            // regex takes its event target containing HeadLoginStatus, which is then posted back
            // with no fields.
            string target = Regex.Match(browser.Html, @"__doPostBack\(&#39;([^&]*HeadLoginStatus[^&]*)&#39;").Groups[1].Value;
            browser.PostBack(new Dictionary<string, string>(), target);

            Assert.EndsWith("/Account/Login.aspx", browser.Location.AbsolutePath);
            Assert.Equal(false, Db.Scalar("SmetaDBConnectionString", "SELECT IS_ONLINE FROM D_USER WHERE LOGIN = @p0", login));
        }

        [Fact]
        public void OldInternetExplorerIsSentToChangeBrowser()
        {
            var client = new HttpClient { BaseAddress = new Uri(SiteFixture.Url) };
            // An old Internet Explorer user agent on a client with no session. HttpClient follows
            // redirects by default, so the 200 and the text belong to the page where the request
            // ends.
            client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)");
            var response = client.GetAsync("Default.aspx").Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("Ваш браузер устарел", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void ErrorsAreShownOnTheErrorPages()
        {
            var browser = new Browser();
            browser.Get("NoSuchPage.aspx");
            Assert.EndsWith("/Errors/Error404.aspx", browser.Location.AbsolutePath);

            browser.Get("Default.aspx");
            // A plain-text __VIEWSTATE replaces the page's own; the test expects the general error
            // page, naming System.FormatException.
            browser.PostBack(new Dictionary<string, string> { { "__VIEWSTATE", "broken" } });
            Assert.EndsWith("/Errors/Error1.aspx", browser.Location.AbsolutePath);
            Assert.Contains("System.FormatException", browser.Html);
        }

        [Fact]
        public void ImageHandlerStreamsTheSupportMessageAttachment()
        {
            var message = Guid.NewGuid();
            // The message and its file go straight into the support database. FILE_EXP holds the
            // media type the handler is expected to return as Content-Type, with the stored bytes
            // as the body.
            Db.Scalar("ArmSupportConnectionString", "INSERT INTO D_MESSAGES (MESSAGE_ID, MESSAGE_TEXT) VALUES (@p0, N'Скриншот')", message);
            Db.Scalar("ArmSupportConnectionString", "INSERT INTO D_MESSAGE_FILES (MESSAGE_ID, FILE_CONTENT, FILE_EXP, FILE_NAME) VALUES (@p0, @p1, N'image/png', N'a.png')",
                message, Encoding.ASCII.GetBytes("PNG-DATA"));

            var response = new HttpClient().GetAsync(SiteFixture.Url + "HttpHandlers/ImageHandler.ashx?messageId=" + message).Result;

            Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
            Assert.Equal("PNG-DATA", Encoding.ASCII.GetString(response.Content.ReadAsByteArrayAsync().Result));
        }

        [Fact]
        public void ReportServiceAnswersJournalDetailsAsJson()
        {
            // Nothing is seeded for this call; the asserts pin the array's first and last entries,
            // with dates in the \/Date(...)\/ form that WCF's JSON serializer writes.
            var response = new HttpClient().GetAsync(SiteFixture.Url + "Services/ReportService.svc/JournalDetailList").Result;
            string json = response.Content.ReadAsStringAsync().Result;

            Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
            Assert.StartsWith("[{\"Comment\":\"Comment1\",\"DateBegin\":\"\\/Date(", json);
            Assert.EndsWith("\"Id\":2,\"Value\":200}]", json);
        }

        [Fact]
        public void UnhookSenderAndReceiverPagesLoadTheHub()
        {
            var admin = new Browser();
            // The built-in architect account's page must load the SignalR hub script and call the
            // server's sendMessageForAll; a contractor's journal page must load the same script
            // and register ShowUnhookMessage.
            admin.Login("architect", "Architect1");
            Assert.Contains("signalr/hubs", admin.Html);
            Assert.Contains("$.connection.unhook.server.sendMessageForAll()", admin.Html);

            string login = NewLogin("us");
            var guid = Guid.NewGuid();
            // AddContract writes the contractor that carries this GUID, which the kind 1 link
            // below points the new user at.
            AddContract("Подрядчик " + login, "Госконтракт " + login, guid);
            Link(Db.AddUser(login, "secret", 3), 1, guid);
            var user = new Browser();
            user.Login(login, "secret");
            user.Get("ModuleUser/Journal.aspx");
            Assert.Contains("signalr/hubs", user.Html);
            Assert.Contains("$.connection.unhook.client.ShowUnhookMessage", user.Html);
        }
    }
}

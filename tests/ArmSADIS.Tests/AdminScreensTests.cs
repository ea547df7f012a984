/*
 * End-to-end tests of the administrator's pages, run against the live site in two ways. A plain
 * HTTP Browser rebuilds WebForms and DevExpress postbacks from the page HTML with regular
 * expressions: Click, Uid, ButtonByText, Hidden, Upload and PageSize find the posted names and
 * fill the form. A Chromium session covers the screens that need client script. Each test makes
 * its own rows under names from Unique. Tests that change shared state (web.config, the customer
 * name, the smeta flags, grid page sizes) put it back in finally, and RestoreWebConfig waits until
 * the site has restarted on the rewritten web.config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using OfficeOpenXml;
using OpenQA.Selenium;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The administrator's screens (ModuleAdmin), reached from Site.Admin.Master's menu.</summary>
    [Collection("Site")]
    public class AdminScreensTests
    {
        /// <summary>
        /// The super administrator's credentials. ChangePasswordRefusesWrongInput expects this
        /// password in clear text in web.config, so every test that changes it has to write the
        /// file back.
        /// </summary>
        private const string SuperAdmin = "architect", SuperPassword = "Architect1";
        /// <summary>
        /// The live configuration of the site under test, under SiteFixture.Root. Tests read it,
        /// compare it with Settings and rewrite it.
        /// </summary>
        private static readonly string WebConfig = Path.Combine(SiteFixture.Root, "src", "ArmSADIS", "web.config");

        /// <summary>
        /// Each call makes a new Browser, logs in as the super administrator, opens the page and
        /// fails the test unless it answered 200. Tests that call it twice therefore get two
        /// separate sessions.
        /// </summary>
        private static Browser Admin(string page)
        {
            var browser = new Browser();
            browser.Login(SuperAdmin, SuperPassword);
            browser.Get(page);
            Assert.Equal(HttpStatusCode.OK, browser.Status);
            return browser;
        }

        /// <summary>
        /// Adds the first 8 of the 32 hex digits of a new GUID in "N" format, e.g. "op" gives
        /// "op3f9a0c1b". Rows made by different tests and runs then never share a login or a title.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Posts a DevExpress control's postback event (button click, menu item, grid command) with the checked radio buttons, as a browser does;
        /// id is the control's ID or its whole UniqueID.</summary>
        private static string Click(Browser browser, string id, string argument = "", Dictionary<string, string> fields = null)
        {
            // Only checked radio buttons and the given fields are posted. Text inputs must come
            // through fields, as each test passes them.
            var form = new Dictionary<string, string>();
            // The pattern needs type="radio" before checked inside the tag. A radio without a
            // value attribute posts an empty string.
            foreach (Match input in Regex.Matches(browser.Html, "<input [^>]*type=\"radio\"[^>]*checked[^>]*>"))
                form[Regex.Match(input.Value, "name=\"([^\"]*)\"").Groups[1].Value] = Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value;
            // Caller fields are applied last, so they override a radio of the same name; null
            // means no extra fields.
            foreach (var field in fields ?? new Dictionary<string, string>())
                form[field.Key] = field.Value;
            // An id that already holds "$" (a UniqueID, such as one from ButtonByText) is posted
            // as it stands; any other id is resolved through Uid. The response body is returned,
            // and SpravUserGenerates… reads the generated passwords file from it.
            return browser.PostBack(form, id.Contains("$") ? id : Uid(browser, id), argument);
        }

        /// <summary>The UniqueID of a control, as its client object is created with it.</summary>
        private static string Uid(Browser browser, string id)
        {
            // Takes the first quoted run of word characters and '$' that ends in "$" + id, e.g.
            // "ctl00$MainContent$GridAccount" for "GridAccount". The closing quote keeps
            // "ASPxButton1" from matching "...$ASPxButton10". Returns "" when nothing matches. The
            // id goes into the pattern unescaped, so only ids of word characters work.
            return Regex.Match(browser.Html, "\"([\\w$]*\\$" + id + ")\"").Groups[1].Value;
        }

        /// <summary>The posted name of the button with this text (buttons declared without an ID).</summary>
        private static string ButtonByText(Browser browser, string text)
        {
            // Needs the name attribute directly followed by value="text", as rendered buttons
            // carry it. Returns "" when no button has that text.
            return Regex.Match(browser.Html, "name=\"([^\"]+)\" value=\"" + Regex.Escape(text) + "\"").Groups[1].Value;
        }

        private static bool Shown(Browser browser, string popupId)
        {
            // A popup counts as open only when its element, whose id ends in popupId, carries
            // class dxpcControl and an inline style starting with display:block, in that attribute
            // order.
            return Regex.IsMatch(browser.Html, "id=\"[^\"]*" + popupId + "\" class=\"dxpcControl\" style=\"display:block");
        }

        /// <summary>Writes web.config back as it was; start.sh starts the server again on the change, as IIS recycles the application.
        /// Waits until it has (the session of the super administrator, who logs in with the password that the site takes now, is gone).</summary>
        private static void RestoreWebConfig(string original, string password = SuperPassword)
        {
            // Logs in before writing the file, so the session belongs to the instance that is
            // about to restart. The password must be the one the site takes at that moment, which
            // is why ChangePassword… passes its new one.
            var browser = new Browser();
            browser.Login(SuperAdmin, password);
            File.WriteAllText(WebConfig, original);
            // Polls at most 150 times, 200 ms apart, so about 30 seconds. It stops as soon as
            // AdminInfo.aspx no longer answers at its own path, i.e. once the old session has
            // ended.
            for (int i = 0; i < 150 && browser.Location.AbsolutePath.EndsWith("/AdminInfo.aspx"); i++)
            {
                System.Threading.Thread.Sleep(200);
                browser.Get("ModuleAdmin/AdminInfo.aspx");
            }
        }

        /// <summary>Chromium with the super administrator logged in.</summary>
        private static Chromium SuperAdminChromium()
        {
            // The caller owns the session and disposes it with using.
            var chromium = new Chromium();
            chromium.Login(SuperAdmin, SuperPassword);
            return chromium;
        }

        /// <summary>Picks the option with this text in the select of a combo box.</summary>
        private static void Choose(Chromium chromium, string id, string text)
        {
            // A DevExpress combo box renders its select with the id ending in id + "_I". First
            // throws when no option has exactly this text, which fails the test.
            chromium.Click(chromium.Find("select[id$=" + id + "_I]").FindElements(OpenQA.Selenium.By.TagName("option")).First(o => o.Text == text));
        }

        /// <summary>Every element of web.config with its attributes, sorted, but the connection strings of the given names.</summary>
        private static string[] Settings(string webConfig, params string[] except)
        {
            // Turns web.config into one line per element: its name, then its attributes sorted by
            // local name with lower-cased values. Element text is not included. Lines are sorted
            // ordinally, so the order of elements and the letter case of values do not count. An
            // element is dropped when its name attribute equals one of except exactly, e.g. the
            // <add name="SmetaWorkedConnectionString" …/> line.
            return System.Xml.Linq.XDocument.Parse(webConfig).Descendants().Where(e => !except.Contains((string)e.Attribute("name")))
                .Select(e => e.Name + string.Concat(e.Attributes().OrderBy(a => a.Name.LocalName).Select(a => " " + a.Name + "=" + a.Value.ToLowerInvariant())))
                .OrderBy(e => e, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Follows every administrator link on the start page and expects each target to open
        /// without a redirect or an error text.
        /// </summary>
        [Fact]
        public void MenuReachesEveryAdministratorPage()
        {
            var browser = Admin("ModuleAdmin/AdminInfo.aspx");
            // Matches relative hrefs only: any number of "../", an optional ModuleAdmin/, then a
            // path of word characters and slashes ending in .aspx. Links with a query string or a
            // scheme are left out.
            var links = Regex.Matches(browser.Html, "href=\"((?:\\.\\./)*(?:ModuleAdmin/)?[\\w/]+\\.aspx)\"");
            var pages = new HashSet<string>();
            foreach (Match link in links)
                pages.Add(new Uri(browser.Location, link.Groups[1].Value).AbsolutePath.TrimStart('/'));
            Assert.Contains("ModuleAdmin/Security/ChangePassword.aspx", pages);
            // At least 19 distinct pages must be found. The message lists the ones that were.
            Assert.True(pages.Count >= 19, string.Join(", ", pages));

            foreach (string page in pages)
            {
                browser.Get(page);
                // A page fails on a status other than 200, or when its HTML contains the word
                // Exception anywhere.
                Assert.True(browser.Status == HttpStatusCode.OK && !browser.Html.Contains("Exception"), page + ": " + browser.Status);
                // The final path must be the requested one, so a redirect, e.g. to the login page,
                // fails the page.
                Assert.EndsWith(page, browser.Location.AbsolutePath);
            }
        }

        [Fact]
        public void ChangePasswordTakesEffectForTheNextLogin()
        {
            // The file as it was, written back in finally. The operator login is new on each run.
            string original = File.ReadAllText(WebConfig), operatorLogin = Unique("op");
            // Role 2 is the operator role that this test needs for ModuleOper.
            Db.AddUser(operatorLogin, "Oper1pwd", 2);
            try
            {
                using (var chromium = new Chromium())
                {
                    // an operator's reference page has read the connection strings from web.config first
                    chromium.Login(operatorLogin, "Oper1pwd");
                    // Opening the operator's reference page before the change is the precondition
                    // the comment above describes.
                    chromium.Go("ModuleOper/Sprav/Sprav.aspx");
                    // The same Chromium now logs in as the super administrator.
                    chromium.Login(SuperAdmin, SuperPassword);
                    chromium.Go("ModuleAdmin/Security/ChangePassword.aspx");
                    chromium.Type("input[id$=TextBox_OldPass_I]", SuperPassword);
                    chromium.Type("input[id$=TextBox_NewPass_I]", "Changed77");
                    chromium.Type("input[id$=TextBox_RepeatPass_I]", "Changed77");
                    chromium.ClickButton("Сменить пароль");
                    Assert.Contains("Пароль успешно изменен.", chromium.Text);
                    // The expected file: passwordFormat goes from Clear to SHA1 and the password
                    // attribute holds the SHA1 hash of the new password. Every other element and
                    // attribute must stay as it was. Settings lower-cases values, so the letter
                    // case of the hash's hex digits does not count.
                    Assert.Equal(Settings(original.Replace("passwordFormat=\"Clear\"", "passwordFormat=\"SHA1\"").Replace("password=\"" + SuperPassword + "\"",
                        "password=\"" + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("Changed77", "SHA1") + "\"")), Settings(File.ReadAllText(WebConfig)));
                    // The old password must now lead back to the login page.
                    chromium.Login(SuperAdmin, SuperPassword);
                    Assert.Equal("/Account/Login.aspx", chromium.Path);
                    chromium.Login(SuperAdmin, "Changed77");
                    Assert.Equal("/ModuleAdmin/AdminInfo.aspx", chromium.Path);
                }
            }
            finally
            {
                // The site now takes only the new password, so RestoreWebConfig logs in with it
                // before it writes the old file back.
                RestoreWebConfig(original, "Changed77");
            }
        }

        [Fact]
        public void ChangePasswordRefusesWrongInput()
        {
            // One page serves all four cases. Each Click posts on the page that the previous one
            // returned.
            var browser = Admin("ModuleAdmin/Security/ChangePassword.aspx");
            // Each case is the old password, the new one, its repeat and a fragment of the message
            // expected: an empty new password, a mismatch, three characters against the
            // six-character minimum, and a wrong old password.
            var cases = new[]
            {
                new[] { SuperPassword, "", "", "Ошибка ввода нового пароля" },
                new[] { SuperPassword, "Abcdef1", "Abcdef2", "пароли должны совпадать" },
                new[] { SuperPassword, "Ab1", "Ab1", "не менее 6 символов" },
                new[] { "wrong", "Abcdef1", "Abcdef1", "Ошибка ввода старого пароля" }
            };
            foreach (var c in cases)
            {
                Click(browser, "Button_ChangePassword", "", new Dictionary<string, string>
                {
                    { browser.Field("TextBox_OldPass"), c[0] }, { browser.Field("TextBox_NewPass"), c[1] }, { browser.Field("TextBox_RepeatPass"), c[2] }
                });
                Assert.Contains(c[3], browser.Html);
            }
            // None of the refused attempts may have touched web.config: the clear-text password is
            // still there.
            Assert.Contains("password=\"" + SuperPassword + "\"", File.ReadAllText(WebConfig));
        }

        [Fact]
        public void OptionsSavesTheCustomerNameAndRefusesAnEmptyOne()
        {
            // The customer name is kept from the active database to be written back in finally.
            string original = Convert.ToString(Db.Scalar("SmetaActiveConnectionString", "SELECT TOP 1 INFO FROM GLOBALS WHERE N_GLOBAL = 'CUSTOMER'"));
            string name = Unique("Заказчик ");
            try
            {
                var browser = Admin("ModuleAdmin/Options.aspx");
                // The value of tbCustomer is posted with the button's click.
                Click(browser, "btnNameTool", "", new Dictionary<string, string> { { browser.Field("tbCustomer"), name } });
                Assert.Contains("Изменения успешно сохранены.", browser.Html);
                Assert.Equal(name, Db.Scalar("SmetaActiveConnectionString", "SELECT TOP 1 INFO FROM GLOBALS WHERE N_GLOBAL = 'CUSTOMER'"));

                // A single space is refused like an empty name, and the name saved just before
                // must stay in GLOBALS.
                Click(browser, "btnNameTool", "", new Dictionary<string, string> { { browser.Field("tbCustomer"), " " } });
                Assert.Contains("Имя заказчика не может быть пустым.", browser.Html);
                Assert.Equal(name, Db.Scalar("SmetaActiveConnectionString", "SELECT TOP 1 INFO FROM GLOBALS WHERE N_GLOBAL = 'CUSTOMER'"));
            }
            finally
            {
                // Puts the customer name back even when an assertion above failed.
                Db.Scalar("SmetaActiveConnectionString", "UPDATE GLOBALS SET INFO = @p0 WHERE N_GLOBAL = 'CUSTOMER'", original);
            }
        }

        [Fact]
        public void SmetaImportShowsTheActiveSmetaAndItsConnection()
        {
            var browser = Admin("ModuleAdmin/SmetaImport.aspx");
            // Takes the name of an enabled smeta from D_SMETA. TOP 1 has no ORDER BY.
            string smeta = Convert.ToString(Db.Scalar("SmetaDBConnectionString", "SELECT TOP 1 N_SMETA FROM D_SMETA WHERE ENABLED = 1"));
            // The label shows the smeta name, then a space and "(", after which the page goes on.
            Assert.Matches("Label_ActiveSmetaName\">" + Regex.Escape(smeta) + " \\(", browser.Html);
            // The page shows the active connection string and the Entity Framework metadata path,
            // but the last assertion checks that the database password does not appear.
            Assert.Contains("Initial Catalog=ArmActive", browser.Html);
            Assert.Contains("res://*/ArmModel.csdl", browser.Html);
            Assert.DoesNotContain("ArmSadis1", browser.Html);
        }

        [Fact]
        public void ExchangeFilesSendsAFileThatTheListDownloads()
        {
            // A fresh role-2 account. The int returned by AddUser is posted as cbReceiver's value
            // and matched against C_RECEIVER.
            string login = Unique("rcv");
            int receiver = Db.AddUser(login, "secret", 2);
            string description = Unique("Описание "), fileName = Unique("report") + ".txt", content = "Содержимое " + Guid.NewGuid();
            var browser = Admin("ModuleAdmin/ExchangeFiles.aspx");

            // A click with no receiver posted must keep the wizard on its first step, where
            // cbReceiver is still rendered.
            Click(browser, "ASPxButton1");
            Assert.Contains("cbReceiver", browser.Html); // no receiver chosen: the first step stays
            // The steps must run in this order: receiver, then description, then the upload. Each
            // Click posts on the page the step before returned.
            Click(browser, "ASPxButton1", "", new Dictionary<string, string> { { browser.Field("cbReceiver"), receiver.ToString() } });
            Click(browser, "ASPxButton2", "", new Dictionary<string, string> { { browser.Field("memoDescription"), description } });
            Upload(browser, "UploadControl", fileName, content);

            // The upload must have stored one D_EXCHANGE row with the file name, the receiver and
            // the description.
            Assert.Equal(fileName, Db.Scalar("SmetaDBConnectionString", "SELECT N_FILENAME FROM D_EXCHANGE WHERE C_RECEIVER = @p0 AND N_COMMENT = @p1", receiver, description));
            browser.Get("ModuleAdmin/ExchangeFiles.aspx");
            Assert.Contains(fileName, browser.Html);
            Assert.Contains(description, browser.Html);

            // the download link calls the callback with the row's visible index; it answers with a redirect to LoadPage
            int row = Regex.Matches(browser.Html.Substring(0, browser.Html.IndexOf(fileName)), "cbDownload.PerformCallback").Count - 1;
            // A DevExpress callback is posted with __CALLBACKID (the callback control's UniqueID)
            // and __CALLBACKPARAM (the row index).
            string answer = browser.PostBack(new Dictionary<string, string> { { "__CALLBACKID", Uid(browser, "ASPxCallback1") }, { "__CALLBACKPARAM", row.ToString() } });
            string url = Regex.Match(answer, "\u0001R(.*)$").Groups[1].Value;
            Assert.Contains("LoadPage.aspx?ID=" + fileName, url);
            // The downloaded body must equal the uploaded text byte for byte.
            Assert.Equal(content, browser.Get(url.TrimStart('/')));
        }

        /// <summary>Posts a file to an upload control as its upload postback does (multipart, with the page's hidden fields).</summary>
        private static void Upload(Browser browser, string id, string fileName, string content)
        {
            // Multipart is needed because the upload control expects a file part. A url-encoded
            // form like Hidden's would carry no file.
            var form = new MultipartFormDataContent();
            // Every hidden input of the page is copied with its HTML entities decoded, so view
            // state and event validation go back as the server rendered them. __EVENTTARGET is
            // skipped because it is set below.
            foreach (Match hidden in Regex.Matches(browser.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                if (hidden.Groups[1].Value != "__EVENTTARGET")
                    form.Add(new StringContent(System.Web.HttpUtility.HtmlDecode(hidden.Groups[2].Value)), hidden.Groups[1].Value);
            // The file input's posted name must end in "$" + id, and the attributes must come in
            // the order type, id, name.
            string name = Regex.Match(browser.Html, "type=\"file\" id=\"[^\"]*\" name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;
            form.Add(new StringContent(name), "__EVENTTARGET");
            // The file travels under the same name as the event target, with the file name and the
            // content encoded as UTF-8.
            form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(content)), name, fileName);
            var client = browser.Client;
            // Only the status is checked. The test then checks the result in D_EXCHANGE and on the
            // reloaded list.
            Assert.Equal(HttpStatusCode.OK, client.PostAsync(browser.Location.PathAndQuery, form).Result.StatusCode);
        }

        /// <summary>Logs in on DbManagement's server with sa and the password.</summary>
        private static void Connect(Chromium chromium, string password)
        {
            // The login and password fields of DbManagement's connection form end in _I, as
            // DevExpress text boxes render them.
            chromium.Type("input[id$=tbLogin_I]", "sa");
            chromium.Type("input[id$=tbPassword_I]", password);
            chromium.ClickButton("Подключиться");
        }

        [Fact]
        public void DbManagementListsTheServerAndConnectsInTheBrowser()
        {
            using (var chromium = SuperAdminChromium())
            {
                chromium.Go("ModuleAdmin/DbManagement.aspx");
                chromium.ClickButton("Обновить список серверов");
                Assert.Contains("127.0.0.1,1433", chromium.Find("select[id$=cbServerList_I]").Text);

                // Without a login the page asks for one. With a wrong password it reports the
                // failure and must not claim a connection.
                chromium.ClickButton("Подключиться");
                Assert.Contains("Укажите логин.", chromium.Text);
                Connect(chromium, "nope");
                Assert.Contains("Не удалось подключиться к серверу.", chromium.Text);
                Assert.DoesNotContain("Выполнено подключение", chromium.Text);
                Connect(chromium, "ArmSadis1");
                Assert.Contains("Выполнено подключение к серверу баз данных.", chromium.Text);
                // After connecting, the database combo box must list ArmActive.
                Assert.Contains("ArmActive", chromium.Find("select[id$=cbDatabases_I]").Text);
                chromium.AssertNoScriptErrors();
            }
        }

        [Fact]
        public void DbManagementCreatesAnArmDatabaseFromTheTemplateAndDeletesIt()
        {
            // The new database's name is the Unique one typed into tbPostfixName.
            string name = Unique("ArmTest");
            using (var chromium = SuperAdminChromium())
            {
                chromium.Go("ModuleAdmin/DbManagement.aspx");
                chromium.ClickButton("Обновить список серверов");
                Connect(chromium, "ArmSadis1");
                // Clicks OK after connecting and again after each message below, before the next
                // action.
                chromium.ClickButton("OK");
                // Create with an empty name must be refused.
                chromium.ClickButton("Создать");
                Assert.Contains("не указано имя или сервер отказал в создании", chromium.Text);
                chromium.ClickButton("OK");
                chromium.Type("input[id$=tbPostfixName_I]", name);
                chromium.ClickButton("Создать");
                Assert.Contains("База данных успешно создана.", chromium.Text);
                // The new database has the template's D_OBJECT table, and it holds no rows.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM " + name + ".dbo.D_OBJECT")));

                chromium.ClickButton("OK");
                Choose(chromium, "cbDatabases", name);
                // Deletion needs the confirmation popup's accept button.
                chromium.Click("input[id$=btnDeleteDatabase]");
                chromium.Click("input[id$=btnConfirmAccept]");
                Assert.Contains("База данных успешно удалена.", chromium.Text);
                // The deleted database must be gone from the combo box at once.
                Assert.DoesNotContain(name, chromium.Find("select[id$=cbDatabases_I]").Text);
                // the history names the deletion as its event, not as its table
                chromium.Go("ModuleAdmin/Security/AdminSecurityHistory.aspx");
                // The history line must hold both the event name and the success message.
                Assert.Matches("Удаление базы данных[^\\n]*База данных успешно удалена", chromium.Text);
            }
        }

        /// <summary>The part of the page from the grid row that shows the text to the next row.</summary>
        private static string RowOf(Browser browser, string text, out int visibleIndex)
        {
            // Finds the first row whose HTML contains text. The lazy part may not cross another
            // data-vi, and Singleline lets . span line breaks. Example: rows data-vi="0"…alice…
            // and data-vi="1"…bob…; for ">bob<" visibleIndex is 1 and the text of bob's row, from
            // after its data-vi to the next row, is returned.
            Match row = Regex.Match(browser.Html, "data-vi=\"(\\d+)\"((?:(?!data-vi=).)*?" + Regex.Escape(text) + "(?:(?!data-vi=).)*)", RegexOptions.Singleline);
            // A missing row fails here with the text as the message, before int.Parse could throw.
            Assert.True(row.Success, text);
            visibleIndex = int.Parse(row.Groups[1].Value);
            return row.Groups[2].Value;
        }

        /// <summary>A new ARM database from the template, as DbManagement makes it.</summary>
        private static string ArmDatabase()
        {
            // The name is Unique, so databases from other tests and runs do not clash. Callers
            // drop the database in finally.
            string name = Unique("ArmSmeta");
            Db.Scalar("SmetaDBConnectionString", "RESTORE DATABASE " + name + " FROM DISK = 'ArmTemplate.sql'");
            return name;
        }

        [Fact]
        public void SmetaManagementWizardOffersADatabaseMadeFromTheTemplateToTheRightPassword()
        {
            string database = ArmDatabase(), smeta = Unique("Смета ");
            try
            {
                using (var chromium = SuperAdminChromium())
                {
                    // Each attempt reopens the page and goes through every wizard step, so nothing
                    // typed in a failed attempt carries over.
                    Action<string> wizard = password =>
                    {
                        chromium.Go("ModuleAdmin/SmetaManagement.aspx");
                        chromium.Click(chromium.Driver.FindElement(OpenQA.Selenium.By.LinkText("Добавить")));
                        chromium.ClickButton("Выбрать базу данных");
                        chromium.ClickButton("Обновить список");
                        chromium.Click("input[id$=ASPxButton1]");
                        chromium.Type("input[id$=tbLogin_I]", "sa");
                        chromium.Type("input[id$=tbPassword_I]", password);
                        chromium.Click("input[id$=ASPxButton2]");
                    };
                    wizard("nope");
                    // A wrong sa password must stop the wizard with the connection error.
                    Assert.Contains("Не удалось соединиться с сервером БД.", chromium.Text);
                    wizard("ArmSadis1");
                    Assert.DoesNotContain("ArmActive", chromium.Find("select[id$=cbDatabases_I]").Text); // it has months
                    // The freshly restored database must be offered after the right password.
                    Choose(chromium, "cbDatabases", database);
                    chromium.Click("input[id$=ASPxButton3]");

                    // The name and the months and years from January 2025 to December 2026 go into
                    // the new smeta's editors.
                    chromium.Type("input[id$=DXEditor2_I]", smeta);
                    Choose(chromium, "DXEditor4", "Январь");
                    Choose(chromium, "DXEditor5", "2025");
                    Choose(chromium, "DXEditor6", "Декабрь");
                    Choose(chromium, "DXEditor7", "2026");
                    chromium.Click(chromium.Driver.FindElement(OpenQA.Selenium.By.LinkText("Сохранить")));
                    Assert.Contains(smeta, chromium.Text);
                    Assert.Equal(database, Db.Scalar("SmetaDBConnectionString", "SELECT DBNAME FROM D_SMETA WHERE N_SMETA = @p0 AND SERVERNAME = '127.0.0.1,1433' AND ENABLED = 0 AND WORKED = 0", smeta));
                    chromium.AssertNoScriptErrors();
                }
            }
            finally
            {
                // The smeta row is deleted before its database is dropped.
                Db.Scalar("SmetaDBConnectionString", "DELETE FROM D_SMETA WHERE N_SMETA = @p0", smeta);
                Db.Scalar("SmetaDBConnectionString", "DROP DATABASE " + database);
            }
        }

        /// <summary>The smeta's row of SmetaManagement's grid.</summary>
        private static IWebElement SmetaRow(Chromium chromium, string smeta)
        {
            // First throws when no row's text holds the smeta name, which fails the test.
            return chromium.Find("div[id$=gridSmeta]").FindElements(By.CssSelector("tr[data-vi]")).First(r => r.Text.Contains(smeta));
        }

        /// <summary>Opens SmetaManagement, clicks the button in the smeta's row and connects as sa in the popup that asks for it.</summary>
        private static void SwitchSmeta(Chromium chromium, string smeta, string button)
        {
            chromium.Go("ModuleAdmin/SmetaManagement.aspx");
            // The button is looked up by its text within the smeta's own row, so other rows'
            // buttons are never hit.
            chromium.Click(SmetaRow(chromium, smeta).FindElement(By.CssSelector("input[value='" + button + "']")));
            // The connection popup's fields end in tbLogin0 and tbPassword0, unlike DbManagement's
            // tbLogin and tbPassword.
            chromium.Type("input[id$=tbLogin0_I]", "sa");
            chromium.Type("input[id$=tbPassword0_I]", "ArmSadis1");
            chromium.ClickButton("Подключиться");
        }

        [Fact]
        public void SmetaManagementSavesAnEditedSmetaAndShowsItsFlagsAsCheckBoxes()
        {
            string smeta = Unique("Смета ");
            // The smeta starts disabled and not worked, from January 2025 to March 2026, pointing
            // at a database name that the test never opens.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_SMETA (N_SMETA, ENABLED, WORKED, C_MONTH_BEG, C_YEAR_BEG, C_MONTH_END, C_YEAR_END, SERVERNAME, DBNAME) VALUES (@p0, 0, 0, 1, 2025, 3, 2026, N'127.0.0.1,1433', N'ArmNone')", smeta);
            try
            {
                using (var chromium = new Chromium())
                {
                    chromium.Login(SuperAdmin, SuperPassword);
                    chromium.Go("ModuleAdmin/SmetaManagement.aspx");
                    Assert.DoesNotContain("ArmSadis1", chromium.Driver.PageSource); // the connection strings are shown without the password
                    Assert.Equal(new[] { "\u2610", "\u2610" }, SmetaRow(chromium, smeta).FindElements(By.TagName("td")).Skip(10).Take(2).Select(td => td.Text)); // Активная, Рабочая
                    // Opens the row's edit form and saves it unchanged.
                    chromium.Click(SmetaRow(chromium, smeta).FindElement(By.LinkText("Изменить")));
                    chromium.Click(chromium.Find("div[id$=gridSmeta]").FindElement(By.LinkText("Сохранить")));
                    // A save without changes must pass validation and close the edit form.
                    Assert.DoesNotContain("Пожалуйста исправьте ошибки.", chromium.Text);
                    Assert.Empty(chromium.Driver.FindElements(By.CssSelector("div[id$=gridSmeta] .dxgvEditForm")));
                    // C_YEAR_END is still 2026 and ENABLED still 0 after the save.
                    Assert.Equal(2026, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_YEAR_END FROM D_SMETA WHERE N_SMETA = @p0 AND ENABLED = 0", smeta)));
                }
            }
            finally
            {
                Db.Scalar("SmetaDBConnectionString", "DELETE FROM D_SMETA WHERE N_SMETA = @p0", smeta);
            }
        }

        [Fact]
        public void SmetaManagementMakesASmetaWorkedAndActiveInWebConfig()
        {
            // Keeps web.config as it was and makes a new database and smeta name. All three are
            // undone in finally.
            string original = File.ReadAllText(WebConfig), database = ArmDatabase(), smeta = Unique("Смета ");
            // Holds the C_SMETA, ENABLED and WORKED of every existing smeta. Making the new one
            // worked and active may change the flags of the others, and finally writes each back.
            var flags = new List<object[]>();
            using (var con = new System.Data.SqlClient.SqlConnection(Db.Connection("SmetaDBConnectionString")))
            using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT C_SMETA, ENABLED, WORKED FROM D_SMETA", con))
            {
                con.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read()) flags.Add(new object[] { reader[0], reader[1], reader[2] });
            }
            // from January of this year to December of the next one: the months that the start page counts in
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_SMETA (N_SMETA, ENABLED, WORKED, C_MONTH_BEG, C_YEAR_BEG, C_MONTH_END, C_YEAR_END, SERVERNAME, DBNAME) VALUES (@p0, 0, 0, 1, @p2, 12, @p3, N'127.0.0.1,1433', @p1)",
                smeta, database, DateTime.Now.Year, DateTime.Now.Year + 1);
            try
            {
                using (var chromium = SuperAdminChromium())
                {
                    // Making the smeta worked asks for the sa connection in a popup, as
                    // SwitchSmeta fills it.
                    SwitchSmeta(chromium, smeta, "Сделать рабочей");
                    Assert.Contains("БД готова к работе.", chromium.Text);
                    // The worked connection string must now name the new database and the sa user.
                    Assert.Contains("Initial Catalog=" + database + ";User ID=sa", Regex.Match(File.ReadAllText(WebConfig), "name=\"SmetaWorkedConnectionString\"[^>]*").Value);
                    // worked holds the two entries the first switch may change; both adds the two
                    // active ones for the second switch.
                    string[] worked = { "SmetaWorkedConnectionString", "ArmWorkedEntities" }, both = worked.Concat(new[] { "SmetaActiveConnectionString", "ArmActiveEntities" }).ToArray();
                    // Apart from the worked entries, web.config must be unchanged.
                    Assert.Equal(Settings(original, worked), Settings(File.ReadAllText(WebConfig), worked));

                    // Writing web.config restarts the site and ends the session, as
                    // RestoreWebConfig relies on, so the test logs in again.
                    chromium.Login(SuperAdmin, SuperPassword);
                    SwitchSmeta(chromium, smeta, "Сделать активной");
                    Assert.Contains("БД готова к работе.", chromium.Text);
                    // After the database is made active, it must hold 24 months, 1 general
                    // contract and 1 contract, joined into one string as "24 1 1".
                    Assert.Equal("24 1 1", Db.Scalar("SmetaDBConnectionString", "SELECT CAST((SELECT COUNT(*) FROM " + database + ".dbo.D_MONTH) AS nvarchar(9)) + N' ' + "
                        + "CAST((SELECT COUNT(*) FROM " + database + ".dbo.D_GENERAL_CONTRACT) AS nvarchar(9)) + N' ' + CAST((SELECT COUNT(*) FROM " + database + ".dbo.D_CONTRACT) AS nvarchar(9))"));
                    // The entity connection string must now name the new database and the sa user.
                    Assert.Contains("Initial Catalog=" + database + ";User ID=sa", Regex.Match(File.ReadAllText(WebConfig), "name=\"ArmActiveEntities\"[^>]*").Value);
                    Assert.Equal(Settings(original, both), Settings(File.ReadAllText(WebConfig), both));

                    chromium.Login(SuperAdmin, SuperPassword);
                    // The site must accept the login with the new active smeta and open the start
                    // page.
                    Assert.Equal("/ModuleAdmin/AdminInfo.aspx", chromium.Path);
                    Assert.Contains(" из 24", chromium.Text); // the month being closed of the new active smeta's 24
                }
            }
            finally
            {
                // web.config goes back first. Then the smeta row is deleted, every kept flag is
                // written back, and finally the database is dropped.
                RestoreWebConfig(original);
                Db.Scalar("SmetaDBConnectionString", "DELETE FROM D_SMETA WHERE N_SMETA = @p0", smeta);
                foreach (var f in flags)
                    Db.Scalar("SmetaDBConnectionString", "UPDATE D_SMETA SET ENABLED = @p1, WORKED = @p2 WHERE C_SMETA = @p0", f);
                Db.Scalar("SmetaDBConnectionString", "DROP DATABASE " + database);
            }
        }

        /// <summary>
        /// The posted name of the grid edit form's editor for this column index, e.g. 2 for the
        /// login in SpravAdmin.
        /// </summary>
        private static string Editor(Browser browser, int column)
        {
            return browser.Field("DXEditForm$DXEditor" + column);
        }

        /// <summary>Sets the page size with the PageSizer above the grid (-1: all records).</summary>
        private static void PageSize(Browser browser, int size)
        {
            // Posts the PageSizer combo box's new value with the combo box as the event target.
            // The finally blocks set SpravAdmin back to 10 with a new login, so the chosen size
            // lasts beyond the session that set it.
            browser.PostBack(new Dictionary<string, string> { { browser.Field("cbPageSettings"), size.ToString() } }, Uid(browser, "cbPageSettings"));
        }

        [Fact]
        public void SpravAdminPagesAddsRefusesAnExistingLoginEditsAndDeletesAdministrators()
        {
            // Adds role-1 accounts until there are at least 11, so a page of 10 is full and a
            // pager must show.
            for (int i = Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER WHERE C_ROLE = 1")); i < 11; i++)
                Db.AddUser(Unique("adm"), "secret", 1);
            string login = Unique("new"), grid;
            var browser = Admin("ModuleAdmin/Sprav/SpravAdmin.aspx");
            try
            {
                PageSize(browser, 10);
                // Exactly 10 data rows with a page size of 10, then every administrator with -1.
                Assert.Equal(10, Regex.Matches(browser.Html, "class=\"dxgvDataRow").Count);
                Assert.Contains("dxgvPager", browser.Html);
                PageSize(browser, -1);
                Assert.Equal(Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER WHERE C_ROLE = 1")), Regex.Matches(browser.Html, "class=\"dxgvDataRow").Count);

                // The grid's UniqueID is the target of every grid command below.
                grid = Uid(browser, "GridAccount");
                // ADDNEW opens an empty edit form. Its editors 2 to 5 are then posted as login,
                // display name, an enabled checkbox ("on") and password, with UPDATE.
                browser.PostBack(new Dictionary<string, string>(), grid, "ADDNEW");
                var row = new Dictionary<string, string>
                {
                    { Editor(browser, 2), login }, { Editor(browser, 3), "Администратор " + login }, { Editor(browser, 4), "on" }, { Editor(browser, 5), "Adm1nPass" }
                };
                browser.PostBack(row, grid, "UPDATE");
                // The stored PWD must equal MakePwd of the password and the login, for an enabled
                // role-1 account.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER WHERE LOGIN = @p0 AND C_ROLE = 1 AND ENABLED = 1 AND PWD = @p1",
                    login, TallazaSecurity.Authorization.MakePwd("Adm1nPass", login))));
                // A separate session proves that the new account can log in and lands on the
                // administrator start page.
                var newcomer = new Browser();
                newcomer.Login(login, "Adm1nPass");
                Assert.EndsWith("/ModuleAdmin/AdminInfo.aspx", newcomer.Location.AbsolutePath);

                // Adding the same login again must be refused with a message naming it. &#187; is
                // the HTML entity for », as the page encodes it. CANCEL closes the edit form.
                browser.PostBack(new Dictionary<string, string>(), grid, "ADDNEW");
                browser.PostBack(row, grid, "UPDATE");
                Assert.Contains(login + "&#187; уже занят другой учётной записью", browser.Html);
                browser.PostBack(new Dictionary<string, string>(), grid, "CANCEL");

                int vi;
                // The row is looked up again because the visible index can change after each
                // postback.
                RowOf(browser, ">" + login + "<", out vi);
                browser.PostBack(new Dictionary<string, string>(), grid, "STARTEDIT|" + vi);
                // Login editor 2 is not posted: only the name, enabled flag and password are
                // changed. D_USER must then show the new display name.
                browser.PostBack(new Dictionary<string, string> { { Editor(browser, 3), "Изменен " + login }, { Editor(browser, 4), "on" }, { Editor(browser, 5), "Adm1nPass" } }, grid, "UPDATE");
                Assert.Equal("Изменен " + login, Db.Scalar("SmetaDBConnectionString", "SELECT DISPLAY_NAME FROM D_USER WHERE LOGIN = @p0", login));

                RowOf(browser, ">" + login + "<", out vi);
                // The grid's custom del button only opens the confirmation dialog. DeleteOk
                // removes the account, after which no D_USER row has the login.
                browser.PostBack(new Dictionary<string, string>(), grid, "CUSTOMBUTTON|del|" + vi);
                Assert.True(Shown(browser, "GridAccount_DeleteDialog"));
                Click(browser, "GridAccount_DeleteOk");
                Assert.Null(Db.Scalar("SmetaDBConnectionString", "SELECT C_USER FROM D_USER WHERE LOGIN = @p0", login));
            }
            finally
            {
                // Sets SpravAdmin back to 10 rows, even after a failure, through a new session.
                PageSize(Admin("ModuleAdmin/Sprav/SpravAdmin.aspx"), 10);
            }
        }

        /// <summary>An object of a contract of a new contractor in the worked ARM database (whose objects curators and users are linked to).</summary>
        private static Guid WorkedObject(string name, out Guid contractor)
        {
            // ids[0] becomes the object's UNIQUE_VALUE and ids[1] the contractor's.
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            // Inserts into the worked database, one statement after another: general contractor,
            // contractor, general contract, a contract between them, an object, and the object's
            // link to the contract for months 1 to 12. Each SCOPE_IDENTITY captures the key just
            // inserted for the next insert. C_OBJECT is set to one more than the largest existing
            // one. The name fills every name and code column.
            Db.Scalar("SmetaWorkedConnectionString",
                "INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0); DECLARE @gr int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0); DECLARE @cr int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, NUMBER, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @gr, N'1', 1, 12); DECLARE @gc int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@gc, @cr, 1, @p0, @p0, NEWID()); DECLARE @c int = SCOPE_IDENTITY(); " +
                "DECLARE @o int = (SELECT ISNULL(MAX(C_OBJECT), 0) + 1 FROM D_OBJECT); " +
                "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, UNIQUE_VALUE) VALUES (@o, 1, 1, 1, 1, @p0, @p0, @p2); " +
                "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@c, @o, 1, 12)", name, ids[1], ids[0]);
            // The contractor's GUID goes out; the object's is returned.
            contractor = ids[1];
            return ids[0];
        }

        /// <summary>Opens the detail row of the account with this login.</summary>
        private static Browser Detail(string page, string login)
        {
            var browser = Admin(page);
            // All rows go on one page, so the login's row is found without paging.
            PageSize(browser, -1);
            int vi;
            RowOf(browser, ">" + login + "<", out vi);
            // DETAIL|index expands the account's detail row with its own grids.
            browser.PostBack(new Dictionary<string, string>(), Uid(browser, "GridAccount"), "DETAIL|" + vi);
            return browser;
        }

        [Fact]
        public void SpravKuratorLinksObjects()
        {
            string login = Unique("kur"), name = Unique("Объект ");
            int user = Db.AddUser(login, "secret", 4);
            Guid contractor, obj = WorkedObject(name, out contractor);
            try
            {
                var browser = Detail("ModuleAdmin/Sprav/SpravKurator.aspx", login);
                // Matches the free-object checkbox by the object's GUID. IgnoreCase covers a page
                // that prints it in upper case.
                string pattern = "type=\"checkbox\" value=\"(" + obj + ")\"";
                // Pages through gridExistObjects until the object's checkbox shows, no next page
                // link PAGE|n is left, or 99 pages have passed.
                for (int page = 1; page < 100 && !Regex.IsMatch(browser.Html, pattern, RegexOptions.IgnoreCase) && browser.Html.Contains("PAGE|" + page); page++)
                    browser.PostBack(new Dictionary<string, string>(), Uid(browser, "gridExistObjects"), "PAGE|" + page); // the free objects page by page
                // The key is taken as the page renders it and posted back as the selection.
                string key = Regex.Match(browser.Html, pattern, RegexOptions.IgnoreCase).Groups[1].Value;
                Assert.NotEqual("", key);
                // The grid's $SEL field carries the selected key with the click of the button that
                // has this text.
                Click(browser, ButtonByText(browser, "Закрепить за куратором"), "", new Dictionary<string, string> { { Uid(browser, "gridExistObjects") + "$SEL", key } });
                // A curator's link to an object is stored with KIND = 3 and the object's GUID.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER_JOIN_SMETA WHERE C_USER = @p0 AND KIND = 3 AND UNIQUE_VALUE = @p1", user, obj)));
                // The name must appear between the curator's grid and the free-object grid, i.e.
                // in the curator's objects.
                Assert.Contains(name, Regex.Match(browser.Html, "gridKuratorObjects.*?gridExistObjects", RegexOptions.Singleline).Value);
            }
            finally
            {
                // Leaves SpravAdmin's page size at 10, as the other tests do.
                PageSize(Admin("ModuleAdmin/Sprav/SpravAdmin.aspx"), 10);
            }
        }

        [Fact]
        public void SpravKuratorGridsLoseAnUnlinkedObjectAndADeletedCuratorAtOnce()
        {
            string login = Unique("kur"), name = Unique("Объект ");
            int user = Db.AddUser(login, "secret", 4);
            Guid contractor, obj = WorkedObject(name, out contractor);
            // The link is inserted directly, so the test starts with the object already on the
            // curator.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 3, @p1)", user, obj);
            // All rows on one page, so the XPath below finds the curator's row.
            PageSize(Admin("ModuleAdmin/Sprav/SpravKurator.aspx"), -1);
            try
            {
                using (var chromium = new Chromium())
                {
                    chromium.Login(SuperAdmin, SuperPassword);
                    chromium.Go("ModuleAdmin/Sprav/SpravKurator.aspx");
                    // The "+" link in the row whose cell holds the login expands its detail.
                    chromium.Click(chromium.Driver.FindElement(By.XPath("//tr[td='" + login + "']//a[.='+']")));
                    // Ticks the checkbox in the object's row of the curator's grid.
                    chromium.Click(chromium.Driver.FindElement(By.XPath("//div[contains(@id,'gridKuratorObjects')]//tr[td='" + name + "']//input")));
                    chromium.ClickButton("Снять с куратора");
                    // Unlinking needs confirmation. Afterwards the grid must lose the object
                    // without reopening the page, and the link row must be gone.
                    chromium.ClickButton("Да");
                    Assert.DoesNotContain(name, chromium.Find("div[id*='gridKuratorObjects']").Text);
                    Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER_JOIN_SMETA WHERE C_USER = @p0 AND KIND = 3", user)));

                    // Deleting the access must drop the row from the grid at once and delete the
                    // D_USER row.
                    chromium.Click(chromium.Driver.FindElement(By.XPath("//tr[td='" + login + "']//a[.='Удалить доступ']")));
                    chromium.Click("[id$='GridAccount_DeleteOk']");
                    Assert.Empty(chromium.Driver.FindElements(By.XPath("//tr[td='" + login + "']")));
                    Assert.Null(Db.Scalar("SmetaDBConnectionString", "SELECT C_USER FROM D_USER WHERE LOGIN = @p0", login));
                    chromium.AssertNoScriptErrors();
                }
            }
            finally
            {
                PageSize(Admin("ModuleAdmin/Sprav/SpravAdmin.aspx"), 10);
            }
        }

        [Fact]
        public void SpravUserBindsAndUnbindsAContractor()
        {
            string login = Unique("usr"), name = Unique("Подрядчик ");
            // Role 3 is the contractor user this page binds.
            int user = Db.AddUser(login, "secret", 3);
            Guid contractor;
            // Only the contractor's GUID is kept. The combo box posts C_CONTRACTOR, so that int is
            // read from the worked database.
            WorkedObject(name, out contractor);
            int index = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT C_CONTRACTOR FROM D_CONTRACTOR WHERE UNIQUE_VALUE = @p0", contractor));
            try
            {
                var browser = Detail("ModuleAdmin/Sprav/SpravUser.aspx", login);
                // The new contractor must be offered among the available ones.
                Assert.Contains(">" + name + "</option>", browser.Html);
                Click(browser, ButtonByText(browser, "Привязать подрядчика"), "", new Dictionary<string, string> { { browser.Field("cbAvailableContractor"), index.ToString() } });
                // A contractor link is stored with KIND = 1 and the contractor's GUID, and the
                // name moves into the table of bound contractors.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER_JOIN_SMETA WHERE C_USER = @p0 AND KIND = 1 AND UNIQUE_VALUE = @p1", user, contractor)));
                Assert.Contains(">" + name + "</td>", browser.Html);
                Click(browser, ButtonByText(browser, "Привязать подрядчика")); // no contractor chosen: the link stays
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER_JOIN_SMETA WHERE C_USER = @p0 AND KIND = 1", user)));

                // Unbinding opens a confirmation popup. The accept click posts the
                // bound-contractor grid's focused row as 0 through its $FR field.
                Click(browser, ButtonByText(browser, "Отвязать"));
                Assert.True(Shown(browser, "pcDeletePodryadchik"));
                Click(browser, "btnConfirmAccept", "", new Dictionary<string, string> { { Uid(browser, "gvExistContractors") + "$FR", "0" } });
                // After the accept, no KIND = 1 link is left for the user.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT COUNT(*) FROM D_USER_JOIN_SMETA WHERE C_USER = @p0 AND KIND = 1", user)));
            }
            finally
            {
                PageSize(Admin("ModuleAdmin/Sprav/SpravAdmin.aspx"), 10);
            }
        }

        [Fact]
        public void SpravUserGeneratesUsersForContractorsWithoutOneThatLogInWithThePasswordsFile()
        {
            // A random six-digit number in the contractor name lets the regex below pick this
            // contractor's entry out of the generated file.
            string number = new Random().Next(100000, 999999).ToString();
            Guid contractor;
            WorkedObject("ИП Сидоров-Ключ №" + number, out contractor);
            var browser = Admin("ModuleAdmin/Sprav/SpravUser.aspx");
            // The menu item answers with the passwords file, which Click returns as text.
            string file = Click(browser, "mGeneratePasswordsForAll");
            // The generated account, linked to the new contractor with KIND = 1, must have role 3.
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString",
                "SELECT U.C_ROLE FROM D_USER U JOIN D_USER_JOIN_SMETA J ON J.C_USER = U.C_USER AND J.KIND = 1 WHERE J.UNIQUE_VALUE = @p0", contractor)));
            // The entry reads "Login: …number" followed by "Password: …". The login ends in the
            // number and the password is the next run of non-spaces.
            Match entry = Regex.Match(file, "Login: (\\S*" + number + ")\\s+Password: (\\S*)");
            Assert.True(entry.Success, file);
            Assert.NotEqual(entry.Groups[1].Value, entry.Groups[2].Value); // the password is not the login
            var user = new Browser();
            // The generated credentials must log in and land in ModuleUser.
            user.Login(entry.Groups[1].Value, entry.Groups[2].Value);
            Assert.Contains("/ModuleUser/", user.Location.AbsolutePath);
        }

        [Fact]
        public void AdminNewsAddsNewsForApplicationsAndRequiresEveryFieldThenExportsTheChosenFormat()
        {
            string title = Unique("Новость ");
            using (var chromium = new Chromium())
            {
                chromium.Login(SuperAdmin, SuperPassword);
                chromium.Go("ModuleAdmin/AdminNews.aspx");
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Добавить")));
                // Dates are typed as day.month.year: 1 January and 31 December 2030.
                chromium.Type("input[id$=DXEditor1_I]", "01.01.2030");
                chromium.Type("input[id$=DXEditor2_I]", "31.12.2030");
                chromium.Type("input[id$=DXEditor3_I]", title);
                // Option value 2 of DXEditor5 is stored as D_NEWS.C_APPLICATION, as the query
                // below checks.
                chromium.Find("select[id$=DXEditor5_I] option[value='2']").Click();
                chromium.Click("input[id$=DXEditor6_I]");
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Сохранить")));
                // The first save has no text and no linked application, so the form must ask for
                // every field.
                Assert.Contains("Пожалуйста, заполните все поля.", chromium.Text);

                chromium.Type("textarea[id$=DXEditor4_I]", "Текст новости");
                // Option 4 of lbLink ends up in D_NEWS_APPLICATION for the new item.
                chromium.Find("select[id$=lbLink_I] option[value='4']").Click();
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Сохранить")));
                Assert.Contains(title, chromium.Text);
                int news = Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_NEWS FROM D_NEWS WHERE N_NEWS = @p0 AND C_APPLICATION = 2 AND DATE_BEGIN = @p1 AND DATE_END = @p2",
                    title, new DateTime(2030, 1, 1), new DateTime(2030, 12, 31)));
                Assert.Equal(4, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_APPLICATION FROM D_NEWS_APPLICATION WHERE C_NEWS = @p0", news)));

                chromium.Find("select[id$=cbExportFormat_I] option[value='EtXlsx']").Click();
                chromium.ClickButton("Выгрузить");
                // Waits until an .xlsx file appears in Chromium's download folder. The page text
                // is the failure message.
                Assert.True(chromium.WaitFor(() => Directory.GetFiles(chromium.Downloads, "*.xlsx").Length > 0), chromium.Text);
                chromium.AssertNoScriptErrors();
            }
        }

        [Fact]
        public void AdminNewsExportsXlsThatAnXlsReaderOpens()
        {
            string title = Unique("Новость ");
            // The news item starts and ends now, so the grid that is exported shows it.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, N'Текст', 1, GETDATE(), GETDATE(), 1)", title);
            using (var chromium = new Chromium())
            {
                chromium.Login(SuperAdmin, SuperPassword);
                chromium.Go("ModuleAdmin/AdminNews.aspx");
                chromium.Find("select[id$=cbExportFormat_I] option[value='EtXls']").Click();
                chromium.ClickButton("Выгрузить");
                // Re-reads the download folder on each call, as the wait below needs.
                Func<string[]> files = () => Directory.GetFiles(chromium.Downloads).Where(f => f.EndsWith(".xls")).ToArray();
                Assert.True(chromium.WaitFor(() => files().Length > 0), chromium.Text);
                // NPOI's HSSF reader opens the legacy binary .xls format. The title must be in
                // some cell of the first sheet.
                var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(File.OpenRead(files()[0])).GetSheetAt(0);
                Assert.Contains(sheet.Cast<NPOI.SS.UserModel.IRow>().SelectMany(r => r.Cells), c => c.StringCellValue == title);
            }
        }

        [Fact]
        public void AdminNewsEditsANewsItemWithItsOwnApplications()
        {
            string first = Unique("Новость "), second = Unique("Новость "), grid = "div[id$=gridNews] ";
            // Inserts a news item with the given start date, ending in 2036, and links one
            // application. Returns the new C_NEWS through SCOPE_IDENTITY.
            Func<string, string, int, int> add = (title, date, application) =>
            {
                int id = Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, N'Текст', 1, @p1, '2036-01-01', 1); SELECT CAST(SCOPE_IDENTITY() AS int)", title, date));
                Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_NEWS_APPLICATION (C_NEWS, C_APPLICATION) VALUES (@p0, @p1)", id, application);
                return id;
            };
            add(first, "2035-02-01", 4); // the first row, focused when the page opens
            // The second item is the one edited. Its own application is 3, unlike the first item's
            // 4.
            int news = add(second, "2035-01-01", 3);
            using (var chromium = new Chromium())
            {
                chromium.Login(SuperAdmin, SuperPassword);
                chromium.Go("ModuleAdmin/AdminNews.aspx");
                // Clicks Изменить in the second item's row, not in the row focused on opening.
                chromium.Click(chromium.Find(grid).FindElements(By.CssSelector("tr[data-vi]")).First(r => r.Text.Contains(second)).FindElement(By.LinkText("Изменить")));
                Assert.DoesNotContain("Данные не заполнены.", chromium.Text);
                // The edit form must select only application 3, the edited item's own, and none of
                // the first item's.
                Assert.Equal(new[] { "3" }, chromium.Driver.FindElements(By.CssSelector(grid + "select[name$=lbLink] option:checked")).Select(o => o.GetAttribute("value")));
                chromium.Type(grid + "input[name$=DXEditor3]", second + "!");
                chromium.Click(chromium.Find(grid).FindElement(By.LinkText("Сохранить")));
                // The title gains "!", and the application link must still be 3 after the save.
                Assert.Equal(second + "!", Db.Scalar("SmetaDBConnectionString", "SELECT N_NEWS FROM D_NEWS WHERE C_NEWS = @p0", news));
                Assert.Equal(3, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_APPLICATION FROM D_NEWS_APPLICATION WHERE C_NEWS = @p0", news)));
            }
        }

        [Fact]
        public void AdminSecurityHistoryShowsTheLogOfEachDatabase()
        {
            // One marker per database: model, active and worked.
            var marks = new Dictionary<string, string>
            {
                { "SmetaDBConnectionString", Unique("Событие модели ") }, { "SmetaActiveConnectionString", Unique("Событие активной ") }, { "SmetaWorkedConnectionString", Unique("Событие рабочей ") }
            };
            // Each log row is dated one day ahead of now, with C_TYPE 4.
            foreach (var mark in marks)
                Db.Scalar(mark.Key, "INSERT INTO TABLES_LOG (C_APPLICATION, C_USER, C_TYPE, N_MESSAGE, DATE_CREATE) VALUES (1, -1987, 4, @p0, DATEADD(day, 1, GETDATE()))", mark.Value);
            // the event is named (4: wrapDataSource's allowInsert)
            var browser = Admin("ModuleAdmin/Security/AdminSecurityHistory.aspx");
            // The marker must be in the same table row as the event name. The (?s) part allows
            // line breaks but not a </tr>.
            Assert.Matches("(?s)Добавление записи(?:(?!</tr>).)*" + marks["SmetaDBConnectionString"], browser.Html);
            Assert.Contains(">Администраторы<", browser.Html);
            // Menu item 1 switches the history to the active database's log and item 2 to the
            // worked database's log, each by a postback.
            Click(browser, "MainMenu", "1");
            Assert.Contains(marks["SmetaActiveConnectionString"], browser.Html);
            Click(browser, "MainMenu", "2");
            Assert.Matches("(?s)Добавление записи(?:(?!</tr>).)*" + marks["SmetaWorkedConnectionString"], browser.Html);
            Assert.Contains("(Рабочая смета)", browser.Html);
        }

        [Fact]
        public void ReferenceListsExportToExcel()
        {
            // One account for each role 1 to 4 and one news item give every exported page a value
            // it must contain.
            string admin = Unique("xa"), oper = Unique("xo"), user = Unique("xu"), kurator = Unique("xk"), news = Unique("Новость ");
            Db.AddUser(admin, "secret", 1);
            Db.AddUser(oper, "secret", 2);
            Db.AddUser(user, "secret", 3);
            Db.AddUser(kurator, "secret", 4);
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, N'Текст', 1, GETDATE(), GETDATE(), 1)", news);
            // A log row of type 22 with the news title puts the title into the security history's
            // export.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO TABLES_LOG (C_APPLICATION, C_USER, C_TYPE, N_MESSAGE, DATE_CREATE) VALUES (1, -1987, 22, @p0, GETDATE())", news);
            var exports = new Dictionary<string, string>
            {
                { "Sprav/SpravAdmin.aspx", admin }, { "Sprav/SpravOper.aspx", oper }, { "Sprav/SpravUser.aspx", user }, { "Sprav/SpravKurator.aspx", kurator },
                { "AdminNews.aspx", news }, { "Security/AdminSecurityHistory.aspx", news }
            };
            foreach (var export in exports)
            {
                var browser = Admin("ModuleAdmin/" + export.Key);
                // Posts every hidden field with Button_ExportToXLS as the event target. The answer
                // is the workbook itself, read as bytes.
                var form = new FormUrlEncodedContent(Hidden(browser, Uid(browser, "Button_ExportToXLS")));
                var client = browser.Client;
                byte[] file = client.PostAsync(browser.Location.PathAndQuery, form).Result.Content.ReadAsByteArrayAsync().Result;
                // EPPlus opens the bytes. The test reads the first sheet.
                var sheet = new ExcelPackage(new MemoryStream(file)).Workbook.Worksheets[1];
                var cells = new List<string>();
                // Every cell of the used range as text. A null value becomes "".
                foreach (var cell in sheet.Cells[sheet.Dimension.Address]) cells.Add(Convert.ToString(cell.Value));
                Assert.True(cells.Contains(export.Value), export.Key);
                if (export.Key.StartsWith("Security/")) // the history names SpravOper's insert (22) as TABLES_TYPE does, and the super administrator as the grid does
                    Assert.Contains(sheet.Cells[sheet.Dimension.Address], cell => Convert.ToString(cell.Value) == news && sheet.Cells[cell.Start.Row, 4].Text == "Добавление записи"
                        && sheet.Cells[cell.Start.Row, 2].Text == "Администраторы");
            }
        }

        private static Dictionary<string, string> Hidden(Browser browser, string eventTarget)
        {
            // Copies every hidden input with its HTML entities decoded, as a browser would post
            // them back.
            var form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(browser.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            // A full postback with this event target and an empty argument, not an async callback.
            form["__EVENTTARGET"] = eventTarget;
            form["__EVENTARGUMENT"] = "";
            return form;
        }

        [Fact]
        public void ReportArchivesListTheReportsOfTheirDatabaseAndDeleteOne()
        {
            // Keys Active and Worked pick SmetaActiveConnectionString or
            // SmetaWorkedConnectionString. Each database gets its own report row.
            var reports = new Dictionary<string, string> { { "Active", Unique("Отчет активной ") }, { "Worked", Unique("Отчет рабочей ") } };
            foreach (var report in reports)
                Db.Scalar("Smeta" + report.Key + "ConnectionString",
                    "INSERT INTO TABLES_REPORTS_DETAIL (C_REPORT, DATE_REPORT, C_APPLICATION, C_USER, PARAMS_REPORT) VALUES (0, GETDATE(), 2, 1, @p0)", report.Value);
            var browser = Admin("ModuleAdmin/Report/ReportArchiveWorked.aspx");
            // Each archive must list only the reports of its own database.
            Assert.Contains(reports["Worked"], browser.Html);
            Assert.DoesNotContain(reports["Active"], browser.Html);

            browser.Get("ModuleAdmin/Report/ReportArchiveActive.aspx");
            Assert.Contains(reports["Active"], browser.Html);
            int vi;
            RowOf(browser, reports["Active"], out vi);
            // DELETE|index deletes the row through the grid. The row must leave both the page and
            // TABLES_REPORTS_DETAIL.
            browser.PostBack(new Dictionary<string, string>(), Uid(browser, "gridReportsDetail"), "DELETE|" + vi);
            Assert.DoesNotContain(reports["Active"], browser.Html);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaActiveConnectionString", "SELECT COUNT(*) FROM TABLES_REPORTS_DETAIL WHERE PARAMS_REPORT = @p0", reports["Active"])));
        }

        [Fact]
        public void MessagesSendsANewMessage()
        {
            string login = Unique("mail");
            // Role 3 is the receiver; the subject is Unique so the query below finds exactly this
            // message.
            int receiver = Db.AddUser(login, "secret", 3);
            string subject = Unique("Тема ");
            var browser = Admin("ModuleAdmin/Messages.aspx");

            // Menu item 5 opens the new-message popup.
            Click(browser, "ASPxMenu2", "5");
            Assert.True(Shown(browser, "pcNewMessage"));
            // Receiver, subject and text are posted with the send button's click.
            Click(browser, "btnSendMessage", "", new Dictionary<string, string>
            {
                { browser.Field("cbReceiver"), receiver.ToString() }, { browser.Field("tbSubject"), subject }, { browser.Field("tbMessage"), "Текст письма" }
            });

            Assert.Contains("Сообщение отправлено.", browser.Html);
            // The sent row must have DATE_SENT set and the same C_SENDER value, -1987, that the
            // other tests in this file insert directly.
            Assert.Equal(-1987, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_SENDER FROM D_MESSAGE WHERE C_RECEIVER = @p0 AND N_SUBJECT = @p1 AND DATE_SENT IS NOT NULL", receiver, subject)));
            // Menu item 1 must list the subject after sending.
            Click(browser, "ASPxMenu2", "1");
            Assert.Contains(subject, browser.Html);
        }

        [Fact]
        public void MessagesWithoutReceiverIsKeptAsDraftThenDeleted()
        {
            string subject = Unique("Черновик ");
            using (var chromium = new Chromium())
            {
                chromium.Login(SuperAdmin, SuperPassword);
                chromium.Go("ModuleAdmin/Messages.aspx");
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Написать")));
                chromium.Type("input[id$=tbSubject_I]", subject);
                chromium.Type("textarea[id$=tbMessage_I]", "Текст");
                // Sending without a receiver is refused, but the same message can be saved as a
                // draft.
                chromium.ClickButton("Отправить");
                Assert.Contains("Получатель не выбран.", chromium.Text);
                chromium.ClickButton("Сохранить");
                Assert.Contains("Сообщение сохранено в черновиках.", chromium.Text);
                chromium.ClickButton("OK");

                // the draft opened for editing and closed by the window's cross does not come back with the next postback
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Черновики")));
                // The draft's row must not name the super administrator as its receiver.
                Assert.DoesNotContain("Супер Администратор", chromium.Driver.FindElement(By.XPath("//tr[td[contains(., '" + subject + "')]]")).Text); // names no receiver
                chromium.Click(chromium.Driver.FindElement(By.XPath("//tr[td[contains(., '" + subject + "')]]/td[2]")));
                chromium.ClickButton("Изменить");
                Assert.Equal(subject, chromium.Find("input[id$=tbSubject_I]").GetAttribute("value"));
                // Closes the popup with its header's close link, without saving.
                chromium.Click("[id$=pcNewMessage] .dxpcHeader a");
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Черновики")));
                // Reopening the drafts list must not bring the closed popup back.
                Assert.False(chromium.Find("[id$=pcNewMessage]").Displayed);
                chromium.Click(chromium.Driver.FindElement(By.XPath("//tr[td[contains(., '" + subject + "')]]/td[2]")));
                // Deletes the selected draft. Afterwards no D_MESSAGE row has its subject.
                chromium.ClickButton("Удалить");
                Assert.Contains("Черновик удален.", chromium.Text);
                chromium.AssertNoScriptErrors();
            }
            Assert.Null(Db.Scalar("SmetaDBConnectionString", "SELECT C_MESSAGE FROM D_MESSAGE WHERE N_SUBJECT = @p0", subject));
        }

        [Fact]
        public void MessagesOpensAnInboxMessageAndMarksIt()
        {
            string login = Unique("snd");
            int sender = Db.AddUser(login, "secret", 2);
            string text = Unique("Прочтите меня ");
            // An unread message to the same fixed receiver id, sent one day ahead of now. The int
            // returned is its C_MESSAGE.
            int message = Convert.ToInt32(Db.Scalar("SmetaDBConnectionString",
                "INSERT INTO D_MESSAGE (C_SENDER, C_RECEIVER, N_SUBJECT, N_MESSAGE, DATE_CREATE, DATE_SENT, DATE_LATEST_EDIT, UNREAD, MARK_FAVORITE, MARK_ARCHIVE) " +
                "VALUES (@p0, -1987, N'Входящее', @p1, GETDATE(), DATEADD(day, 1, GETDATE()), GETDATE(), 1, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", sender, text));
            var browser = Admin("ModuleAdmin/Messages.aspx");
            Assert.Contains("<b>Входящее</b> " + text + "</td>", browser.Html); // the grid shows the subject in bold, then the text

            // Focuses row 0 of the inbox grid through its $FR field before Открыть.
            var focus = new Dictionary<string, string> { { Uid(browser, "gvInbox") + "$FR", "0" } };
            browser.PostBack(focus, ButtonByText(browser, "Открыть"));
            // Opening must show the read popup with the text in its textarea and set UNREAD to 0.
            Assert.True(Shown(browser, "pcReadMessage"));
            Assert.Contains(">" + text + "</textarea>", browser.Html);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT UNREAD FROM D_MESSAGE WHERE C_MESSAGE = @p0", message)));

            // Each button sets its flag to 1. After archiving, the message must leave the inbox
            // listing.
            Click(browser, "btnMoveToFavorite");
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT MARK_FAVORITE FROM D_MESSAGE WHERE C_MESSAGE = @p0", message)));
            Click(browser, "btnMoveToArchive");
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT MARK_ARCHIVE FROM D_MESSAGE WHERE C_MESSAGE = @p0", message)));
            Assert.DoesNotContain(" " + text + "</td>", browser.Html);
        }

        [Fact]
        public void MessagesRepliesOfAContractorAndACuratorReachTheSuperAdministrator()
        {
            var replies = new List<string>();
            foreach (var module in new[] { "ModuleUser", "ModuleKurator" })
            {
                string login = Unique("rpl"), subject = Unique("Вопрос ");
                // A contractor user (role 3) for ModuleUser and a curator (role 4) for
                // ModuleKurator, each with a message from the same fixed sender id.
                int user = Db.AddUser(login, "secret", module == "ModuleUser" ? 3 : 4);
                Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_MESSAGE (C_SENDER, C_RECEIVER, N_SUBJECT, N_MESSAGE, DATE_CREATE, DATE_SENT, DATE_LATEST_EDIT, UNREAD, MARK_FAVORITE, MARK_ARCHIVE) " +
                    "VALUES (-1987, @p0, @p1, N'Текст', GETDATE(), GETDATE(), GETDATE(), 1, 0, 0)", user, subject);
                using (var chromium = new Chromium())
                {
                    chromium.Login(login, "secret");
                    chromium.Go(module + "/Messages.aspx");
                    // Selects the row by the subject, opens the message and replies.
                    chromium.Click(chromium.Driver.FindElement(By.XPath("//td[contains(., '" + subject + "')]")));
                    chromium.ClickButton("Открыть");
                    chromium.ClickButton("Ответить");
                    // The reply's receiver must already be chosen as the original sender, by the
                    // name the grids show.
                    Assert.Equal("Супер Администратор", chromium.Find("select[id$=cbReceiver_I] option:checked").Text); // the sender, as the grids name him
                    chromium.Type("input[id$=tbSubject_I]", "Ответ " + subject);
                    chromium.ClickButton("Отправить");
                    Assert.Contains("Сообщение отправлено.", chromium.Text);
                    chromium.AssertNoScriptErrors();
                }
                replies.Add("Ответ " + subject);
            }
            // Both replies must appear in bold in the super administrator's message list.
            var browser = Admin("ModuleAdmin/Messages.aspx");
            foreach (string reply in replies)
                Assert.Contains("<b>" + reply + "</b>", browser.Html);
        }

        [Fact]
        public void SupportMessagesPutsOnControlCompletesAndDeletesTheSelected()
        {
            var id = Guid.NewGuid();
            // The support database gets a message keyed by a new GUID, with the GUID in its text.
            Db.Scalar("ArmSupportConnectionString", "INSERT INTO D_MESSAGES (MESSAGE_ID, SENDER_NAME, MESSAGE_TEXT, DATE_CREATE, MESSAGE_TYPE) VALUES (@p0, N'Подрядчик', @p1, GETDATE(), 1)", id, "Обращение " + id);
            var browser = Admin("ModuleAdmin/Support/Messages.aspx");
            Assert.Contains("Обращение " + id, browser.Html);
            // The checkbox key is the GUID as the page renders it. The grid's $SEL field posts it
            // as the selection.
            string key = Regex.Match(browser.Html, "type=\"checkbox\" value=\"(" + id + ")\"", RegexOptions.IgnoreCase).Groups[1].Value;
            var selected = new Dictionary<string, string> { { Uid(browser, "gridView") + "$SEL", key } };

            // Without a selection the page must report that no message is chosen.
            Click(browser, "btnOnControl");
            Assert.Contains("Не выбрано ни одного сообщения!", browser.Html);

            // With the selection posted, the two buttons set IS_ON_CONTROL and IS_COMPLETE, and
            // Удалить выбранные deletes the row.
            Click(browser, "btnOnControl", "", selected);
            Assert.True(Convert.ToBoolean(Db.Scalar("ArmSupportConnectionString", "SELECT IS_ON_CONTROL FROM D_MESSAGES WHERE MESSAGE_ID = @p0", id)));
            Click(browser, "ASPxButton1", "", selected);
            Assert.True(Convert.ToBoolean(Db.Scalar("ArmSupportConnectionString", "SELECT IS_COMPLETE FROM D_MESSAGES WHERE MESSAGE_ID = @p0", id)));
            browser.PostBack(selected, ButtonByText(browser, "Удалить выбранные"));
            Assert.Null(Db.Scalar("ArmSupportConnectionString", "SELECT MESSAGE_ID FROM D_MESSAGES WHERE MESSAGE_ID = @p0", id));
        }
    }
}

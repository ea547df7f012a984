/*
 * Drives the operator pages of the site end to end through two kinds of client. A Browser is fed
 * hand-built postbacks, grid commands and callbacks. A Chromium performs real clicks and typing,
 * so the pages' own scripts run. Each test first writes the rows it needs straight into the
 * databases, under names made distinct by Unique. It then works a page and checks the result by
 * querying the tables again or by matching the returned markup. The Browser helpers find control
 * UniqueIDs with regular expressions over the current HTML, so they need the page holding the
 * control to be loaded first. The "Site" collection keeps these tests from running in parallel
 * with the collection's other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using OpenQA.Selenium;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The operator's screens: road objects, contracts, reference books, finances, options, file exchange.</summary>
    [Collection("Site")]
    public class OperScreensTests
    {
        /// <summary>
        /// Appends the first six hex digits of a new GUID in "N" format (32 digits, no hyphens), so
        /// Unique("op") yields "op" followed by six hex characters. Six digits allow 16^6 =
        /// 16,777,216 values, so two runs rarely clash. The tests find their own rows among the
        /// rows of the shared databases by these names.
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>
        /// For tests that only need a logged-in operator; the login is discarded.
        /// </summary>
        private static Browser Operator() { string login; return Operator(out login); }

        /// <summary>
        /// Creates a user under a unique login and logs a new Browser in with it. The login is
        /// handed back so that a test can later find that user's own rows by it, as
        /// OptionsSaveObjectTypeAndPriceLevel and
        /// ReportArchiveListsTheOperatorsReportsAndDeletesOne do.
        /// </summary>
        private static Browser Operator(out string login)
        {
            login = Unique("op");
            // The user must exist before Login posts the credentials. Every operator helper in
            // this class passes the same third argument.
            Db.AddUser(login, "Oper1pwd", 2);
            var browser = new Browser();
            browser.Login(login, "Oper1pwd");
            return browser;
        }

        private static object Active(string sql, params object[] values) { return Db.Scalar("SmetaActiveConnectionString", sql, values); }

        /// <summary>Posts the grid command ("ADDNEW", "UPDATE", "DETAIL|0", ...) as the grid's own script does.</summary>
        private static string Grid(Browser b, string gridId, string command, Dictionary<string, string> fields = null)
        {
            // The grid's UniqueID is resolved from the current markup, so the page holding the
            // grid must already be loaded. Row commands carry a visible row index, as in
            // "DETAIL|3" or "FOCUS|0", which callers usually get from Row.
            return Post(b, Target(b, gridId), command, fields);
        }

        private static string Post(Browser b, string target, string argument, Dictionary<string, string> fields = null)
        {
            // A null field set becomes an empty dictionary, so callers can omit fields when only
            // the target and argument matter.
            return b.PostBack(fields ?? new Dictionary<string, string>(), target, argument);
        }


        /// <summary>The UniqueID of the control whose ID ends with the given one (from its hidden state field or its name).</summary>
        private static string Target(Browser b, string id)
        {
            // Captures the name of a form field shaped <prefix>$<id>$ST without the "$ST". For
            // example, name="a$b$gvSeason$ST" yields a$b$gvSeason. The \$ before the id stops a
            // control such as xgvSeason from matching gvSeason. Regex.Escape keeps characters in
            // the id from acting as pattern syntax.
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\\$ST\"");
            // Controls without such a state field fall back to b.Field(id). The other helpers use
            // that same value as a posted field name.
            return m.Success ? m.Groups[1].Value : b.Field(id);
        }

        private static string Button(Browser b, string id, Dictionary<string, string> fields = null)
        {
            // The page script registers each button as a "Button","<UniqueID>" pair, and the
            // capture is the UniqueID ending in $id. The click is posted with that target and an
            // empty argument. Extra fields, such as a combo box value, travel in the same post, so
            // the server receives the choice and the click together.
            string uid = Regex.Match(b.Html, "\"Button\",\"([^\"]*\\$" + Regex.Escape(id) + ")\"").Groups[1].Value;
            return Post(b, uid, "", fields);
        }


        /// <summary>
        /// Builds posted fields from alternating keys and values: F("a", "1", "b", "2") gives a=1
        /// and b=2. The i + 1 &lt; kv.Length bound drops an odd trailing key. A repeated key keeps
        /// its last value.
        /// </summary>
        private static Dictionary<string, string> F(params string[] kv)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>Adds a row through a grid's edit form: ADDNEW, then UPDATE with the editors' values (by column index).</summary>
        private static string AddRow(Browser b, string gridId, params string[] indexValue)
        {
            // ADDNEW puts the grid into its add state. The UPDATE below then posts the editor
            // values against that state.
            Grid(b, gridId, "ADDNEW");
            // The grid's UniqueID is read again from the page that the ADDNEW answer loaded.
            string grid = Target(b, gridId);
            var f = new Dictionary<string, string>();
            // Arguments come as pairs of column index and value. AddRow(b, "gvSeason", "1", name)
            // posts name under <grid>$DXEditForm$DXEditor1. As in F, an odd trailing element is
            // ignored.
            for (int i = 0; i + 1 < indexValue.Length; i += 2) f[grid + "$DXEditForm$DXEditor" + indexValue[i]] = indexValue[i + 1];
            return Grid(b, gridId, "UPDATE", f);
        }

        /// <summary>
        /// Adds a season on its reference page and returns the key of the row it finds by name, so
        /// callers pass a unique name.
        /// </summary>
        private static int AddSeason(Browser b, string name)
        {
            b.Get("ModuleOper/Sprav/SpravSeason.aspx");
            AddRow(b, "gvSeason", "1", name);
            return Convert.ToInt32(Active("SELECT C_SEASON FROM S_SEASON WHERE N_SEASON = @p0", name));
        }

        /// <summary>
        /// The reference page lists every connection string by name. The case-insensitive pattern
        /// fails the test if "password=" or "pwd=" appears anywhere in the markup.
        /// </summary>
        [Fact]
        public void SpravListsConnectionStringsWithoutPasswords()
        {
            var b = Operator();
            b.Get("ModuleOper/Sprav/Sprav.aspx");
            Assert.Contains("SmetaDBConnectionString - ", b.Html);
            Assert.Contains("ArmActiveEntities - ", b.Html);
            Assert.DoesNotMatch("(?i)password=|pwd=", b.Html);
        }

        /// <summary>
        /// Saves the options page with -1 as the object type, then reads the saved type back from
        /// the user's option row, found by joining on the login.
        /// </summary>
        [Fact]
        public void OptionsSaveObjectTypeAndPriceLevel()
        {
            string login;
            var b = Operator(out login);
            b.Get("ModuleOper/Options.aspx");
            // The current price level from settings row 1 is read first and posted back unchanged,
            // so saving leaves the stored level as it was.
            string level = Convert.ToString(Db.Scalar("SmetaActiveConnectionString", "SELECT PRICE_LEVEL FROM TABLES_SETTINGS WHERE C_SETTINGS = 1"));
            // b.Field supplies the posted names of the list box and the text box. Both values
            // travel with the Save click in one postback.
            Button(b, "Button_Save", F(b.Field("ListBox_TypeObject"), "-1", b.Field("TextBox_PriceLevel"), level));
            Assert.Contains("Настройки успешно сохранены", b.Html);
            Assert.Equal(-1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString",
                "SELECT O.TYPE_OBJECT FROM D_USER_OPTIONS O INNER JOIN D_USER U ON U.C_USER = O.C_USER WHERE U.LOGIN = @p0", login)));
        }

        /// <summary>
        /// Runs in Chromium so that the grid's client script handles the Добавить and Сохранить
        /// links. The percent is typed with a comma as the decimal separator, and the stored value
        /// must read back as 12.5 with sort order 3.
        /// </summary>
        [Fact]
        public void NakrutkiAddsAMarkupWithThePercentAndOrderTyped()
        {
            string login = Unique("op"), name = Unique("Накрутка ");
            Db.AddUser(login, "Oper1pwd", 2);
            // The using block disposes the browser before the database checks, even when a step
            // throws.
            using (var chromium = new Chromium())
            {
                chromium.Login(login, "Oper1pwd");
                chromium.Go("ModuleOper/Nakrutki.aspx");
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Добавить")));
                // The selectors match inputs whose id ends in DXEditorN_I, the rendered inputs of
                // editor columns 1, 2 and 3.
                chromium.Type("input[id$=DXEditor1_I]", name);
                chromium.Type("input[id$=DXEditor2_I]", "12,5");
                chromium.Type("input[id$=DXEditor3_I]", "3");
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Сохранить")));
                chromium.AssertNoScriptErrors();
            }
            Assert.Equal(12.5, Convert.ToDouble(Active("SELECT PERCENT_VALUE FROM D_NAKRUTKI WHERE N_NAKRUTKI = @p0", name)));
            Assert.Equal(3, Convert.ToInt32(Active("SELECT SORT FROM D_NAKRUTKI WHERE N_NAKRUTKI = @p0", name)));
        }

        /// <summary>
        /// An export answer is judged only by status OK and by a body that starts with "PK", the
        /// signature of a zip archive, which an .xlsx file is.
        /// </summary>
        [Fact]
        public void SpravSeasonAddAndExport()
        {
            var b = Operator();
            // A positive key shows that the row was written and could be found again by its name.
            Assert.True(AddSeason(b, Unique("Сезон ")) > 0);
            Button(b, "Button_ExportToXLS");
            Assert.Equal(HttpStatusCode.OK, b.Status);
            Assert.StartsWith("PK", b.Html);
        }

        /// <summary>
        /// Adds a group and a sanction under a new season, then deletes the group through its
        /// custom del button and the confirmation. The final check shows that the sanction is gone
        /// from its table too.
        /// </summary>
        [Fact]
        public void SanctionGroupWithSanctionAndDeleteConfirm()
        {
            var b = Operator();
            int season = AddSeason(b, Unique("Сезон "));
            b.Get("ModuleOper/Sanctions.aspx");
            // Posting the combo box as its own target, with the new value as its field, reproduces
            // the change postback a browser sends. The sanction grid then works within that
            // season.
            Post(b, b.Field("ComboBox_Season"), "", F(b.Field("ComboBox_Season"), season.ToString()));
            string group = Unique("Группа ");
            // Editor 1 takes the season key, editor 2 the group name and editor 3 the kind text.
            AddRow(b, "gvSanctionGroup", "1", season.ToString(), "2", group, "3", "Требование");
            Assert.Contains(group, b.Html);
            // The first pattern only checks that some data-vi row holds the group name before its
            // </tr>. If one does, the second pattern takes the data-vi value nearest before the
            // name, as Row does. Otherwise the index is 0.
            int index = Regex.Matches(b.Html, "data-vi=\"(\\d+)\"[^>]*>(?:(?!</tr>).)*" + Regex.Escape(group), RegexOptions.Singleline).Count > 0
                ? int.Parse(Regex.Match(b.Html, "data-vi=\"(\\d+)\"(?:(?!data-vi).)*" + Regex.Escape(group), RegexOptions.Singleline).Groups[1].Value) : 0;
            // DETAIL expands the group's row, so that the next page holds the sanction grid for
            // that group.
            Grid(b, "gvSanctionGroup", "DETAIL|" + index);
            string code = Unique("S");
            AddRow(b, "gvSanction", "1", code, "2", "Нарушение", "3", "100");
            Assert.Contains(code, b.Html);
            // The del button does not delete at once: the page answers with the confirmation text.
            // Only gvSanctionGroup_DeleteOk removes the row.
            Grid(b, "gvSanctionGroup", "CUSTOMBUTTON|del|" + index);
            Assert.Contains("Удалить выбранную запись?", b.Html);
            Button(b, "gvSanctionGroup_DeleteOk");
            Assert.DoesNotContain(group, b.Html);
            // The sanction is counted by its unique code, which shows that deleting the group also
            // removed the sanction beneath it.
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_SANCTION WHERE CODE = @p0", code)));
        }


        /// <summary>
        /// Sets up a zone, region, road and category in the database. In Chromium it first saves an
        /// object with only region and road chosen, which is refused. It then fills the required
        /// fields and checks that D_OBJECT kept the chosen road and region.
        /// </summary>
        [Fact]
        public void RoadObjectRefusedWithoutRequiredFieldsThenAddedWithRegionAndRoad()
        {
            string zone = Unique("Зона ");
            Active("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0)", zone);
            // The zone's key is read back by its unique name and becomes the region's
            // C_CLIMAT_ZONE.
            int zoneId = Convert.ToInt32(Active("SELECT C_CLIMAT_ZONE FROM S_CLIMAT_ZONE WHERE N_CLIMAT_ZONE = @p0", zone));
            int regionId = NewId("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1, 1, 1, 0, @p1)", Unique("Район "), zoneId);
            int roadId = NewId("INSERT INTO D_ROAD (N_ROAD) VALUES (@p0)", Unique("Дорога "));
            int categoryId = NewId("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", Unique("Кат "));
            // The trailing space turns grid into a descendant prefix, so every selector built from
            // it searches only inside the road-object grid.
            string name = Unique("Объект "), grid = "div[id$=gridRoadObject] ";
            // OperatorBrowser gives an operator whose grids show all rows, so the new object
            // cannot land on a page that is not shown.
            using (var c = OperatorBrowser("ModuleOper/RoadObject/RoadObjects.aspx"))
            {
                ClickLink(c, grid, "Добавить");
                Choose(c, grid + "select[name$=cbEditorRegionList]", regionId);
                Choose(c, grid + "select[name$=cbEditorRoadList]", roadId);
                ClickLink(c, grid, "Сохранить"); // required fields left empty: the row is refused
                Assert.Contains("Пожалуйста исправьте ошибки.", c.Text);

                // The second save supplies name, code, object type 1 and the new category, while
                // region and road keep their earlier choices.
                c.Type(grid + "input[name$=tbName]", name);
                c.Type(grid + "input[name$=tbCode]", Unique("K"));
                Choose(c, grid + "select[name$=cbTypeObject]", 1);
                Choose(c, grid + "select[name$=cbExplCategory]", categoryId);
                ClickLink(c, grid, "Сохранить");
                Assert.Equal(roadId, Convert.ToInt32(Active("SELECT C_ROAD FROM D_OBJECT WHERE N_OBJECT = @p0", name)));
                Assert.Equal(regionId, Convert.ToInt32(Active("SELECT C_REGION FROM D_OBJECT WHERE N_OBJECT = @p0", name)));
            }
        }

        /// <summary>
        /// Opens each listed operator page in turn within one session. Each must answer OK, end on
        /// its own path, and mention that path in its markup.
        /// </summary>
        [Fact]
        public void EveryScreenOpensFromTheOperatorMenu()
        {
            var b = Operator();
            foreach (var page in new[] { "RoadObject/RoadObjects", "RoadObject/ObjectElements", "RoadObject/SeparateObjects", "RoadObject/VirtualObjects",
                "PodrContr/AdditionalAgreements", "Sprav/Sprav", "Sprav/SpravSeason", "Sprav/SpravValueWorkByElement",
                "Nakrutki", "Sanctions", "Finances/CreateSmeta", "Options", "ExchangeFiles", "Report/OperHelp", "Report/ReportArchive",
                "RoadObject/RoadOverObjects", "PodrContr/ContractWithGen", "PodrContr/CreateBlockObject", "PodrContr/DopContract", "Sprav/SpravCicle", "Sprav/SpravWorks", "Premiums" })
            {
                b.Get("ModuleOper/" + page + ".aspx");
                // The failure message carries the page, the status and at most the first 3000
                // characters of the answer. Math.Min keeps Substring inside shorter answers.
                Assert.True(b.Status == HttpStatusCode.OK, page + ": " + b.Status + " " + b.Html.Substring(0, Math.Min(3000, b.Html.Length)));
                // The path of b.Location must still be the requested page, so an answer that sends
                // the client to another path fails even with status OK.
                Assert.EndsWith("/ModuleOper/" + page + ".aspx", b.Location.AbsolutePath);
                Assert.Contains("ModuleOper/" + page + ".aspx", b.Html);
            }
        }

        /// <summary>An operator whose grids show all rows (user option GRID_ROW_COUNT = -1), so that rows of the shared databases do not page away.</summary>
        private static Browser OperatorAllRows()
        {
            string login = Unique("op");
            int user = Db.AddUser(login, "Oper1pwd", 2);
            // The option row needs the user key that AddUser returns, so it is inserted after the
            // user. TYPE_OBJECT is set to -1, the value OptionsSaveObjectTypeAndPriceLevel saves
            // through the page.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_OPTIONS (C_USER, TYPE_OBJECT, GRID_ROW_COUNT) VALUES (@p0, -1, -1)", user);
            var browser = new Browser();
            browser.Login(login, "Oper1pwd");
            return browser;
        }

        /// <summary>Chromium logged in as a new operator whose grids show all rows, on the page.</summary>
        private static Chromium OperatorBrowser(string page)
        {
            // Same user setup as OperatorAllRows, but for Chromium. The page is opened after
            // login. The caller owns the returned instance and disposes it with using.
            string login = Unique("op");
            int user = Db.AddUser(login, "Oper1pwd", 2);
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_OPTIONS (C_USER, TYPE_OBJECT, GRID_ROW_COUNT) VALUES (@p0, -1, -1)", user);
            var chromium = new Chromium();
            chromium.Login(login, "Oper1pwd");
            chromium.Go(page);
            return chromium;
        }

        /// <summary>Picks the option of the select that has this value.</summary>
        private static void Choose(Chromium c, string select, object value)
        {
            // Clicks the option whose value attribute is value's string form, so passing 17 clicks
            // option[value='17'] inside the select.
            c.Click(select + " option[value='" + value + "']");
        }

        private static void ClickLink(Chromium c, string scope, string text)
        {
            // The link is looked up by its exact text only inside the element c.Find returns for
            // scope. The same text in another grid, such as a second Добавить, is therefore not
            // clicked.
            c.Click(c.Find(scope).FindElement(By.LinkText(text)));
        }

        /// <summary>The first grid row under the element that shows all the texts.</summary>
        private static IWebElement RowOf(Chromium c, string scope, params string[] texts)
        {
            // Rows are tr elements with a data-vi attribute, matched on their visible text. First
            // throws InvalidOperationException when no row shows every text, which fails the test
            // at that step.
            return c.Find(scope).FindElements(By.CssSelector("tr[data-vi]")).First(r => texts.All(t => r.Text.Contains(t)));
        }

        /// <summary>
        /// Appends a SELECT of SCOPE_IDENTITY() cast to int, so the batch returns the identity
        /// value its own INSERT produced. The target table must have an identity column.
        /// </summary>
        private static int NewId(string sql, params object[] values) { return Convert.ToInt32(Active(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values)); }

        /// <summary>A region, a road and a road object with one element in ArmActive; returns C_OBJECT (region, road, element and object element by out).</summary>
        private static int AddObject(string name, out int region, out int road, out int element, out int objectElement)
        {
            // The region points at climate zone 1, so that zone must already exist. Each name is a
            // fixed prefix plus the caller's unique name.
            region = NewId("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1, 1, 1, 0, 1)", "Район " + name);
            road = NewId("INSERT INTO D_ROAD (N_ROAD) VALUES (@p0)", "Дорога " + name);
            element = NewId("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, 1, 1)", "Элемент " + name);
            // D_OBJECT gets its key as MAX(C_OBJECT) + 1 inside the insert, and ISNULL makes an
            // empty table start at 1. With 41 as the largest key, the object gets 42. The key is
            // then read back by the unique name, which also serves as the code. The object spans
            // kilometres 0 to 5 with length 5.
            int obj = Convert.ToInt32(Active("INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, BEGKM, ENDKM, LENGTH) " +
                "SELECT ISNULL(MAX(C_OBJECT), 0) + 1, 1, @p1, @p2, 1, @p0, @p0, 0, 5, 5 FROM D_OBJECT; SELECT C_OBJECT FROM D_OBJECT WHERE N_OBJECT = @p0", name, region, road));
            // The object element is keyed the same way, as MAX + 1. Reading it back as the largest
            // key for this object returns the row just added, because the object is new and holds
            // no other element. The element lies from 0 to 1 km with count 3.
            objectElement = Convert.ToInt32(Active("INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, BEGKM, ENDKM, COUNT, LENGTH) " +
                "SELECT ISNULL(MAX(C_OBJECT_ELEMENT), 0) + 1, @p0, @p1, 0, 1, 3, 1 FROM D_OBJECT_ELEMENT; SELECT MAX(C_OBJECT_ELEMENT) FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @p1", element, obj));
            return obj;
        }

        /// <summary>
        /// For tests that only need the object key; the other keys are discarded.
        /// </summary>
        private static int AddObject(string name) { int a, b, c, d; return AddObject(name, out a, out b, out c, out d); }

        /// <summary>A general contract (all months) with one contractor's contract; returns C_CONTRACT.</summary>
        private static int AddContract(string name, out int genContract, out int contractor)
        {
            // The general contract spans months 1 to 48. CreateBlockObject later expects a bound
            // object to start at month 1 of this span.
            genContract = NewId("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, NUMBER, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, N'1', 1, 48)", "ГК " + name);
            // Each contractor and contract gets a new GUID in UNIQUE_VALUE.
            contractor = NewId("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", "Подрядчик " + name, Guid.NewGuid());
            // The contract ties the new contractor to the new general contract and is named
            // "Контракт " plus the caller's name, which the tests pass to Row.
            return NewId("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, @p2, N'1', @p3)",
                genContract, contractor, "Контракт " + name, Guid.NewGuid());
        }

        /// <summary>The visible index of the grid row that shows the text.</summary>
        private static int Row(Browser b, string text, string grid = null)
        {
            // With a grid given, the search starts at that grid's $ST state field, so earlier
            // grids holding the same text are skipped. IndexOf returns -1 when the field is
            // missing, and Math.Max then starts the search at 0.
            int start = grid == null ? 0 : b.Html.IndexOf("$" + grid + "$ST\"");
            // The tempered group (?:(?!data-vi).)* cannot cross another data-vi, so the match
            // starts at the attribute nearest before the text. Example: with data-vi="0" … "A" …
            // data-vi="1" … "B", Row(b, "B") returns 1. Singleline lets the match span lines.
            Match m = new Regex("data-vi=\"(\\d+)\"(?:(?!data-vi).)*" + Regex.Escape(text), RegexOptions.Singleline).Match(b.Html, Math.Max(0, start));
            Assert.True(m.Success, "no row with " + text);
            return int.Parse(m.Groups[1].Value);
        }

        /// <summary>
        /// A status of OK plus a body that starts with "PK", the zip signature of an .xlsx file, is
        /// all that is checked.
        /// </summary>
        private static void AssertXlsx(Browser b)
        {
            Assert.Equal(HttpStatusCode.OK, b.Status);
            Assert.StartsWith("PK", b.Html);
        }

        /// <summary>
        /// Binds a free object to a new contract on the block page, checks the link and where the
        /// object shows, then removes the link and exports.
        /// </summary>
        [Fact]
        public void CreateBlockObjectBindsAnUnusedObjectAndRemovesAnObjectLink()
        {
            var b = OperatorAllRows();
            string name = Unique("Блок "), objName = Unique("Объект ");
            int gen, contractor, contract = AddContract(name, out gen, out contractor);
            int obj = AddObject(objName);
            b.Get("ModuleOper/PodrContr/CreateBlockObject.aspx");
            // Expanding the contract's row brings up its not-used-objects combo. The object from
            // AddObject qualifies because no contract holds it yet.
            Grid(b, "gridBlockObjects", "DETAIL|" + Row(b, "Контракт " + name));
            Button(b, "Button_AddObject", F(b.Field("ComboBox_NotUsedObjects"), obj.ToString()));
            // the object is bound in the active smeta with its general contract's months, and shows under its contract
            Assert.Equal(1, Convert.ToInt32(Active("SELECT MONTH_BEG FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @p0 AND C_OBJECT = @p1", contract, obj)));
            // The name must appear after gridContractObjects and before any gridDeflator, which
            // places it inside the contract's object grid.
            Assert.Matches("(?s)gridContractObjects(?:(?!gridDeflator).)*" + objName, b.Html);
            Button(b, "btnDeleteObject");
            // Only the D_OBJECT_CONTRACT link is checked as gone. The object's name is still
            // expected in the markup.
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_OBJECT_CONTRACT WHERE C_OBJECT = @p0", obj)));
            Assert.Contains(objName, b.Html);
            Button(b, "Button_ExportToXLS");
            AssertXlsx(b);
        }

        /// <summary>
        /// Adds a second contractor to a general contract through the page, gives it an object,
        /// then removes the object link and the contractor's contract, and exports.
        /// </summary>
        [Fact]
        public void ContractWithGenAddsAContractorAndAnObjectThenRemovesThem()
        {
            var b = OperatorAllRows();
            string name = Unique("ГК ");
            int gen, contractor;
            AddContract(name, out gen, out contractor);
            // The second contractor, named with the "-2" suffix, is the one added through the
            // page. Its contract can then be told apart from the one AddContract made.
            int other = NewId("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", "Подрядчик " + name + "-2", Guid.NewGuid());
            string objName = Unique("Объект ");
            int obj = AddObject(objName);
            b.Get("ModuleOper/PodrContr/ContractWithGen.aspx");
            Grid(b, "gridGenContract", "DETAIL|" + Row(b, "ГК " + name));
            Button(b, "Button_AddPodr", F(b.Field("ComboBox_Podr"), other.ToString()));
            // The contract the page created is found by the pair of general contract and
            // contractor.
            int contract = Convert.ToInt32(Active("SELECT C_CONTRACT FROM D_CONTRACT WHERE C_GENERAL_CONTRACT = @p0 AND C_CONTRACTOR = @p1", gen, other));
            Assert.NotEqual(Guid.Empty, (Guid)Active("SELECT UNIQUE_VALUE FROM D_CONTRACT WHERE C_CONTRACT = @p0", contract)); // each contract gets its own identifier
            // Reloading and expanding again yields a page whose gridPodr lists the added
            // contractor.
            b.Get("ModuleOper/PodrContr/ContractWithGen.aspx");
            Grid(b, "gridGenContract", "DETAIL|" + Row(b, "ГК " + name));
            // Row is given gridPodr, so the "-2" contractor is searched for only from that grid
            // onward, past the general-contract grid.
            Grid(b, "gridPodr", "DETAIL|" + Row(b, "Подрядчик " + name + "-2", "gridPodr"));
            Assert.Contains("<option value=\"-1\" selected=\"selected\">(Все дороги)</option>", b.Html); // the road list's choice of the markup
            Button(b, "Button_AddObject", F(b.Field("ListBox_Objects"), obj.ToString()));
            Assert.Equal(contract, Convert.ToInt32(Active("SELECT C_CONTRACT FROM D_OBJECT_CONTRACT WHERE C_OBJECT = @p0", obj)));
            Assert.Contains(objName, b.Html);
            // DELETE|0 removes the first visible row of the contractor's object grid, which holds
            // only the object just added.
            Grid(b, "gridPodrObject", "DELETE|0");
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_OBJECT_CONTRACT WHERE C_OBJECT = @p0", obj)));
            // FOCUS moves the contractor grid's focus to the "-2" row. Button_DelPodr then removes
            // that contractor's contract, which the count confirms.
            Grid(b, "gridPodr", "FOCUS|" + Row(b, "Подрядчик " + name + "-2", "gridPodr"));
            Button(b, "Button_DelPodr");
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_CONTRACT WHERE C_CONTRACT = @p0", contract)));
            Button(b, "Button_ExportToXLS");
            AssertXlsx(b);
        }

        /// <summary>
        /// The work-type list must render option 2 as the selected choice in the initial markup.
        /// </summary>
        [Fact]
        public void RoadOverObjectsWorkTypeShowsTheChoiceOfItsMarkup()
        {
            var b = Operator();
            b.Get("ModuleOper/RoadObject/RoadOverObjects.aspx");
            Assert.Contains("<option value=\"2\" selected=\"selected\">Сверхплановые работы</option>", b.Html);
        }

        /// <summary>
        /// Uses Chromium to select object elements, assign an overplan work, set its first month's
        /// cost, and then delete the work again.
        /// </summary>
        [Fact]
        public void RoadOverObjectsAssignsAWorkWithMonthlyCostToSelectedElementsAndRemovesIt()
        {
            int region, road, element, objectElement, obj = AddObject(Unique("Объект "), out region, out road, out element, out objectElement);
            string work = Unique("Сверхплановая ");
            // The work is created with KIND 2, the kind this page offers.
            int workId = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, 1, 2, 1)", work);
            // the page finds the new overwork by MAX(C_OVERWORK) growing, which an empty table's first row does not do (ISNULL(MAX, 1))
            Active("INSERT INTO D_OVERWORK (C_WORK, C_OBJECT_ELEMENT) VALUES (@p0, -1)", workId);
            // box is the checkbox of the new object element, found by value inside
            // gvObjectElement. editor scopes selectors to the grid of monthly costs.
            string box = "div[id$=gvObjectElement] input[type=checkbox][value='" + objectElement + "']", editor = "div[id$=gvEditor] ";
            // The query string names the region, object and element, with OBJECT_ELEMENT_ID -1.
            // The first assertion shows that the page then ticks the element's checkbox by itself.
            using (var c = OperatorBrowser("ModuleOper/RoadObject/RoadOverObjects.aspx?REGION_ID=" + region + "&OBJECT_ID=" + obj + "&ELEMENT_ID=" + element + "&OBJECT_ELEMENT_ID=-1"))
            {
                Assert.True(c.Find(box).Selected); // chosen by the query string
                // Clearing and then selecting all checks that both buttons change the checkbox in
                // the browser.
                c.ClickButton("Снять выбор");
                Assert.False(c.Find(box).Selected);
                c.ClickButton("Выбрать все");
                Assert.True(c.Find(box).Selected);

                c.ClickButton("Назначить работу");
                Choose(c, "select[name$=cbWork]", workId);
                c.ClickButton("Назначить");
                // The new overwork is found by the pair of work and object element that the page
                // just wrote.
                int overwork = Convert.ToInt32(Active("SELECT C_OVERWORK FROM D_OVERWORK WHERE C_WORK = @p0 AND C_OBJECT_ELEMENT = @p1", workId, objectElement));
                // The first editor row is edited and its column 3 set to 150. The check reads the
                // detail row for the earliest month in D_MONTH, which that first row is expected
                // to hold.
                ClickLink(c, editor + "tr[data-vi='0']", "Изменить");
                c.Type(editor + "input[name$=DXEditor3]", "150");
                ClickLink(c, editor, "Сохранить");
                Assert.Equal(150.0, Convert.ToDouble(Active("SELECT COSTONEWORK FROM D_OVERWORK_DETAIL WHERE C_OVERWORK = @p0 AND C_MONTH = (SELECT MIN(C_MONTH) FROM D_MONTH)", overwork)));
                c.ClickButton("Закрыть");

                // The "+" link expands the first object-element row to list its works, where the
                // assigned work must appear before it is deleted.
                ClickLink(c, "div[id$=gvObjectElement] tr[data-vi='0']", "+");
                Assert.Contains(work, c.Text);
                c.ClickButton("Удалить работу");
                Assert.Contains("Работа успешно удалена.", c.Text);
                Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_OVERWORK WHERE C_OVERWORK = @p0", overwork)));
            }
        }

        /// <summary>
        /// With no element selected, Назначить работу must open the notification popup, and its ОК
        /// must hide the popup without script errors.
        /// </summary>
        [Fact]
        public void RoadOverObjectsNotificationClosesWithItsOk()
        {
            string login = Unique("op");
            Db.AddUser(login, "Oper1pwd", 2);
            using (var chromium = new Chromium())
            {
                chromium.Login(login, "Oper1pwd");
                chromium.Go("ModuleOper/RoadObject/RoadOverObjects.aspx");
                chromium.ClickButton("Назначить работу");
                Assert.Contains("необходимо выбрать элемент из списка", chromium.Find("div[id$='_pcNotification']").Text);
                chromium.ClickButton("ОК");
                Assert.False(chromium.Find("div[id$='_pcNotification']").Displayed);
                chromium.AssertNoScriptErrors();
            }
        }

        /// <summary>
        /// The work is assigned in the database beforehand, so assigning it again through the page
        /// raises the notification on top of the still-open work window.
        /// </summary>
        [Fact]
        public void RoadOverObjectsNotificationOverTheOpenWorkWindowClosesWithItsOk()
        {
            int region, road, element, objectElement, obj = AddObject(Unique("Объект "), out region, out road, out element, out objectElement);
            int workId = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, 1, 2, 1)", Unique("Сверхплановая "));
            Active("INSERT INTO D_OVERWORK (C_WORK, C_OBJECT_ELEMENT) VALUES (@p0, @p1)", workId, objectElement); // already assigned: adding it again fails
            using (var c = OperatorBrowser("ModuleOper/RoadObject/RoadOverObjects.aspx?REGION_ID=" + region + "&OBJECT_ID=" + obj + "&ELEMENT_ID=" + element + "&OBJECT_ELEMENT_ID=-1"))
            {
                c.ClickButton("Назначить работу");
                Choose(c, "select[name$=cbWork]", workId);
                c.ClickButton("Назначить");
                Assert.Contains("Невозможно добавить", c.Find("div[id$='_pcNotification']").Text);
                c.ClickButton("ОК"); // above the work window, which stays open
                Assert.False(c.Find("div[id$='_pcNotification']").Displayed);
                Assert.True(c.Find("div[id$='_pcOverwork']").Displayed);
            }
        }

        /// <summary>
        /// In Chromium, adds an agreement, checks that an overlapping one is refused, then adds an
        /// object to the first agreement after checking that the object field is required.
        /// </summary>
        [Fact]
        public void DopContractAddsAnAgreementRefusesAnOverlapAndAddsAnObject()
        {
            string name = Unique("Доп "), grid = "div[id$=gvDopContract] ", adding = "div[id$=gvAddingObjects] ";
            int gen, contractor, contract = AddContract(name, out gen, out contractor);
            int region, road, element, objectElement, obj = AddObject(Unique("Объект "), out region, out road, out element, out objectElement);
            using (var c = OperatorBrowser("ModuleOper/PodrContr/DopContract.aspx"))
            {
                // Fills the agreement form. Editor 1 is the number, 2 the title, 4 the contract by
                // key, and 5 and 6 the start and end months by key. It then saves.
                Action<string, string, int, int> add = (number, title, begin, end) =>
                {
                    ClickLink(c, grid, "Добавить");
                    c.Type(grid + "input[name$=DXEditor1]", number);
                    c.Type(grid + "input[name$=DXEditor2]", title);
                    Choose(c, grid + "select[name$=DXEditor4]", contract);
                    Choose(c, grid + "select[name$=DXEditor5]", begin);
                    Choose(c, grid + "select[name$=DXEditor6]", end);
                    ClickLink(c, grid, "Сохранить");
                };
                // The first agreement covers months 1 to 12. The second covers 6 to 7 for the same
                // contract, lies inside the first, and must be refused. Отмена then closes the
                // form that stays open.
                add("1", name, 1, 12);
                int dop = Convert.ToInt32(Active("SELECT C_DOP_CONTRACT FROM D_DOP_CONTRACT WHERE N_DOP_CONTRACT = @p0", name));
                add("2", name + "-2", 6, 7);
                Assert.Contains("уже есть дополнительное соглашение", c.Text);
                ClickLink(c, grid, "Отмена");

                // Clicking the first agreement's row selects it, and the caption names it as
                // "number - title".
                c.Click(RowOf(c, grid, name));
                Assert.Contains("Дополнительное соглашение: 1 - " + name, c.Text);
                ClickLink(c, adding, "Добавить");
                // Saving the add form while it is still empty checks that the object field is
                // required.
                ClickLink(c, adding, "Сохранить");
                Assert.Contains("Объект содержания' не может быть пустым", c.Text);
                Choose(c, adding + "select[name$=ComboBox_AddRegion]", region);
                Choose(c, adding + "select[name$=ComboBox_AddObject]", obj);
                Choose(c, adding + "select[name$=ComboBox_AddContractor]", contractor);
                ClickLink(c, adding, "Сохранить");
                Assert.Equal(contractor, Convert.ToInt32(Active("SELECT C_CONTRACTOR FROM D_DOP_CONTRACT_ADD WHERE C_DOP_CONTRACT = @p0 AND C_OBJECT = @p1", dop, obj)));
                // The label counting the added objects must read exactly "1 объект".
                Assert.Equal("1 объект", c.Find("[id$=Label_DelInfoAdding2]").Text);
            }
        }

        /// <summary>
        /// Pastes twelve monthly values into a work's cycle row, copies them to the row below and
        /// into the next year, then exports and reads the workbook.
        /// </summary>
        [Fact]
        public void SpravCicleSavesMonthlyValuesOfAWorkAndCopiesThemToTheNextYear()
        {
            var b = OperatorAllRows();
            string name = Unique("Цикл ");
            // A new zone and category are added. After the two choices below, S_CICLIC has rows
            // for the work and group, although the test inserts none itself.
            NewId("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0)", "Зона " + name);
            NewId("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", "Кат " + name);
            int group = NewId("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)", "Группа " + name);
            int work = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, 1, 0, 1)", "Работа " + name);
            Active("INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", group, work);
            b.Get("ModuleOper/Sprav/SpravCicle.aspx");
            Post(b, b.Field("ComboBox_Group"), "", F(b.Field("ComboBox_Group"), group.ToString()));
            Post(b, b.Field("ComboBox_Works"), "", F(b.Field("ComboBox_Works"), work.ToString()));
            int ciclic = Convert.ToInt32(Active("SELECT MIN(C_CICLIC) FROM S_CICLIC WHERE C_WORK = @p0 AND C_WORK_GROUP = @p1", work, group));
            Assert.True(ciclic > 0);
            var months = new Dictionary<string, string>();
            // Month i gets value i, so a year adds up to 1 + 2 + … + 12 = 78, the figure every
            // check below looks for.
            for (int i = 1; i <= 12; i++) months[b.Field("SpinEdit_Month_" + i)] = i.ToString();
            Button(b, "Button_PasteRow", months);
            // The earliest year in D_MONTH is the year the pasted row is checked against.
            int year = Convert.ToInt32(Active("SELECT MIN(YEAR) FROM D_MONTH"));
            // sums counts the work's cycle rows whose values for the given year add up to 78.
            string sums = "SELECT COUNT(*) FROM (SELECT D.C_CICLIC FROM S_CICLIC_DETAIL D JOIN D_MONTH M ON M.C_MONTH = D.C_MONTH JOIN S_CICLIC C ON C.C_CICLIC = D.C_CICLIC "
                + "WHERE C.C_WORK = @p0 AND M.YEAR = @p1 GROUP BY D.C_CICLIC HAVING SUM(D.CICLIC_VALUE) = 78) X";
            // The precision argument 3 makes xUnit compare both doubles rounded to three decimals.
            Assert.Equal(78.0, Convert.ToDouble(Active("SELECT SUM(D.CICLIC_VALUE) FROM S_CICLIC_DETAIL D JOIN D_MONTH M ON M.C_MONTH = D.C_MONTH WHERE D.C_CICLIC = @p0 AND M.YEAR = @p1", ciclic, year)), 3);
            Assert.Contains("Скопировать значения выбранной строки в:", b.Html);
            Assert.Contains("value=\"строку ниже\"", b.Html);
            Button(b, "ButtonCopyDown"); // the selected (first) row's values go into the row below it
            // Two rows must reach 78: the pasted row and the row below it.
            Assert.Equal(2, Convert.ToInt32(Active(sums, work, year)));
            Button(b, "ButtonCopyYearNext");
            // Copying to the next year must write all 12 monthly rows of the same cycle row into
            // year + 1.
            Assert.Equal(12, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_CICLIC_DETAIL D JOIN D_MONTH M ON M.C_MONTH = D.C_MONTH WHERE D.C_CICLIC = @p0 AND M.YEAR = @p1", ciclic, year + 1)));
            var form = new Dictionary<string, string>();
            // The export is posted by hand. Every hidden input of the page is collected with its
            // value HTML-decoded, as a browser sends it. The pattern needs the attributes in the
            // order type, name, id, value.
            foreach (Match hidden in Regex.Matches(b.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            // The export button's UniqueID goes into __EVENTTARGET, which is how an ASP.NET
            // postback names the control that raised it.
            form["__EVENTTARGET"] = Regex.Match(b.Html, "\"Button\",\"([^\"]*\\$Button_ExportToXLS)\"").Groups[1].Value;
            // The answer is read as raw bytes through the client, because the workbook reader
            // needs bytes rather than the text b.Html holds.
            var client = b.Client;
            var sheet = new OfficeOpenXml.ExcelPackage(new System.IO.MemoryStream(client.PostAsync(b.Location.PathAndQuery, new FormUrlEncodedContent(form)).Result
                .Content.ReadAsByteArrayAsync().Result)).Workbook.Worksheets[1];
            // Scans from row 4 until column P holds 78. If no row does, the loop stops at the
            // sheet's last used row, and the assertion then reads that row.
            int row = 4;
            while (row < sheet.Dimension.End.Row && Convert.ToString(sheet.Cells["P" + row].Value) != "78") row++;
            // Cells C, D, O and P of the found row are compared as objects, so numeric cells must
            // come back as double.
            Assert.Equal(new object[] { 1.0, 1.0, 12.0, 78.0 }, new[] { sheet.Cells["C" + row].Value, sheet.Cells["D" + row].Value, sheet.Cells["O" + row].Value, sheet.Cells["P" + row].Value });
        }

        /// <summary>
        /// Edits the coefficient of a cycle row in Chromium. A dotted number must produce an
        /// editing error, and the comma form must be saved.
        /// </summary>
        [Fact]
        public void SpravCicleShowsTheErrorOfACoefficientItCannotReadAndSavesTheCoefficient()
        {
            string name = Unique("Цикл ");
            int zone = NewId("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0)", "Зона " + name);
            int category = NewId("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", "Кат " + name);
            int group = NewId("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)", "Группа " + name);
            int work = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, 1, 0, 1)", "Работа " + name);
            Active("INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", group, work);
            string grid = "div[id$=gridCiclic] ";
            using (var c = OperatorBrowser("ModuleOper/Sprav/SpravCicle.aspx"))
            {
                Choose(c, "select[name$=ComboBox_Group]", group);
                Choose(c, "select[name$=ComboBox_Works]", work);
                // The row is found by the new zone and category names, which are unique to this
                // test.
                c.Click(RowOf(c, grid, "Зона " + name, "Кат " + name).FindElement(By.LinkText("Изменить")));
                c.Type(grid + "input[name$=DXEditor4]", "1.5"); // not a number in the site's culture (ru-RU)
                ClickLink(c, grid, "Сохранить");
                // The error row must carry some text; its wording is not checked.
                Assert.NotEmpty(c.Find(grid + ".dxgvEditingErrorRow").Text);
                c.Type(grid + "input[name$=DXEditor4]", "1,5");
                ClickLink(c, grid, "Сохранить");
                Assert.Equal(1.5, Convert.ToDouble(Active("SELECT COEF_VALUE_WORK FROM S_CICLIC WHERE C_WORK = @p0 AND C_CLIMAT_ZONE = @p1 AND C_EXPL_CATEGORY = @p2", work, zone, category)));
            }
        }

        /// <summary>
        /// Posts the work grid's edit form directly. An empty name is refused with the page's own
        /// message, and then a full work is saved and exported.
        /// </summary>
        [Fact]
        public void SpravWorksRefusesAWorkWithoutNameAndAddsOne()
        {
            var b = OperatorAllRows();
            b.Get("ModuleOper/Sprav/SpravWorks.aspx");
            Grid(b, "gridWork", "ADDNEW");
            // Editor names here are control IDs such as tbName and cbUnit after the edit-form
            // prefix, not the numbered DXEditor fields of other grids.
            string form = Target(b, "gridWork") + "$DXEditForm$";
            Grid(b, "gridWork", "UPDATE", F(form + "tbName", "", form + "cbUnit", "1"));
            Assert.Contains("Необходимо ввести наименование!", b.Html);
            string name = Unique("Работа ");
            // The second UPDATE follows the refused one without a new ADDNEW, so the grid is still
            // in its add state.
            Grid(b, "gridWork", "UPDATE", F(form + "tbName", name, form + "tbCode", "К-1", form + "sePeriod", "2", form + "cbUnit", "1"));
            // The saved work must have KIND 0 and PERIOD_REPEAT 2, the posted period.
            Assert.Equal(0, Convert.ToInt32(Active("SELECT KIND FROM S_WORK WHERE N_WORK = @p0", name)));
            Assert.Equal(2.0, Convert.ToDouble(Active("SELECT PERIOD_REPEAT FROM S_WORK WHERE N_WORK = @p0", name)));
            Button(b, "Button_ExportToXLS");
            AssertXlsx(b);
        }

        /// <summary>
        /// The Browser counterpart of the Chromium Choose. It posts the control as its own target
        /// with the value as its field, the same change postback used inline in SanctionGroup and
        /// SpravCicle, and returns the answer.
        /// </summary>
        private static string Choose(Browser b, string id, object value)
        {
            return Post(b, b.Field(id), "", F(b.Field(id), Convert.ToString(value)));
        }

        /// <summary>An ASP.NET callback of the control (as WebForm_DoCallback sends it); returns the answer.</summary>
        private static string Callback(Browser b, string id, string argument)
        {
            // The page registers callback controls as "Callback","<UniqueID>" pairs, and the
            // UniqueID ending in $id is captured.
            string uid = Regex.Match(b.Html, "\"Callback\",\"([^\"]*\\$" + Regex.Escape(id) + ")\"").Groups[1].Value;
            // Target and argument stay empty. __CALLBACKID and __CALLBACKPARAM are the fields
            // ASP.NET reads to route a client callback to its control.
            return Post(b, "", "", F("__CALLBACKID", uid, "__CALLBACKPARAM", argument));
        }

        /// <summary>Posts a file to an upload control as its upload postback does (multipart, with the page's hidden fields).</summary>
        [Fact]
        public void ObjectElementsFiltersByRegionRoadAndObjectShowsTheObjectsOfAnElementAndExports()
        {
            // Filters the element grid by region, road and object, expands the object's element,
            // and exports.
            var b = OperatorAllRows();
            string name = Unique("Объект ");
            int region, road, element, objectElement, obj = AddObject(name, out region, out road, out element, out objectElement);
            b.Get("ModuleOper/RoadObject/ObjectElements.aspx");
            Choose(b, "ComboBox_Regions", region);
            Assert.Contains("Элемент " + name, b.Html);
            Choose(b, "ComboBox_Roads", road);
            Choose(b, "ComboBox_Objects", obj);
            // After all three filters, exactly one data-vi row may remain anywhere in the page:
            // the object's only element.
            Assert.Equal(1, Regex.Matches(b.Html, "data-vi=\"\\d+\"").Count);
            Grid(b, "gridElements", "DETAIL|" + Row(b, "Элемент " + name));
            // The match from gridObjectElements to the end of the page only requires the object's
            // name to appear somewhere after that grid's id.
            Assert.Contains(name, Regex.Match(b.Html, "gridObjectElements.*", RegexOptions.Singleline).Value);
            Button(b, "Button_ExportToXLS");
            AssertXlsx(b);
        }

        /// <summary>
        /// Choosing the object must fill the two proposed part names and list the object's element.
        /// </summary>
        [Fact]
        public void SeparateObjectsPreparesTheNamesAndCodesOfTheTwoParts()
        {
            var b = OperatorAllRows();
            string name = Unique("Объект ");
            int region, road, element, objectElement, obj = AddObject(name, out region, out road, out element, out objectElement);
            b.Get("ModuleOper/RoadObject/SeparateObjects.aspx");
            Choose(b, "ComboBox_Roads", road);
            Choose(b, "ComboBox_Objects", obj);
            // The two proposed names differ in spacing: a space comes before "(1)" and none before
            // "(2)".
            Assert.Contains("value=\"" + name + " (1)\"", b.Html);
            Assert.Contains("value=\"" + name + "(2)\"", b.Html);
            Assert.Contains("Элемент " + name, b.Html);
        }

        /// <summary>
        /// Posts a virtual object that misses its required fields, then a complete one. It adds a
        /// work with one month's cost, removes the work, then removes the object.
        /// </summary>
        [Fact]
        public void VirtualObjectRefusedWithoutRequiredFieldsThenAddedWithAWorkAndMonthlyCostThenRemoved()
        {
            var b = OperatorAllRows();
            string work = Unique("Работа ");
            int workId = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, 1, 0, 1)", work);
            b.Get("ModuleOper/RoadObject/VirtualObjects.aspx");
            // Editors are numbered by column: 1 code, 2 name, 3 unit, 4 count.
            string form = Target(b, "gridVirtualObject") + "$DXEditForm$DXEditor";
            string unit = NewId("INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (@p0, @p0, 2)", Unique("ед")).ToString();
            Grid(b, "gridVirtualObject", "ADDNEW");
            // Only the unit is posted, so the page answers with its validation summary.
            Grid(b, "gridVirtualObject", "UPDATE", F(form + "3", unit));
            Assert.Contains("Пожалуйста исправьте ошибки.", b.Html);
            string name = Unique("Виртуальный ");
            Grid(b, "gridVirtualObject", "UPDATE", F(form + "1", Unique("В"), form + "2", name, form + "3", unit, form + "4", "4"));
            int virtualObject = Convert.ToInt32(Active("SELECT C_VIRTUAL_OBJECT FROM D_VIRTUAL_OBJECT WHERE N_VIRTUAL_OBJECT = @p0", name));

            // Expanding the new virtual object brings up the combo of works to add to it.
            Grid(b, "gridVirtualObject", "DETAIL|" + Row(b, name));
            Button(b, "Button_AddVirtualWork", F(b.Field("ComboBox_VirtualWorks"), workId.ToString()));
            int virtualWork = Convert.ToInt32(Active("SELECT C_VIRTUAL_OBJECT_WORK FROM D_VIRTUAL_OBJECT_WORK WHERE C_VIRTUAL_OBJECT = @p0 AND C_WORK = @p1", virtualObject, workId));
            Assert.Contains(work, Regex.Match(b.Html, "gridVirtualWorks.*", RegexOptions.Singleline).Value);
            // DETAIL|0 opens the months of the object's only work.
            Grid(b, "gridVirtualWorks", "DETAIL|0");
            string month = Target(b, "gridVirtualWorkMonths") + "$DXEditForm$DXEditor";
            Grid(b, "gridVirtualWorkMonths", "ADDNEW");
            int firstMonth = Convert.ToInt32(Active("SELECT MIN(C_MONTH) FROM D_MONTH"));
            // Editor 1 takes the month key and editor 2 the cost. The earliest month in D_MONTH is
            // used, so the key is one that exists.
            Grid(b, "gridVirtualWorkMonths", "UPDATE", F(month + "1", firstMonth.ToString(), month + "2", "250"));
            Assert.Equal(250.0, Convert.ToDouble(Active("SELECT VIRTUAL_COST FROM D_VIRTUAL_OBJECT_MONTH WHERE C_VIRTUAL_OBJECT_WORK = @p0 AND C_MONTH = @p1", virtualWork, firstMonth)));

            // FOCUS|0 marks the only work, so that Button_DelVirtualWork removes it.
            Grid(b, "gridVirtualWorks", "FOCUS|0");
            Button(b, "Button_DelVirtualWork");
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_VIRTUAL_OBJECT_WORK WHERE C_VIRTUAL_OBJECT = @p0", virtualObject)));
            Grid(b, "gridVirtualObject", "DELETE|" + Row(b, name));
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_VIRTUAL_OBJECT WHERE C_VIRTUAL_OBJECT = @p0", virtualObject)));
        }

        /// <summary>
        /// Adds two elements to a work group through the grid, then edits the second into a copy of
        /// the first, expects the database's duplicate error, and exports.
        /// </summary>
        [Fact]
        public void SpravValueWorkByElementAddsElementsToAWorkGroupRefusesADuplicateAndExports()
        {
            string name = Unique("Группа "), grid = "div[id$=gridValueWork] ";
            int group = NewId("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)", name);
            int first = NewId("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, 1, 1)", "Элемент " + name);
            int second = NewId("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, 1, 1)", "Элемент 2 " + name);
            using (var c = OperatorBrowser("ModuleOper/Sprav/SpravValueWorkByElement.aspx"))
            {
                Choose(c, "select[name$=ComboBox_Group]", group);
                foreach (int element in new[] { first, second })
                {
                    ClickLink(c, grid, "Добавить");
                    // The edit form holds a single select, and the element is picked by its key.
                    Choose(c, grid + ".dxgvEditForm select", element);
                    ClickLink(c, grid, "Сохранить");
                }
                Assert.Equal(2, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_WORK_ELEMENT WHERE C_WORK_GROUP = @p0", group)));
                c.Click(RowOf(c, grid, "Элемент 2 " + name).FindElement(By.LinkText("Изменить")));
                // Pointing the second row at the first element makes it a duplicate of an existing
                // pair in the group.
                Choose(c, grid + ".dxgvEditForm select", first);
                ClickLink(c, grid, "Сохранить");
                Assert.Contains("duplicate", c.Find(grid + ".dxgvEditingErrorRow").Text); // the database's error is shown
                c.ClickButton("Экспорт в Excel");
                // The download is confirmed by polling the download folder until some .xlsx file
                // is there.
                Assert.True(c.WaitFor(() => System.IO.Directory.GetFiles(c.Downloads, "*.xlsx").Length > 0));
            }
        }

        /// <summary>
        /// Writes cycle values and a TEMP_SMETA row for an object element, then expects the smeta
        /// grid to show three monthly amounts in calendar order.
        /// </summary>
        [Fact]
        public void CreateSmetaShowsTheSmetaOfAnObjectElement()
        {
            var b = OperatorAllRows();
            string name = Unique("Смета ");
            int region, road, element, objectElement, obj = AddObject(name, out region, out road, out element, out objectElement);
            int work = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, 1, 0, 1)", "Работа " + name);
            // The cycle row uses group, category and zone 1, so those rows must already exist.
            int ciclic = NewId("INSERT INTO S_CICLIC (C_WORK_GROUP, C_WORK, C_EXPL_CATEGORY, C_CLIMAT_ZONE) VALUES (1, @p0, 1, 1)", work);
            // January and April of the first year and January of the next: a column each, in calendar order
            Active("INSERT INTO S_CICLIC_DETAIL (C_CICLIC, C_MONTH, CICLIC_VALUE) SELECT @p0, C_MONTH, MONTH_NUM * 0.5 + YEAR - Y FROM D_MONTH, (SELECT MIN(YEAR) AS Y FROM D_MONTH) F " +
                "WHERE YEAR = Y AND MONTH_NUM IN (1, 4) OR YEAR = Y + 1 AND MONTH_NUM = 1", ciclic);
            // The monthly values are 0.5 for January and 2.0 for April of the first year, and 1.5
            // for the next January. The expected cells equal value × COUNT_VALUE 3 ×
            // COSTONEWORK_NOW 40: 0.5×3×40 = 60, 2.0×3×40 = 240, 1.5×3×40 = 180.
            Active("INSERT INTO TEMP_SMETA (C_SMETA, C_WORK, C_OBJECT_ELEMENT, C_OBJECT, COUNT_VALUE, COSTONEWORK, COSTONEWORK_NOW, C_CICLIC, C_ROAD, DATE_ACTUAL) " +
                "VALUES (@p0, @p1, @p2, @p3, 3, 10, 40, @p4, @p5, GETDATE())", Guid.NewGuid(), work, objectElement, obj, ciclic, road);
            b.Get("ModuleOper/Finances/CreateSmeta.aspx");
            Choose(b, "ComboBox_Objects", obj);
            Choose(b, "ListBox_ObjElements", objectElement);
            Assert.Contains("Работа " + name, b.Html);
            // Each amount may carry zeros after a dot or a comma. The three amounts must appear in
            // this order in the markup.
            Assert.Matches(">60(?:[.,]0+)?<.*>240(?:[.,]0+)?<.*>180(?:[.,]0+)?<", b.Html);
        }

        /// <summary>
        /// Two change events are fired back to back from a script, so the second partial postback
        /// begins while the first is still running. The combo must end on the second object without
        /// script errors.
        /// </summary>
        [Fact]
        public void CreateSmetaTakesAnObjectChosenDuringThePartialPostbackOfAnother()
        {
            int first = AddObject(Unique("Объект ")), second = AddObject(Unique("Объект "));
            using (var c = OperatorBrowser("ModuleOper/Finances/CreateSmeta.aspx"))
            {
                // two choices in quick succession: the second postback starts while the first runs
                ((IJavaScriptExecutor)c.Driver).ExecuteScript("var s = document.querySelector('select[id$=ComboBox_Objects_I]');" +
                    "s.value = arguments[0]; s.dispatchEvent(new Event('change')); s.value = arguments[1]; s.dispatchEvent(new Event('change'));", first, second);
                // The page is left to settle before its state is read.
                c.WaitIdle();
                c.AssertNoScriptErrors();
                Assert.Equal(second.ToString(), c.Find("select[id$=ComboBox_Objects_I]").GetAttribute("value"));
            }
        }

        /// <summary>
        /// Writes a report-archive row for the operator, expects it listed under the name of report
        /// 1, and deletes it through the grid.
        /// </summary>
        [Fact]
        public void ReportArchiveListsTheOperatorsReportsAndDeletesOne()
        {
            string login;
            var b = Operator(out login);
            int user = Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_USER FROM D_USER WHERE LOGIN = @p0", login));
            string parameters = Unique("Параметры ");
            // The row is tied to the operator's own user key, found by login. The report link is
            // stored only as text.
            Active("INSERT INTO TABLES_REPORTS_DETAIL (C_REPORT, DATE_REPORT, C_APPLICATION, C_USER, REPORT_LINK, PARAMS_REPORT) VALUES (1, GETDATE(), 1, @p0, N'/Reports/1.xlsx', @p1)", user, parameters);
            b.Get("ModuleOper/Report/ReportArchive.aspx");
            Assert.Matches("(?s)Техническое задание \\(многолетний контракт\\)(?:(?!</tr>).)*" + parameters, b.Html); // the name of report 1
            Grid(b, "gridReportsDetail", "DELETE|" + Row(b, parameters));
            Assert.DoesNotContain(parameters, b.Html);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM TABLES_REPORTS_DETAIL WHERE PARAMS_REPORT = @p0", parameters)));
        }

        /// <summary>
        /// The help page must show its title, and the agreements page must link to
        /// DopContract.aspx.
        /// </summary>
        [Fact]
        public void OperHelpAndAdditionalAgreementsShowTheirText()
        {
            var b = Operator();
            b.Get("ModuleOper/Report/OperHelp.aspx");
            Assert.Contains("Справка оператора", b.Html);
            b.Get("ModuleOper/PodrContr/AdditionalAgreements.aspx");
            Assert.Contains("ModuleOper/PodrContr/DopContract.aspx", b.Html);
        }

        /// <summary>
        /// A sender uploads a text file addressed to a second user through the three-step dialog.
        /// The receiver then downloads it, and the content must match.
        /// </summary>
        [Fact]
        public void ExchangeFilesSendsAFileThatTheReceiverDownloads()
        {
            string sender = Unique("op"), login = Unique("rcv");
            Db.AddUser(sender, "Oper1pwd", 2);
            int receiver = Db.AddUser(login, "Oper1pwd", 2);
            string description = Unique("Описание "), fileName = Unique("smeta") + ".txt", content = "Содержимое " + Guid.NewGuid();
            // The file goes to the temp folder under a unique name. That same name must later be
            // stored in D_EXCHANGE and arrive in the download folder.
            string file = Path.Combine(Path.GetTempPath(), fileName);
            File.WriteAllText(file, content);
            using (var chromium = new Chromium())
            {
                chromium.Login(sender, "Oper1pwd");
                chromium.Go("ModuleOper/ExchangeFiles.aspx");
                // The receiver is picked by the user key that AddUser returned.
                chromium.Find("select[id$=cbReceiver_I] option[value='" + receiver + "']").Click();
                chromium.ClickButton("Далее");
                chromium.Type("textarea[id$=memoDescription_I]", description);
                chromium.ClickButton("Далее");
                chromium.Find("input[type=file]").SendKeys(file);
                chromium.Click(chromium.Driver.FindElement(By.LinkText("Отправить")));
                Assert.False(chromium.Find("[id$=ASPxPopupControl1]").Displayed); // the progress closes when the upload has ended
                Assert.Contains(description, chromium.Find("[id$=gvAvailableDocuments]").Text); // and the sender's list shows the file at once
                chromium.AssertNoScriptErrors();
            }
            // The temp file is deleted once the sender's browser is disposed. The stored row must
            // keep the original file name.
            File.Delete(file);
            Assert.Equal(fileName, Db.Scalar("SmetaDBConnectionString", "SELECT N_FILENAME FROM D_EXCHANGE WHERE C_RECEIVER = @p0 AND N_COMMENT = @p1", receiver, description));

            using (var chromium = new Chromium())
            {
                chromium.Login(login, "Oper1pwd");
                chromium.Go("ModuleOper/ExchangeFiles.aspx");
                // The XPath finds the row holding a cell whose text is exactly the description,
                // then that row's Скачать link.
                chromium.Click(chromium.Driver.FindElement(By.XPath("//tr[td[text()='" + description + "']]//a[text()='Скачать']")));
                string downloaded = Path.Combine(chromium.Downloads, fileName);
                // Waits until the file exists with exactly the uploaded content. The page text
                // serves as the failure message.
                Assert.True(chromium.WaitFor(() => File.Exists(downloaded) && File.ReadAllText(downloaded) == content), chromium.Text);
            }
        }

        /// <summary>
        /// Checks that LoadPage answers "Файл не найден." for names that do not lie in the exchange
        /// folder. It also checks that the download callback for a row whose file is absent answers
        /// without the redirect.
        /// </summary>
        [Fact]
        public void ExchangeFilesRefusesAMissingFileAndLoadPageAPathOutsideTheExchangeFolder()
        {
            string login;
            var b = Operator(out login);
            int user = Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_USER FROM D_USER WHERE LOGIN = @p0", login));
            b.Get("ModuleOper/LoadPage.aspx?ID=web.config&ALIAS=web.config");
            Assert.Contains("Файл не найден.", b.Html); // not reached from the exchange page
            string fileName = Unique("lost") + ".txt";
            // The row's alias names no file in the folder, and the user is both sender and
            // receiver, so the row appears on this user's exchange page.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_EXCHANGE (C_SENDER, C_RECEIVER, N_FILENAME, N_ALIAS, DATE_UPLOAD) VALUES (@p0, @p0, @p1, @p2, GETDATE())", user, fileName, Unique("NOFILE"));
            b.Get("ModuleOper/ExchangeFiles.aspx");
            // Counts the download calls rendered before the file name and subtracts one to get the
            // row's index. With two such calls before the name, the index is 1.
            int row = Regex.Matches(b.Html.Substring(0, b.Html.IndexOf(fileName)), "cbDownload.PerformCallback").Count - 1;
            Assert.StartsWith("0|", Callback(b, "ASPxCallback1", row.ToString())); // no redirect to the download
            // The relative "../../" in ALIAS must not reach a file outside the folder either.
            b.Get("ModuleOper/LoadPage.aspx?ID=web.config&ALIAS=../../web.config");
            Assert.Contains("Файл не найден.", b.Html);
        }

        /// <summary>
        /// Opens the edit form of an object whose category was changed in the database. The form's
        /// type and category selects must hold the object's stored values.
        /// </summary>
        [Fact]
        public void RoadObjectsEditFormOpensWithTheObjectsTypeAndCategory()
        {
            string login = Unique("op"), name = Unique("Объект ");
            Db.AddUser(login, "Oper1pwd", 2);
            int region, road, element, objectElement;
            AddObject(name, out region, out road, out element, out objectElement);
            int category = NewId("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", Unique("Кат "));
            // AddObject writes category 1, so the object is moved to a new category that the form
            // must show.
            Active("UPDATE D_OBJECT SET C_EXPL_CATEGORY = @p0 WHERE N_OBJECT = @p1", category, name);
            using (var chromium = new Chromium())
            {
                chromium.Login(login, "Oper1pwd");
                chromium.Go("ModuleOper/RoadObject/RoadObjects.aspx");
                // Choosing the region filters the grid down to rows where the object can be found.
                chromium.Click("select[id$=RegionList_I] option[value='" + region + "']");
                chromium.Click(chromium.Driver.FindElement(By.XPath("//tr[td[text()='" + name + "']]//a[text()='Изменить']")));
                Assert.Equal("1", chromium.Find("select[id*=cbTypeObject]").GetAttribute("value"));
                Assert.Equal(category.ToString(), chromium.Find("select[id*=cbExplCategory]").GetAttribute("value"));
                chromium.AssertNoScriptErrors();
            }
        }

        /// <summary>
        /// Adds an element to an object through the detail panel, opens the overwork page from an
        /// object element and from an element, and exports.
        /// </summary>
        [Fact]
        public void RoadObjectsAddsAnElementToAnObjectOpensItsOverworksAndExports()
        {
            var b = OperatorAllRows();
            string name = Unique("Объект ");
            int region, road, element, objectElement, obj = AddObject(name, out region, out road, out element, out objectElement);
            b.Get("ModuleOper/RoadObject/RoadObjects.aspx");
            Choose(b, "RegionList", region);
            Grid(b, "gridRoadObject", "DETAIL|" + Row(b, name));
            // Clicking Add with no element chosen must return the message asking for the element
            // type.
            Button(b, "Button_Add");
            Assert.Contains("Обязательно выберите тип элемента!", b.Html);
            Button(b, "Button_Add", F(b.Field("ComboBox_Elements"), element.ToString(), b.Field("TextBox_Count"), "7", b.Field("TextBox_Length"), "2"));
            // AddObject's element has count 3, so a maximum of 7 shows that the new element was
            // stored.
            Assert.Equal(7.0, Convert.ToDouble(Active("SELECT MAX(COUNT) FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @p0", obj)));

            // DETAIL|0 expands the first element, and FOCUS|0 marks its first object element for
            // the overwork button.
            Grid(b, "gridViewElemObject", "DETAIL|0");
            Grid(b, "gridObjectElement", "FOCUS|0");
            Button(b, "Button_ObjElementOverwork");
            Assert.EndsWith("/ModuleOper/RoadObject/RoadOverObjects.aspx", b.Location.AbsolutePath);
            // The object-element button sends object, element and object element to
            // RoadOverObjects in the query string.
            Assert.Contains("&OBJECT_ID=" + obj + "&ELEMENT_ID=" + element + "&OBJECT_ELEMENT_ID=" + objectElement, b.Location.Query);

            b.Get("ModuleOper/RoadObject/RoadObjects.aspx");
            Choose(b, "RegionList", region);
            Grid(b, "gridRoadObject", "DETAIL|" + Row(b, name));
            Grid(b, "gridViewElemObject", "FOCUS|0");
            Button(b, "Button_ElementOverwork");
            // The element-level button sends region, road, object and element, with
            // OBJECT_ELEMENT_ID -1.
            Assert.Equal("?REGION_ID=" + region + "&ROAD_ID=" + road + "&OBJECT_ID=" + obj + "&ELEMENT_ID=" + element + "&OBJECT_ELEMENT_ID=-1", b.Location.Query);

            // The export runs on a fresh, unfiltered page.
            b.Get("ModuleOper/RoadObject/RoadObjects.aspx");
            Button(b, "Button_ExportToXLS");
            AssertXlsx(b);
        }

        /// <summary>
        /// Adds an agreement on a contract that holds the object. It then records the object as
        /// excluded, once refused without a contractor, and records a new count of 9 for its
        /// element.
        /// </summary>
        [Fact]
        public void DopContractExcludesAnObjectAndChangesTheCountOfAnElement()
        {
            var b = OperatorAllRows();
            string name = Unique("Доп ");
            int gen, contractor, contract = AddContract(name, out gen, out contractor);
            int region, road, element, objectElement, obj = AddObject(Unique("Объект "), out region, out road, out element, out objectElement);
            // The object is linked to the contract for months 1 to 48, the general contract's
            // whole span.
            Active("INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 1, 48)", contract, obj);
            b.Get("ModuleOper/PodrContr/DopContract.aspx");
            string form = Target(b, "gvDopContract") + "$DXEditForm$DXEditor";
            Grid(b, "gvDopContract", "ADDNEW");
            Grid(b, "gvDopContract", "UPDATE", F(form + "1", "1", form + "2", name, form + "4", contract.ToString(), form + "5", "1", form + "6", "12"));
            int dop = Convert.ToInt32(Active("SELECT C_DOP_CONTRACT FROM D_DOP_CONTRACT WHERE N_DOP_CONTRACT = @p0", name));
            // Focusing the agreement's row makes the excluded-object and changed-object grids work
            // within it.
            Grid(b, "gvDopContract", "FOCUS|" + Row(b, name));

            Grid(b, "gvDeletingObjects", "ADDNEW");
            Choose(b, "ComboBox_DelRegion", region);
            Choose(b, "ComboBox_DelObject", obj);
            Grid(b, "gvDeletingObjects", "UPDATE");
            // The required-field message's apostrophe is HTML-encoded as &#39; in the raw markup.
            Assert.Contains("Подрядчик&#39; не может быть пустым", b.Html);
            Choose(b, "ComboBox_DelContractor", contractor);
            Grid(b, "gvDeletingObjects", "UPDATE");
            Assert.Equal(contractor, Convert.ToInt32(Active("SELECT C_CONTRACTOR FROM D_DOP_CONTRACT_DEL WHERE C_DOP_CONTRACT = @p0 AND C_OBJECT = @p1", dop, obj)));
            // The summary label must read "1 объект" after the exclusion.
            Assert.Matches("Label_DelInfoAll2\"[^>]*>1 объект<", b.Html);

            Grid(b, "gvChangingObjects", "ADDNEW");
            Choose(b, "ComboBox_ChangingRegions", region);
            // the road and object lists follow the chosen region and road: a browser posts all three choices each time
            var chosen = F(b.Field("ComboBox_ChangingRegions"), region.ToString(), b.Field("ComboBox_ChangingRoads"), road.ToString(), b.Field("ComboBox_ChangingObjects"), obj.ToString());
            Post(b, b.Field("ComboBox_ChangingRoads"), "", chosen);
            Post(b, b.Field("ComboBox_ChangingObjects"), "", chosen);
            // DETAIL|0 opens the object's only element, and FOCUS|0 marks its only object element.
            // Both posts repeat the three choices.
            Grid(b, "gridElements", "DETAIL|0", chosen);
            Grid(b, "gridElementObjects", "FOCUS|0", chosen);
            chosen[b.Field("SpinEdit_CountNew")] = "9";
            // An image button submits its click as name.x and name.y coordinates. Posting both
            // with an empty target is how the form reports that click.
            chosen[b.Field("ImageButton_ChangingAdd") + ".x"] = "1";
            chosen[b.Field("ImageButton_ChangingAdd") + ".y"] = "1";
            Post(b, "", "", chosen);
            Assert.Equal(9.0, Convert.ToDouble(Active("SELECT COUNT_NEW FROM D_DOP_CONTRACT_CHANGE WHERE C_DOP_CONTRACT = @p0 AND C_OBJECT_ELEMENT = @p1", dop, objectElement)));
        }

        /// <summary>
        /// Gives a new operator a fresh object type and puts exactly one object into it. Adding all
        /// free objects must then bind only that object, plus the virtual object, to the contract.
        /// </summary>
        [Fact]
        public void ContractWithGenAddsAllFreeObjectsOfTheOperatorsObjectTypeAndTheVirtualObjects()
        {
            // an operator whose object type is a new one: "all objects" are then only the objects made here
            string name = Unique("ГК ");
            int type = NewId("INSERT INTO S_TYPE_OBJECT (N_TYPE_OBJECT) VALUES (@p0)", "Тип " + name);
            string login = Unique("op");
            int user = Db.AddUser(login, "Oper1pwd", 2);
            // The option row sets TYPE_OBJECT to the new type and shows all grid rows.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_OPTIONS (C_USER, TYPE_OBJECT, GRID_ROW_COUNT) VALUES (@p0, @p1, -1)", user, type);
            var b = new Browser();
            b.Login(login, "Oper1pwd");
            int gen, contractor, contract = AddContract(name, out gen, out contractor);
            int obj = AddObject(Unique("Объект ")), other = AddObject(Unique("Объект "));
            // Only obj takes the new type, and other keeps the type AddObject gave it, so other
            // must stay unbound.
            Active("UPDATE D_OBJECT SET C_TYPE_OBJECT = @p0 WHERE C_OBJECT = @p1", type, obj);
            int unit = NewId("INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (@p0, @p0, 2)", Unique("ед"));
            int virtualObject = NewId("INSERT INTO D_VIRTUAL_OBJECT (N_VIRTUAL_OBJECT, CODE_VIRTUAL_OBJECT, C_UNIT, COUNT_VALUE, USE_PLAN, USE_FACT) VALUES (@p0, @p0, @p1, 1, 1, 1)", Unique("Виртуальный "), unit);
            b.Get("ModuleOper/PodrContr/ContractWithGen.aspx");
            Grid(b, "gridGenContract", "DETAIL|" + Row(b, "ГК " + name));
            Grid(b, "gridPodr", "DETAIL|" + Row(b, "Подрядчик " + name, "gridPodr"));
            Button(b, "Button_AddAllObject");
            Assert.Equal(contract, Convert.ToInt32(Active("SELECT C_CONTRACT FROM D_OBJECT_CONTRACT WHERE C_OBJECT = @p0", obj)));
            Assert.Equal(1, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @p0", contract)));
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_OBJECT_CONTRACT WHERE C_OBJECT = @p0", other)));
            Assert.Equal(contract, Convert.ToInt32(Active("SELECT C_CONTRACT FROM D_VIRTUAL_OBJECT_CONTRACT WHERE C_VIRTUAL_OBJECT = @p0", virtualObject)));
        }

        /// <summary>
        /// In Chromium, adds a material resource to a work. The resource's name and a positive
        /// quantity are required.
        /// </summary>
        [Fact]
        public void SpravWorksAddsAMaterialToAWorkAndRefusesAResourceWithoutNameOrQuantity()
        {
            string name = Unique("Работа "), works = "div[id$=gridWork] ", costs = "div[id*=gridCost] ", details = "div[id*=gridDetail] ";
            int unit = NewId("INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (@p0, @p0, 2)", Unique("ед"));
            // The material's base cost is 100. Picking it in the editor must fill 100 into the
            // cost field.
            int material = NewId("INSERT INTO S_RES_MATERIAL (N_RES_MATERIAL, C_UNIT, CODE, COST_BASE, COST_CALC) VALUES (@p0, @p1, @p2, 100, 150)", "Материал " + name, unit, Unique("М-"));
            int work = NewId("INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, @p1, 0, 1)", name, unit);
            using (var c = OperatorBrowser("ModuleOper/Sprav/SpravWorks.aspx"))
            {
                c.Click(RowOf(c, works, name).FindElement(By.LinkText("Изменить")));
                // The resources of the building-materials cost row open inside the work's edit
                // form.
                c.Click(RowOf(c, costs, "Строительные материалы").FindElement(By.LinkText("Ресурсы")));
                ClickLink(c, details, "Добавить");
                ClickLink(c, details, "Сохранить");
                Assert.Contains("Необходимо ввести наименование!", c.Text);
                Choose(c, details + "select[name$=cbDetailName]", material);
                Assert.Equal("100", c.Find(details + "input[name$=tbDetailCost]").GetAttribute("value")); // the chosen resource fills its fields
                // A quantity of 0 is refused with the page's message before 2 is accepted.
                c.Type(details + "input[name$=tbDetailValue]", "0");
                ClickLink(c, details, "Сохранить");
                Assert.Contains("Количество должно быть больше нуля!", c.Text);
                c.Type(details + "input[name$=tbDetailValue]", "2");
                ClickLink(c, details, "Сохранить");
                Assert.Contains("Материал " + name, c.Find(details).Text);
                // The stored quantity is checked only after Применить in the cost grid and then
                // Сохранить in the work grid.
                ClickLink(c, costs, "Применить");
                ClickLink(c, works, "Сохранить");
                Assert.Equal(2.0, Convert.ToDouble(Active("SELECT VALUE FROM S_WORK_RES_MATERIAL WHERE C_WORK = @p0 AND C_RES_MATERIAL = @p1", work, material)));
            }
        }
    }
}

/*
 * Drives the curator and analysis pages of the site end to end and checks what they leave behind.
 * The facts seed rows straight into the databases through Db, log a user in with Browser (or
 * Chromium where the page must render client-side), then post back or call back with form fields
 * scraped from the page last loaded. Afterwards they check the rendered HTML, the database rows or
 * the exported workbooks. Contract builds one linked chain of rows with unique names, so
 * assertions on page text find exactly that fact's rows. Target, Post and Callback all read the
 * Browser's current Html, so a page must be loaded with Get before they, Choose or Box are used on
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using OpenQA.Selenium;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The curator's screens (ModuleKurator) and the analysis workbook (ModuleAnalisys).</summary>
    [Collection("Site")]
    public class KuratorTests
    {
        /// <summary>
        /// Supplies the explicit keys for the D_OBJECT and D_OBJECT_ELEMENT inserts, which set
        /// their key columns themselves instead of reading SCOPE_IDENTITY; Next(100000, 900000000)
        /// yields 100000 through 899999999.
        /// </summary>
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// Appends the first 6 of the 32 hex digits of a GUID in "N" format, so Unique("kur") gives
        /// a string such as "kur3f9a1c".
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>
        /// Runs an insert and returns the new identity: the appended SELECT runs in the same batch,
        /// so SCOPE_IDENTITY gives the value generated by this insert and not one from another
        /// scope; it is used only for tables that generate their own keys.
        /// </summary>
        private static int Worked(string sql, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
        }

        /// <summary>
        /// Returns the raw scalar for explicit-key inserts and for reads; the callers below treat
        /// null as no row and DBNull as a NULL column, as the asserts in
        /// JournalActTreeFiltersAndRemovesWorkFromAct and ActSanctionAddsSanctionAndChecksTheFields
        /// show.
        /// </summary>
        private static object WorkedScalar(string sql, params object[] values) { return Db.Scalar("SmetaWorkedConnectionString", sql, values); }

        /// <summary>A curator's contract in ArmWorked: object with one element, a work, a maker, journal rows (one of them in an act).</summary>
        private class Contract
        {
            public string Name, Work, ObjectName;
            /// <summary>
            /// Keys of the seeded rows: Id is the D_CONTRACT row, Act the D_ACT, JournalFree the
            /// journal row with no act, JournalInAct and JournalOld the rows attached to Act,
            /// Element and ObjectId the explicit object keys, ActSanction the sanction act and
            /// Sanction its S_SANCTION entry.
            /// </summary>
            public int Id, Act, JournalFree, JournalInAct, JournalOld, Element, ObjectId, ActSanction, Sanction;
            /// <summary>
            /// OldWork names the work written on a fixed past date; GenContractor and GenContract
            /// are the names the journal export is expected to contain.
            /// </summary>
            public string OldWork, SanctionName, GenContractor, GenContract;
            /// <summary>
            /// ObjectGuid is what a curator is linked by in D_USER_JOIN_SMETA, while ContractGuid
            /// goes into D_CONTRACT.UNIQUE_VALUE.
            /// </summary>
            public Guid ObjectGuid, ContractGuid;

            /// <summary>
            /// Inserts the rows in dependency order, each later insert passing keys returned by
            /// earlier ones: region and road before the object, unit before the element type and
            /// works, general contractor before general contract before contract, contract before
            /// act, act before the journal rows and sanction act that point at it.
            /// </summary>
            public Contract()
            {
                Name = Unique("Блок ");
                Work = Unique("Работа ");
                ObjectName = Unique("Объект ");
                int region = Worked("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1, 1, 1, 1, 1)", Unique("Район "));
                int road = Worked("INSERT INTO D_ROAD (N_ROAD) VALUES (@p0)", Unique("Дорога "));
                ObjectId = Rnd.Next(100000, 900000000);
                ObjectGuid = Guid.NewGuid();
                WorkedScalar("INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, UNIQUE_VALUE, LENGTH) VALUES (@p0, 1, @p1, @p2, 1, @p3, @p4, @p5, 2.5)",
                    ObjectId, region, road, ObjectName, Unique("K"), ObjectGuid);
                int unit = Worked("INSERT INTO S_UNIT (N_UNIT, COMMA) VALUES (N'м2', 2)");
                int elementType = Worked("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, @p1, 1)", Unique("Покрытие "), unit);
                Element = Rnd.Next(100000, 900000000);
                // The object element holds 10 units on the object just inserted; its random key is
                // what the journal rows refer to.
                WorkedScalar("INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, COUNT, LOCATION) VALUES (@p0, @p1, @p2, 10, N'справа')", Element, elementType, ObjectId);
                int work = Worked("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, COST_MATERIAL_NOW, PERIOD_REPEAT) VALUES (@p0, @p1, N'1.1', 100, 1)", Work, unit);
                ContractGuid = Guid.NewGuid();
                int contractor = Worked("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", Unique("Подрядчик "), Guid.NewGuid());
                // The assignment inside the argument stores the generated name in the field and
                // inserts the same text.
                int genContractor = Worked("INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0)", GenContractor = Unique("Генподрядчик "));
                int genContract = Worked("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, NUMBER, DATE_BEGIN, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @p1, N'ГК-1', '2024-01-01', 1, 12)",
                    GenContract = Unique("Госконтракт "), genContractor);
                // N_CONTRACT and N_BLOCK both receive Name, which is the text the journal page is
                // expected to show.
                Id = Worked("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, @p2, @p2, @p3)",
                    genContract, contractor, Name, ContractGuid);
                WorkedScalar("INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 1, 12)", Id, ObjectId);
                int maker = Worked("INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@p0, N'Мастер', 1, GETDATE(), GETDATE())", contractor);
                DateTime today = DateTime.Today;
                // When no D_MONTH row matches today and Scalar returns null, month key 1 is used
                // instead.
                int month = Convert.ToInt32(WorkedScalar("SELECT C_MONTH FROM D_MONTH WHERE YEAR = @p0 AND MONTH_NUM = @p1", today.Year, today.Month) ?? 1);
                // The act's date, start and end are all today, in the current month's C_MONTH.
                Act = Worked("INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END) VALUES (@p0, @p1, N'за месяц', 1, @p2, @p2, @p2)", Id, month, today);
                // JournalFree has no act and IS_CONTROLLED 0 (5 units at 100); the journal facts
                // accept, refuse or untick this row.
                JournalFree = Worked("INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED, COSTONEWORK_NOW) VALUES (@p0, @p1, @p2, 0, @p3, 5, 0, 100)", Element, work, maker, today);
                OldWork = Unique("Прошлогодняя ");
                int oldWork = Worked("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, COST_MATERIAL_NOW, PERIOD_REPEAT) VALUES (@p0, @p1, N'1.2', 50, 1)", OldWork, unit);
                // JournalOld uses a second work on a fixed past date, yet is attached to the same
                // Act and already controlled (3 units at 50); its date lets the year filters
                // separate it from the rows dated today.
                JournalOld = Worked("INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_ACT, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED, COSTONEWORK_NOW) VALUES (@p0, @p1, @p2, @p3, 0, '2024-03-10', 3, 1, 50)", Element, oldWork, maker, Act);
                int group = Worked("INSERT INTO S_SANCTION_GROUP (C_SEASON, N_SANCTION_GROUP, CLAIM) VALUES (1, @p0, N'')", Unique("Группа "));
                SanctionName = Unique("Нарушение ");
                // The penalty of 1500.5 feeds the total that
                // ActSanctionAddsSanctionAndChecksTheFields expects.
                Sanction = Worked("INSERT INTO S_SANCTION (C_SANCTION_GROUP, CODE, N_SANCTION, PENALTY) VALUES (@p0, N'С1', @p1, 1500.5)", group, SanctionName);
                ActSanction = Worked("INSERT INTO D_ACT_SANCTION (C_ACT, N_ACT_SANCTION, C_USER, USER_DISPLAY_NAME, DATE_CREATE) VALUES (@p0, N'Акт проверки', 1, N'Куратор', GETDATE())", Act);
                // JournalInAct repeats JournalFree's work but lies in Act, dated today and
                // controlled (7 units at 100); it is the row the act tree removes from the act.
                JournalInAct = Worked("INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_ACT, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED, COSTONEWORK_NOW) VALUES (@p0, @p1, @p2, @p3, 0, @p4, 7, 1, 100)", Element, work, maker, Act, today);
            }
        }

        /// <summary>A curator (role 4) with all grid rows on one page, linked to the contract's object (KIND 3) as SpravKurator links it; logged in.</summary>
        private static Browser Curator(Contract contract, out int user, string password = "Kurator1")
        {
            var browser = new Browser();
            // NewCurator runs before Login, so the user, its options and its object link already
            // exist when the session starts.
            browser.Login(NewCurator(contract, out user, password), password);
            return browser;
        }

        /// <summary>The curator's login.</summary>
        private static string NewCurator(Contract contract, out int user, string password)
        {
            string login = Unique("kur");
            user = Db.AddUser(login, password, 4);
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_OPTIONS (C_USER, TYPE_OBJECT, GRID_ROW_COUNT) VALUES (@p0, 1, -1)", user);
            // With a null contract the curator has no linked object; the facts use this to reach
            // the ContractsUnknown page.
            if (contract != null)
            {
                // The link goes through the object's GUID, so the curator reaches the contract
                // through its object; JournalActTreeFiltersByYear adds a second row like this for
                // another object.
                Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 3, @p1)", user, contract.ObjectGuid);
            }
            return login;
        }

        /// <summary>
        /// Same as the overload above with the new user's key thrown away.
        /// </summary>
        private static Browser Curator(Contract contract)
        {
            int user;
            return Curator(contract, out user);
        }

        /// <summary>The UniqueID of the control whose ID ends with the given one (from its hidden state field or its name).</summary>
        private static string Target(Browser b, string id)
        {
            // First looks for any quoted name ending in "$" plus the id, such as
            // "ctl00$Main$gridView" for "gridView"; the first match in the page wins when several
            // controls end with the same id.
            Match m = Regex.Match(b.Html, "\"([\\w$]*\\$" + Regex.Escape(id) + ")\"");
            if (m.Success) return m.Groups[1].Value;
            // Falls back to a client id ending in "_" plus the id and turns every underscore into
            // "$", so id="ctl00_Main_gridView" gives "ctl00$Main$gridView"; failing both, whatever
            // Browser.Field returns for the id is used.
            m = Regex.Match(b.Html, "id=\"([^\"]*_" + Regex.Escape(id) + ")\"");
            return m.Success ? m.Groups[1].Value.Replace("_", "$") : b.Field(id);
        }

        private static Dictionary<string, string> F(params string[] kv)
        {
            var d = new Dictionary<string, string>();
            // Reads the arguments as key, value pairs; a trailing key without a value is dropped
            // and a repeated key keeps its last value, so F("a", "1", "b") gives only a=1, and
            // null values are kept for Post to treat as removals.
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Posts the control's own event (button click, combo change, grid/tree command) with the page's fields:
        /// the hidden state of the DevExpress controls (id before name) and the selected options of the combos.
        /// </summary>
        private static string Post(Browser b, string id, string argument = "", Dictionary<string, string> fields = null)
        {
            var form = new Dictionary<string, string>();
            // Rebuilds the form the browser would send from every input tag in the current page.
            foreach (Match m in Regex.Matches(b.Html, "<input\\s[^>]*>"))
            {
                // A missing type attribute counts as "text", as in HTML.
                string input = m.Value, type = Attr(input, "type") ?? "text", name = Attr(input, "name");
                // Inputs with no name or a name starting with "__" are left out of the form built
                // here, and so are buttons and file inputs, so no button counts as clicked; the
                // control that acts is given as the event target instead.
                if (name == null || name.StartsWith("__") || type == "file" || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !input.Contains("checked")) continue;
                // A ticked checkbox with no value sends "on", as browsers do; other inputs with no
                // value send an empty string.
                form[name] = Attr(input, "value") ?? (type == "checkbox" ? "on" : "");
            }
            // Matches each select with its body up to the first closing tag; Singleline lets the
            // body span lines.
            foreach (Match m in Regex.Matches(b.Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>((?:(?!</select>).)*)</select>", RegexOptions.Singleline))
            {
                // Only an option written exactly as value="..." selected="selected" is taken; a
                // select with no such option adds nothing to the form.
                Match sel = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected=\"selected\"");
                if (sel.Success) form[m.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(sel.Groups[1].Value);
            }
            if (fields != null)
                foreach (var f in fields) if (f.Value == null) form.Remove(f.Key); else form[f.Key] = f.Value;
            // An empty id posts with no event target, which is how Callback sends its request.
            return b.PostBack(form, id.Length == 0 ? "" : Target(b, id), argument);
        }

        private static string Attr(string tag, string name)
        {
            // The whitespace before the name keeps, for example, "name" from matching inside
            // "data-name"; only double-quoted values are read, and null means the attribute is
            // absent rather than empty.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? System.Web.HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>An ASP.NET callback of the control with the page's fields (as WebForm_DoCallback sends it); returns the answer.</summary>
        private static string Callback(Browser b, string id, string argument, Dictionary<string, string> fields = null)
        {
            // A dictionary passed in is changed in place; the callback id and parameter sit
            // alongside the page's scraped fields because Post adds those as well.
            var f = fields ?? new Dictionary<string, string>();
            f["__CALLBACKID"] = Target(b, id);
            f["__CALLBACKPARAM"] = argument;
            return Post(b, "", "", f);
        }

        private static bool Shown(Browser b, string popupId)
        {
            // Matches only a popup rendered with this exact attribute order and an inline
            // display:block style.
            return Regex.IsMatch(b.Html, "id=\"[^\"]*" + popupId + "\" class=\"dxpcControl\" style=\"display:block");
        }

        /// <summary>The options of a combo box as rendered.</summary>
        private static string Items(Browser b, string id)
        {
            // The lazy match stops at the first closing tag; with no match the group is an empty
            // string, so a Contains assert fails instead of throwing.
            return Regex.Match(b.Html, "<select[^>]*name=\"" + Regex.Escape(b.Field(id)) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>Selects the combo's item by its value and posts the change.</summary>
        private static string Choose(Browser b, string id, object value)
        {
            // Sets the select's field to the value's string form and posts with the combo as event
            // target, as an automatic postback on change would.
            return Post(b, id, "", F(b.Field(id), Convert.ToString(value)));
        }

        [Fact]
        public void CuratorWithoutObjectsIsSentToContractsUnknown()
        {
            var b = Curator(null);
            // Each of these pages needs a linked object, so each must redirect to the same notice.
            foreach (var page in new[] { "ModuleKurator/Journal.aspx", "ModuleKurator/JournalActKurator.aspx", "ModuleKurator/ActSanctionKurator.aspx", "ModuleKurator/Reports/ActPriemkiDetail.aspx" })
            {
                b.Get(page);
                Assert.EndsWith("/ModuleKurator/Journal/ContractsUnknown.aspx", b.Location.AbsolutePath);
                Assert.Contains("не закреплено ни одного объекта", b.Html);
            }
        }

        [Fact]
        public void JournalShowsCuratorWorksAndAcceptsSelected()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/Journal.aspx");
            Assert.Equal(HttpStatusCode.OK, b.Status);
            Assert.Contains(c.Name, b.Html);
            Assert.Contains(c.Work, b.Html);
            Assert.Contains("Не проверена", b.Html);

            // The grid's UniqueID is needed because its selection is posted in the field named
            // after it with "$SEL".
            string grid = Target(b, "gridView");
            // The selection holds only JournalFree's key, so menu item "0" acts on that row alone.
            Post(b, "MenuInstruments", "0", F(grid + "$SEL", c.JournalFree.ToString()));
            Assert.Equal(1, Convert.ToInt32(WorkedScalar("SELECT IS_CONTROLLED FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalFree)));
            Assert.Contains("Принята", b.Html);
        }

        [Fact]
        public void JournalShowsTheVehiclesOfAWorkInItsDetailRow()
        {
            var c = new Contract();
            // The vehicle row is attached to JournalFree, the only journal row of the contract
            // outside an act.
            WorkedScalar("INSERT INTO D_JOURNAL_VEHICLE (C_JOURNAL, VEHICLE_ID, VEHICLE_NAME, VEHICLE_TYPE) VALUES (@p0, 7, N'Камаз 55111', N'Самосвал')", c.JournalFree);
            int user;
            // The detail row is expanded by a click in a real browser, so Chromium is used and the
            // rendered text is read instead of the HTML.
            using (var chromium = new Chromium())
            {
                chromium.Login(NewCurator(c, out user, "Kurator1"), "Kurator1");
                chromium.Go("ModuleKurator/Journal.aspx");
                chromium.Click(chromium.Find("div[id$=gridView]").FindElement(By.LinkText("+")));
                string detail = chromium.Find("div[id$=gridView] .dxgvDetailRow").Text;
                // The assert expects the raw column name in the detail text as well as the vehicle
                // itself.
                Assert.Contains("VEHICLE_NAME", detail);
                Assert.Contains("Камаз 55111", detail);
            }
        }

        [Fact]
        public void JournalActTreeFiltersAndRemovesWorkFromAct()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/JournalActKurator.aspx");
            Assert.Equal(HttpStatusCode.OK, b.Status);
            Assert.Contains("за месяц", b.Html);
            Assert.Contains(c.Work, b.Html);
            // The tree shows the act's year as a node of its own.
            Assert.Contains(">" + DateTime.Today.Year + "<", b.Html);
            Match icon = Regex.Match(b.Html, "<img [^>]*src=\"/([^\"]+)\" alt=\"Удалить\"");
            Assert.True(icon.Success, "the delete icon has no image");
            // The icon is fetched by a fresh Browser with no login, and the body must contain
            // "PNG", which the signature at the start of every PNG file holds.
            Assert.Contains("PNG", new Browser().Get(icon.Groups[1].Value));

            Post(b, "treeList", "DELETE|" + c.JournalInAct);
            // C_ACT becomes NULL while the journal row itself stays, so the scalar is DBNull and
            // not null.
            Assert.True(WorkedScalar("SELECT C_ACT FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalInAct) is DBNull);
            Assert.Contains("за месяц", b.Html);
            // The act stays in the tree because JournalOld, with another work, still belongs to
            // it, while c.Work disappears because the tree lists only works attached to acts.
            Assert.DoesNotContain(c.Work, b.Html);
        }
        [Fact]
        public void JournalMarksWorksControlledOneByOneAndAll()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/Journal.aspx");
            // "all controlled" in any row marks every work of the journal
            Post(b, Box(b, "simple-row", "cbSelectAll"), "", F(b.Field(Box(b, "simple-row", "cbSelectAll")), "on"));
            Assert.Equal(1, Convert.ToInt32(WorkedScalar("SELECT IS_CONTROLLED FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalFree)));
            Assert.Equal(1, Convert.ToInt32(WorkedScalar("SELECT IS_CONTROLLED FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalInAct)));
            Assert.Contains("Принята", b.Html);

            // the row's own box clears the mark of that work only
            string box = Box(b, "controlled-row", "checkboxControlled");
            Post(b, box, "", F(b.Field(box), null));
            Assert.Equal(0, Convert.ToInt32(WorkedScalar("SELECT IS_CONTROLLED FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalFree)));
            Assert.Equal(1, Convert.ToInt32(WorkedScalar("SELECT IS_CONTROLLED FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalInAct)));
        }

        /// <summary>The id (below the grid) of a tick box in the first grid row of the given class.</summary>
        private static string Box(Browser b, string rowClass, string id)
        {
            // The match runs from a row with the given class to the first field name inside that
            // row, stopping before the row closes, and keeps only the part after "gridView$";
            // Target later finds the full name through its trailing "$" search, and an empty
            // result makes Post send no event target.
            return Regex.Match(b.Html, "class=\"" + rowClass + "\"(?:(?!</tr>).)*?name=\"[^\"]*gridView\\$([^\"]*\\$" + id + ")\"", RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void JournalRefusesSelectedWithCommentAndSavesCuratorComment()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/Journal.aspx");
            string grid = Target(b, "gridView");
            // The callback passes JournalFree as the grid selection so the comment popup works on
            // that row; the page is loaded again before the next post.
            Callback(b, "commentPopupCallbackPanel", "", F(grid + "$SEL", c.JournalFree.ToString()));
            b.Get("ModuleKurator/Journal.aspx");
            Post(b, "btnRefuseWorks", "", F(b.Field("commentMemo"), "Не выполнено"));
            // Refusing stores the curator's comment in D_COMMENT and leaves the row uncontrolled.
            Assert.Equal("Не выполнено", WorkedScalar("SELECT COMMENT_KURATOR FROM D_COMMENT WHERE C_JOURNAL = @p0", c.JournalFree));
            Assert.Equal(0, Convert.ToInt32(WorkedScalar("SELECT IS_CONTROLLED FROM D_JOURNAL WHERE C_JOURNAL = @p0", c.JournalFree)));

            // The callback parameter is the journal key, and its answer is expected to hold the
            // stored comment.
            string answer = Callback(b, "popupCommentCallbackPanel", c.JournalFree.ToString());
            Assert.Contains("Не выполнено", answer);
            b.Get("ModuleKurator/Journal.aspx");
            // Saving replaces the comment stored for the same journal row.
            Post(b, "btnSaveComment", "", F(b.Field("lbCommentKurator"), "Переделать"));
            Assert.Equal("Переделать", WorkedScalar("SELECT COMMENT_KURATOR FROM D_COMMENT WHERE C_JOURNAL = @p0", c.JournalFree));
            Assert.Contains("Переделать", b.Html);
        }

        [Fact]
        public void JournalActTreeFiltersByYear()
        {
            Contract c = new Contract(), other = new Contract();
            int user;
            string login = NewCurator(c, out user, "Kurator1");
            // The second contract's object is linked to the same curator the same way NewCurator
            // links the first one.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 3, @p1)", user, other.ObjectGuid);
            var b = new Browser();
            b.Login(login, "Kurator1");
            b.Get("ModuleKurator/JournalActKurator.aspx");
            // With no year filter both the past-dated and today's works of the contract are
            // listed.
            Choose(b, "ComboBox_Contract", c.Id);
            Assert.Contains(c.OldWork, b.Html);
            Assert.Contains(c.Work, b.Html);

            // The past year keeps only JournalOld, which is dated in that year.
            Choose(b, "cbFilterYear", 2024);
            Assert.Contains(c.OldWork, b.Html);
            Assert.DoesNotContain(c.Work, b.Html);
            Assert.Contains("Март", b.Html); // the month filter now lists the months of 2024 that have works

            Choose(b, "ComboBox_Contract", other.Id); // the last contract's year filter does not hide the next one's works
            Assert.Contains(other.Work, b.Html);
        }

        [Fact]
        public void JournalActEditFormListsTheMonthsOfTheChosenYear()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/JournalActKurator.aspx");
            // The first StartEdit('...') call in the page supplies the node key for the tree's
            // edit command.
            Post(b, "treeList", "STARTEDIT|" + Regex.Match(b.Html, "StartEdit\\('([^']+)'\\)").Groups[1].Value);
            Choose(b, "cbActYear", 2024);
            // The chosen year must come back selected in the edit form's year combo.
            Assert.Contains("value=\"2024\" selected", Items(b, "cbActYear"));
            Assert.Contains("Март", Items(b, "cbActMonth"));
        }

        [Fact]
        public void JournalActTreeFiltersByRoadObjectAndElement()
        {
            var c = new Contract();
            // a second object of the contract on another road, with another element and a work in the same act
            string road = Unique("Дорога "), obj = Unique("Объект "), element = Unique("Ограждение "), work = Unique("Работа ");
            int roadId = Worked("INSERT INTO D_ROAD (N_ROAD) VALUES (@p0)", road), objId = Rnd.Next(100000, 900000000), elementId = Rnd.Next(100000, 900000000);
            // The second object copies the first one's type, region, category and length but gets
            // the new road, a new name, code and GUID; no D_USER_JOIN_SMETA row is added for it,
            // yet the asserts expect its work to show.
            WorkedScalar("INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, UNIQUE_VALUE, LENGTH) " +
                "SELECT @p0, C_TYPE_OBJECT, C_REGION, @p1, C_EXPL_CATEGORY, @p2, @p3, @p4, LENGTH FROM D_OBJECT WHERE C_OBJECT = @p5", objId, roadId, obj, Unique("K"), Guid.NewGuid(), c.ObjectId);
            WorkedScalar("INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 1, 12)", c.Id, objId);
            // The new element type takes its object type and unit from the type of the contract's
            // first element, looked up through that object element.
            int elementType = Worked("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) SELECT @p0, C_TYPE_OBJECT, C_UNIT, 1 FROM S_ELEMENT " +
                "WHERE C_ELEMENT = (SELECT C_ELEMENT FROM D_OBJECT_ELEMENT WHERE C_OBJECT_ELEMENT = @p1)", element, c.Element);
            WorkedScalar("INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, COUNT, LOCATION) VALUES (@p0, @p1, @p2, 4, N'слева')", elementId, elementType, objId);
            int workId = Worked("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, COST_MATERIAL_NOW, PERIOD_REPEAT) SELECT @p0, C_UNIT, N'1.3', 10, 1 FROM S_ELEMENT WHERE C_ELEMENT = @p1", work, elementType);
            // The new journal row copies maker, act and date from JournalInAct, so the new work
            // sits in the same act on the same day (2 units at 10).
            WorkedScalar("INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_ACT, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED, COSTONEWORK_NOW) " +
                "SELECT @p0, @p1, C_MAKER, C_ACT, 0, DATE, 2, 1, 10 FROM D_JOURNAL WHERE C_JOURNAL = @p2", elementId, workId, c.JournalInAct);

            var b = Curator(c);
            b.Get("ModuleKurator/JournalActKurator.aspx");
            string roadList = Items(b, "cbFilterRoad"), elementList = Items(b, "cbFilterElement");
            Assert.Contains(road, roadList);
            Assert.Equal(3, Regex.Matches(roadList, "<option").Count); // "(Все)" and the roads of both objects
            Assert.Contains(element, elementList);
            Assert.Contains("Покрытие ", elementList);

            // Choosing the new road must hide both of the first object's works, which lie on the
            // first road.
            Choose(b, "cbFilterRoad", roadId);
            Assert.Contains(work, b.Html);
            Assert.DoesNotContain(c.Work, b.Html);
            Assert.DoesNotContain(c.OldWork, b.Html);
            Assert.Contains(obj, Items(b, "cbFilterObject")); // the object list now holds the road's objects only
            Assert.DoesNotContain(c.ObjectName, Items(b, "cbFilterObject"));
        }

        [Fact]
        public void ActSanctionAddsSanctionAndChecksTheFields()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/ActSanctionKurator.aspx");
            Assert.Contains("Акт проверки", b.Html);
            // Choosing the sanction act lists the objects of its contract.
            Choose(b, "ComboBox_ActSanction", c.ActSanction);
            Assert.Contains(c.ObjectName, b.Html);

            Post(b, "Button_AddSanction");
            // The update is posted with empty fields, so the page must name the missing location
            // and write no detail row.
            Post(b, "gridView", "UPDATE");
            Assert.Contains("Для указания местоположения нарушения необходимо заполнить", b.Html);
            Assert.Null(WorkedScalar("SELECT C_DETAIL FROM D_ACT_SANCTION_DETAIL WHERE C_ACT_SANCTION = @p0", c.ActSanction));

            // With object, sanction, value 2 and location filled in, one detail row is written.
            Post(b, "gridView", "UPDATE", F(b.Field("ComboBox_SelectObject"), c.ObjectId.ToString(), b.Field("ComboBox_SelectSanction"), c.Sanction.ToString(),
                b.Field("SpinEdit_SanctionValue"), "2", b.Field("TextBox_SelectLocation"), "у моста"));
            Assert.Equal(2.0, Convert.ToDouble(WorkedScalar("SELECT SANCTION_VALUE FROM D_ACT_SANCTION_DETAIL WHERE C_ACT_SANCTION = @p0 AND SANCTION_COMMENTS = N'у моста'", c.ActSanction)));
            // The total shown is the value times the penalty: 2 x 1500.5 = 3001.
            Assert.Contains("3001", b.Html);
        }

        [Fact]
        public void ActPriemkiDetailShowsActAndExportsIt()
        {
            var c = new Contract();
            int user;
            var b = Curator(c, out user);
            b.Get("ModuleKurator/Reports/ActPriemkiDetail.aspx");
            Post(b, "Button_ExportToXLS");
            // An xlsx file is a zip archive and starts with "PK", so any other start means no
            // workbook came back.
            Assert.DoesNotContain("PK", b.Html.Substring(0, 2)); // no act chosen: nothing to export

            // The act holds JournalInAct and JournalOld, so both works must appear.
            Choose(b, "ComboBox_Acts", c.Act);
            Assert.Contains(c.Work, b.Html);
            Assert.Contains(c.OldWork, b.Html);
            Post(b, "Button_ExportToXLS");
            Assert.StartsWith("PK", b.Html);
            // The export leaves a row in TABLES_REPORTS_DETAIL for this user.
            object link = Db.Scalar("SmetaActiveConnectionString", "SELECT REPORT_LINK FROM TABLES_REPORTS_DETAIL WHERE C_USER = @p0 AND C_REPORT = 500", user);
            Assert.NotNull(link);

            b.Get("ModuleKurator/Report/ReportArchive.aspx");
            Assert.Contains("Детализация акта приёмки", b.Html);
            Match href = Regex.Match(b.Html, "href=\"([^\"]*ModuleKurator/Reports/Kurator/500[^\"]*)\"");
            Assert.True(href.Success);
            // The archive link is fetched by a fresh Browser with no session; a null body becomes
            // an empty string, so the assert fails instead of throwing.
            Assert.StartsWith("PK", new Browser().Get(href.Groups[1].Value.TrimStart('/')) ?? "");
        }

        [Fact]
        public void ReportDocsRequiresYearThenMakesDocument()
        {
            var c = new Contract();
            var b = Curator(c);
            b.Get("ModuleKurator/Reports/KuratorReportDocs.aspx");
            Choose(b, "ListBox_Reports", 216);
            Post(b, "btnRunReport");
            // The message is compared after decoding, with any remaining "&#39;" turned into an
            // apostrophe.
            Assert.Contains("Поле 'Период действия (год)' является обязательным для заполнения", System.Web.HttpUtility.HtmlDecode(b.Html).Replace("&#39;", "'"));

            Choose(b, "ComboBox_CalcPeriod", DateTime.Today.Year);
            // The month field receives the D_MONTH key for the current month, not the month
            // number.
            Post(b, "btnRunReport", "", F(b.Field("ComboBox_CalcMonth"), WorkedScalar("SELECT C_MONTH FROM D_MONTH WHERE YEAR = @p0 AND MONTH_NUM = @p1", DateTime.Today.Year, DateTime.Today.Month).ToString()));
            Assert.Contains("KuratorReportDocs.aspx?ID=", b.Location.PathAndQuery);
            // After the redirect to the ?ID= address the page is followed through its refresh
            // before the link is looked for; if no link appears, the assert message carries the
            // Label_Process text.
            b.FollowRefresh();
            Match href = Regex.Match(b.Html, "href=\"([^\"]*ModuleKurator/Reports/Kurator/216[^\"]*)\"");
            Assert.True(href.Success, Regex.Match(b.Html, "Label_Process\"[^>]*>[^<]*").Value);
            Assert.StartsWith("PK", b.Get(href.Groups[1].Value.TrimStart('/')));
        }

        [Fact]
        public void ReportDocsOpenedFirstMakesTheDocumentsOfTheCuratorsActs()
        {
            var c = new Contract();
            var b = Curator(c); // straight to the documents: none of the journal pages has run in this session
            string month = WorkedScalar("SELECT C_MONTH FROM D_MONTH WHERE YEAR = @p0 AND MONTH_NUM = @p1", DateTime.Today.Year, DateTime.Today.Month).ToString();
            // Each tuple holds the report item to choose, the combo listing its acts, and the act
            // key that combo must offer.
            foreach (var document in new[] { Tuple.Create(210, "ComboBox_ActPriemki", c.Act), Tuple.Create(214, "ComboBox_ActSanction", c.ActSanction) })
            {
                b.Get("ModuleKurator/Reports/KuratorReportDocs.aspx");
                Choose(b, "ListBox_Reports", document.Item1);
                Choose(b, "ComboBox_CalcPeriod", DateTime.Today.Year);
                // The act key has to be offered once the current year is chosen, with no journal
                // page opened before in this session.
                Assert.Contains("value=\"" + document.Item3 + "\"", Items(b, document.Item2));
                Post(b, "btnRunReport", "", F(b.Field(document.Item2), document.Item3.ToString(), b.Field("ComboBox_CalcMonth"), month));
                b.FollowRefresh();
                Assert.Matches("href=\"[^\"]*ModuleKurator/Reports/Kurator/" + document.Item1, b.Html);
            }
        }

        [Fact]
        public void MessagesAndExchangeFilesWorkForTheCurator()
        {
            string login = Unique("mail");
            // The receiver is a separate user, so the sent message can be found by its key.
            int receiver = Db.AddUser(login, "secret", 3);
            string subject = Unique("Тема ");
            var b = Curator(null);
            b.Get("ModuleKurator/Messages.aspx");
            Post(b, "ASPxMenu2", "5");
            Post(b, "btnSendMessage", "", F(b.Field("tbSubject"), subject, b.Field("tbMessage"), "Текст"));
            // Without cbReceiver the send must bring up the confirmation popup.
            Assert.True(Shown(b, "pcConformation")); // no receiver chosen
            Post(b, "btnSendMessage", "", F(b.Field("cbReceiver"), receiver.ToString(), b.Field("tbSubject"), subject, b.Field("tbMessage"), "Текст"));
            Assert.Contains("Сообщение отправлено.", b.Html);
            // Subject and receiver together identify the stored message because the subject is
            // unique.
            Assert.NotNull(Db.Scalar("SmetaDBConnectionString", "SELECT C_MESSAGE FROM D_MESSAGE WHERE C_RECEIVER = @p0 AND N_SUBJECT = @p1", receiver, subject));

            b.Get("ModuleKurator/ExchangeFiles.aspx");
            Assert.Equal(HttpStatusCode.OK, b.Status);
            Assert.Contains("cbReceiver", b.Html);
        }

        [Fact]
        public void ChangePasswordChecksInputAndChangesIt()
        {
            int user;
            var b = Curator(null, out user, "Kurator1");
            b.Get("ModuleKurator/Security/ChangePassword.aspx");
            // Posts the three fields on the page the previous call returned and returns the
            // LabelError text, or an empty string when no such label is found.
            Func<string, string, string, string> change = (old, pwd, repeat) =>
            {
                Post(b, "Button_ChangePassword", "", F(b.Field("TextBox_OldPass"), old, b.Field("TextBox_NewPass"), pwd, b.Field("TextBox_RepeatPass"), repeat));
                return Regex.Match(b.Html, "LabelError\"[^>]*>([^<]*)<").Groups[1].Value;
            };
            // Every failing call leaves the password unchanged, so "Kurator1" still works as the
            // old password in the next call.
            Assert.Equal("Ошибка ввода нового пароля", change("Kurator1", "", ""));
            Assert.StartsWith("Ошибка ввода в поле подтверждения пароля", change("Kurator1", "Newpass1", "Other111"));
            Assert.Equal("Новый пароль должен содержать не менее 6 символов", change("Kurator1", "abc", "abc"));
            Assert.Equal("Ошибка ввода старого пароля", change("wrong", "Newpass1", "Newpass1"));
            change("Kurator1", "Newpass1", "Newpass1");
            Assert.Contains("Пароль пользователя успешно изменён!", b.Html);

            // A fresh session must log in with the new password and land on the curator's start
            // page.
            var again = new Browser();
            string login = (string)Db.Scalar("SmetaDBConnectionString", "SELECT LOGIN FROM D_USER WHERE C_USER = @p0", user);
            again.Login(login, "Newpass1");
            Assert.EndsWith("/ModuleKurator/KuratorInfo.aspx", again.Location.AbsolutePath);
        }

        [Fact]
        public void SendMailStoresRequestAndAsksForMissingFile()
        {
            var b = Curator(null);
            b.Get("ModuleKurator/Support/SendMail.aspx");
            string text = Unique("Просьба ");
            // With option "1" and no file chosen, the request is refused and no D_MESSAGES row is
            // written.
            Post(b, "btnSendMail", "", F(b.Field("tbContactEmail"), "k@example.org", b.Field("tbEmailText"), text, b.Field("radioList"), "1"));
            Assert.Contains("Выберите файл для отправки", b.Html);
            Assert.Null(Db.Scalar("ArmSupportConnectionString", "SELECT MESSAGE_TYPE FROM D_MESSAGES WHERE MESSAGE_TEXT = @p0", text));

            Post(b, "btnSendMail", "", F(b.Field("tbContactEmail"), "k@example.org", b.Field("tbEmailText"), text, b.Field("radioList"), "0"));
            Assert.Contains("Обращение отправлено", b.Html);
            // Option "0" sends without a file and stores the request with MESSAGE_TYPE 1.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("ArmSupportConnectionString", "SELECT MESSAGE_TYPE FROM D_MESSAGES WHERE MESSAGE_TEXT = @p0 AND ORGANIZATION_NAME = N'Куратор'", text)));
        }

        [Fact]
        public void OptionsHelpAndMenuPagesOpen()
        {
            var b = Curator(null);
            b.Get("ModuleKurator/Report/KuratorHelp.aspx");
            Assert.Contains("Справка куратора", b.Html);
            b.Get("ModuleKurator/Options.aspx");
            // Saving posts the options page as scraped, with no fields changed.
            Post(b, "Button_Save");
            Assert.Contains("Настройки успешно сохранены", b.Html);
            Post(b, "Button_Notif_OK");
            Assert.EndsWith("/ModuleKurator/Journal/ContractsUnknown.aspx", b.Location.AbsolutePath); // Journal.aspx, which has no contract for this curator
        }

        [Fact]
        public void AnalysisWorkbookHoldsTheFiguresOfTheChosenYearAndMonths()
        {
            string login = Unique("ana");
            int user = Db.AddUser(login, "Analyst1", 5);
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_OPTIONS (C_USER, TYPE_OBJECT, GRID_ROW_COUNT) VALUES (@p0, 1, -1)", user);
            // One batch carries the keys forward through T-SQL variables; tables without identity
            // get MAX + 1 keys, and region, road, category and element type are referred to by key
            // 1 instead of being created.
            Db.Scalar("SmetaActiveConnectionString", // a work of 4 x 25 written into the journal in March 2027
                "INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, NEWID(), 0); DECLARE @cr int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, NUMBER, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, N'1', 37, 48); DECLARE @gc int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@gc, @cr, 1, @p0, @p0, NEWID()); DECLARE @c int = SCOPE_IDENTITY(); " +
                "DECLARE @o int = (SELECT ISNULL(MAX(C_OBJECT), 0) + 1 FROM D_OBJECT); " +
                "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE) VALUES (@o, 1, 1, 1, 1, @p0, @p0); " +
                "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@c, @o, 37, 48); " +
                "DECLARE @oe int = (SELECT ISNULL(MAX(C_OBJECT_ELEMENT), 0) + 1 FROM D_OBJECT_ELEMENT); " +
                "INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, COUNT) VALUES (@oe, 1, @o, 1); " +
                "INSERT INTO S_UNIT (N_UNIT, COMMA) VALUES (N'шт', 0); DECLARE @u int = SCOPE_IDENTITY(); " +
                "INSERT INTO S_WORK (N_WORK, C_UNIT, KIND, PERIOD_REPEAT) VALUES (@p0, @u, 0, 1); DECLARE @w int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@cr, @p0, 1, GETDATE(), GETDATE()); DECLARE @mk int = SCOPE_IDENTITY(); " +
                "INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED, COSTONEWORK_NOW) VALUES (@oe, @w, @mk, 0, '2027-03-10', 4, 1, 25)", Unique("Анализ "));
            var b = new Browser();
            b.Login(login, "Analyst1");
            b.Get("ModuleAnalisys/Analisys.aspx");
            // Ticking the region box must add the region level to the first level combo.
            Post(b, "CheckBox_Region", "", F(b.Field("CheckBox_Region"), "on"));
            Assert.Contains("Район", Regex.Match(b.Html, "ComboBox_Level1_I\"[^>]*>.*?</select>", RegexOptions.Singleline).Value);
            Choose(b, "ComboBox_LevelYear", 2027);
            Post(b, "Button_RunReport", "", F(b.Field("ComboBox_LevelMonthBegin"), "39", b.Field("ComboBox_LevelMonthEnd"), "40")); // March to April 2027
            Assert.Contains("Analisys.aspx?ID=", b.Location.PathAndQuery);
            b.FollowRefresh();
            Match href = Regex.Match(b.Html, "href=\"/([^\"]*Reports/ModuleAnalisys/[^\"]*)\"");
            Assert.True(href.Success, Regex.Match(b.Html, "LabelRun\"[^>]*>[^<]*").Value);
            var client = b.Client;
            // The report is downloaded with the browser's own client, and the sheet at index 1 is
            // read.
            var sheet = new OfficeOpenXml.ExcelPackage(new System.IO.MemoryStream(client.GetByteArrayAsync(href.Groups[1].Value).Result)).Workbook.Worksheets[1];
            // The expected figure sums every journal row of that month in the database, not only
            // this fact's 4 x 25 = 100. It is typed as object, so the array below is inferred as
            // object[].
            object fact = Convert.ToDouble(Db.Scalar("SmetaActiveConnectionString", "SELECT SUM(VALUE * COSTONEWORK_NOW) FROM D_JOURNAL WHERE DATE >= '2027-03-01' AND DATE < '2027-04-01'"));
            // Only March and April rows are expected; A6 being empty shows the range ends at the
            // last chosen month.
            Assert.Equal(new[] { "Март", 2027.0, fact, "Апрель", null }, new[] { sheet.Cells["A4"].Value, sheet.Cells["B4"].Value, sheet.Cells["D4"].Value, sheet.Cells["A5"].Value, sheet.Cells["A6"].Value });
        }
        [Fact]
        public void JournalShowsMessagesStatisticsAndExports()
        {
            var c = new Contract();
            string text = Unique("Превышен объём ");
            // The message type is inserted only when absent, so repeated runs do not add a
            // duplicate key.
            WorkedScalar("INSERT INTO S_TYPE_MESSAGE (C_TYPE_MESSAGE, N_TYPE_MESSAGE) SELECT 1, N'Ошибка объёма' WHERE NOT EXISTS (SELECT 1 FROM S_TYPE_MESSAGE WHERE C_TYPE_MESSAGE = 1)");
            WorkedScalar("INSERT INTO D_JOURNAL_MESSAGE (C_JOURNAL, C_TYPE_MESSAGE, MESSAGE_TEXT) VALUES (@p0, 1, @p1)", c.JournalFree, text);
            var b = Curator(c);
            b.Get("ModuleKurator/Journal.aspx");
            // The callback parameter is the journal key, and the answer must hold that row's
            // message.
            Assert.Contains(text, Callback(b, "callbackPanel", c.JournalFree.ToString()));
            b.Get("ModuleKurator/Journal.aspx");
            // c.Work has two journal rows, JournalFree and JournalInAct, so its statistics row
            // must show 2 before the row ends.
            Assert.Matches(Regex.Escape(c.Work) + "(?:(?!</tr>).)*>2<", Callback(b, "callbackStat", ""));
            // the export names the general contractor and the general contract of the chosen contract
            b.Get("ModuleKurator/Journal.aspx");
            // Unlike Post, this form keeps every named hidden input, "__" fields included, and
            // takes the first value of a repeated name.
            var form = Regex.Matches(b.Html, "<input[^>]*type=\"hidden\"[^>]*>").Cast<Match>().Where(m => Attr(m.Value, "name") != null)
                .GroupBy(m => Attr(m.Value, "name")).ToDictionary(g => g.Key, g => Attr(g.First().Value, "value") ?? "");
            form["__EVENTTARGET"] = Target(b, "menuReports");
            form["__EVENTARGUMENT"] = "0";
            var client = b.Client;
            // The export is posted directly through the client, because the answer is a binary
            // workbook read as bytes rather than a page.
            byte[] file = client.PostAsync(b.Location.PathAndQuery, new StringContent(string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))),
                System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result.Content.ReadAsByteArrayAsync().Result;
            // The texts of all cells of the sheet at index 1 are collected, so the asserts do not
            // depend on which cells hold the names.
            var cells = new OfficeOpenXml.ExcelPackage(new System.IO.MemoryStream(file)).Workbook.Worksheets[1].Cells.Select(cell => cell.Text).ToList();
            Assert.Contains(c.GenContractor, cells);
            Assert.Contains(c.GenContract, cells);
        }

        [Fact]
        public void ExchangeFilesDownloadsThroughTheAdministratorsLoadPage()
        {
            int user;
            var b = Curator(null, out user);
            string alias = Unique("f") + ".txt", content = "Файл " + Guid.NewGuid();
            // The file is written into the site's CommonFiles exchange folder under
            // SiteFixture.Root, under its unique alias.
            string dir = System.IO.Path.Combine(SiteFixture.Root, "src", "ArmSADIS", "ExchangeFolder", "CommonFiles");
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, alias), content);
            // The exchange row sends the file to the curator under the name "akt.txt" and points
            // at the alias on disk.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_EXCHANGE (C_SENDER, C_RECEIVER, N_COMMENT, N_FILENAME, N_ALIAS, DATE_UPLOAD) VALUES (-1987, @p0, N'Для куратора', N'akt.txt', @p1, GETDATE())", user, alias);
            b.Get("ModuleKurator/ExchangeFiles.aspx");
            Assert.Contains("Для куратора", b.Html);
            string answer = Callback(b, "ASPxCallback1", "0");
            string url = Regex.Match(answer, "\u0001R(.*)$").Groups[1].Value;
            Assert.Contains("ModuleAdmin/LoadPage.aspx?ID=akt.txt", url);
            // The download must return the exact text written to disk; the file is deleted only
            // after every assert has passed.
            Assert.Equal(content, b.Get(url.TrimStart('/')));
            System.IO.File.Delete(System.IO.Path.Combine(dir, alias));
        }
    }
}

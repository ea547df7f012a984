/*
 * Drives the contractor's journal pages of the running site end to end. Most facts build a fresh
 * Contractor with its own contract, road object, element, works and maker in two databases and a
 * logged-in user, then act on the pages in one of two ways. The hand-posted way scrapes every
 * field a browser would send from the last HTML (Form), maps control IDs to posted UniqueIDs (Uid)
 * and posts back with an event target or as a callback (Send, Callback), so server-side handlers
 * run without client script. Headless Chromium is used where script, icons, dialogs, downloads or
 * filter drop-downs matter. AIS records are written and read as SOAP at the AisServiceUrl setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The contractor's work journal (ModuleUser/Journal, JournalAddWorks, JournalAct, AISMaster, ContractorUnknown).</summary>
    [Collection("Site")]
    public class JournalTests
    {
        /// <summary>
        /// One generator for the whole class, so contractors made one after another draw their ids
        /// from one sequence.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>A contractor with a contract on one road object (a road surface element with one AIS-checked and one plain work), a maker and a logged-in user.</summary>
        private class Contractor
        {
            /// <summary>
            /// Own keys are a random base times 100 plus 1 to 8, so no two contractors' ranges
            /// overlap: base 123456 gives Id 12345600, Contract 12345601 and Maker 12345608.
            /// Element 9001 and AisWork 9003 are shared rows that every contractor uses.
            /// </summary>
            public int Id, Contract, Road, Object, Element, ObjectElement, Work, AisWork, Maker, User;
            public string Login, Code, Name;
            public Browser Browser = new Browser();

            /// <summary>
            /// inAis decides whether AIC_CONTRACTOR gets a value or stays NULL; the AIS facts build
            /// the contractor with it set.
            /// </summary>
            public Contractor(bool inAis = false)
            {
                int id = random.Next(100000, 900000) * 100;
                Id = id; Contract = id + 1; Road = id + 2; Object = id + 3; Element = 9001; ObjectElement = id + 5; Work = id + 6; AisWork = 9003; Maker = id + 8;
                Login = "jrn" + Guid.NewGuid().ToString("N").Substring(0, 6);
                Code = "J" + id;
                Name = "Подрядчик " + Login;
                var unique = Guid.NewGuid();
                // The same rows with the same keys go into both connection strings' databases, so
                // both hold one identical setup.
                foreach (var db in new[] { "SmetaActiveConnectionString", "SmetaWorkedConnectionString" })
                {
                    // unique is written to both D_CONTRACTOR rows and later links the user to this
                    // contractor, so it is drawn once, outside the loop.
                    Db.Scalar(db, "INSERT INTO D_CONTRACTOR (C_CONTRACTOR, N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID, AIC_CONTRACTOR) VALUES (@p0, @p1, @p2, 0, @p3)",
                        Id, Name, unique, inAis ? (object)77 : DBNull.Value);
                    Db.Scalar(db, "INSERT INTO D_GENERAL_CONTRACT (C_GENERAL_CONTRACT, N_GENERAL_CONTRACT, NUMBER, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, N'Генконтракт', @p1, 1, 48)", Id, "ГК-" + id);
                    Db.Scalar(db, "INSERT INTO D_CONTRACT (C_CONTRACT, C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, @p1, 1, @p2, N'Блок 1', @p3)",
                        Contract, Id, "Договор " + id, Guid.NewGuid());
                    Db.Scalar(db, "INSERT INTO D_ROAD (C_ROAD, N_ROAD) VALUES (@p0, @p1)", Road, "Дорога " + id);
                    Db.Scalar(db, "INSERT INTO S_REGION (C_REGION, N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, N'Район', 1, 1, 1, 1, 1)", Id);
                    Db.Scalar(db, "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, UNIQUE_VALUE) VALUES (@p0, 1, @p1, @p2, 1, @p3, @p4, @p5)",
                        Object, Id, Road, "Участок " + id, Code, Guid.NewGuid());
                    Db.Scalar(db, "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 1, 48)", Contract, Object);
                    // The shared unit, element and AIS work are inserted only when missing, so the
                    // first contractor creates them and every later one, in any test, skips them
                    // without a key clash.
                    Db.Scalar(db, "INSERT INTO S_UNIT (C_UNIT, N_UNIT, COMMA) SELECT 9002, N'км', 3 WHERE NOT EXISTS (SELECT 1 FROM S_UNIT WHERE C_UNIT = 9002)");
                    Db.Scalar(db, "INSERT INTO S_ELEMENT (C_ELEMENT, N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) SELECT 9001, N'Проезжая часть', 1, 9002, 1 WHERE NOT EXISTS (SELECT 1 FROM S_ELEMENT WHERE C_ELEMENT = 9001)");
                    Db.Scalar(db, "INSERT INTO S_WORK (C_WORK, N_WORK, C_UNIT, PERIOD_REPEAT, KIND, COST_MATERIAL_NOW, GENERAL_SALARY_NOW, AIS_WORK_GROUP) SELECT 9003, N'Механизированная уборка проезжей части', 9002, 1, 1, 100, 20, 2 WHERE NOT EXISTS (SELECT 1 FROM S_WORK WHERE C_WORK = 9003)");
                    // The plain work's name carries the id, so assertions can find this
                    // contractor's work in pages and files that may list others.
                    Db.Scalar(db, "INSERT INTO S_WORK (C_WORK, N_WORK, C_UNIT, PERIOD_REPEAT, KIND, COST_MATERIAL_NOW, GENERAL_SALARY_NOW) VALUES (@p0, @p1, 9002, 1, 1, 50, 10)", Work, "Ямочный ремонт " + id);
                    Db.Scalar(db, "INSERT INTO S_WORK_GROUP (C_WORK_GROUP, N_WORK_GROUP) VALUES (@p0, N'Группа')", Id);
                    // The work group links both the plain work and the shared AIS work to element
                    // 9001 through D_WORK_ELEMENT.
                    Db.Scalar(db, "INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", Id, Work);
                    Db.Scalar(db, "INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, 9003)", Id);
                    Db.Scalar(db, "INSERT INTO D_WORK_ELEMENT (C_ELEMENT, C_WORK_GROUP) VALUES (9001, @p0)", Id);
                    // The object element runs from km 0 to 5 with location text 'км 0-5', which
                    // the print and mass-add tests look for.
                    Db.Scalar(db, "INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, BEGKM, ENDKM, COUNT, LOCATION) VALUES (@p0, 9001, @p1, 0, 5, 10, N'км 0-5')", ObjectElement, Object);
                    Db.Scalar(db, "INSERT INTO D_MAKER (C_MAKER, C_CONTRACTOR, DATE_UPDATE, DATE_CREATE, DISPLAY_NAME, IS_ACTIVE) VALUES (@p0, @p1, GETDATE(), GETDATE(), @p2, 1)", Maker, Id, "Бригада " + id);
                }
                User = Db.AddUser(Login, "Pa$$w0rd", 3);
                // The link's UNIQUE_VALUE is the same Guid as the contractor rows, which ties the
                // new login to this contractor.
                Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 1, @p1)", User, unique);
                // Login comes last, once every row the pages read exists.
                Browser.Login(Login, "Pa$$w0rd");
            }

            /// <summary>A journal row of this contractor's object, dated today; returns its C_JOURNAL.</summary>
            public int AddJournal(double value, bool controlled = false, int? work = null)
            {
                // The row is dated today at 09:00 so it falls in today's period; SCOPE_IDENTITY in
                // the batch returns its new C_JOURNAL, and work falls back to the plain work when
                // none is given.
                return Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString",
                    "INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_WORK_TYPE, DATE, VALUE, BEGKM, ENDKM, IS_CONTROLLED, COSTONEWORK_NOW, FOT_VALUE_NOW) " +
                    "VALUES (@p0, @p1, @p2, 1, @p3, @p4, 0, 5, @p5, 50, 10); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    ObjectElement, work ?? Work, Maker, DateTime.Today.AddHours(9), value, controlled ? 1 : 0));
            }

            public object Journal(int id, string column)
            {
                // The delete tests rely on this returning null once the row is gone.
                return Db.Scalar("SmetaWorkedConnectionString", "SELECT " + column + " FROM D_JOURNAL WHERE C_JOURNAL = @p0", id);
            }

            /// <summary>Opens the journal page (the contract is chosen on the first load).</summary>
            public string OpenJournal()
            {
                // The returned html is what Form, Uid and Callback later scrape.
                return Browser.Get("ModuleUser/Journal.aspx");
            }
        }

        // ---- the browser's form: every field the page would post, then a postback or an ASP.NET callback ----

        private static string Attr(string tag, string name)
        {
            // The whitespace before the name keeps "value" from matching inside "data-value"; null
            // means the attribute is missing, and entities such as &quot; are decoded.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        private static Dictionary<string, string> Form(string html)
        {
            var form = new Dictionary<string, string>();
            // As a browser does, disabled fields, image, submit and button inputs, and unticked
            // checkboxes and radios are left out; the clicked button is added by the caller. A tag
            // without type counts as text, and a later field of the same name overwrites an
            // earlier one.
            foreach (Match m in Regex.Matches(html, "<input\\b[^>]*>"))
            {
                string tag = m.Value, name = Attr(tag, "name"), type = (Attr(tag, "type") ?? "text").ToLower();
                if (name == null || tag.Contains(" disabled=") || type == "image" || type == "submit" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !tag.Contains(" checked=")) continue;
                form[name] = Attr(tag, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                if (name == null || m.Groups[1].Value.Contains(" disabled=")) continue;
                // Only the option tags inside this select are read, in document order.
                var options = Regex.Matches(m.Groups[2].Value, "<option\\b[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
                // With no selected option the first one is posted, as a browser posts it; a select
                // with no options posts nothing.
                string selected = options.FirstOrDefault(o => o.Contains(" selected=")) ?? options.FirstOrDefault();
                if (selected != null) form[name] = Attr(selected, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                // Leading line breaks are trimmed and the content decoded, so the posted text is
                // what the box shows.
                if (name != null) form[name] = HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return form;
        }

        /// <summary>The posted name of the control whose UniqueID ends with $id (its own field or its client object).</summary>
        private static string Uid(string html, string id)
        {
            // The posted name ends with $id, so "cbRoad" finds name="ctl00$MainContent$cbRoad";
            // the id is escaped for the pattern.
            Match m = Regex.Match(html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (m.Success) return HttpUtility.HtmlDecode(m.Groups[1].Value);
            // A control with no field of its own is found by the fourth string argument of its
            // dx.init call; if neither search finds it, the assertion fails with the control's id.
            m = Regex.Match(html, "dx\\.init\\(\"[^\"]*\",\"[^\"]*\",\"[^\"]*\",\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            Assert.True(m.Success, "no control " + id);
            return m.Groups[1].Value;
        }

        /// <summary>Posts the page (html, by default the browser's current one) back as a browser does, with the event target and changed fields (by control ID).</summary>
        private static string Send(Browser b, string target, string argument = "", Dictionary<string, string> fields = null, string html = null)
        {
            // By default the page is the browser's current html; a null target posts an empty
            // __EVENTTARGET, used with image buttons whose .x and .y fields carry the click.
            html = html ?? b.Html;
            var form = Form(html);
            form["__EVENTTARGET"] = target == null ? "" : Uid(html, target);
            form["__EVENTARGUMENT"] = argument;
            foreach (var f in fields ?? new Dictionary<string, string>())
                form[f.Key.StartsWith("=") ? f.Key.Substring(1) : Uid(html, f.Key)] = f.Value;
            return Post(b, form);
        }

        /// <summary>Posts the form to the current page, or to another one.</summary>
        private static string Post(Browser b, Dictionary<string, string> form, string url = null)
        {
            // Without a url the form goes to the current path and query, as a page posting back to
            // itself.
            return b.Post(url ?? b.Location.PathAndQuery, form);
        }

        /// <summary>An ASP.NET callback of a control of the page; returns the answer (the browser's page html stays in html).</summary>
        private static string Callback(Browser b, string html, string control, string parameter)
        {
            var form = Form(html);
            // A callback posts no event target or argument; __CALLBACKID names the control and
            // __CALLBACKPARAM carries the parameter, and the answer is returned rather than a new
            // page.
            form["__EVENTTARGET"] = form["__EVENTARGUMENT"] = "";
            form["__CALLBACKID"] = Uid(html, control);
            form["__CALLBACKPARAM"] = parameter;
            return Post(b, form);
        }

        /// <summary>The posted field that tells whether the popup is open on the client (its Show sets it).</summary>
        private static string Open(string html, string popup)
        {
            // The leading "=" makes Send post this name as it is; the tests post 1 or 0 in it.
            return "=" + Uid(html, popup) + "$V";
        }

        private static bool Shown(string html, string popup)
        {
            // Matches the popup's rendered div with display:block opening its style; the
            // ctl00_MainContent_ prefix limits it to controls of the main content.
            return Regex.IsMatch(html, "id=\"ctl00_MainContent_" + popup + "\" class=\"dxpcControl\" style=\"display:block");
        }

        private static Dictionary<string, string> F(params string[] pairs)
        {
            var d = new Dictionary<string, string>();
            // Items are taken in pairs; an odd last item is dropped and a repeated key keeps its
            // later value: F("a","1","b") gives only a=1.
            for (int i = 0; i + 1 < pairs.Length; i += 2) d[pairs[i]] = pairs[i + 1];
            return d;
        }

        /// <summary>Opens the new-row form of the journal and picks date, maker, road, object, element, location and work, one postback each as a person does.</summary>
        private static string FillNewWork(Contractor c, int work, DateTime date)
        {
            // Each Send scrapes the page the previous postback returned, so these steps must stay
            // in this order; the date is posted again with each one so the form keeps it.
            var b = c.Browser;
            c.OpenJournal();
            Send(b, "gridView", "ADDNEW");
            string day = date.ToString("yyyy-MM-dd");
            Send(b, "cbRoad", "", F("dateEdit", day, "cbMaker", c.Maker.ToString(), "cbRoad", c.Road.ToString()));
            Send(b, "cbObject", "", F("dateEdit", day, "cbObject", c.Object.ToString()));
            Send(b, "cbElement", "", F("dateEdit", day, "cbElement", c.Element.ToString()));
            Send(b, "cbObjectElement", "", F("dateEdit", day, "cbObjectElement", c.ObjectElement.ToString()));
            return Send(b, "cbWork", "", F("dateEdit", day, "cbWork", work.ToString()));
        }

        private static int JournalCount(Contractor c)
        {
            // Rows are counted through the object element joined to this contractor's object, so
            // other tests' journal rows never count.
            return Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString",
                "SELECT COUNT(*) FROM D_JOURNAL J JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT WHERE OE.C_OBJECT = @p0", c.Object));
        }

        [Fact]
        public void AddWorkThroughTheEditFormSavesItAndShowsItInTheGrid()
        {
            var c = new Contractor();
            var b = c.Browser;
            FillNewWork(c, c.Work, DateTime.Today);
            // The volume is typed as "2,5", with a comma.
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.ToString("yyyy-MM-dd"), "tbValue", "2,5"));
            // no plan for the month: the check's warning is shown before the work is saved
            Assert.Contains("popupEdit.Show();", b.Html);
            Assert.Contains("превышает плановый", b.Html);
            Assert.Contains(">Ошибка объёма работ<", b.Html);
            // Nothing is written while the warning is shown: the save waits for the continue
            // button.
            Assert.Equal(0, JournalCount(c));
            // The popup's own field is posted as 1 so the server finds the warning window open
            // when the continue button arrives.
            Send(b, "btnContinue", "", F(Open(b.Html, "popupEdit"), "1"));

            Assert.False(Shown(b.Html, "popupEdit")); // a button of the open window closes it
            Assert.Equal(1, JournalCount(c));
            Assert.Contains("Ямочный ремонт " + (c.Id), b.Html);
            Assert.Contains("Не проверена", b.Html);
            Assert.Contains("Бригада " + c.Id, b.Html);
            // the check's message is kept with the work: the work's cell names it, and the cell's popup lists it
            string id = Convert.ToString(Db.Scalar("SmetaWorkedConnectionString", "SELECT C_JOURNAL FROM D_JOURNAL WHERE C_MAKER = @p0", c.Maker));
            // The message link of the row calls PerformCallback with its C_JOURNAL; the same id
            // sent to callbackPanel must bring back the warning text.
            Assert.Matches("PerformCallback\\('" + id + "'\\);\">Ошибка объёма работ</a>", b.Html);
            Assert.Contains("превышает плановый", Callback(b, b.Html, "callbackPanel", id));
        }

        [Fact]
        public void WorkDatedBeforeThePeriodIsShownWithTheOthersAfterSaving()
        {
            var c = new Contractor();
            DateTime yesterday = DateTime.Today.AddDays(-1);
            // AddJournal returns the new id, which the UPDATE then moves to yesterday at 09:00.
            Db.Scalar("SmetaWorkedConnectionString", "UPDATE D_JOURNAL SET DATE = @p0 WHERE C_JOURNAL = @p1", yesterday.AddHours(9), c.AddJournal(1));
            var b = c.Browser;
            // the period is today; the new work is of yesterday: the grid shows it with the other work of that day
            FillNewWork(c, c.Work, yesterday);
            Send(b, "btnUpdate", "", F("dateEdit", yesterday.ToString("yyyy-MM-dd"), "tbValue", "2"));
            Send(b, "btnContinue");
            Assert.Equal(2, JournalCount(c));
            // Counts grid data rows by their data-vi attribute and rowClick call on gridView; both
            // the postback's answer and a fresh load must show two.
            Func<string, int> rows = html => Regex.Matches(html, "<tr[^>]*data-vi=\"\\d+\" onclick=\"dx.rowClick\\(&quot;ctl00_MainContent_gridView&quot;").Count;
            Assert.Equal(2, rows(b.Html));
            Assert.Equal(2, rows(c.OpenJournal()));
        }

        [Fact]
        public void EditFormRefusesFutureDateMissingRoadAndWrongVolume()
        {
            var c = new Contractor();
            var b = c.Browser;
            c.OpenJournal();
            Send(b, "gridView", "ADDNEW");
            // The date three days ahead is refused before anything else is checked.
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.AddDays(3).ToString("yyyy-MM-dd")));
            Assert.Contains("Дата работ не должна превышать текущую дату!", b.Html);

            // With a valid date and maker but no road, the road message comes next.
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.ToString("yyyy-MM-dd"), "cbMaker", c.Maker.ToString()));
            Assert.Contains("Необходимо выбрать дорогу!", b.Html);

            FillNewWork(c, c.Work, DateTime.Today);
            // "ноль" is not a number, so nothing is saved.
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.ToString("yyyy-MM-dd"), "tbValue", "ноль"));
            Assert.Contains("Значение объема работ должно быть вещественным числом!", b.Html);
            Assert.Equal(0, JournalCount(c));
        }

        [Fact]
        public void AisCheckedWorkNeedsTheVehiclesAndVolumeOfAis()
        {
            var c = new Contractor(inAis: true);
            var b = c.Browser;
            // nothing in AIS for this area today: the work is refused
            FillNewWork(c, c.AisWork, DateTime.Today);
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.ToString("yyyy-MM-dd"), "tbValue", "1"));
            Assert.Contains("Подходящие ТС не участвовали в работах", b.Html);
            Assert.Equal(0, JournalCount(c));

            // AIS reports a sweeper on the roadway of the area, 2.5 km: more than that is refused, less is saved
            AisSave(c.Code, "Roadway", "Sweeper", "2", 2.5);
            FillNewWork(c, c.AisWork, DateTime.Today);
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.ToString("yyyy-MM-dd"), "tbValue", "3"));
            Assert.Contains("Значение объема не должно превышать значения объема с АИС ЦУП!", b.Html);
            Send(b, "btnUpdate", "", F("dateEdit", DateTime.Today.ToString("yyyy-MM-dd"), "tbValue", "2"));
            Send(b, "btnContinue");
            Assert.Equal(1, JournalCount(c));
        }

        [Fact]
        public void CommentOfTheContractorIsSavedAndShownAgain()
        {
            var c = new Contractor();
            int id = c.AddJournal(1);
            var b = c.Browser;
            string page = c.OpenJournal();
            // The callback opens the row's comment before saving; the save is then posted against
            // page, the journal html, since the callback's answer is not the page.
            Callback(b, page, "popupCommentCallbackPanel", id.ToString());
            Send(b, "btnSaveComment", "", F("lbCommentUser", "Работа выполнена ночью"), page);

            Assert.Equal("Работа выполнена ночью", Db.Scalar("SmetaWorkedConnectionString", "SELECT COMMENT_USER FROM D_COMMENT WHERE C_JOURNAL = @p0", id));
            // Asking again for the same row must bring back the saved comment.
            string answer = Callback(b, b.Html, "popupCommentCallbackPanel", id.ToString());
            Assert.Contains("Работа выполнена ночью", answer);
        }

        [Fact]
        public void EditingAControlledWorkCancelsItsControlAndSavesTheNewVolume()
        {
            var c = new Contractor();
            int id = c.AddJournal(1, controlled: true);
            var b = c.Browser;
            c.OpenJournal();
            Assert.Contains("Принята", b.Html);
            // STARTEDIT|0 edits the first shown row; the database is read right after, before any
            // save, and IS_CONTROLLED is already 0.
            Send(b, "gridView", "STARTEDIT|0");
            Assert.Equal(0, Convert.ToInt32(c.Journal(id, "IS_CONTROLLED")));
            // The edit form must open with this row's object element selected.
            Assert.Contains("value=\"" + c.ObjectElement + "\" selected", b.Html);

            Send(b, "btnUpdate", "", F("tbValue", "4"));
            Send(b, "btnContinue");
            Assert.Equal(4.0, Convert.ToDouble(c.Journal(id, "VALUE")));
        }

        [Fact]
        public void RowIconsShowAndTheDeleteIconDeletesItsOwnWork()
        {
            var c = new Contractor();
            // Volumes 1 and 2 tell the rows apart: the XPath below finds the row with a cell '2',
            // which is the one to delete.
            int kept = c.AddJournal(1), deleted = c.AddJournal(2);
            using (var chromium = new Chromium())
            {
                chromium.Login(c.Login, "Pa$$w0rd");
                chromium.Go("ModuleUser/Journal.aspx");
                Assert.True(IconsShow(chromium, 4));
                chromium.Driver.FindElement(OpenQA.Selenium.By.XPath("//tr[td[normalize-space()='2']]//img[@alt='Удалить']")).Click();
                // The page's confirm is a real browser dialog (only alert is replaced before the
                // page's scripts), so Selenium switches to it; the click did not wait, so WaitIdle
                // follows Accept.
                var confirm = chromium.Driver.SwitchTo().Alert();
                Assert.Equal("Удалить работу?", confirm.Text);
                confirm.Accept();
                chromium.WaitIdle();
                Assert.Null(c.Journal(deleted, "C_JOURNAL"));
                Assert.NotNull(c.Journal(kept, "C_JOURNAL"));
                chromium.AssertNoScriptErrors();
            }
        }

        /// <summary>Whether the page shows this many icons (edit, new, delete) and each has loaded its picture.</summary>
        private static bool IconsShow(Chromium chromium, int count)
        {
            // The expected count goes in as arguments[0]; naturalWidth above 0 tells that each
            // icon's picture loaded.
            return (bool)((OpenQA.Selenium.IJavaScriptExecutor)chromium.Driver).ExecuteScript("var icons = document.querySelectorAll(\"img[alt='Изменить'], img[alt='Новый акт'], img[alt='Удалить']\"); " +
                "return icons.length == arguments[0] && [].every.call(icons, function (i) { return i.naturalWidth > 0; });", count);
        }

        [Fact]
        public void SelectedWorksAreDeleted()
        {
            var c = new Contractor();
            int first = c.AddJournal(1), second = c.AddJournal(2);
            var b = c.Browser;
            c.OpenJournal();
            // The grid's $SEL field carries the selected key, so only the first row is deleted.
            Send(b, "btnOK", "", F("=" + Uid(b.Html, "gridView") + "$SEL", first.ToString()));

            Assert.Equal(1, JournalCount(c));
            Assert.Null(c.Journal(first, "C_JOURNAL"));
            Assert.NotNull(c.Journal(second, "C_JOURNAL"));
        }

        [Fact]
        public void JournalOfMoreWorksThanAPageShowsThePageSizeOfTheOptions()
        {
            var c = new Contractor();
            // Eleven rows: one more than a page of ten.
            for (int i = 1; i <= 11; i++) c.AddJournal(i);
            string html = c.OpenJournal();

            Assert.EndsWith("/ModuleUser/Journal.aspx", c.Browser.Location.AbsolutePath);
            Assert.Equal(10, Regex.Matches(html, "<tr[^>]*data-vi=\"\\d+\" onclick=\"dx.rowClick\\(&quot;ctl00_MainContent_gridView&quot;").Count); // the user's 10 rows a page
            Assert.Contains("PAGE|1", html);
        }

        [Fact]
        public void ControlledWorksMoveIntoAnActAndTheActIsPrinted()
        {
            var c = new Contractor();
            int id = c.AddJournal(3, controlled: true);
            var b = c.Browser;
            // The current month's C_MONTH is looked up by year and month number.
            int month = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT C_MONTH FROM D_MONTH WHERE YEAR = @p0 AND MONTH_NUM = @p1", DateTime.Today.Year, DateTime.Today.Month));
            int act = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END) " +
                "VALUES (@p0, @p1, N'Акт за месяц', 1, @p2, @p2, @p2); SELECT CAST(SCOPE_IDENTITY() AS int)", c.Contract, month, DateTime.Today));
            c.OpenJournal();

            // the controlled work is ticked for the act, then moved into the focused act
            Send(b, "checkboxSelect", "", F("checkboxSelect", "on"));
            Send(b, "btnActOK", "", F("=" + Uid(b.Html, "gridActs") + "$FR", "0"));
            Assert.Equal(act, Convert.ToInt32(c.Journal(id, "C_ACT")));
            Assert.Contains("Перемещена в акт", b.Html);

            // the act page shows the act with its work and prints it
            b.Get("ModuleUser/JournalAct.aspx");
            Assert.Contains("Акт за месяц", b.Html);
            // The act's tree node is addressed by its negated C_ACT.
            Send(b, "treeList", "FOCUS|" + (-act));
            Send(b, "Button_ExportToXLS");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            // An xlsx file is a zip, so its body starts with the zip signature PK.
            Assert.StartsWith("PK", b.Html);
        }

        [Fact]
        public void ActTreeIconsOpenTheActsFormAndRemoveAWorkAndTheFocusedActIsPrinted()
        {
            var c = new Contractor();
            // Volumes 3 and 4 tell the works apart; both are put into the act, and the one with 4
            // is removed below.
            int kept = c.AddJournal(3, controlled: true), removed = c.AddJournal(4, controlled: true);
            const string Worked = "SmetaWorkedConnectionString";
            int month = Convert.ToInt32(Db.Scalar(Worked, "SELECT C_MONTH FROM D_MONTH WHERE YEAR = @p0 AND MONTH_NUM = @p1", DateTime.Today.Year, DateTime.Today.Month));
            int act = Convert.ToInt32(Db.Scalar(Worked, "INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END) " +
                "VALUES (@p0, @p1, N'Акт за месяц', 1, @p2, @p2, @p3); SELECT CAST(SCOPE_IDENTITY() AS int)", c.Contract, month, DateTime.Today, DateTime.Today.AddDays(1)));
            Db.Scalar(Worked, "INSERT INTO D_ACT_SANCTION (C_ACT, N_ACT_SANCTION, C_USER, USER_DISPLAY_NAME) VALUES (@p0, N'Санкции за месяц', @p1, @p2); " +
                "UPDATE D_JOURNAL SET C_ACT = @p0 WHERE C_JOURNAL IN (@p3, @p4)", act, c.User, c.Login, kept, removed);
            // a general contractor, who takes works out of acts, with a second contract: the page opens with no contract chosen
            Db.Scalar(Worked, "INSERT INTO D_GENERAL_CONTRACTOR (C_GENERAL_CONTRACTOR, N_GENERAL_CONTRACTOR, C_CONTRACTOR) VALUES (@p0, N'Генподрядчик', @p0)", c.Id);
            Db.Scalar("SmetaActiveConnectionString", "INSERT INTO D_CONTRACT (C_CONTRACT, C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) " +
                "VALUES (@p0, @p1, @p1, 1, N'Второй договор', N'Блок 2', @p2)", c.Id + 9, c.Id, Guid.NewGuid());
            using (var chromium = new Chromium())
            {
                chromium.Login(c.Login, "Pa$$w0rd");
                chromium.Go("ModuleUser/JournalAct.aspx");
                // Printing stays disabled until a contract is chosen and an act row focused.
                Func<bool> printable = () => chromium.Find("input[value='Печать акта']").Enabled;
                Assert.False(printable());
                // Clicking the option changes the select, and Click waits for the postback that
                // follows.
                chromium.Click("select[name$='ComboBox_Contract'] option[value='" + c.Contract + "']");
                Assert.True(IconsShow(chromium, 2));

                // the act is edited: its form holds its name and number, and keeps them on saving
                chromium.Click("img[alt='Изменить']");
                Assert.Equal("Санкции за месяц", chromium.Find("input[name$='tbActSanctionName']").GetAttribute("value"));
                Assert.Equal("Акт за месяц", chromium.Find("input[name$='tbActName']").GetAttribute("value"));
                Assert.Equal("1", chromium.Find("input[name$='seNumber']").GetAttribute("value"));
                chromium.Type("input[name$='tbActSanctionName']", "Санкции за квартал");
                chromium.ClickButton("Сохранить");
                Assert.Equal("Санкции за квартал", Db.Scalar(Worked, "SELECT N_ACT_SANCTION FROM D_ACT_SANCTION WHERE C_ACT = @p0", act));
                Assert.Equal("Акт за месяц", Db.Scalar(Worked, "SELECT N_ACT FROM D_ACT WHERE C_ACT = @p0", act));
                Assert.Equal(1, Convert.ToInt32(Db.Scalar(Worked, "SELECT NUMBER FROM D_ACT WHERE C_ACT = @p0", act)));
                chromium.ClickButton("Развернуть");
                // The tree is expanded first so the work rows show; the delete icon is on the row
                // with a cell '4', the removed work.
                chromium.Click(chromium.Driver.FindElement(OpenQA.Selenium.By.XPath("//tr[@data-key][td[normalize-space()='4']]//img[@alt='Удалить']")));
                Assert.Contains("Удалить работу", chromium.Find("div[id$='popupDelete']").Text);
                chromium.ClickButton("Удалить");
                Assert.Equal(DBNull.Value, c.Journal(removed, "C_ACT"));
                Assert.Equal(act, Convert.ToInt32(c.Journal(kept, "C_ACT")));

                // Clicking the act's second cell focuses the act, which enables printing.
                chromium.Click(chromium.Driver.FindElement(OpenQA.Selenium.By.XPath("//tr[@data-key][contains(., 'Акт за месяц')]/td[2]")));
                Assert.True(printable());
                chromium.ClickButton("Печать акта");
                // WaitFor polls up to a minute for an xlsx in the browser's download folder.
                Assert.True(chromium.WaitFor(() => System.IO.Directory.GetFiles(chromium.Downloads, "*.xlsx").Length > 0));
                var sheet = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(System.IO.Directory.GetFiles(chromium.Downloads, "*.xlsx")[0])).Workbook.Worksheets[1];
                Assert.Contains(sheet.Cells, cell => cell.Text == "Ямочный ремонт " + c.Id);
                chromium.AssertNoScriptErrors();
            }
        }

        [Fact]
        public void ActMadeInTheJournalsOpenPopupHasItsMonthAndEvaluationActTakesTheWorksAndSavesOnTheActPage()
        {
            var c = new Contractor();
            int id = c.AddJournal(2, controlled: true);
            var b = c.Browser;
            const string Worked = "SmetaWorkedConnectionString";
            // The month key goes to the combo as a string.
            string month = Convert.ToString(Db.Scalar(Worked, "SELECT C_MONTH FROM D_MONTH WHERE YEAR = @p0 AND MONTH_NUM = @p1", DateTime.Today.Year, DateTime.Today.Month));
            c.OpenJournal();
            Send(b, "checkboxSelect", "", F("checkboxSelect", "on"));
            // the acts grid's commands and its form's year keep the open popup open
            Send(b, "gridActs", "ADDNEW", F(Open(b.Html, "popupAct"), "1"));
            // The year is posted first; the month comes with the UPDATE.
            Send(b, "cbActYear", "", F("cbActYear", DateTime.Today.Year.ToString()));
            Send(b, "gridActs", "UPDATE", F("tbActName", "Акт из журнала", "cbActMonth", month));
            Assert.True(Shown(b.Html, "popupAct"));
            object act = Db.Scalar(Worked, "SELECT C_ACT FROM D_ACT WHERE C_CONTRACT = @p0", c.Contract);
            Assert.Equal("Акт оценки к акту № 1", Db.Scalar(Worked, "SELECT N_ACT_SANCTION FROM D_ACT_SANCTION WHERE C_ACT = @p0", act));
            var first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The period is the whole month: from day 1 to the day before the next month's first,
            // so day 30 for a 30-day month.
            Assert.Equal(first, Db.Scalar(Worked, "SELECT DATE_BEGIN FROM D_ACT WHERE C_ACT = @p0", act));
            Assert.Equal(first.AddMonths(1).AddDays(-1), Db.Scalar(Worked, "SELECT DATE_END FROM D_ACT WHERE C_ACT = @p0", act));
            // "Переместить" can move the ticked work into the new act
            Assert.DoesNotContain("value=\"Переместить\" disabled", b.Html);
            Send(b, "btnActOK", "", F(Open(b.Html, "popupAct"), "0"));
            Assert.Equal(act, c.Journal(id, "C_ACT"));
            // the act page edits it, and its period passes the form's rule as it is
            b.Get("ModuleUser/JournalAct.aspx");
            // "-" + act addresses the act's node by its negated key.
            Send(b, "treeList", "STARTEDIT|-" + act);
            Assert.Contains("value=\"Акт оценки к акту № 1\"", b.Html);
            Send(b, "btnUpdate", "", F("tbActName", "Акт за месяц"));
            Assert.Equal("Акт за месяц", Db.Scalar(Worked, "SELECT N_ACT FROM D_ACT WHERE C_ACT = @p0", act));
        }

        [Fact]
        public void NewActOnTheActPageNeedsItsNumberAndPeriod()
        {
            var c = new Contractor();
            var b = c.Browser;
            c.OpenJournal();
            b.Get("ModuleUser/JournalAct.aspx");
            // A new act is saved only with a number and a begin before its end.
            Send(b, "btnAdd");
            Send(b, "btnUpdate", "", F("tbActName", "Акт 1", "tbActSanctionName", "Санкции 1"));
            Assert.Contains("Необходимо ввести номер!", b.Html);
            string day = DateTime.Today.ToString("yyyy-MM-dd");
            Send(b, "btnUpdate", "", F("tbActName", "Акт 1", "tbActSanctionName", "Санкции 1", "seNumber", "7", "dateEdit", day, "dateBegin", day, "dateEnd", day));
            // A begin equal to the end is refused.
            Assert.Contains("Начало отчетного периода должно быть меньше конца отчетного периода!", b.Html);
            // The period then runs from the month's first day to today.
            Send(b, "btnUpdate", "", F("tbActName", "Акт 1", "tbActSanctionName", "Санкции 1", "seNumber", "7", "dateEdit", day,
                "dateBegin", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyy-MM-dd"), "dateEnd", day));
            Assert.Equal(7, Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT NUMBER FROM D_ACT WHERE C_CONTRACT = @p0", c.Contract)));
            Assert.Contains("Акт 1", b.Html);
        }

        [Fact]
        public void StatisticsOfThePeriodAreShownAndExported()
        {
            var c = new Contractor();
            c.AddJournal(2);
            c.AddJournal(3);
            var b = c.Browser;
            string page = c.OpenJournal();
            // statistics come through a callback with an empty parameter; the answer must name
            // this contractor's work and hold a cell reading 2.
            string answer = Callback(b, page, "callbackStat", "");
            Assert.Contains("Ямочный ремонт " + c.Id, answer);
            Assert.Matches(">2<", answer);

            // b.Html may now hold the callback's answer, so the journal html is passed for Form
            // and Uid to scrape.
            Send(b, "btnExportJStatToXls", html: page);
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.StartsWith("PK", b.Html);
        }

        [Fact]
        public void MessagesCellOfEachWorkHasTheColourOfItsOwnMessageType()
        {
            var c = new Contractor();
            int volume = c.AddJournal(1), vehicles = c.AddJournal(2);
            // Message types 1 and 2 go on different rows, so each colour must sit right before the
            // link of its own row.
            foreach (var message in new[] { Tuple.Create(volume, 1), Tuple.Create(vehicles, 2) })
                Db.Scalar("SmetaWorkedConnectionString", "INSERT INTO D_JOURNAL_MESSAGE (C_JOURNAL, C_TYPE_MESSAGE, MESSAGE_TEXT) VALUES (@p0, @p1, N'Проверка')", message.Item1, message.Item2);
            string html = c.OpenJournal();
            Assert.Matches("background-color:#FFC7CE;\">\\s*<a [^>]*PerformCallback\\('" + volume + "'\\)", html);
            Assert.Matches("background-color:#FFEB9C;\">\\s*<a [^>]*PerformCallback\\('" + vehicles + "'\\)", html);
        }

        [Fact]
        public void JournalIsExportedToExcel()
        {
            var c = new Contractor();
            c.AddJournal(2);
            var b = c.Browser;
            c.OpenJournal();
            // The menu item posted with argument 0 must return a file starting with PK.
            Send(b, "menuReports", "0");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.StartsWith("PK", b.Html);
        }

        [Fact]
        public void JournalsOfContractorAndCuratorFilterByWorkStatusAndCommentStatus()
        {
            var c = new Contractor();
            c.AddJournal(7, controlled: true);
            // The AIS work gets a curator's comment and stays uncontrolled; the plain work is
            // controlled and has no comment.
            int refused = c.AddJournal(9, work: c.AisWork);
            Db.Scalar("SmetaWorkedConnectionString", "INSERT INTO D_COMMENT (C_JOURNAL, COMMENT_KURATOR) VALUES (@p0, N'Переделать')", refused);
            // a curator of the contractor's object (the curator's objects are those of contracts with a general contractor)
            Db.Scalar("SmetaWorkedConnectionString", "INSERT INTO D_GENERAL_CONTRACTOR (C_GENERAL_CONTRACTOR, N_GENERAL_CONTRACTOR) VALUES (@p0, N'Генподрядчик'); " +
                "UPDATE D_GENERAL_CONTRACT SET C_GENERAL_CONTRACTOR = @p0 WHERE C_GENERAL_CONTRACT = @p0", c.Id);
            string curator = "kur" + c.Login;
            // The curator is linked through the object's UNIQUE_VALUE and a different KIND than
            // the contractor's link.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 3, @p1)", Db.AddUser(curator, "Pa$$w0rd", 4),
                Db.Scalar("SmetaWorkedConnectionString", "SELECT UNIQUE_VALUE FROM D_OBJECT WHERE C_OBJECT = @p0", c.Object));
            // The same filter checks run for the contractor's and the curator's journal, each in
            // its own Chromium.
            foreach (var user in new Dictionary<string, string> { { c.Login, "ModuleUser/Journal.aspx" }, { curator, "ModuleKurator/Journal.aspx" } })
                using (var chromium = new Chromium())
                {
                    chromium.Login(user.Key, "Pa$$w0rd");
                    chromium.Go(user.Value);
                    Func<string> grid = () => chromium.Find("[id$='gridView_DXMainTable']").Text;
                    Func<string, OpenQA.Selenium.IWebElement> option = text => chromium.Driver.FindElement(OpenQA.Selenium.By.XPath("//tr[@class='dxgvFilterRow']//option[.='" + text + "']"));
                    // work status: the filter's drop-down with its check list, "Принято" ticked and applied
                    chromium.Click(".dxgvFilterRow input[name*='$FD']");
                    chromium.Click(option("Принято"));
                    chromium.ClickButton("Применить");
                    Assert.Contains("Ямочный ремонт", grid());
                    Assert.DoesNotContain("Механизированная уборка", grid());
                    // all statuses again, then comment status: only the curator commented
                    chromium.Click(".dxgvFilterRow input[name*='$FD']");
                    // The all link ticks every status again before the comment filter is tried.
                    chromium.Click(".dxgvFilterRow a.filter-hlink-all");
                    chromium.ClickButton("Применить");
                    Assert.Contains("Механизированная уборка", grid());
                    // The comment status is applied by choosing the option, with no apply button.
                    chromium.Click(option("Только куратор"));
                    Assert.Contains("Механизированная уборка", grid());
                    Assert.DoesNotContain("Ямочный ремонт", grid());
                    chromium.AssertNoScriptErrors();
                }
        }

        [Fact]
        public void JournalFiltersByMessageType()
        {
            var c = new Contractor();
            c.AddJournal(5); // no message: listed under no type
            foreach (var message in new[] { Tuple.Create(c.AddJournal(7), 1), Tuple.Create(c.AddJournal(9, work: c.AisWork), 2) })
                Db.Scalar("SmetaWorkedConnectionString", "INSERT INTO D_JOURNAL_MESSAGE (C_JOURNAL, C_TYPE_MESSAGE, MESSAGE_TEXT) VALUES (@p0, @p1, N'Сообщение')", message.Item1, message.Item2);
            using (var chromium = new Chromium())
            {
                chromium.Login(c.Login, "Pa$$w0rd");
                chromium.Go("ModuleUser/Journal.aspx");
                Func<string> grid = () => chromium.Find("[id$='gridView_DXMainTable']").Text;
                Func<string, OpenQA.Selenium.IWebElement> option = text => chromium.Driver.FindElement(OpenQA.Selenium.By.XPath("//tr[@class='dxgvFilterRow']//option[.='" + text + "']"));
                // the three JournalMessageTypes, named as JournalMessage.MessageTypeText names them
                Assert.Equal("0", option("Информация").GetAttribute("value"));
                chromium.Click(option("Информация"));
                Assert.DoesNotContain("Ямочный ремонт", grid());
                chromium.Click(option("Ошибка работы ТС"));
                Assert.Contains("Механизированная уборка", grid());
                Assert.DoesNotContain("Ямочный ремонт", grid());
                chromium.Click(option("Ошибка объёма работ"));
                Assert.Contains("Ямочный ремонт", grid());
                Assert.DoesNotContain("Механизированная уборка", grid());
                chromium.AssertNoScriptErrors();
            }
        }

        [Fact]
        public void PrintPostsTheJournalToTheHtmlReport()
        {
            var c = new Contractor();
            c.AddJournal(2.5);
            var b = c.Browser;
            var form = Form(c.OpenJournal());
            // The print button's own name is posted with its text, as the clicked submit.
            form[Uid(b.Html, "btnShowPrintHtml")] = "Печать";
            Post(b, form, new Uri(b.Location, "../ModuleOper/Reports/ReportHtml.aspx").PathAndQuery);
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Contains("Ямочный ремонт " + c.Id, b.Html);
            Assert.Contains("км 0-5", b.Html);
            // The answer must be the report, not the journal again with its print button.
            Assert.DoesNotContain("btnShowPrintHtml", b.Html);
        }

        [Fact]
        public void MassAddWritesTheChosenWorkOnEveryChosenObject()
        {
            var c = new Contractor();
            var b = c.Browser;
            c.OpenJournal();
            b.Get("ModuleUser/JournalAddWorks.aspx");
            // Each step checks its choice: Next with no work ticked asks for an element.
            Send(b, "Button_Next");
            Assert.Contains("Необходимо выбрать элемент!", b.Html);
            // The works grid is keyed by work and element, joined by an underscore.
            Send(b, "Button_Next", "", F("=" + Uid(b.Html, "gridWorks") + "$SEL", c.Work + "_" + c.Element));
            Send(b, "Button_Next");
            Assert.Contains("Выберите хотя бы один объект содержания!", b.Html);
            Send(b, "Button_Next", "", F("=" + Uid(b.Html, "gridObjects") + "$SEL", c.Object.ToString()));
            Assert.Contains("км 0-5", b.Html);

            // Button_Add is an image input: it posts .x and .y coordinates and no event target, as
            // a browser does.
            var form = F("tbValue", "1,5", "=" + Uid(b.Html, "Button_Add") + ".x", "1", "=" + Uid(b.Html, "Button_Add") + ".y", "1");
            Send(b, null, "", form);
            Assert.EndsWith("/ModuleUser/Journal.aspx", b.Location.AbsolutePath);
            Assert.Equal(1, JournalCount(c));

            // an emptied volume is told on the error tab, not a crash
            b.Get("ModuleUser/JournalAddWorks.aspx");
            Send(b, "Button_Next", "", F("=" + Uid(b.Html, "gridWorks") + "$SEL", c.Work + "_" + c.Element));
            Send(b, "Button_Next", "", F("=" + Uid(b.Html, "gridObjects") + "$SEL", c.Object.ToString()));
            // An emptied volume leaves the count at the one row saved above.
            Send(b, null, "", F("tbValue", "", "=" + Uid(b.Html, "Button_Add") + ".x", "1", "=" + Uid(b.Html, "Button_Add") + ".y", "1"));
            Assert.Contains("Не указан объем работ", b.Html);
            Assert.Equal(1, JournalCount(c));
        }

        [Fact]
        public void MassAddTicksOneWorkAndKeepsTheTypedVolumeOfAWorkWithoutAisGroup()
        {
            var c = new Contractor(inAis: true);
            // every contractor's works of the shared element are listed: all on one page, so that this one's does not page away
            Db.Scalar("SmetaDBConnectionString", "UPDATE D_USER_OPTIONS SET GRID_ROW_COUNT = -1 WHERE C_USER = @p0", c.User);
            using (var chromium = new Chromium())
            {
                chromium.Login(c.Login, "Pa$$w0rd");
                chromium.Go("ModuleUser/Journal.aspx");
                chromium.Go("ModuleUser/JournalAddWorks.aspx");
                // the AIS work is ticked, then the plain one: only the last stays ticked
                chromium.Click("input[type=checkbox][value='" + c.AisWork + "_" + c.Element + "']");
                chromium.Click("input[type=checkbox][value='" + c.Work + "_" + c.Element + "']");
                Assert.False(chromium.Find("input[type=checkbox][value='" + c.AisWork + "_" + c.Element + "']").Selected);
                chromium.ClickButton("Далее");
                chromium.Click("input[type=checkbox][value='" + c.Object + "']");
                chromium.ClickButton("Далее");
                chromium.Type("input[name$='tbValue']", "1,5");
                chromium.Click("input[name$='Button_Add']");
                // Click waits for the page to settle; the path must then be the journal.
                Assert.Equal("/ModuleUser/Journal.aspx", chromium.Path);
                Assert.Contains("Ямочный ремонт " + c.Id, chromium.Text);
                chromium.AssertNoScriptErrors();
            }
            // Read after the browser is closed: "1,5" typed on the page is stored as 1.5.
            Assert.Equal(1.5, Convert.ToDouble(Db.Scalar("SmetaWorkedConnectionString", "SELECT VALUE FROM D_JOURNAL J JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT WHERE OE.C_OBJECT = @p0", c.Object)));
        }

        [Fact]
        public void MassAddRefusedByAisListsTheMessagesOnTheErrorTab()
        {
            var c = new Contractor(inAis: true);
            var b = c.Browser;
            c.OpenJournal();
            b.Get("ModuleUser/JournalAddWorks.aspx");
            Send(b, "Button_Next", "", F("=" + Uid(b.Html, "gridWorks") + "$SEL", c.AisWork + "_" + c.Element));
            Send(b, "Button_Next", "", F("=" + Uid(b.Html, "gridObjects") + "$SEL", c.Object.ToString()));
            Send(b, null, "", F("tbValue", "1", "=" + Uid(b.Html, "Button_Add") + ".x", "1", "=" + Uid(b.Html, "Button_Add") + ".y", "1"));
            // nothing in AIS for the area: the error tab tells why
            Assert.Contains("Подходящие ТС не участвовали в работах", b.Html);
            // A message list written through ToString would show its type name, which must not
            // appear.
            Assert.DoesNotContain("System.Collections", b.Html);
            Assert.Equal(0, JournalCount(c));
        }

        [Fact]
        public void AisImportSavesChangedVolumeBackToAisAndWritesTheJournal()
        {
            var c = new Contractor(inAis: true);
            // a cleaning record of the roadside has no work of the program: it gets no row, and the roadway's still does
            AisSave(c.Code, "Roadside", "Sweeper", "2", 1);
            AisSave(c.Code, "Roadway", "Sweeper", "2", 4);
            var b = c.Browser;
            c.OpenJournal();
            b.Get("ModuleUser/AISMaster.aspx");
            // objects step -> placer (nothing) -> cleaning: the AIS record of the area, 4 km of the mapped work
            Send(b, "btnNext", "", F("=" + Uid(b.Html, "gvObjects") + "$SEL", c.Code));
            Send(b, "btnNext");
            Assert.Contains("Механизированная уборка проезжей части", b.Html);
            Assert.Contains("Подметально-уборочная машина", b.Html);
            // the contractor corrects the volume: the next step sends it to AIS, which answers it from then on
            Send(b, "btnNext", "", F("tbValue", "3,5"));
            // AisGet sums every volume of the area and work type: 3.5 after the correction plus
            // the roadside's 1 gives 4.5.
            Assert.Equal(3.5 + 1, AisGet(c.Code, "2"));
            Send(b, "btnNext");
            Send(b, "btnNext");
            Send(b, "btnNext");
            Assert.Contains(c.Code, b.Html);
            // The last step's grid row with key 1 is selected and added, which returns to the
            // journal with one row.
            Send(b, "btnAdd", "", F("=" + Uid(b.Html, "gvAll$grid") + "$SEL", "1"));
            Assert.EndsWith("/ModuleUser/Journal.aspx", b.Location.AbsolutePath);
            Assert.Equal(1, JournalCount(c));
        }

        [Fact]
        public void JournalPostsBackWithTheHubConnectedAndShowsTheUnhookMessage()
        {
            var c = new Contractor();
            c.AddJournal(1, controlled: true);
            using (var chromium = new Chromium())
            {
                chromium.Login(c.Login, "Pa$$w0rd");
                chromium.Go("ModuleUser/Journal.aspx");
                var script = (OpenQA.Selenium.IJavaScriptExecutor)chromium.Driver;
                // From here each request to the SignalR poll is counted, so the postback's effect
                // on the waiting poll can be measured.
                script.ExecuteScript("window.__polls = 0; var open = XMLHttpRequest.prototype.open; XMLHttpRequest.prototype.open = function (m, url) { if (/signalr\\/poll/.test(url)) window.__polls++; return open.apply(this, arguments); };");
                // an update panel postback (the work is ticked for the act): the poll that waits goes on waiting
                chromium.Click("input[name$='checkboxSelect']");
                // At most one poll since the count began: the postback must not make the poll
                // start over and over.
                Assert.True(Convert.ToInt32(script.ExecuteScript("return window.__polls;")) <= 1);
                // the administrator's unhook message reaches the page
                var sender = new Browser();
                // The ConnectionId is cut from the negotiate answer's JSON and used to send the
                // hub message.
                string id = Regex.Match(sender.Post("signalr/negotiate", new Dictionary<string, string>()), "\"ConnectionId\":\"([^\"]+)\"").Groups[1].Value;
                sender.Post("signalr/send?connectionId=" + id, F("data", "{\"H\":\"Unhook\",\"M\":\"SendMessageForAll\",\"A\":[]}"));
                // WaitFor polls up to a minute for the popup to show.
                Assert.True(chromium.WaitFor(() => chromium.Find("[id$='unhookPopup']").Displayed));
                chromium.AssertNoScriptErrors();
            }
        }

        [Fact]
        public void UserWithoutContractorIsSentAwayAndContractorUnknownExplains()
        {
            string login = "nocn" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The user is added without a link to any contractor.
            Db.AddUser(login, "Pa$$w0rd", 3);
            var b = new Browser();
            b.Login(login, "Pa$$w0rd");
            b.Get("ModuleUser/ContractorUnknown.aspx");
            Assert.Contains("Подрядчик не определен", b.Html);
            b.Get("ModuleUser/Journal.aspx");
            // The journal must not render its grid for such a user.
            Assert.DoesNotContain("gridView", b.Html);
        }

        // ---- AIS stand-in: what the AIS of the contractor recorded (the tests play the vehicles' side), in the services' SOAP ----

        private static string Ais(string operation, string body)
        {
            // "NS" in the body is replaced by the operation's namespace; the envelope goes as
            // UTF-8 text/xml, and .Result blocks until the answer's text is read.
            string ns = "http://xmlns.oracle.com/orawsv/GPS/" + operation;
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body.Replace("NS", ns) + "</soap:Body></soap:Envelope>";
            using (var client = new System.Net.Http.HttpClient())
                return client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["AisServiceUrl"],
                    new System.Net.Http.StringContent(xml, System.Text.Encoding.UTF8, "text/xml")).Result.Content.ReadAsStringAsync().Result;
        }

        private static void AisSave(string area, string element, string vehicle, string workType, double value)
        {
            // The inner record uses the GET operation's namespace; the volume is written with the
            // invariant culture, so 2.5 goes as "2.5", not "2,5".
            string g = "http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET";
            Ais("SAVE_DATA_JOURNAL_WORK", "<SNUMBER-SAVE_DATA_JOURNAL_WORKInput xmlns=\"NS\"><DATAJOURNAL-DATA_JOURNAL_OF_WORK-CIN><DATA_JOURNAL_OF_WORK xmlns=\"" + g + "\"><TDATA><OBJ_JOURNAL_OF_WORK>"
                + "<BEG_DT>" + DateTime.Today.ToString("yyyy-MM-dd") + "</BEG_DT><AREAS_CODE>" + area + "</AREAS_CODE><ELEMENT_AREAS>" + element + "</ELEMENT_AREAS><TYPE_OF_VEHICLE>" + vehicle
                + "</TYPE_OF_VEHICLE><NAME_OF_WORK>" + workType + "</NAME_OF_WORK><VALUE_OF_WORK>" + value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "</VALUE_OF_WORK><BALANCE_VALUE_OF_WORK>0</BALANCE_VALUE_OF_WORK></OBJ_JOURNAL_OF_WORK></TDATA><STATUS>OK</STATUS></DATA_JOURNAL_OF_WORK></DATAJOURNAL-DATA_JOURNAL_OF_WORK-CIN></SNUMBER-SAVE_DATA_JOURNAL_WORKInput>");
        }

        private static double AisGet(string area, string workType)
        {
            // The range covers the whole of today, from 0:00:00 to 23:59:59.
            string answer = Ais("UAD_DATA_JOURNAL_WORK_GET", "<CDATA_JOURNAL_OF_WORK-UAD_DATA_JOURNAL_WORK_GETInput xmlns=\"NS\"><REQUEST-PARAM_JOURNAL_OF_WORK-CIN><PARAM_JOURNAL_OF_WORK>"
                + "<BEG_DT>" + DateTime.Today.ToString("yyyy-MM-dd") + " 0:00:00</BEG_DT><END_DT>" + DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59</END_DT><AREA_CODES><OBJ_AREA_CODE><AREA_CODE>" + area
                + "</AREA_CODE></OBJ_AREA_CODE></AREA_CODES><TYPE_OF_WORK>" + workType + "</TYPE_OF_WORK></PARAM_JOURNAL_OF_WORK></REQUEST-PARAM_JOURNAL_OF_WORK-CIN></CDATA_JOURNAL_OF_WORK-UAD_DATA_JOURNAL_WORK_GETInput>");
            // Every VALUE_OF_WORK in the answer is parsed with the invariant culture and summed;
            // an answer without one gives 0.
            return Regex.Matches(answer, "<VALUE_OF_WORK>([^<]*)<").Cast<Match>().Sum(m => double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

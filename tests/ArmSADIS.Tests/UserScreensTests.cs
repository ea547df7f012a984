/*
 * Exercises the contractor's (role 3) screens over HTTP by replaying the postbacks that the pages'
 * grids, buttons, combos and scripts would send. Each test logs in a fresh user linked to a
 * contractor and loads a page. A small stack of helpers then drives it: Target finds a control's
 * UniqueID in the last HTML; Grid, Button, Post and Choose post events with chosen field values;
 * Row, Shown and Cells read results back. The Browser holds the session and the current page, so
 * each helper acts on what the previous call returned, and calls must follow the page's own step
 * order. Results are checked on the page and in the ArmActive, ArmWorked, main and support
 * databases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using OfficeOpenXml;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The contractor's screens: reference books, contracts, documents, mail, files and support.</summary>
    [Collection("Site")]
    public class UserScreensTests
    {
        /// <summary>The reference books below pick a unit, an element type and works of ArmActive: one of each is there whatever ran before.</summary>
        public UserScreensTests()
        {
            // xUnit builds a new instance for every test, so these checks run before each one. A
            // row is inserted only into an empty table. The unit comes first because the work
            // below takes MIN(C_UNIT).
            if (Convert.ToInt32(Active("SELECT COUNT(*) FROM S_UNIT")) == 0) Active("INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (N'м', N'метр', 2)");
            if (Convert.ToInt32(Active("SELECT COUNT(*) FROM S_TYPE_ELEMENT")) == 0) Active("INSERT INTO S_TYPE_ELEMENT (N_TYPE_ELEMENT) VALUES (N'Покрытие')");
            // The works pages number a new work as the largest C_WORK + 1, which needs a work to be there already.
            if (Convert.ToInt32(Active("SELECT COUNT(*) FROM S_WORK")) == 0) Active("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, KIND, PERIOD_REPEAT) VALUES (N'Работа', (SELECT MIN(C_UNIT) FROM S_UNIT), N'1', 0, 1)");
        }

        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>
        /// Single query or command on ArmActive; the tests compare its result with a count, a
        /// column value or null.
        /// </summary>
        private static object Active(string sql, params object[] values) { return Db.Scalar("SmetaActiveConnectionString", sql, values); }

        private static int Worked(string sql, params object[] values)
        {
            // Same batch as the INSERT, so SCOPE_IDENTITY() returns the key this insert created.
            return Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
        }

        /// <summary>A contractor user (role 3) linked to a new D_CONTRACTOR of ArmWorked, logged in.</summary>
        private static Browser Contractor(out int user, out int contractor)
        {
            string login = Unique("usr");
            user = Db.AddUser(login, "User1pwd", 3);
            var guid = Guid.NewGuid();
            contractor = Worked("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", "Подрядчик " + login, guid);
            // Kind 1 joins the user to the contractor through the contractor's UNIQUE_VALUE; the
            // out values let tests find rows that belong to this user or contractor.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 1, @p1)", user, guid);
            var browser = new Browser();
            browser.Login(login, "User1pwd");
            return browser;
        }

        private static Browser Contractor()
        {
            int user, contractor;
            return Contractor(out user, out contractor);
        }

        private static string PostBack(Browser b, Dictionary<string, string> fields, string target, string argument = "")
        {
            return b.PostBack(fields, target, argument);
        }

        /// <summary>Posts the grid command ("ADDNEW", "UPDATE", "STARTEDIT|2", ...) as the grid's own script does.</summary>
        private static string Grid(Browser b, string gridId, string command, Dictionary<string, string> fields = null)
        {
            // The target is looked up in the page the browser currently holds, so each command
            // must follow the postback that left the grid in the state it needs, e.g. the edit
            // form open before UPDATE.
            return PostBack(b, fields ?? new Dictionary<string, string>(), Target(b, gridId), command);
        }

        /// <summary>The UniqueID of the control whose ID ends with the given one (from its hidden state field or its name).</summary>
        private static string Target(Browser b, string id)
        {
            // First choice is the control's state field, named <UniqueID>$ST:
            // name="ctl00$Main$gridRoad$ST" with "gridRoad" gives "ctl00$Main$gridRoad".
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\\$ST\"");
            // Otherwise any quoted run of word characters and dollars ending in $id, as written
            // into the page's scripts; here the id must follow at least one $.
            if (!m.Success) m = Regex.Match(b.Html, "\"([\\w$]*\\$" + Regex.Escape(id) + ")\"");
            // Last resort is the browser's own lookup of the field by id.
            return m.Success ? m.Groups[1].Value : b.Field(id);
        }

        private static string Button(Browser b, string id, Dictionary<string, string> fields = null)
        {
            return PostBack(b, fields ?? new Dictionary<string, string>(), Target(b, id));
        }

        private static Dictionary<string, string> F(params string[] kv)
        {
            var d = new Dictionary<string, string>();
            // Reads the arguments as key, value pairs: F("a","1","b","2") gives {a:1, b:2}. A lone
            // trailing key is dropped, and a repeated key keeps its last value.
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>The editors of a grid's edit form by column index, with the values to post.</summary>
        private static Dictionary<string, string> Editors(Browser b, string gridId, params string[] indexValue)
        {
            string grid = Target(b, gridId);
            var f = new Dictionary<string, string>();
            // Editors post as <grid UniqueID>$DXEditForm$DXEditor<column>: Editors(b, "gridRoad",
            // "2", "Р-1") gives one entry for column 2. The grid is looked up on the current page,
            // so the edit form must already be open.
            for (int i = 0; i + 1 < indexValue.Length; i += 2) f[grid + "$DXEditForm$DXEditor" + indexValue[i]] = indexValue[i + 1];
            return f;
        }

        /// <summary>ADDNEW, then UPDATE with the editors' values (by column index).</summary>
        private static string AddRow(Browser b, string gridId, params string[] indexValue)
        {
            // ADDNEW must go first: it renders the edit form whose editor names the UPDATE posts
            // to.
            Grid(b, gridId, "ADDNEW");
            return Grid(b, gridId, "UPDATE", Editors(b, gridId, indexValue));
        }

        /// <summary>STARTEDIT of the row showing the text, then UPDATE with the editors' values.</summary>
        private static string EditRow(Browser b, string gridId, string text, params string[] indexValue)
        {
            // The row index is read from the grid as last shown, before STARTEDIT changes the
            // page.
            Grid(b, gridId, "STARTEDIT|" + Row(b, text));
            return Grid(b, gridId, "UPDATE", Editors(b, gridId, indexValue));
        }

        /// <summary>The visible index of the grid row that shows the text.</summary>
        private static int Row(Browser b, string text)
        {
            // Takes the first <tr> with data-vi whose content before its </tr> contains the text;
            // the unique names the tests use keep it off other rows. The data-vi number is what
            // the grid commands take as the row.
            Match m = Regex.Match(b.Html, "<tr[^>]*data-vi=\"(\\d+)\"(?:(?!</tr>).)*?" + Regex.Escape(text), RegexOptions.Singleline);
            Assert.True(m.Success, "no row with " + text);
            return int.Parse(m.Groups[1].Value);
        }

        /// <summary>The "del" custom button of the row, then OK in the confirmation dialog (DialogManager).</summary>
        private static string DeleteConfirmed(Browser b, string gridId, string text)
        {
            // The custom button only opens the confirmation dialog; the delete happens on its OK
            // button, whose id is the grid's id followed by _DeleteOk.
            Grid(b, gridId, "CUSTOMBUTTON|del|" + Row(b, text));
            return Button(b, gridId + "_DeleteOk");
        }

        [Fact]
        public void RoadObjectRegionListAddEditDeleteWithClimateZones()
        {
            string zone = Unique("Зона ");
            // The zone goes into ArmActive so the region editor offers it; its key is checked both
            // among the editor's options and on the saved region.
            int zoneId = Convert.ToInt32(Active("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0); SELECT CAST(SCOPE_IDENTITY() AS int)", zone));
            var b = Contractor();
            b.Get("ModuleUser/RoadObject/RoadObjectRegion.aspx");
            Assert.Equal(HttpStatusCode.OK, b.Status);

            string name = Unique("0 Район ");
            Grid(b, "gridRegion", "ADDNEW");
            Assert.Matches("<option[^>]*value=\"" + zoneId + "\"[^>]*>" + zone + "<", b.Html);
            // Column 2 is the name and 3 the climate zone; numbers are typed with a decimal comma.
            // The edit below shows that column 5 is stored as COEF_SALARY ("1,5" reads back as
            // 1.5).
            Grid(b, "gridRegion", "UPDATE", Editors(b, "gridRegion", "2", name, "3", zoneId.ToString(), "4", "1", "5", "1,2", "6", "1", "7", "1"));
            Assert.Contains(name, b.Html);
            Assert.Equal(zoneId, Convert.ToInt32(Active("SELECT C_CLIMAT_ZONE FROM S_REGION WHERE N_REGION = @p0", name)));

            EditRow(b, "gridRegion", name, "2", name + " изм", "3", zoneId.ToString(), "4", "1", "5", "1,5", "6", "1", "7", "1");
            Assert.Equal(1.5, Convert.ToDouble(Active("SELECT COEF_SALARY FROM S_REGION WHERE N_REGION = @p0", name + " изм")));

            DeleteConfirmed(b, "gridRegion", name + " изм");
            Assert.DoesNotContain(name, b.Html);
            // LIKE with the original name as prefix covers both the added and the renamed row.
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_REGION WHERE N_REGION LIKE @p0", name + "%")));
        }

        [Fact]
        public void RoadObjectRoadListAddEditDelete()
        {
            var b = Contractor();
            b.Get("ModuleUser/RoadObject/RoadObjectRoad.aspx");
            string name = Unique("0 Дорога ");
            // Column 2 is the road's code and 3 its name; the edit is checked by the code change
            // in D_ROAD.
            AddRow(b, "gridRoad", "2", "Р-1", "3", name, "4", "0", "5", "12,5");
            Assert.Contains(name, b.Html);
            EditRow(b, "gridRoad", name, "2", "Р-2", "3", name, "4", "0", "5", "20");
            Assert.Equal("Р-2", Active("SELECT CODE FROM D_ROAD WHERE N_ROAD = @p0", name));
            DeleteConfirmed(b, "gridRoad", name);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_ROAD WHERE N_ROAD = @p0", name)));
        }

        [Fact]
        public void SpravMakersAddAndDeactivateMakerUsedInJournal()
        {
            int user, contractor;
            var b = Contractor(out user, out contractor);
            b.Get("ModuleUser/Sprav/SpravMakers.aspx");
            string name = Unique("0 Мастер ");
            AddRow(b, "gridMaker", "1", name);
            Assert.Contains(name, b.Html);
            // The maker is looked up by its name and this user's contractor, so the page is
            // expected to store the logged-in contractor's key with it.
            int maker = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT C_MAKER FROM D_MAKER WHERE DISPLAY_NAME = @p0 AND C_CONTRACTOR = @p1", name, contractor));
            // A journal entry naming the maker puts it in use.
            Worked("INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED) VALUES (1, 1, @p0, 1, GETDATE(), 1, 0)", maker);

            // For a maker in use, DELETE is expected to keep the row and only set IS_ACTIVE to 0;
            // SpravMakersDeletesAnUnusedMaker covers the unused case, where the row goes.
            Grid(b, "gridMaker", "DELETE|" + Row(b, name));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT IS_ACTIVE FROM D_MAKER WHERE C_MAKER = @p0", maker)));
        }

        [Fact]
        public void SpravUnitsAddEditDelete()
        {
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravUnits.aspx");
            string name = Unique("0ед");
            // Column 1 is the symbol N_UNIT, 2 the full name, 3 the number of decimals stored as
            // COMMA.
            AddRow(b, "gvUnit", "1", name, "2", "единица", "3", "2");
            Assert.Equal(2, Convert.ToInt32(Active("SELECT COMMA FROM S_UNIT WHERE N_UNIT = @p0", name)));
            EditRow(b, "gvUnit", name, "1", name, "2", "другая", "3", "3");
            Assert.Equal("другая", Active("SELECT NAME_UNIT FROM S_UNIT WHERE N_UNIT = @p0", name));
            DeleteConfirmed(b, "gvUnit", name);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_UNIT WHERE N_UNIT = @p0", name)));
        }

        [Fact]
        public void SpravUnitsRefusesAUnitWithoutItsSymbol()
        {
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravUnits.aspx");
            string name = Unique("единица ");
            // Empty symbol: the page must show its validation text and store nothing; the check
            // goes by the full name, since there is no symbol.
            AddRow(b, "gvUnit", "1", "", "2", name, "3", "2");
            Assert.Contains("Введите обозначение", b.Html);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_UNIT WHERE NAME_UNIT = @p0", name)));
        }

        [Fact]
        public void SendMailStoresRequestAndRefusesErrorReportWithoutFile()
        {
            var b = Contractor();
            b.Get("ModuleUser/Support/SendMail.aspx");
            string text = Unique("Просьба ");
            // Field names come from the browser's lookup by id; the same dictionary is posted
            // twice, with only the radio choice changed.
            var fields = F(b.Field("tbContactName"), "Иванов", b.Field("tbContactEmail"), "ivanov@example.com", b.Field("tbEmailText"), text);

            // Choice 1 demands an attached file; with none, the error appears beside the upload
            // and no message is stored.
            fields[b.Field("radioList")] = "1";
            Button(b, "btnSendMail", fields);
            Assert.Matches("upFilesError\"[^>]*>[^<]*приложите файл", b.Html);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("ArmSupportConnectionString", "SELECT COUNT(*) FROM D_MESSAGES WHERE MESSAGE_TEXT = @p0", text)));

            // Choice 0 needs no file; the message is expected to be stored with MESSAGE_TYPE 1 and
            // the contact name as sender.
            fields[b.Field("radioList")] = "0";
            Button(b, "btnSendMail", fields);
            Assert.Contains("Обращение отправлено", b.Html);
            Assert.Equal("Иванов", Db.Scalar("ArmSupportConnectionString", "SELECT SENDER_NAME FROM D_MESSAGES WHERE MESSAGE_TEXT = @p0 AND MESSAGE_TYPE = 1", text));
        }

        // ---- documents, act detail, road files, mail, file exchange, options, password ----

        private const string Wrk = "SmetaWorkedConnectionString";

        /// <summary>A contractor's contract in ArmWorked as the operator enters it: an object of 100 m2 of an element whose work
        /// (cost 20) is planned twice in January 2025, 150 m2 written into the journal and put into act 1, an evaluation act with one sanction.</summary>
        private class Contract
        {
            /// <summary>
            /// Values the tests look for: Tag marks every name, Id is the contract, GenContract the
            /// general contract, Act the acceptance act, ActSanction the evaluation act.
            /// </summary>
            public string Tag, WorkName, ContractorName, RoadCode;
            public int Contractor, GenContract, Id, Act, ActSanction;
            /// <summary>
            /// The contractor's UNIQUE_VALUE, through which Login joins new users to it.
            /// </summary>
            public Guid ContractorGuid = Guid.NewGuid();

            public Contract()
            {
                // Every row goes into ArmWorked in dependency order, each insert taking keys
                // returned by earlier ones; the general contract, object link and act all sit in
                // months 13 to 24, with the plan and act in month 13.
                Tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                WorkName = "Уборка " + Tag;
                ContractorName = "Подрядчик " + Tag;
                // A random eight-digit code; the road-files test puts it at the head of the road's
                // folder name.
                RoadCode = new Random().Next(10000000, 99999999).ToString();
                int unit = Worked("INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (@p0, @p0, 2)", "м2-" + Tag);
                int zone = Worked("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0)", "Зона " + Tag);
                int region = Worked("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 0.5, 1, 1, 1, @p1)", "Район " + Tag, zone);
                int category = Worked("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", "Кат " + Tag);
                int road = Worked("INSERT INTO D_ROAD (N_ROAD, CODE) VALUES (@p0, @p1)", "Дорога " + Tag, RoadCode);
                int typeElement = Worked("INSERT INTO S_TYPE_ELEMENT (N_TYPE_ELEMENT) VALUES (@p0)", "Тип " + Tag);
                int element = Worked("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, @p1, @p2)", "Покрытие " + Tag, unit, typeElement);
                int group = Worked("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)", "Группа " + Tag);
                int work = Worked("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, COST_MATERIAL_NOW, COST_EXPL_NOW, SALARY_MACHINE_NOW, GENERAL_SALARY_NOW, KIND, PERIOD_REPEAT) VALUES (@p0, @p1, @p2, 10, 5, 3, 2, 0, 1)",
                    WorkName, unit, "Ш-" + Tag);
                // The work reaches the element through its group: S_WORK_DETAIL puts the work in
                // the group and D_WORK_ELEMENT gives the group to the element.
                Db.Scalar(Wrk, "INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", group, work);
                Db.Scalar(Wrk, "INSERT INTO D_WORK_ELEMENT (C_ELEMENT, C_WORK_GROUP) VALUES (@p0, @p1)", element, group);
                int ciclic = Worked("INSERT INTO S_CICLIC (C_WORK_GROUP, C_WORK, C_EXPL_CATEGORY, C_CLIMAT_ZONE, COEF_VALUE_WORK) VALUES (@p0, @p1, @p2, @p3, 1)", group, work, category, zone);
                // CICLIC_VALUE 2 in month 13, against the object element's COUNT of 100, gives the
                // plan of 200 that the act detail test looks for.
                Db.Scalar(Wrk, "INSERT INTO S_CICLIC_DETAIL (C_CICLIC, C_MONTH, CICLIC_VALUE) VALUES (@p0, 13, 2)", ciclic);
                int genContractor = Worked("INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0)", "Генподрядчик " + Tag);
                GenContract = Worked("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, C_TYPE_CONTRACT, NUMBER, DATE_BEGIN, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @p1, 1, @p2, '2025-01-01', 13, 24)",
                    "ГК-" + Tag, genContractor, "N" + Tag);
                Contractor = Worked("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", ContractorName, ContractorGuid);
                Db.Scalar(Wrk, "UPDATE D_GENERAL_CONTRACTOR SET C_CONTRACTOR = @p0 WHERE C_GENERAL_CONTRACTOR = @p1", Contractor, genContractor); // the contractor is the general contractor
                Id = Worked("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, @p2, @p3, NEWID())",
                    GenContract, Contractor, "К-" + Tag, "Блок " + Tag);
                // C_OBJECT is the largest existing key plus one, so the row is found again by its
                // unique CODE.
                Db.Scalar(Wrk, "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE, LENGTH, BEGKM, ENDKM) "
                    + "SELECT ISNULL(MAX(C_OBJECT), 0) + 1, 1, @p0, @p1, @p2, @p3, @p4, 3.5, 1, 4.5 FROM D_OBJECT", region, road, category, "Объект " + Tag, "OB" + Tag);
                int obj = Convert.ToInt32(Db.Scalar(Wrk, "SELECT C_OBJECT FROM D_OBJECT WHERE CODE = @p0", "OB" + Tag));
                // The same for the object element, 100 units over km 1 to 4.5; it is found again
                // by its object, which has no other element.
                Db.Scalar(Wrk, "INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, COUNT, BEGKM, ENDKM) SELECT ISNULL(MAX(C_OBJECT_ELEMENT), 0) + 1, @p0, @p1, 100, 1, 4.5 FROM D_OBJECT_ELEMENT", element, obj);
                int objectElement = Convert.ToInt32(Db.Scalar(Wrk, "SELECT C_OBJECT_ELEMENT FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @p0", obj));
                Db.Scalar(Wrk, "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 13, 24)", Id, obj);
                int maker = Worked("INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@p0, @p1, 1, GETDATE(), GETDATE())", Contractor, "Мастер " + Tag);
                // The acceptance act of month 13; the journal entry below is put into it.
                Act = Worked("INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END, DATE_CREATE) VALUES (@p0, 13, @p1, 1, '2025-01-31', '2025-01-01', '2025-01-31', GETDATE())",
                    Id, "Акт " + Tag);
                // The fact of 150 over km 1 to 4.5, assigned to the act and marked controlled.
                Db.Scalar(Wrk, "INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_ACT, C_WORK_TYPE, DATE, VALUE, BEGKM, ENDKM, IS_CONTROLLED, COSTONEWORK_NOW, FOT_VALUE_NOW, DATE_CREATE) "
                    + "VALUES (@p0, @p1, @p2, @p3, 0, '2025-01-15', 150, 1, 4.5, 1, 20, 5, GETDATE())", objectElement, work, maker, Act);
                int season = Worked("INSERT INTO S_SEASON (N_SEASON) VALUES (@p0)", "Сезон " + Tag);
                int sanctionGroup = Worked("INSERT INTO S_SANCTION_GROUP (C_SEASON, N_SANCTION_GROUP, CLAIM) VALUES (@p0, @p1, N'Требование')", season, "Санкции " + Tag);
                int sanction = Worked("INSERT INTO S_SANCTION (C_SANCTION_GROUP, CODE, N_SANCTION, PENALTY) VALUES (@p0, @p1, @p2, 1000)", sanctionGroup, "С-" + Tag, "Яма " + Tag);
                // The evaluation act of the acceptance act, with one detail line of sanction value
                // 2 on the object element.
                ActSanction = Worked("INSERT INTO D_ACT_SANCTION (C_ACT, N_ACT_SANCTION, C_USER, USER_DISPLAY_NAME, DATE_CREATE) VALUES (@p0, @p1, 1, N'Куратор', GETDATE())", Act, "Оценка " + Tag);
                Db.Scalar(Wrk, "INSERT INTO D_ACT_SANCTION_DETAIL (C_ACT_SANCTION, C_OBJECT, C_SANCTION, SANCTION_VALUE, C_OBJECT_ELEMENT) VALUES (@p0, @p1, @p2, 2, @p3)", ActSanction, obj, sanction, objectElement);
            }

            /// <summary>A contractor user (role 3) of this contract's contractor, logged in.</summary>
            public Browser Login(out int user, string password = "User1pwd")
            {
                // Each call makes a new user, joined by kind 1 to the contractor's GUID, so every
                // test gets its own user of the same seeded contract.
                string login = Unique("usr");
                user = Db.AddUser(login, password, 3);
                Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_USER_JOIN_SMETA (C_USER, KIND, UNIQUE_VALUE) VALUES (@p0, 1, @p1)", user, ContractorGuid);
                var browser = new Browser();
                browser.Login(login, password);
                return browser;
            }

            public Browser Login() { int user; return Login(out user); }
        }

        /// <summary>
        /// Built once per test process on first use and shared by every test that reads
        /// Seeded.Value. Lazy's default mode lets only one thread run the constructor. Tests must
        /// leave these rows as the constructor wrote them.
        /// </summary>
        private static readonly Lazy<Contract> Seeded = new Lazy<Contract>(() => new Contract());

        /// <summary>Posts the control's event with every field of the page: inputs (hidden state included) and the selected options.</summary>
        private static string Post(Browser b, string id, string argument = "", Dictionary<string, string> fields = null)
        {
            var form = new Dictionary<string, string>();
            // Mirrors a browser's submit: every named input except __-prefixed ones, file, submit,
            // image and button inputs, and checkboxes or radios without "checked". A type-less
            // input counts as text, and one without a value posts as empty.
            foreach (Match m in Regex.Matches(b.Html, "<input\\s[^>]*>"))
            {
                string input = m.Value, type = Attr(input, "type") ?? "text", name = Attr(input, "name");
                if (name == null || name.StartsWith("__") || type == "file" || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !input.Contains("checked")) continue;
                form[name] = Attr(input, "value") ?? "";
            }
            // Each select adds the HTML-decoded value of its option marked selected="selected"; a
            // select with no such option is left out.
            foreach (Match m in Regex.Matches(b.Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>((?:(?!</select>).)*)</select>", RegexOptions.Singleline))
            {
                Match sel = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected=\"selected\"");
                if (sel.Success) form[m.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(sel.Groups[1].Value);
            }
            // The caller's fields are applied last and override the page's values.
            if (fields != null)
                foreach (var f in fields) form[f.Key] = f.Value;
            // An empty id posts with no event target, like a plain form submit.
            return b.PostBack(form, id.Length == 0 ? "" : Target(b, id), argument);
        }

        private static string Attr(string tag, string name)
        {
            // The leading whitespace keeps "type" from matching inside an attribute such as
            // data-type; the value is HTML-decoded, and null means the attribute is absent.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? System.Web.HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Selects the combo's or list's item by its value and posts the change.</summary>
        private static string Choose(Browser b, string id, object value)
        {
            // The control's own field takes the value, and the same control is the event target:
            // Choose(b, "ComboBox_CalcPeriod", 2025) posts "2025" as a change of that combo.
            return Post(b, id, "", F(b.Field(id), Convert.ToString(value)));
        }

        private static bool Shown(Browser b, string popupId)
        {
            // A popup counts as shown only when it is rendered with inline display:block; the
            // pattern expects id, class and style in this order.
            return Regex.IsMatch(b.Html, "id=\"[^\"]*" + popupId + "\" class=\"dxpcControl\" style=\"display:block");
        }

        /// <summary>An ASP.NET callback of the control (as WebForm_DoCallback sends it); returns the URL it redirects to.</summary>
        private static string CallbackRedirect(Browser b, string id, string argument)
        {
            string answer = b.PostBack(F("__CALLBACKID", Target(b, id), "__CALLBACKPARAM", argument));
            return Regex.Match(answer, "\u0001R(.*)$").Groups[1].Value;
        }

        private static HttpClient Client(Browser b)
        {
            // Downloads are made from the browser's own client, the one its page requests use.
            return b.Client;
        }

        /// <summary>Every cell text of the workbook's first sheet, one string.</summary>
        private static string Cells(byte[] file)
        {
            var sheet = new ExcelPackage(new MemoryStream(file)).Workbook.Worksheets[1];
            var text = new StringBuilder();
            // Each cell's text is followed by '|', so cells "A" and "B" give "A|B|" and a test can
            // match a whole cell as text + "|".
            foreach (var cell in sheet.Cells) text.Append(cell.Text).Append('|');
            return text.ToString();
        }

        [Theory]
        [InlineData(107)]
        [InlineData(108)]
        [InlineData(109)]
        [InlineData(110)]
        [InlineData(111)]
        [InlineData(112)]
        [InlineData(113)]
        [InlineData(114)]
        [InlineData(115)]
        [InlineData(116)]
        public void DocumentIsBuiltIntoAWorkbookOfTheReportList(int report)
        {
            var c = Seeded.Value;
            int user;
            var b = c.Login(out user);
            b.Get("ModuleUser/Reports/UserReportDocs.aspx");
            Assert.Contains(c.ContractorName, b.Html); // general mode lists the contractors
            Choose(b, "ListBox_Reports", report);
            Choose(b, "ComboBox_CalcPeriod", 2025);
            var fields = new Dictionary<string, string>();
            // Which combos each report needs. Reports 107–110, 114 and 116 take the contractor
            // combo, given the contract key c.Id. Reports 111–113, 115 and 116 take the general
            // contract. Reports 109 and above take month 13; 110 adds the acceptance act and 114
            // the evaluation act. For 107 only the contractor goes.
            if (report <= 110 || report == 114 || report == 116) fields[b.Field("ComboBox_Contractor")] = c.Id.ToString();
            if (report >= 111 && report != 114) fields[b.Field("ComboBox_GenContract")] = c.GenContract.ToString();
            if (report > 108) fields[b.Field("ComboBox_CalcMonth")] = "13";
            if (report == 110) fields[b.Field("ComboBox_ActPriemki")] = c.Act.ToString();
            if (report == 114) fields[b.Field("ComboBox_ActSanction")] = c.ActSanction.ToString();
            Post(b, "btnRunReport", "", fields);
            // A built report sends the browser to a page whose query carries ID=; FollowRefresh
            // moves on from there to the result page, which must show no error.
            Assert.Contains("ID=", b.Location.Query);
            b.FollowRefresh();
            Assert.DoesNotContain("Ошибка", b.Html);

            // The newest archive row of this user and report holds the workbook's path:
            // "~\ModuleUser\Reports\User\x.xlsx" becomes "ModuleUser/Reports/User/x.xlsx". The
            // page must link it from the site root; it is then downloaded and read.
            string link = Convert.ToString(Db.Scalar("SmetaActiveConnectionString", "SELECT TOP 1 REPORT_LINK FROM TABLES_REPORTS_DETAIL WHERE C_USER = @p0 AND C_REPORT = @p1 ORDER BY C_REPORT_DETAIL DESC", user, report));
            string url = link.Replace('\\', '/').Replace("~/", "");
            Assert.Contains("href=\"/" + url + "\"", b.Html);
            string cells = Cells(Client(b).GetByteArrayAsync(url).Result);
            // the summary KS-2 (fact) has no act of its own: its builder leaves the form unfilled
            Assert.Contains(report == 112 ? "Форма КС-2" : c.Tag, cells);
        }

        [Fact]
        public void DocumentNeedsItsFieldsAndAnActOfThePeriod()
        {
            var b = Seeded.Value.Login();
            b.Get("ModuleUser/Reports/UserReportDocs.aspx");
            // Three refusals, in the order the page checks them: no year, then no contractor, then
            // a year with no acceptance act. The seeded act is in 2025, so 2027 has none.
            Choose(b, "ListBox_Reports", 107);
            Post(b, "btnRunReport");
            Assert.True(Shown(b, "PopupControl_Notification"));
            // The message arrives HTML-encoded, hence &#39; for the quotes.
            Assert.Contains("Поле &#39;Период действия (год)&#39; является обязательным для заполнения", b.Html);

            Choose(b, "ComboBox_CalcPeriod", 2025);
            Post(b, "btnRunReport");
            Assert.Contains("Поле &#39;Подрядчик&#39; является обязательным для заполнения", b.Html);

            Choose(b, "ListBox_Reports", 108);
            Choose(b, "ComboBox_CalcPeriod", 2027);
            Post(b, "btnRunReport", "", F(b.Field("ComboBox_Contractor"), Seeded.Value.Id.ToString()));
            b.FollowRefresh();
            Assert.Contains("Ошибка: для выбранного временного периода не создан акт приёмки", b.Html);
        }

        [Fact]
        public void ActDetailShowsPlanAndFactOfTheActAndExportsThem()
        {
            var c = Seeded.Value;
            var b = c.Login();
            b.Get("ModuleUser/Reports/ActPriemkiDetail.aspx");
            Assert.Contains("Блок " + c.Tag, b.Html);
            Choose(b, "ComboBox_Acts", c.Act);
            Assert.Contains(c.WorkName, b.Html);
            // Within one <tr> marked GreenYellow, the work's row shows plan 200 (100 × 2
            // repetitions), then the journal's 150, then 75.
            Assert.Matches(new Regex("GreenYellow[^<]*>(?:(?!</tr>).)*" + c.WorkName + "(?:(?!</tr>).)*>200<(?:(?!</tr>).)*>150<(?:(?!</tr>).)*>75<", RegexOptions.Singleline), b.Html);

            string cells = Cells(Export(b, "Button_ExportToXLS"));
            Assert.Contains(c.ContractorName, cells);
            Assert.Contains(c.WorkName + "|", cells);
        }

        /// <summary>Clicks the export button and returns the file the response carries.</summary>
        private static byte[] Export(Browser b, string button)
        {
            // Unlike Post, every named input goes in, __ fields and unchecked boxes included. The
            // form is sent straight through the browser's client to keep the raw response: its
            // Content-Disposition must say attachment, and its bytes are the exported file.
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(b.Html, "<input\\s[^>]*>"))
            {
                string name = Attr(m.Value, "name"), type = Attr(m.Value, "type") ?? "text";
                if (name != null && type != "submit" && type != "button" && type != "image" && type != "file") form[name] = Attr(m.Value, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(b.Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>((?:(?!</select>).)*)</select>", RegexOptions.Singleline))
            {
                Match sel = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected=\"selected\"");
                if (sel.Success) form[m.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(sel.Groups[1].Value);
            }
            // The button's UniqueID as event target, the same target a click's __doPostBack sets.
            form["__EVENTTARGET"] = Target(b, button);
            form["__EVENTARGUMENT"] = "";
            var response = Client(b).PostAsync(b.Location.PathAndQuery, new FormUrlEncodedContent(form)).Result;
            Assert.Contains("attachment", string.Join(";", response.Content.Headers.GetValues("Content-Disposition")));
            return response.Content.ReadAsByteArrayAsync().Result;
        }

        [Fact]
        public void ContractorPagesSendAUserWithoutContractorAway()
        {
            string login = Unique("nobody");
            // A role 3 user joined to no contractor: the act detail is expected to send it to
            // ContractorUnknown, while the password page answers with the not-found page.
            Db.AddUser(login, "User1pwd", 3);
            var b = new Browser();
            b.Login(login, "User1pwd");
            b.Get("ModuleUser/Reports/ActPriemkiDetail.aspx");
            Assert.EndsWith("/ModuleUser/ContractorUnknown.aspx", b.Location.AbsolutePath);
            b.Get("ModuleUser/Security/ChangePassword.aspx");
            Assert.EndsWith("/Account/NotFound.aspx", b.Location.AbsolutePath);
        }

        [Fact]
        public void RoadFilesOfTheContractorsRoadsAreListedAndDownloaded()
        {
            var c = Seeded.Value;
            string root = Path.Combine(SiteFixture.Root, "src", "ArmSADIS", "UploadFiles");
            // Folders in the site's UploadFiles are named "<road code>  -  <road name> (<from> -
            // <to>) [I]", with a year subfolder; the second folder carries code 1 and a name of no
            // seeded road.
            string road = c.RoadCode + "  -  Дорога " + c.Tag + " ([1km 200m] - [5km 300m]) [I]", other = "1  -  Чужая " + c.Tag + " ([0km 0m] - [1km 0m]) [I]";
            // File names carry km ranges: [1km 200m] reads as 1,2 km and [2km 0m] as 2; the second
            // name has metres below 100.
            string file = "image ([1km 200m] - [2km 0m]).jpg", near = "image ([1km 20m] - [2km 5m]).jpg";
            Directory.CreateDirectory(Path.Combine(root, road, "2025"));
            Directory.CreateDirectory(Path.Combine(root, other, "2025"));
            File.WriteAllText(Path.Combine(root, road, "2025", file), "снимок " + c.Tag);
            File.WriteAllText(Path.Combine(root, road, "2025", near), "снимок " + c.Tag);
            File.WriteAllText(Path.Combine(root, other, "2025", file), "чужой снимок");
            try
            {
                var b = c.Login();
                b.Get("ModuleUser/GetFiles.aspx");
                Assert.Contains("Дорога " + c.Tag, b.Html);
                Assert.DoesNotContain("Чужая " + c.Tag, b.Html);
                Assert.Contains(">1,2<", b.Html);
                Assert.Contains(">1,02<", b.Html); // 20 m and 5 m count as metres, not as .2 and .5 km
                Assert.Contains(">2,005<", b.Html);

                // The download row is the number of cbDownload.PerformCallback calls before the
                // road's first mention, less one: three calls before it give row 2. Both of the
                // road's files hold the same text, so the content check holds whichever of them
                // the row is.
                int row = Regex.Matches(b.Html.Substring(0, b.Html.IndexOf("Дорога " + c.Tag)), "cbDownload.PerformCallback").Count - 1;
                string url = CallbackRedirect(b, "ASPxCallback1", row.ToString());
                Assert.Contains("LoadPage.aspx?ID=", url);
                // The redirect URL is fetched relative to the site, with its leading slash
                // removed.
                Assert.Equal("снимок " + c.Tag, b.Get(url.TrimStart('/')));

                // a user without a contractor is shown no contractor's roads (contractor 30's, for one)
                Db.Scalar(Wrk, "INSERT INTO D_CONTRACTOR (C_CONTRACTOR, N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) SELECT 30, N'Подрядчик 30', NEWID(), 0 WHERE NOT EXISTS (SELECT 1 FROM D_CONTRACTOR WHERE C_CONTRACTOR = 30)");
                int contract30 = Worked("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, 30, 1, N'К-30', N'Блок', NEWID())", c.GenContract);
                Db.Scalar(Wrk, "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) SELECT @p0, C_OBJECT, 13, 24 FROM D_OBJECT WHERE CODE = @p1", contract30, "OB" + c.Tag);
                string nobody = Unique("nobody");
                Db.AddUser(nobody, "User1pwd", 3);
                var stranger = new Browser();
                stranger.Login(nobody, "User1pwd");
                stranger.Get("ModuleUser/GetFiles.aspx");
                // The contract is removed before the assertion, so the seeded object is left as
                // the constructor made it even when the assertion fails.
                Db.Scalar(Wrk, "DELETE FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @p0; DELETE FROM D_CONTRACT WHERE C_CONTRACT = @p0", contract30);
                Assert.DoesNotContain("Дорога " + c.Tag, stranger.Html);
            }
            finally
            {
                // Deleted in finally, so a failed assertion does not leave the folders in the
                // site's upload folder.
                Directory.Delete(Path.Combine(root, road), true);
                Directory.Delete(Path.Combine(root, other), true);
            }
        }

        [Fact]
        public void ExchangeFilesSendsAFileThatTheReceiverDownloads()
        {
            string login = Unique("rcv");
            // The receiver is an operator (role 2), who is expected to find the file on the
            // ModuleOper page.
            int receiver = Db.AddUser(login, "User1pwd", 2);
            string description = Unique("Описание "), fileName = Unique("smeta") + ".txt", content = "Содержимое " + Guid.NewGuid();
            var b = Contractor();
            b.Get("ModuleUser/exchangefiles.aspx");

            // Steps in the page's order: receiver, then description, then the upload, each posted
            // from the page the previous step rendered.
            Button(b, "ASPxButton1");
            Assert.Contains("cbReceiver", b.Html); // no receiver chosen: the first step stays
            Button(b, "ASPxButton1", F(b.Field("cbReceiver"), receiver.ToString()));
            Button(b, "ASPxButton2", F(b.Field("memoDescription"), description));
            Upload(b, "UploadControl", fileName, content);
            // The upload is expected to store the file name for the chosen receiver and
            // description.
            Assert.Equal(fileName, Db.Scalar("SmetaDBConnectionString", "SELECT N_FILENAME FROM D_EXCHANGE WHERE C_RECEIVER = @p0 AND N_COMMENT = @p1", receiver, description));

            var r = new Browser();
            r.Login(login, "User1pwd");
            r.Get("ModuleOper/ExchangeFiles.aspx");
            Assert.Contains(fileName, r.Html);
            // The sender's page is reloaded so its list includes the new file; the row is counted
            // as in the road files test, and the link must carry the file name.
            b.Get("ModuleUser/exchangefiles.aspx");
            int row = Regex.Matches(b.Html.Substring(0, b.Html.IndexOf(fileName)), "cbDownload.PerformCallback").Count - 1;
            string url = CallbackRedirect(b, "ASPxCallback1", row.ToString());
            Assert.Contains("LoadPage.aspx?ID=" + fileName, url);
            Assert.Equal(content, b.Get(url.TrimStart('/')));
        }

        /// <summary>Posts a file to an upload control as its upload postback does (multipart, with the page's hidden fields).</summary>
        private static void Upload(Browser b, string id, string fileName, string content)
        {
            // Rebuilds the upload postback from the hidden inputs, written as type, name, id,
            // value in that order and HTML-decoded. __EVENTTARGET is skipped and set to the file
            // input's name, and the file part goes under that same name.
            var form = new MultipartFormDataContent();
            foreach (Match hidden in Regex.Matches(b.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                if (hidden.Groups[1].Value != "__EVENTTARGET")
                    form.Add(new StringContent(System.Web.HttpUtility.HtmlDecode(hidden.Groups[2].Value)), hidden.Groups[1].Value);
            string name = Regex.Match(b.Html, "type=\"file\" id=\"[^\"]*\" name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;
            form.Add(new StringContent(name), "__EVENTTARGET");
            form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(content)), name, fileName);
            Assert.Equal(HttpStatusCode.OK, Client(b).PostAsync(b.Location.PathAndQuery, form).Result.StatusCode);
        }

        [Fact]
        public void MessagesSendsANewMessageThatTheReceiverReads()
        {
            string login = Unique("mail");
            int receiver = Db.AddUser(login, "User1pwd", 4);
            int user, contractor;
            var b = Contractor(out user, out contractor);
            string subject = Unique("Тема ");
            b.Get("ModuleUser/Messages.aspx");

            // Grid posts any control's event with an argument; here the argument is a menu item.
            // Item 5 is expected to open the new-message popup, and item 1 a list where the sent
            // subject shows.
            Grid(b, "ASPxMenu2", "5");
            Assert.True(Shown(b, "pcNewMessage"));
            Button(b, "btnSendMessage", F(b.Field("cbReceiver"), receiver.ToString(), b.Field("tbSubject"), subject, b.Field("tbMessage"), "Текст письма"));
            Assert.Contains("Сообщение отправлено.", b.Html);
            // Only a sent message has DATE_SENT; its sender must be the logged-in user.
            Assert.Equal(user, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString", "SELECT C_SENDER FROM D_MESSAGE WHERE C_RECEIVER = @p0 AND N_SUBJECT = @p1 AND DATE_SENT IS NOT NULL", receiver, subject)));
            Grid(b, "ASPxMenu2", "1");
            Assert.Contains("<b>" + subject + "</b> Текст письма", b.Html);
        }

        [Fact]
        public void MessagesWithoutReceiverIsKeptAsDraft()
        {
            string subject = Unique("Черновик ");
            var b = Contractor();
            b.Get("ModuleUser/Messages.aspx");
            Grid(b, "ASPxMenu2", "5");
            var fields = F(b.Field("tbSubject"), subject, b.Field("tbMessage"), "Текст");
            // With no receiver the page asks for confirmation and stores nothing yet. The accept
            // postback carries the same subject and text again, and the message then shows under
            // menu item 2.
            Button(b, "btnSendMessage", fields);
            Assert.True(Shown(b, "pcConformation"));
            Assert.Null(Db.Scalar("SmetaDBConnectionString", "SELECT C_MESSAGE FROM D_MESSAGE WHERE N_SUBJECT = @p0", subject));
            Button(b, "btnConfirmAccept", fields);
            Assert.Contains("Сообщение сохранено в черновиках.", b.Html);
            Grid(b, "ASPxMenu2", "2");
            Assert.Contains(subject, b.Html);
        }

        [Fact]
        public void OptionsSaveConfirms()
        {
            var b = Contractor();
            b.Get("ModuleUser/Options.aspx");
            // Saving with the page's own values must show the success popup.
            Button(b, "Button_Save");
            Assert.True(Shown(b, "PopupControl_Notification"));
            Assert.Contains("Настройки успешно сохранены", b.Html);
        }

        [Fact]
        public void ChangePasswordSavesTheNewPasswordForTheNextLogin()
        {
            int user, contractor;
            var b = Contractor(out user, out contractor);
            // The login is read back from D_USER so the same user can sign in again with the new
            // password; landing on the start page proves the new one works.
            string login = Convert.ToString(Db.Scalar("SmetaDBConnectionString", "SELECT LOGIN FROM D_USER WHERE C_USER = @p0", user));
            b.Get("ModuleUser/Security/ChangePassword.aspx");
            Assert.Contains(login, b.Html);
            Button(b, "Button_ChangePassword", F(b.Field("TextBox_OldPass"), "User1pwd", b.Field("TextBox_NewPass"), "NewPass7", b.Field("TextBox_RepeatPass"), "NewPass7"));
            Assert.Contains("Пароль пользователя успешно изменён!", b.Html);

            var again = new Browser();
            again.Login(login, "NewPass7");
            Assert.EndsWith("/ModuleUser/UserInfo.aspx", again.Location.AbsolutePath);
        }

        [Theory]
        [InlineData("User1pwd", "", "", "Ошибка ввода нового пароля")]
        [InlineData("User1pwd", "NewPass7", "NewPass8", "пароли должны совпадать")]
        [InlineData("User1pwd", "Ab1", "Ab1", "не менее 6 символов")]
        [InlineData("User1pwd", "Пароль77", "Пароль77", "только цифры и латинские буквы")]
        [InlineData("wrongpwd", "NewPass7", "NewPass7", "Ошибка ввода старого пароля")]
        public void ChangePasswordRefusesWrongInput(string old, string password, string repeat, string error)
        {
            int user, contractor;
            var b = Contractor(out user, out contractor);
            // The stored PWD is kept to check that each refused change leaves it untouched. The
            // cases are an empty new password, a mismatch, one too short, non-Latin letters, and a
            // wrong old password.
            object before = Db.Scalar("SmetaDBConnectionString", "SELECT PWD FROM D_USER WHERE C_USER = @p0", user);
            b.Get("ModuleUser/Security/ChangePassword.aspx");
            Button(b, "Button_ChangePassword", F(b.Field("TextBox_OldPass"), old, b.Field("TextBox_NewPass"), password, b.Field("TextBox_RepeatPass"), repeat));
            Assert.Matches("LabelError\"[^>]*>[^<]*" + error, b.Html);
            Assert.Equal(before, Db.Scalar("SmetaDBConnectionString", "SELECT PWD FROM D_USER WHERE C_USER = @p0", user));
        }

        // ---- reference books, contracts and archive ----

        /// <summary>Replaces {unit} and {typeElement} with rows of ArmActive and turns "1=a;2=b" into the editors' fields.</summary>
        private static Dictionary<string, string> Values(Browser b, string grid, string name, int nameIndex, string editors)
        {
            // The name's editor comes first, then the pairs in order. Values(b, g, "X", 2,
            // "1=0Ш;3={unit}") gives editor 2="X", 1="0Ш" and 3=the smallest C_UNIT; an empty
            // string adds only the name.
            var list = new List<string> { nameIndex.ToString(), name };
            foreach (string pair in editors.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split('=');
                list.Add(kv[0]);
                // The placeholders take the smallest keys of ArmActive; the constructor makes sure
                // one unit and one element type exist.
                list.Add(kv[1].Replace("{unit}", Convert.ToString(Active("SELECT MIN(C_UNIT) FROM S_UNIT")))
                    .Replace("{typeElement}", Convert.ToString(Active("SELECT MIN(C_TYPE_ELEMENT) FROM S_TYPE_ELEMENT"))));
            }
            return Editors(b, grid, list.ToArray());
        }

        [Theory]
        [InlineData("PodrContr/Contractors.aspx", "gvContractor", "D_CONTRACTOR", "N_CONTRACTOR", 1, "2=1,5;3=20", true)]
        [InlineData("PodrContr/GenContractors.aspx", "gvGenContractors", "D_GENERAL_CONTRACTOR", "N_GENERAL_CONTRACTOR", 1, "3=20", true)]
        [InlineData("Sprav/SpravResMachinist.aspx", "gridMachinist", "S_RES_MACHINIST", "N_RES_MACHINIST", 2, "1=0Ш;3={unit};4=10;5=12", false)]
        [InlineData("Sprav/SpravResMaterial.aspx", "gridMaterial", "S_RES_MATERIAL", "N_RES_MATERIAL", 2, "1=0Ш;3={unit};4=10;5=12", true)]
        [InlineData("Sprav/SpravResMechanism.aspx", "gridMechanism", "S_RES_MECHANISM", "N_RES_MECHANISM", 2, "1=0Ш;3={unit};4=10;5=12", false)]
        [InlineData("Sprav/SpravResWorker.aspx", "gridWorker", "S_RES_WORKER", "N_RES_WORKER", 2, "1=0Ш;3={unit};4=10;5=12", true)]
        [InlineData("Sprav/SpravStatusObj.aspx", "gridStatus", "S_STATUS_OBJECT", "N_STATUS_OBJECT", 2, "", true)]
        [InlineData("Sprav/SpravWorkGroups.aspx", "gridWorkGroup", "S_WORK_GROUP", "N_WORK_GROUP", 2, "", true)]
        [InlineData("Sprav/SpravElements.aspx", "gridElementGroup", "S_ELEMENT", "N_ELEMENT", 1, "2=1;3={typeElement};4={unit}", false)]
        public void ReferenceBookAddsEditsExportsAndDeletesARow(string page, string grid, string table, string nameField, int nameIndex, string editors, bool confirmDelete)
        {
            // Each case gives the page, the grid, the table and name column, the name editor's
            // index, the other editors, and whether delete goes through the server-side
            // confirmation dialog.
            var b = Contractor();
            b.Get("ModuleUser/" + page);
            Assert.Equal(HttpStatusCode.OK, b.Status);
            string name = Unique("0 Запись ");
            Grid(b, grid, "ADDNEW");
            Grid(b, grid, "UPDATE", Values(b, grid, name, nameIndex, editors));
            Assert.Contains(name, b.Html);
            // Exactly one row with the name: the add wrote a single record.
            Assert.Equal(1, Convert.ToInt32(Active("SELECT COUNT(*) FROM " + table + " WHERE " + nameField + " = @p0", name)));

            Grid(b, grid, "STARTEDIT|" + Row(b, name));
            Grid(b, grid, "UPDATE", Values(b, grid, name + " изм", nameIndex, editors));
            // After the rename, exactly one row carries the new name; the export is taken from the
            // page the edit left.
            Assert.Equal(1, Convert.ToInt32(Active("SELECT COUNT(*) FROM " + table + " WHERE " + nameField + " = @p0", name + " изм")));
            string cells = Cells(Export(b, "Button_ExportToXLS"));
            if (table != "S_WORK_GROUP") Assert.Contains(name + " изм|", cells); // the groups' list shows groups with their works

            if (confirmDelete) DeleteConfirmed(b, grid, name + " изм");
            else Grid(b, grid, "DELETE|" + Row(b, name + " изм")); // the page's confirmation is client-side
            Assert.DoesNotContain(name, b.Html);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM " + table + " WHERE " + nameField + " LIKE @p0", name + "%")));
        }

        [Fact]
        public void ReferenceBooksLoseARowDeletedInTheConfirmationAtOnce()
        {
            // Each row is written straight into ArmActive, then deleted in a real browser through
            // the page's own delete link and confirmation.
            var rows = new Dictionary<string, string>
            {
                { "Sprav/SpravUnits.aspx", "INSERT INTO S_UNIT (N_UNIT, COMMA) VALUES (@p0, 0)" },
                { "Sprav/SpravStatusObj.aspx", "INSERT INTO S_STATUS_OBJECT (N_STATUS_OBJECT) VALUES (@p0)" },
                { "Sprav/SpravResMaterial.aspx", "INSERT INTO S_RES_MATERIAL (N_RES_MATERIAL, CODE) VALUES (@p0, N'0')" },
                { "Sprav/SpravResWorker.aspx", "INSERT INTO S_RES_WORKER (N_RES_WORKER, CODE) VALUES (@p0, N'0')" },
                { "Sprav/SpravWorkGroups.aspx", "INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)" },
                { "RoadObject/RoadObjectRegion.aspx", "INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1, 1, 1, 1, 1)" },
                { "RoadObject/RoadObjectRoad.aspx", "INSERT INTO D_ROAD (N_ROAD) VALUES (@p0)" },
                { "PodrContr/Contractors.aspx", "INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, NEWID(), 0)" },
                { "PodrContr/GenContractors.aspx", "INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0)" }
            };
            int user, contractor;
            Contractor(out user, out contractor);
            // all rows on one page (the contractor's first login stored the options)
            Db.Scalar("SmetaDBConnectionString", "UPDATE D_USER_OPTIONS SET GRID_ROW_COUNT = -1 WHERE C_USER = @p0", user);
            using (var chromium = new Chromium())
            {
                // Chromium signs in as the same user, whose login is read back from D_USER.
                chromium.Login(Convert.ToString(Db.Scalar("SmetaDBConnectionString", "SELECT LOGIN FROM D_USER WHERE C_USER = @p0", user)), "User1pwd");
                foreach (var row in rows)
                {
                    string name = Unique("0 Удаляемая ");
                    Active(row.Value, name);
                    chromium.Go("ModuleUser/" + row.Key);
                    // The row is found by a cell equal to the name, and its delete link by its
                    // text.
                    chromium.Click(chromium.Driver.FindElement(OpenQA.Selenium.By.XPath("//tr[td='" + name + "']//a[.='Удалить']")));
                    chromium.Click("[id$='_DeleteOk']"); // the confirmation's OK posts inside UpdatePanel1
                    // The row must be gone without the page being reloaded.
                    Assert.True(chromium.Driver.FindElements(OpenQA.Selenium.By.XPath("//tr[td='" + name + "']")).Count == 0, row.Key + " still shows the deleted row");
                    chromium.AssertNoScriptErrors();
                }
            }
        }

        [Fact]
        public void SpravElementsRefusesAnElementWithoutNameUnitAndType()
        {
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravElements.aspx");
            // Counted before ADDNEW; an UPDATE with an empty name and no unit or type must leave
            // the count unchanged.
            int before = Convert.ToInt32(Active("SELECT COUNT(*) FROM S_ELEMENT"));
            Grid(b, "gridElementGroup", "ADDNEW");
            Grid(b, "gridElementGroup", "UPDATE", Editors(b, "gridElementGroup", "1", ""));
            Assert.Contains("Пожалуйста исправьте ошибки.", b.Html);
            Assert.Equal(before, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_ELEMENT")));
        }

        [Theory]
        [InlineData("SpravWorksPlanOver.aspx", 1)]
        [InlineData("SpravWorksOverPlan.aspx", 2)]
        [InlineData("SpravWorksVirtual.aspx", 3)]
        public void WorksOfAKindGetTheNextCodeAndAreEditedAndDeleted(string page, int kind)
        {
            var b = Contractor();
            b.Get("ModuleUser/Sprav/" + page);
            string name = Unique("0 Работа ");
            const string editors = "2=0Ш;4={unit};5=1;6=10;7=0;8=0;9=0";
            Grid(b, "gridWork", "ADDNEW");
            // The largest C_WORK is read between ADDNEW and UPDATE, just before the page numbers
            // the new work.
            int max = Convert.ToInt32(Active("SELECT ISNULL(MAX(C_WORK), 0) FROM S_WORK"));
            Grid(b, "gridWork", "UPDATE", Values(b, "gridWork", name, 3, editors));
            Assert.Contains(name, b.Html);
            // Each page stores its works with its own KIND: 1, 2 or 3.
            Assert.Equal(kind, Convert.ToInt32(Active("SELECT KIND FROM S_WORK WHERE N_WORK = @p0", name)));
            Assert.True(Convert.ToInt32(Active("SELECT C_WORK FROM S_WORK WHERE N_WORK = @p0", name)) > max); // max + 1 unless another session added a work meanwhile

            Grid(b, "gridWork", "STARTEDIT|" + Row(b, name));
            // Column 6 is stored as COST_MATERIAL: changing 10 to 15 must read back as 15.
            Grid(b, "gridWork", "UPDATE", Values(b, "gridWork", name, 3, editors.Replace("6=10", "6=15")));
            Assert.Equal(15.0, Convert.ToDouble(Active("SELECT COST_MATERIAL FROM S_WORK WHERE N_WORK = @p0", name)));
            Grid(b, "gridWork", "DELETE|" + Row(b, name)); // the page's confirmation is client-side
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_WORK WHERE N_WORK = @p0", name)));
        }

        [Fact]
        public void WorkGroupsExportListsTheGroupsWithTheirWorks()
        {
            string group = Unique("0 Группа "), work = Unique("Работа ");
            int groupId = Convert.ToInt32(Active("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", group));
            int workId = Convert.ToInt32(Active("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, KIND, PERIOD_REPEAT) VALUES (@p0, (SELECT MIN(C_UNIT) FROM S_UNIT), N'0Ш', 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", work));
            Active("INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", groupId, workId);
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravWorkGroups.aspx");
            // The group, the work's code and the work's name must stand in adjacent cells, in this
            // order.
            Assert.Contains(group + "|0Ш|" + work + "|", Cells(Export(b, "Button_ExportToXLS")));
            // The group's link rows are removed before the group; the work row stays.
            Active("DELETE FROM S_WORK_DETAIL WHERE C_WORK_GROUP = @p0", groupId);
            Active("DELETE FROM S_WORK_GROUP WHERE C_WORK_GROUP = @p0", groupId);
        }

        [Fact]
        public void ElementGetsAWorkGroupAndLosesItAgain()
        {
            string element = Unique("0 Элемент "), group = Unique("Группа ");
            int elementId = Convert.ToInt32(Active("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, (SELECT MIN(C_UNIT) FROM S_UNIT), (SELECT MIN(C_TYPE_ELEMENT) FROM S_TYPE_ELEMENT)); SELECT CAST(SCOPE_IDENTITY() AS int)", element));
            int groupId = Convert.ToInt32(Active("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", group));
            // another element has the same work group, linked before this one
            int otherId = Convert.ToInt32(Active("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, (SELECT MIN(C_UNIT) FROM S_UNIT), (SELECT MIN(C_TYPE_ELEMENT) FROM S_TYPE_ELEMENT)); SELECT CAST(SCOPE_IDENTITY() AS int)", Unique("Элемент ")));
            Active("INSERT INTO D_WORK_ELEMENT (C_ELEMENT, C_WORK_GROUP) VALUES (@p0, @p1)", otherId, groupId);
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravElements.aspx");
            // DETAIL opens the element's row to its work groups; the combo's value picks the group
            // to add.
            Grid(b, "gridElementGroup", "DETAIL|" + Row(b, element));
            Button(b, "Button_AddWork", F(b.Field("ComboBox_WorkGroups"), groupId.ToString()));
            Assert.Equal(1, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_WORK_ELEMENT WHERE C_ELEMENT = @p0 AND C_WORK_GROUP = @p1", elementId, groupId)));
            Assert.Contains(group, b.Html);

            // Focused row 0 of the detail grid is the element's only group; deleting it must drop
            // this element's link and keep the other element's.
            Button(b, "Button_DelWork", F(Target(b, "gridWorksGroup") + "$FR", "0"));
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_WORK_ELEMENT WHERE C_ELEMENT = @p0", elementId)));
            Assert.Equal(1, Convert.ToInt32(Active("SELECT COUNT(*) FROM D_WORK_ELEMENT WHERE C_ELEMENT = @p0", otherId)));
            // Links first, then the elements and the group they name.
            Active("DELETE FROM D_WORK_ELEMENT WHERE C_ELEMENT = @p0", otherId);
            Active("DELETE FROM S_ELEMENT WHERE C_ELEMENT IN (@p0, @p1)", elementId, otherId);
            Active("DELETE FROM S_WORK_GROUP WHERE C_WORK_GROUP = @p0", groupId);
        }

        [Fact]
        public void SpravMakersDeletesAnUnusedMaker()
        {
            int user, contractor;
            var b = Contractor(out user, out contractor);
            string name = Unique("0 Мастер ");
            int maker = Worked("INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@p0, @p1, 1, GETDATE(), GETDATE())", contractor, name);
            b.Get("ModuleUser/Sprav/SpravMakers.aspx");
            // The grid shows the active state in words.
            Assert.Contains("Актуальный", b.Html);
            Grid(b, "gridMaker", "DELETE|" + Row(b, name));
            // A maker that no journal uses is removed outright, unlike the one in
            // SpravMakersAddAndDeactivateMakerUsedInJournal.
            Assert.Null(Db.Scalar(Wrk, "SELECT C_MAKER FROM D_MAKER WHERE C_MAKER = @p0", maker));
        }

        [Fact]
        public void PlaceObjByContractShowsObjectsByContractAndThoseOutsideAny()
        {
            // Two objects of one new region and road. The code with A goes into a contract of a
            // new contractor and general contract; the code with B stays outside any contract.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6), inside = "0A" + tag, outside = "0B" + tag;
            int region = Convert.ToInt32(Active("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1, 1, 1, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", "Район " + tag));
            int road = Convert.ToInt32(Active("INSERT INTO D_ROAD (N_ROAD) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", "Дорога " + tag));
            foreach (string code in new[] { inside, outside })
                Active("INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_EXPL_CATEGORY, N_OBJECT, CODE) SELECT ISNULL(MAX(C_OBJECT), 0) + 1, 1, @p0, @p1, 1, @p2, @p2 FROM D_OBJECT", region, road, code);
            int genContractor = Convert.ToInt32(Active("INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", "0 Генподрядчик " + tag));
            int genContract = Convert.ToInt32(Active("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, NUMBER, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @p1, N'1', 1, 12); SELECT CAST(SCOPE_IDENTITY() AS int)", "0 ГК " + tag, genContractor));
            int contractor = Convert.ToInt32(Active("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, NEWID(), 0); SELECT CAST(SCOPE_IDENTITY() AS int)", "0 Подрядчик " + tag));
            int contract = Convert.ToInt32(Active("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, N'Блок', NEWID()); SELECT CAST(SCOPE_IDENTITY() AS int)", genContract, contractor));
            Active("INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) SELECT @p0, C_OBJECT, 1, 12 FROM D_OBJECT WHERE CODE = @p1", contract, inside);

            var b = Contractor();
            b.Get("ModuleUser/PodrContr/PlaceObjByContract.aspx");
            Assert.Contains(inside, b.Html);
            Assert.Contains(outside, b.Html);
            // Button_NotInclude narrows the list to objects outside every contract.
            Button(b, "Button_NotInclude");
            Assert.Contains("не включенные ни в один контракт", b.Html);
            Assert.Contains(outside, b.Html);
            Assert.DoesNotContain(inside, b.Html);

            // Tabs 1 to 3 filter by general contract, general contractor and contractor; each
            // combo is set to the new key and must show only the inside object.
            foreach (var tab in new[] { Tuple.Create(1, "ComboBox_GenContracts", genContract), Tuple.Create(2, "ComboBox_GenContractors", genContractor), Tuple.Create(3, "ComboBox_Contractors", contractor) })
            {
                Post(b, "PageControl_Filter", tab.Item1.ToString());
                Choose(b, tab.Item2, tab.Item3);
                Assert.Contains(inside, b.Html);
                Assert.DoesNotContain(outside, b.Html);
            }
            // Back on tab 0, the filter button turns on the grid's filter row; the export, taken
            // before filtering, still holds the inside object.
            Post(b, "PageControl_Filter", "0");
            Button(b, "Button_Filter");
            Assert.Contains("Включена строка фильтрации объектов", b.Html);
            Assert.Contains(inside + "|", Cells(Export(b, "Button_ExportToXLS")));
            Assert.Contains("dxgvFilterRow", b.Html);
            Grid(b, "gridObjects", "APPLYFILTER", F(Target(b, "gridObjects") + "$F0", outside)); // the filter row's code
            Assert.Contains(outside, b.Html);
            Assert.DoesNotContain(inside, b.Html);
        }

        [Fact]
        public void ReportArchiveListsTheUsersReportsAndDeletesOne()
        {
            int user, contractor;
            var b = Contractor(out user, out contractor);
            string parameters = Unique("Параметры ");
            // An archive row of report 109 for this user, with unique parameter text by which its
            // grid row is found.
            Active("INSERT INTO TABLES_REPORTS_DETAIL (C_REPORT, DATE_REPORT, C_APPLICATION, C_USER, REPORT_LINK, PARAMS_REPORT) VALUES (109, GETDATE(), 3, @p0, N'~/ModuleUser/Reports/User/x.xlsx', @p1)", user, parameters);
            b.Get("ModuleUser/Report/ReportArchive.aspx");
            Assert.Contains(parameters, b.Html);
            // DELETE goes with no confirmation step here and must remove the database row.
            Grid(b, "gridReportsDetail", "DELETE|" + Row(b, parameters));
            Assert.DoesNotContain(parameters, b.Html);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM TABLES_REPORTS_DETAIL WHERE PARAMS_REPORT = @p0", parameters)));
        }

        [Fact]
        public void UserHelpIsReachedFromTheMenu()
        {
            var b = Contractor();
            b.Get("ModuleUser/UserInfo.aspx");
            // The start page's menu must link the help page.
            Assert.Contains("/ModuleUser/Report/UserHelp.aspx", b.Html);
            b.Get("ModuleUser/Report/UserHelp.aspx");
            Assert.Contains("Справка подрядчика", b.Html);
        }

        [Fact]
        public void WorkGroupShowsItsWorksAndGetsAndLosesAWork()
        {
            string group = Unique("0 Группа "), work = Unique("Работа "), other = Unique("Работа ");
            int groupId = Convert.ToInt32(Active("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", group));
            string insertWork = "INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, KIND, PERIOD_REPEAT) VALUES (@p0, (SELECT MIN(C_UNIT) FROM S_UNIT), N'0Ш', 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)";
            int workId = Convert.ToInt32(Active(insertWork, work)), otherId = Convert.ToInt32(Active(insertWork, other));
            Active("INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", groupId, workId);
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravWorkGroups.aspx");
            int row = Row(b, group);
            if (row != 0) Grid(b, "gridWorkGroup", "DETAIL|" + row); // the first row opens by itself
            Assert.Contains(work, b.Html);
            // The added work is then removed by posting its visible index as the detail grid's
            // focused row ($FR).
            Button(b, "Button_AddWork", F(b.Field("ComboBox_Works"), otherId.ToString()));
            Assert.Equal(1, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_WORK_DETAIL WHERE C_WORK_GROUP = @p0 AND C_WORK = @p1", groupId, otherId)));

            Button(b, "Button_DelWork", F(Target(b, "gridWorksDetail") + "$FR", Row(b, other).ToString()));
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_WORK_DETAIL WHERE C_WORK_GROUP = @p0 AND C_WORK = @p1", groupId, otherId)));
            // Link rows first, then the works and the group.
            Active("DELETE FROM S_WORK_DETAIL WHERE C_WORK_GROUP = @p0", groupId);
            Active("DELETE FROM S_WORK WHERE C_WORK IN (@p0, @p1)", workId, otherId);
            Active("DELETE FROM S_WORK_GROUP WHERE C_WORK_GROUP = @p0", groupId);
        }

        [Fact]
        public void SpravMakersUntickedActiveBoxMakesTheMakerOutdated()
        {
            int user, contractor;
            var b = Contractor(out user, out contractor);
            string name = Unique("0 Мастер ");
            int maker = Worked("INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@p0, @p1, 1, GETDATE(), GETDATE())", contractor, name);
            b.Get("ModuleUser/Sprav/SpravMakers.aspx");
            // The box's field name ends in cbMakerActive$S; posting it as event target with no
            // field values is the untick that must make the maker outdated.
            string box = Regex.Match(b.Html, "name=\"([^\"]*cbMakerActive)\\$S\"").Groups[1].Value;
            PostBack(b, new Dictionary<string, string>(), box);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar(Wrk, "SELECT IS_ACTIVE FROM D_MAKER WHERE C_MAKER = @p0", maker)));
            Assert.Contains("Устаревший", b.Html);
        }

        [Fact]
        public void ContractorWithoutContractSavesOptionsAndGoesToTheJournal()
        {
            var b = Contractor();
            b.Get("ModuleUser/Options.aspx");
            // Save, then OK in the notification, must send a contractor with no contract to its
            // journal page, with status 200 and no ArgumentNullException in the page.
            Button(b, "Button_Save");
            Button(b, "Button_Notif_OK");
            Assert.Contains("ModuleUser/Journal.aspx", b.Location.AbsolutePath);
            Assert.Equal(200, (int)b.Status);
            Assert.DoesNotContain("ArgumentNullException", b.Html);
        }
    }
}

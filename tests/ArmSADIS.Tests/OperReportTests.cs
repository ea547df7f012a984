/*
 * End-to-end tests of the operator's statements and documents, driven through the running site
 * over HTTP and, where client script matters, through a real Chromium. One static seed writes a
 * single contract into the database: directories, a work with its cycle, an object with its
 * element, a journal entry with its act and a sanction assessment. Each test then either picks
 * fields and posts pages through Select, Form and Run, or drives Chromium. After a run, Download
 * finds the newest file the site logged for the operator and report, and the test reads numbers
 * out of the EPPlus sheet. Report and Number then check the sums traced from the seeded values.
 * The tests share the seed and the operator account through static Lazy fields, and they rely on
 * the "Site" collection, which keeps xUnit from running them in parallel with other classes in
 * that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using OfficeOpenXml;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The operator's statements and documents (ModuleOper/OperReport, Reports/*): background run, polling page, workbook, report list.</summary>
    [Collection("Site")]
    public class OperReportTests
    {
        /// <summary>
        /// Name of the connection string that every Db.Scalar call here runs against.
        /// </summary>
        private const string Arm = "SmetaActiveConnectionString";

        /// <summary>One contract entered as an operator would: an object of 100 m2 of an element whose work (cost 20, of it 5 salary)
        /// is done twice in January 2025 and once in February; the contractor wrote 150 m2 into the journal in January (act 1).</summary>
        private class Data
        {
            public string Tag, GenContractName, ContractorName, ObjectCode, WorkName, ElementName;
            public int GenContractor, GenContract, Contractor, Contract, Act, ActSanction;
        }

        /// <summary>
        /// Lazy makes the seed run once, on the first Seeded.Value, and every test reads the same
        /// rows. The random tag in the names keeps this run's options apart from those of earlier
        /// runs, so the substring matches in Option find the right rows.
        /// </summary>
        private static readonly Lazy<Data> Seeded = new Lazy<Data>(Seed);
        /// <summary>
        /// One operator account for the whole run: Item1 is the random login, and Item2 is the id
        /// returned by Db.AddUser. Download and the count of exported reports filter
        /// TABLES_REPORTS_DETAIL by that id as C_USER.
        /// </summary>
        private static readonly Lazy<Tuple<string, int>> Operator = new Lazy<Tuple<string, int>>(() =>
        {
            string login = "op" + Guid.NewGuid().ToString("N").Substring(0, 8);
            return Tuple.Create(login, Db.AddUser(login, "Oper1pwd", 2));
        });

        /// <summary>
        /// Runs an INSERT and reads back the key it created, by appending SCOPE_IDENTITY to the
        /// same batch. It only fits tables whose key the insert itself generates; D_OBJECT and
        /// D_OBJECT_ELEMENT are handled differently below.
        /// </summary>
        private static int Id(string sql, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar(Arm, sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
        }

        /// <summary>
        /// Builds the rows in dependency order, so that each insert can reference the keys returned
        /// above it. Units, zone, region and categories come before elements and works, works
        /// before cycles, contract before object links, and the act before the journal and the
        /// sanctions.
        /// </summary>
        private static Data Seed()
        {
            var d = new Data { Tag = Guid.NewGuid().ToString("N").Substring(0, 6) };
            d.GenContractName = "ГК-" + d.Tag;
            d.ContractorName = "Подрядчик " + d.Tag;
            d.ObjectCode = "OB" + d.Tag;
            d.WorkName = "Уборка " + d.Tag;
            d.ElementName = "Покрытие " + d.Tag;
            int unit = Id("INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (@p0, @p0, 2)", "м2-" + d.Tag);
            int zone = Id("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0)", "Зона " + d.Tag);
            // COEF_SALARY 0.5 is the salary coefficient that LocalSmeta applies: 5 salary × 300 m2
            // × 0.5 = 750.
            int region = Id("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 0.5, 1, 1, 1, @p1)", "Район " + d.Tag, zone);
            int category = Id("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", "Кат " + d.Tag);
            int status = Id("INSERT INTO S_STATUS_OBJECT (N_STATUS_OBJECT) VALUES (@p0)", "Статус " + d.Tag);
            int road = Id("INSERT INTO D_ROAD (N_ROAD, CODE) VALUES (@p0, @p0)", "Дорога " + d.Tag);
            int typeElement = Id("INSERT INTO S_TYPE_ELEMENT (N_TYPE_ELEMENT) VALUES (@p0)", "Тип " + d.Tag);
            int element = Id("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, @p1, @p2)", d.ElementName, unit, typeElement);
            int group = Id("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)", "Группа " + d.Tag);
            // The four cost columns 10, 5, 3 and 2 add up to the unit cost of 20 that the
            // statements expect. The last two, 3 + 2, make the salary of 5. PERIOD_REPEAT is 1.
            int work = Id("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, COST_MATERIAL_NOW, COST_EXPL_NOW, SALARY_MACHINE_NOW, GENERAL_SALARY_NOW, KIND, PERIOD_REPEAT) VALUES (@p0, @p1, @p2, 10, 5, 3, 2, 0, 1)",
                d.WorkName, unit, "Ш-" + d.Tag);
            Db.Scalar(Arm, "INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", group, work);
            int sand = Id("INSERT INTO S_RES_MATERIAL (N_RES_MATERIAL, CODE, C_UNIT) VALUES (@p0, @p0, @p1)", "Песок " + d.Tag, unit);
            // Half a unit of sand per unit of work. Planned: 200 × 0.5 = 100 in January and 100 ×
            // 0.5 = 50 in February, 150 in total. Done: 150 × 0.5 = 75.
            Db.Scalar(Arm, "INSERT INTO S_WORK_RES_MATERIAL (C_WORK, C_RES_MATERIAL, VALUE) VALUES (@p0, @p1, 0.5)", work, sand);
            Db.Scalar(Arm, "INSERT INTO D_WORK_ELEMENT (C_ELEMENT, C_WORK_GROUP) VALUES (@p0, @p1)", element, group);
            // The cycle ties the work to the element's group, category and zone. Its details give
            // the repeats per month: 2 in month 13 and 1 in month 14, the January and February of
            // the summary. The object's 100 m2 therefore give 200 + 100 = 300 m2.
            int ciclic = Id("INSERT INTO S_CICLIC (C_WORK_GROUP, C_WORK, C_EXPL_CATEGORY, C_CLIMAT_ZONE, COEF_VALUE_WORK) VALUES (@p0, @p1, @p2, @p3, 1)", group, work, category, zone);
            Db.Scalar(Arm, "INSERT INTO S_CICLIC_DETAIL (C_CICLIC, C_MONTH, CICLIC_VALUE) VALUES (@p0, 13, 2)", ciclic);
            Db.Scalar(Arm, "INSERT INTO S_CICLIC_DETAIL (C_CICLIC, C_MONTH, CICLIC_VALUE) VALUES (@p0, 14, 1)", ciclic);

            d.GenContractor = Id("INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0)", "Генподрядчик " + d.Tag);
            // The general contract spans months 13 to 24, and the object link below uses the same
            // span, so both seeded months fall inside it.
            d.GenContract = Id("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, C_TYPE_CONTRACT, NUMBER, DATE_BEGIN, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @p1, 1, @p2, '2025-01-01', 13, 24)",
                d.GenContractName, d.GenContractor, "N" + d.Tag);
            d.Contractor = Id("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, NEWID(), 0)", d.ContractorName);
            d.Contract = Id("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, @p2, @p3, NEWID())",
                d.GenContract, d.Contractor, "К-" + d.Tag, "Блок " + d.Tag);
            // The key is computed as MAX + 1 inside the insert rather than read through
            // SCOPE_IDENTITY. The row is found again by its tagged CODE on the next line. LENGTH
            // 3.5 is what RoadsByBlock expects in column I.
            Db.Scalar(Arm, "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_STATUS_OBJECT, C_EXPL_CATEGORY, N_OBJECT, CODE, LENGTH, BEGKM, ENDKM, BEGKM_STOLB, ENDKM_STOLB) "
                + "SELECT ISNULL(MAX(C_OBJECT), 0) + 1, 1, @p0, @p1, @p2, @p3, @p4, @p5, 3.5, 1, 4.5, N'1+000', N'4+500' FROM D_OBJECT", region, road, status, category, "Объект " + d.Tag, d.ObjectCode);
            int obj = Convert.ToInt32(Db.Scalar(Arm, "SELECT C_OBJECT FROM D_OBJECT WHERE CODE = @p0", d.ObjectCode));
            // COUNT 100 is the 100 m2 of the element that every planned volume multiplies. As with
            // the object, the key is MAX + 1, and the row is then read back through its object,
            // which has only this one element.
            Db.Scalar(Arm, "INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, COUNT, BEGKM, ENDKM) SELECT ISNULL(MAX(C_OBJECT_ELEMENT), 0) + 1, @p0, @p1, 100, 1, 4.5 FROM D_OBJECT_ELEMENT", element, obj);
            int objectElement = Convert.ToInt32(Db.Scalar(Arm, "SELECT C_OBJECT_ELEMENT FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @p0", obj));
            Db.Scalar(Arm, "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 13, 24)", d.Contract, obj);

            int maker = Id("INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@p0, @p1, 1, GETDATE(), GETDATE())", d.Contractor, "Мастер " + d.Tag);
            // The act is in month 13 with NUMBER 1 and covers January 2025. FactKS2 picks it by
            // its tagged name, and ActPriemkiDetail picks it by the same name.
            d.Act = Id("INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END, DATE_CREATE) VALUES (@p0, 13, @p1, 1, '2025-01-31', '2025-01-01', '2025-01-31', GETDATE())",
                d.Contract, "Акт " + d.Tag);
            // The contractor's journal entry for the act: 150 m2 at a cost of 20 and salary 5 per
            // unit. That gives the fact sums of 150 × 20 = 3000, or 3 in thousands in KS3.
            Db.Scalar(Arm, "INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_ACT, C_WORK_TYPE, DATE, VALUE, BEGKM, ENDKM, IS_CONTROLLED, COSTONEWORK_NOW, FOT_VALUE_NOW, DATE_CREATE) "
                + "VALUES (@p0, @p1, @p2, @p3, 0, '2025-01-15', 150, 1, 4.5, 1, 20, 5, GETDATE())", objectElement, work, maker, d.Act);

            int season = Id("INSERT INTO S_SEASON (N_SEASON) VALUES (@p0)", "Сезон " + d.Tag);
            int sanctionGroup = Id("INSERT INTO S_SANCTION_GROUP (C_SEASON, N_SANCTION_GROUP, CLAIM) VALUES (@p0, @p1, N'Требование')", season, "Санкции " + d.Tag);
            // Penalty 1000 per violation. With the SANCTION_VALUE of 2 below, the sanction acts
            // expect 2 in column F and 2000 in column H.
            int sanction = Id("INSERT INTO S_SANCTION (C_SANCTION_GROUP, CODE, N_SANCTION, PENALTY) VALUES (@p0, @p1, @p2, 1000)", sanctionGroup, "С-" + d.Tag, "Яма " + d.Tag);
            d.ActSanction = Id("INSERT INTO D_ACT_SANCTION (C_ACT, N_ACT_SANCTION, C_USER, USER_DISPLAY_NAME, DATE_CREATE) VALUES (@p0, @p1, 1, N'Куратор', GETDATE())", d.Act, "Оценка " + d.Tag);
            Db.Scalar(Arm, "INSERT INTO D_ACT_SANCTION_DETAIL (C_ACT_SANCTION, C_OBJECT, C_SANCTION, SANCTION_VALUE, C_OBJECT_ELEMENT) VALUES (@p0, @p1, @p2, 2, @p3)", d.ActSanction, obj, sanction, objectElement);
            return d;
        }

        /// <summary>
        /// Each call opens a fresh Browser session as the shared operator, so the tests don't share
        /// cookies or page state.
        /// </summary>
        private static Browser Login()
        {
            var browser = new Browser();
            browser.Login(Operator.Value.Item1, "Oper1pwd");
            return browser;
        }

        /// <summary>The value of the option of a select whose text contains the given text.</summary>
        private static string Option(Browser browser, string id, string text)
        {
            // Server control names end in "$" plus the control's id, so the pattern matches the
            // name's tail rather than the whole name. The option list is taken lazily up to the
            // first closing select tag.
            Match select = Regex.Match(browser.Html, "<select[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            Assert.True(select.Success, id + " is not on the page");
            // The first option whose decoded text contains the text wins, so a tag or a year such
            // as "2025" is enough to pick the option.
            foreach (Match option in Regex.Matches(select.Groups[1].Value, "<option value=\"([^\"]*)\"[^>]*>([^<]*)</option>"))
                if (HttpUtility.HtmlDecode(option.Groups[2].Value).Contains(text))
                    return HttpUtility.HtmlDecode(option.Groups[1].Value);
            throw new Exception("No option '" + text + "' in " + id);
        }

        /// <summary>Posts the page back as a browser does: every hidden input and every select's chosen option, then the given fields.</summary>
        private static void Post(Browser browser, Dictionary<string, string> fields, string target)
        {
            browser.Post(browser.Location.PathAndQuery, Form(browser, fields, target));
        }

        /// <summary>
        /// Builds the fields a browser would submit for the current page. Later steps overwrite
        /// earlier keys, so the given fields beat whatever the page holds. Text inputs are not
        /// collected, so any text a page needs has to come in through fields.
        /// </summary>
        private static Dictionary<string, string> Form(Browser browser, Dictionary<string, string> fields, string target)
        {
            var form = new Dictionary<string, string>();
            // The pattern needs name, optionally id, then value in that order. Hidden inputs
            // written in another attribute order are not posted.
            foreach (Match hidden in Regex.Matches(browser.Html, "<input type=\"hidden\" name=\"([^\"]+)\"(?: id=\"[^\"]*\")? value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            // A select with no option marked selected is left out of the form entirely.
            foreach (Match select in Regex.Matches(browser.Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match chosen = Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
                if (chosen.Success) form[select.Groups[1].Value] = HttpUtility.HtmlDecode(chosen.Groups[1].Value);
            }
            // The name and value of each checked radio or checkbox are read separately from the
            // matched tag, so their order within the tag does not matter.
            foreach (Match input in Regex.Matches(browser.Html, "<input [^>]*type=\"(?:radio|checkbox)\"[^>]*checked[^>]*>"))
                form[Regex.Match(input.Value, "name=\"([^\"]*)\"").Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            // __EVENTTARGET tells the WebForms page which control raised the postback. That is the
            // button or list named by target, and its server-side handler runs.
            form["__EVENTTARGET"] = target;
            form["__EVENTARGUMENT"] = "";
            // Field keys are control ids passed through browser.Field, the same call that turns an
            // id into the event target.
            foreach (var f in fields) form[browser.Field(f.Key)] = f.Value;
            return form;
        }

        /// <summary>
        /// Posts with the list itself as event target, as an auto-postback list does. The page
        /// comes back with the lists that depend on it refilled, which is why later Option calls
        /// must come after it.
        /// </summary>
        private static void Select(Browser browser, string id, string value)
        {
            Post(browser, new Dictionary<string, string> { { id, value } }, browser.Field(id));
        }

        /// <summary>Clicks the run button with the given fields, then polls the page it redirects to until the run has ended.</summary>
        private static void Run(Browser browser, string button, Dictionary<string, string> fields)
        {
            // A successful run answers with a page carrying an ID in its query. When validation
            // fails, the page stays put and this assertion is the first to fail.
            Post(browser, fields, browser.Field(button));
            Assert.Contains("ID=", browser.Location.Query);
            // FollowRefresh has to end on the finished page. The wait text and the word for error
            // must both be gone, or the run counts as failed.
            browser.FollowRefresh();
            Assert.DoesNotContain("Пожалуйста, подождите", browser.Html);
            Assert.DoesNotContain("Ошибка", browser.Html);
        }

        private static ExcelWorksheet Workbook(Browser browser, int report)
        {
            return Sheet(Download(browser, report));
        }

        private static ExcelWorksheet Sheet(byte[] file, string name = null)
        {
            // With no name the sheet at index 1 is taken. Named sheets such as "Материалы" are
            // looked up by their name.
            var book = new ExcelPackage(new MemoryStream(file)).Workbook;
            return name == null ? book.Worksheets[1] : book.Worksheets[name];
        }

        private static byte[] Download(Browser browser, int report)
        {
            // The newest row, the highest C_REPORT_DETAIL, for this operator and report number.
            // That is the file of the run just made, since the tests in the collection don't run
            // in parallel.
            string link = Convert.ToString(Db.Scalar(Arm, "SELECT TOP 1 REPORT_LINK FROM TABLES_REPORTS_DETAIL WHERE C_USER = @p0 AND C_REPORT = @p1 ORDER BY C_REPORT_DETAIL DESC",
                Operator.Value.Item2, report));
            // Turns the stored virtual path into a site-relative URL. For example, "~/a\b.xlsx"
            // becomes "a/b.xlsx".
            string url = link.Replace('\\', '/').Replace("~/", "");
            // The finished page must offer exactly this file as a link, which ties the download to
            // the run shown on screen.
            Assert.Contains("href=\"/" + url + "\"", browser.Html);
            return browser.Client.GetByteArrayAsync(url).Result;
        }

        /// <summary>Finds the row whose column holds the text (from the first data row on).</summary>
        private static int Row(ExcelWorksheet sheet, string column, string text)
        {
            // Compares the whole cell text for equality, not a substring, and returns the first
            // matching row. The sheet must have a Dimension, which means at least one used cell.
            for (int row = 1; row <= sheet.Dimension.End.Row; row++)
                if (Convert.ToString(sheet.Cells[column + row].Value) == text) return row;
            throw new Exception("'" + text + "' not in column " + column);
        }

        private static double Number(ExcelWorksheet sheet, string cell)
        {
            return Convert.ToDouble(sheet.Cells[cell].Value);
        }

        /// <summary>Opens OperReport, picks the statement, the general contract (where its list depends on it) and the other fields, runs it.</summary>
        private static Browser RunStatement(string report, string contractBox, Dictionary<string, string> fields, params string[] picks)
        {
            var d = Seeded.Value;
            var browser = Login();
            browser.Get("ModuleOper/OperReport.aspx");
            // The report has to be chosen first: its postback brings up that report's own
            // controls, whose ids carry the report number.
            Select(browser, "ListBox_Reports", report);
            if (contractBox != null) Select(browser, contractBox, Option(browser, contractBox, d.GenContractName));
            // Picks come in pairs of control id and option text. They are read from the page as it
            // stands after the postbacks, and added to the caller's dictionary, which is changed
            // in place.
            for (int i = 0; i < picks.Length; i += 2) fields[picks[i]] = Option(browser, picks[i], picks[i + 1]);
            Run(browser, "Button_RunReport", fields);
            return browser;
        }

        /// <summary>
        /// Turns alternating id and value arguments into a dictionary. An odd count throws on the
        /// last index, and a repeated id keeps its last value.
        /// </summary>
        private static Dictionary<string, string> Fields(params string[] pairs)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) fields[pairs[i]] = pairs[i + 1];
            return fields;
        }

        [Fact]
        public void LocalSmetaCountsPlannedWorkOfTheContract()
        {
            var d = Seeded.Value;
            // Report 0 with overwork off, the contract chosen by postback, and year 2025. Column H
            // is 300 m2 × 20 = 6000.
            var sheet = Workbook(RunStatement("0", "ComboBox_GenContract1", Fields("ComboBox_UseOverwork0", "0"), "ComboBox_LocalSmetas", "2025"), 0);
            int row = Row(sheet, "C", d.WorkName);
            Assert.Equal(300, Number(sheet, "E" + row));   // 100 m2 x (2 + 1) times
            Assert.Equal(20, Number(sheet, "F" + row));
            Assert.Equal(750, Number(sheet, "G" + row));   // salary 5 x 300 x Kzp 0.5
            Assert.Equal(6000, Number(sheet, "H" + row));
            Assert.StartsWith("по контракту (блоку) - " + d.GenContractName, Convert.ToString(sheet.Cells["A3"].Value));
        }

        [Fact]
        public void PlanWorksSplitsTheVolumeByMonth()
        {
            var d = Seeded.Value;
            // January is 100 m2 × 2 = 200 in H and February 100 × 1 = 100 in J. AO holds the 300
            // total, and row 10 holds the month headers.
            var sheet = Workbook(RunStatement("19", "ComboBox_GenContract19", Fields("ComboBox_UseOverwork19", "0"), "ComboBox_PlanWorks", "2025"), 19);
            int row = Row(sheet, "B", d.WorkName);
            Assert.Equal(200, Number(sheet, "H" + row));
            Assert.Equal(100, Number(sheet, "J" + row));
            Assert.Equal(300, Number(sheet, "AO" + row));
            Assert.Equal(new object[] { "Объем, январь", "Объем, февраль", "Объем, итого" }, new[] { sheet.Cells["H10"].Value, sheet.Cells["J10"].Value, sheet.Cells["AO10"].Value });
        }

        [Fact]
        public void TechTaskGivesMonthlyVolumes()
        {
            var d = Seeded.Value;
            // The same plan volumes laid out one month per column: 200 in D, 100 in E, and the
            // total 300 in P.
            var sheet = Workbook(RunStatement("1", "ComboBox_GenContracts1", Fields("ComboBox_UseOverwork1", "0"), "ComboBox_TechTask1", "2025"), 1);
            int row = Row(sheet, "B", d.WorkName);
            Assert.Equal(200, Number(sheet, "D" + row));
            Assert.Equal(100, Number(sheet, "E" + row));
            Assert.Equal(300, Number(sheet, "P" + row));
        }

        [Fact]
        public void SvodCalcCostsTheWork()
        {
            var d = Seeded.Value;
            // Here no contract box is passed for a postback, because the general contract is a
            // plain pick sent with the run. D is 300 × 20 = 6000.
            var sheet = Workbook(RunStatement("2", null, Fields("ComboBox_UseOverwork2", "0"), "ComboBox_GenContract2", d.GenContractName), 2);
            Assert.Equal(6000, Number(sheet, "D" + Row(sheet, "C", d.WorkName)));
        }

        [Fact]
        public void GraphWorksCostsEachMonth()
        {
            var d = Seeded.Value;
            // The cost per month: 200 × 20 = 4000 in January, 100 × 20 = 2000 in February, 6000 in
            // total.
            var sheet = Workbook(RunStatement("3", null, Fields("ComboBox_UseOverwork3", "0"), "ComboBox_GenContract3", d.GenContractName), 3);
            int row = Row(sheet, "B", d.WorkName);
            Assert.Equal(4000, Number(sheet, "C" + row));
            Assert.Equal(2000, Number(sheet, "D" + row));
            Assert.Equal(6000, Number(sheet, "O" + row));
        }

        [Fact]
        public void SvodVedListsTheObjectWithItsElements()
        {
            var d = Seeded.Value;
            // The row is found by the object's tagged code in column E. O holds the 6000 of the
            // year, and R holds the element's 100 m2.
            var sheet = Workbook(RunStatement("4", "ComboBox_GenContract4", Fields("ComboBox_UseOverwork4", "0"), "ComboBox_SvodVed4", "2025"), 4);
            int row = Row(sheet, "E", d.ObjectCode);
            Assert.Equal(d.ContractorName, sheet.Cells["C" + row].Value);
            Assert.Equal(6000, Number(sheet, "O" + row));
            Assert.Equal(100, Number(sheet, "R" + row));
        }

        [Fact]
        public void RoadsByBlockListsTheBlocksObjects()
        {
            var d = Seeded.Value;
            var sheet = Workbook(RunStatement("5", "ComboBox_GenContract5", Fields(), "ComboBox_Block5", "Блок " + d.Tag), 5);
            Assert.Equal(3.5, Number(sheet, "I" + Row(sheet, "A", d.ObjectCode)));
        }

        [Fact]
        public void DistributionSumsElementsByContractor()
        {
            var d = Seeded.Value;
            var browser = Login();
            browser.Get("ModuleOper/OperReport.aspx");
            // Report 6 chains two lists: the general contractor's postback fills the contractor
            // list, and the contractor is then sent with the run.
            Select(browser, "ListBox_Reports", "6");
            Select(browser, "ComboBox_GenContractor6", Option(browser, "ComboBox_GenContractor6", d.Tag));
            Run(browser, "Button_RunReport", Fields("ComboBox_Contractor6", Option(browser, "ComboBox_Contractor6", d.ContractorName)));
            var sheet = Workbook(browser, 6);
            // D4 heads the element's column, and the contractor's row shows the element's 100 m2
            // under it.
            Assert.Equal(d.ElementName, sheet.Cells["D4"].Value);
            Assert.Equal(100, Number(sheet, "D" + Row(sheet, "B", d.ContractorName)));
        }

        [Fact]
        public void StatementNeedsAllItsFields()
        {
            // A real browser is used because the check runs in client script. A popup blocks the
            // run without any postback, so no ID appears in the URL.
            using (var chromium = new Chromium())
            {
                chromium.Login(Operator.Value.Item1, "Oper1pwd");
                chromium.Go("ModuleOper/OperReport.aspx");
                chromium.Click("select[name$='ListBox_Reports'] option[value='2']");
                chromium.ClickButton("Сформировать");
                Assert.DoesNotContain("ID=", chromium.Driver.Url);
                var popup = chromium.Find("div[id$='PopupControl_Notification']");
                Assert.True(popup.Displayed);
                Assert.Contains("Для формирования ведомости необходимо заполнение всех полей", popup.Text);
                chromium.ClickButton("OK");
                // OK must hide the popup again. AssertNoScriptErrors then checks the page's script
                // log for the whole exchange.
                Assert.False(chromium.Find("div[id$='PopupControl_Notification']").Displayed);
                chromium.AssertNoScriptErrors();
            }
        }

        [Theory]
        [InlineData("0", "ComboBox_LocalSmetas", "2025", "C", "H", 6000)]
        [InlineData("2", null, null, "C", "D", 6000)]
        [InlineData("3", null, null, "B", "O", 6000)]
        [InlineData("4", "ComboBox_SvodVed", "2025", "F", "O", 6000)]
        public void StatementOfSelectedObjects(string report, string box, string text, string nameColumn, string column, double expected)
        {
            var d = Seeded.Value;
            var browser = Login();
            browser.Get("ModuleOper/Reports/OperReportByObjects.aspx");
            // The contract is chosen and Button_SelectObject raises the postback that lists its
            // objects. The seeded object's code must then be on the page before a report is
            // chosen.
            Post(browser, Fields("ComboBox_GenContract", Option(browser, "ComboBox_GenContract", d.GenContractName)), browser.Field("Button_SelectObject"));
            Assert.Contains(d.ObjectCode, browser.Html);
            Select(browser, "ListBox_Reports", report);
            Run(browser, "Button_RunReport", box == null ? Fields() : Fields(box, Option(browser, box, text)));
            var sheet = Workbook(browser, Convert.ToInt32(report));
            // Report 4 lists objects, so its row is found by the object's name in column F. The
            // other reports list works and are matched by work name; each expects the year's 6000.
            Assert.Equal(expected, Number(sheet, column + Row(sheet, nameColumn, nameColumn == "F" ? "Объект " + d.Tag : d.WorkName)));
        }

        /// <summary>Runs a document of OperReportDocs for the year 2025 with the given fields (boxes take the option containing the text).</summary>
        private static Browser RunDocument(string report, params string[] picks)
        {
            var browser = Login();
            browser.Get("ModuleOper/Reports/OperReportDocs.aspx");
            Select(browser, "ListBox_Reports", report);
            // The year is posted as the value "2025" itself rather than looked up through Option.
            // Its postback comes before the picks, so the lists they read belong to that year.
            Select(browser, "ComboBox_CalcPeriod", "2025");
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < picks.Length; i += 2) fields[picks[i]] = Option(browser, picks[i], picks[i + 1]);
            Run(browser, "btnRunReport", fields);
            return browser;
        }

        [Fact]
        public void PlanResourcesOfTheContractor()
        {
            var d = Seeded.Value;
            // The resources come from the "Материалы" sheet: sand of 100 in January (C), 50 in
            // February (D), and 150 in total (O).
            var sheet = Sheet(Download(RunDocument("7", "ComboBox_Contractor", d.ContractorName, "ComboBox_GenContract", d.GenContractName), 7), "Материалы");
            int row = Row(sheet, "A", "Песок " + d.Tag);
            Assert.Equal(100, Number(sheet, "C" + row));
            Assert.Equal(50, Number(sheet, "D" + row));
            Assert.Equal(150, Number(sheet, "O" + row));
        }

        [Fact]
        public void FactResourcesOfTheContractor()
        {
            var d = Seeded.Value;
            var sheet = Sheet(Download(RunDocument("8", "ComboBox_Contractor", d.ContractorName, "ComboBox_GenContract", d.GenContractName), 8), "Материалы");
            // The fact use of sand: 150 m2 done × 0.5 = 75.
            Assert.Equal(75, Number(sheet, "C" + Row(sheet, "A", "Песок " + d.Tag)));
        }

        [Theory]
        [InlineData("9", 200, 4000)]
        [InlineData("11", 200, 4000)]
        public void SmetaKS2OfTheMonth(string report, double volume, double cost)
        {
            var d = Seeded.Value;
            // Report 9 needs the contractor as well. Report 11 is chosen by general contract and
            // month alone, and both expect the same January row.
            var picks = report == "9"
                ? new[] { "ComboBox_Contractor", d.ContractorName, "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь" }
                : new[] { "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь" };
            var sheet = Workbook(RunDocument(report, picks), Convert.ToInt32(report));
            int row = Row(sheet, "C", d.WorkName);
            // January's planned volume is 200 m2 and its cost is 200 × 20 = 4000.
            Assert.Equal(volume, Number(sheet, "F" + row));
            Assert.Equal(cost, Number(sheet, "G" + row));
        }

        [Fact]
        public void FactKS2OfTheAct()
        {
            var d = Seeded.Value;
            // The act's own sums: 150 m2 done and 150 × 20 = 3000. G9 holds the general contract's
            // seeded NUMBER.
            var sheet = Workbook(RunDocument("10", "ComboBox_ActPriemki", "Акт " + d.Tag, "ComboBox_Contractor", d.ContractorName, "ComboBox_CalcMonth", "Январь"), 10);
            int row = Row(sheet, "C", d.WorkName);
            Assert.Equal(150, Number(sheet, "F" + row));
            Assert.Equal(3000, Number(sheet, "G" + row));
            Assert.Equal("N" + d.Tag, sheet.Cells["G9"].Value);
        }

        [Fact]
        public void FactKS2SummaryIsListed()
        {
            var d = Seeded.Value;
            var browser = RunDocument("12", "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь");
            // Only checks that the summary reaches cell A17; no sum is compared.
            Assert.NotNull(Workbook(browser, 12).Cells["A17"].Value);
        }

        [Fact]
        public void KS3CostsThePeriodInThousands()
        {
            var d = Seeded.Value;
            var sheet = Workbook(RunDocument("13", "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь"), 13);
            // AP16 holds the general contract's NUMBER, and AT32 the January cost of 3000 written
            // in thousands.
            Assert.Equal("N" + d.Tag, sheet.Cells["AP16"].Value);
            Assert.Equal(3, Number(sheet, "AT32"));   // 150 m2 x 20 done in January
        }

        [Theory]
        [InlineData("14")]
        [InlineData("15")]
        public void SanctionActCostsTheViolations(string report)
        {
            var d = Seeded.Value;
            // Report 14 is chosen by its assessment and contractor, and report 15 by general
            // contract. Both find the row by the sanction's code in column C.
            var picks = report == "14"
                ? new[] { "ComboBox_ActSanction", "Оценка " + d.Tag, "ComboBox_Contractor", d.ContractorName, "ComboBox_CalcMonth", "Январь" }
                : new[] { "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь" };
            var sheet = Workbook(RunDocument(report, picks), Convert.ToInt32(report));
            int row = Row(sheet, "C", "С-" + d.Tag);
            Assert.Equal(2, Number(sheet, "F" + row));
            Assert.Equal(2000, Number(sheet, "H" + row));
        }

        [Theory]
        [InlineData("16")]
        [InlineData("17")]
        public void FactVolumesNameTheContract(string report)
        {
            var d = Seeded.Value;
            var picks = report == "16"
                ? new[] { "ComboBox_Contractor", d.ContractorName, "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь" }
                : new[] { "ComboBox_GenContract", d.GenContractName, "ComboBox_CalcMonth", "Январь" };
            var sheet = Workbook(RunDocument(report, picks), Convert.ToInt32(report));
            // Both headers must begin with the general contract's seeded NUMBER.
            Assert.StartsWith("по контракту №N" + d.Tag, Convert.ToString(sheet.Cells["A3"].Value));
        }

        [Fact]
        public void DocumentNeedsTheYear()
        {
            var browser = Login();
            browser.Get("ModuleOper/Reports/OperReportDocs.aspx");
            Select(browser, "ListBox_Reports", "7");
            // Nothing is chosen for the year before the run button is posted, so the server's own
            // validation stops the run and no ID appears.
            Post(browser, new Dictionary<string, string>(), browser.Field("btnRunReport"));
            Assert.DoesNotContain("ID=", browser.Location.Query);
            // The apostrophes appear HTML-encoded because the message is matched in the raw page
            // text.
            Assert.Contains("Поле &#39;Период действия (год)&#39; является обязательным для заполнения", browser.Html);
        }

        [Fact]
        public void ActDetailComparesSmetaWithFactAndExports()
        {
            var d = Seeded.Value;
            var browser = Login();
            browser.Get("ModuleOper/Reports/ActPriemkiDetail.aspx");
            // The three lists chain by postback: the general contract fills the contracts, and the
            // contract, picked by the tag, fills the acts.
            Select(browser, "ComboBox_GenContracts", Option(browser, "ComboBox_GenContracts", d.GenContractName));
            Select(browser, "ComboBox_Contracts", Option(browser, "ComboBox_Contracts", d.Tag));
            Select(browser, "ComboBox_Acts", Option(browser, "ComboBox_Acts", "Акт " + d.Tag));
            Post(browser, new Dictionary<string, string>(), browser.Field("Button_RunReport"));
            // The grid row shows, in order: the work, one unchecked cell, price 20, smeta volume
            // 200, fact volume 150, then 75, then the smeta cost 4000 and the fact cost 3000.
            Assert.Matches(d.WorkName + "</td><td[^>]*>[^<]*</td><td[^>]*>20</td><td[^>]*>200</td><td[^>]*>150</td><td[^>]*>75</td><td[^>]*>4000</td><td[^>]*>3000<", browser.Html);

            // The form is rebuilt from the result page so that the export posts the same choices.
            // The response body is then read as the bytes of the workbook.
            var form = Form(browser, new Dictionary<string, string>(), browser.Field("Button_ExportToXLS"));
            var response = browser.Client.PostAsync(browser.Location.PathAndQuery, new FormUrlEncodedContent(form)).Result;
            var sheet = Sheet(response.Content.ReadAsByteArrayAsync().Result);
            int row = Row(sheet, "C", d.WorkName);
            Assert.Equal(200, Number(sheet, "F" + row));
            Assert.Equal(150, Number(sheet, "G" + row));
            Assert.Equal(75, Number(sheet, "H" + row));
            Assert.Equal(3000, Number(sheet, "J" + row));
            // The export must also be logged for this operator under report number 500. More than
            // zero rows is enough, since the operator is shared.
            Assert.True(Convert.ToInt32(Db.Scalar(Arm, "SELECT COUNT(*) FROM TABLES_REPORTS_DETAIL WHERE C_USER = @p0 AND C_REPORT = 500", Operator.Value.Item2)) > 0);
        }

        [Fact]
        public void ActDetailByContractorListsTheContractorsRowsOfTheAct()
        {
            var d = Seeded.Value;
            using (var chromium = new Chromium())
            {
                chromium.Login(Operator.Value.Item1, "Oper1pwd");
                chromium.Go("ModuleOper/Reports/ActPriemkiDetail.aspx");
                foreach (var pick in new[] { new[] { "ComboBox_GenContracts", d.GenContractName }, new[] { "ComboBox_Contracts", d.Tag }, new[] { "ComboBox_Acts", "Акт " + d.Tag } })
                    chromium.Click(chromium.Find("select[id$=" + pick[0] + "_I]").FindElements(OpenQA.Selenium.By.TagName("option")).First(o => o.Text.Contains(pick[1])));
                // The switch to the by-contractor detail is made by clicking the radio's label.
                chromium.Click("label[for$=RadioButton_Detail_Contractor_I]");
                chromium.ClickButton("Сформировать");
                // the contract's name (a computed column named NUMBER, as D_ACT.NUMBER int is) and the sums of January: 2 x 100 m2 x 20 by the smeta, 150 m2 x 20 done
                Assert.Matches("К-" + d.Tag + "[^$]*" + d.ContractorName + "\\s+4000\\s+3000\\s+75", chromium.Find("[id$=gridViewContractor]").Text);
                chromium.AssertNoScriptErrors();
            }
        }

        [Fact]
        public void ActDetailNeedsAnAct()
        {
            var d = Seeded.Value;
            var browser = Login();
            browser.Get("ModuleOper/Reports/ActPriemkiDetail.aspx");
            // Only the general contract is picked, so no act is chosen. The run answers with a
            // message that no act data is chosen instead of a grid.
            Select(browser, "ComboBox_GenContracts", Option(browser, "ComboBox_GenContracts", d.GenContractName));
            Post(browser, new Dictionary<string, string>(), browser.Field("Button_RunReport"));
            Assert.Contains("Не выбраны данные по имеющимся актам приёмки", browser.Html);
        }
    }
}

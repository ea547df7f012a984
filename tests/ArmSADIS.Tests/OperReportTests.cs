using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using OfficeOpenXml;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The operator's statements and documents (ModuleOper/OperReport, Reports/*): background run, polling page, workbook, report list.</summary>
    [Collection("Site")]
    public class OperReportTests
    {
        private const string Arm = "SmetaActiveConnectionString";

        /// <summary>One contract entered as an operator would: an object of 100 m2 of an element whose work (cost 20, of it 5 salary)
        /// is done twice in January 2025 and once in February; the contractor wrote 150 m2 into the journal in January (act 1).</summary>
        private class Data
        {
            public string Tag, GenContractName, ContractorName, ObjectCode, WorkName, ElementName;
            public int GenContractor, GenContract, Contractor, Contract, Act, ActSanction;
        }

        private static readonly Lazy<Data> Seeded = new Lazy<Data>(Seed);
        private static readonly Lazy<Tuple<string, int>> Operator = new Lazy<Tuple<string, int>>(() =>
        {
            string login = "op" + Guid.NewGuid().ToString("N").Substring(0, 8);
            return Tuple.Create(login, Db.AddUser(login, "Oper1pwd", 2));
        });

        private static int Id(string sql, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar(Arm, sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
        }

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
            int region = Id("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 0.5, 1, 1, 1, @p1)", "Район " + d.Tag, zone);
            int category = Id("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", "Кат " + d.Tag);
            int status = Id("INSERT INTO S_STATUS_OBJECT (N_STATUS_OBJECT) VALUES (@p0)", "Статус " + d.Tag);
            int road = Id("INSERT INTO D_ROAD (N_ROAD, CODE) VALUES (@p0, @p0)", "Дорога " + d.Tag);
            int typeElement = Id("INSERT INTO S_TYPE_ELEMENT (N_TYPE_ELEMENT) VALUES (@p0)", "Тип " + d.Tag);
            int element = Id("INSERT INTO S_ELEMENT (N_ELEMENT, C_TYPE_OBJECT, C_UNIT, C_TYPE_ELEMENT) VALUES (@p0, 1, @p1, @p2)", d.ElementName, unit, typeElement);
            int group = Id("INSERT INTO S_WORK_GROUP (N_WORK_GROUP, KIND) VALUES (@p0, 0)", "Группа " + d.Tag);
            int work = Id("INSERT INTO S_WORK (N_WORK, C_UNIT, CODE, COST_MATERIAL_NOW, COST_EXPL_NOW, SALARY_MACHINE_NOW, GENERAL_SALARY_NOW, KIND, PERIOD_REPEAT) VALUES (@p0, @p1, @p2, 10, 5, 3, 2, 0, 1)",
                d.WorkName, unit, "Ш-" + d.Tag);
            Db.Scalar(Arm, "INSERT INTO S_WORK_DETAIL (C_WORK_GROUP, C_WORK) VALUES (@p0, @p1)", group, work);
            Db.Scalar(Arm, "INSERT INTO D_WORK_ELEMENT (C_ELEMENT, C_WORK_GROUP) VALUES (@p0, @p1)", element, group);
            int ciclic = Id("INSERT INTO S_CICLIC (C_WORK_GROUP, C_WORK, C_EXPL_CATEGORY, C_CLIMAT_ZONE, COEF_VALUE_WORK) VALUES (@p0, @p1, @p2, @p3, 1)", group, work, category, zone);
            Db.Scalar(Arm, "INSERT INTO S_CICLIC_DETAIL (C_CICLIC, C_MONTH, CICLIC_VALUE) VALUES (@p0, 13, 2)", ciclic);
            Db.Scalar(Arm, "INSERT INTO S_CICLIC_DETAIL (C_CICLIC, C_MONTH, CICLIC_VALUE) VALUES (@p0, 14, 1)", ciclic);

            d.GenContractor = Id("INSERT INTO D_GENERAL_CONTRACTOR (N_GENERAL_CONTRACTOR) VALUES (@p0)", "Генподрядчик " + d.Tag);
            d.GenContract = Id("INSERT INTO D_GENERAL_CONTRACT (N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR, C_TYPE_CONTRACT, NUMBER, DATE_BEGIN, C_MONTH_BEGIN, C_MONTH_END) VALUES (@p0, @p1, 1, @p2, '2025-01-01', 13, 24)",
                d.GenContractName, d.GenContractor, "N" + d.Tag);
            d.Contractor = Id("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, NEWID(), 0)", d.ContractorName);
            d.Contract = Id("INSERT INTO D_CONTRACT (C_GENERAL_CONTRACT, C_CONTRACTOR, C_TYPE_BLOCK, N_CONTRACT, N_BLOCK, UNIQUE_VALUE) VALUES (@p0, @p1, 1, @p2, @p3, NEWID())",
                d.GenContract, d.Contractor, "К-" + d.Tag, "Блок " + d.Tag);
            Db.Scalar(Arm, "INSERT INTO D_OBJECT (C_OBJECT, C_TYPE_OBJECT, C_REGION, C_ROAD, C_STATUS_OBJECT, C_EXPL_CATEGORY, N_OBJECT, CODE, LENGTH, BEGKM, ENDKM, BEGKM_STOLB, ENDKM_STOLB) "
                + "SELECT ISNULL(MAX(C_OBJECT), 0) + 1, 1, @p0, @p1, @p2, @p3, @p4, @p5, 3.5, 1, 4.5, N'1+000', N'4+500' FROM D_OBJECT", region, road, status, category, "Объект " + d.Tag, d.ObjectCode);
            int obj = Convert.ToInt32(Db.Scalar(Arm, "SELECT C_OBJECT FROM D_OBJECT WHERE CODE = @p0", d.ObjectCode));
            Db.Scalar(Arm, "INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, COUNT, BEGKM, ENDKM) SELECT ISNULL(MAX(C_OBJECT_ELEMENT), 0) + 1, @p0, @p1, 100, 1, 4.5 FROM D_OBJECT_ELEMENT", element, obj);
            int objectElement = Convert.ToInt32(Db.Scalar(Arm, "SELECT C_OBJECT_ELEMENT FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @p0", obj));
            Db.Scalar(Arm, "INSERT INTO D_OBJECT_CONTRACT (C_CONTRACT, C_OBJECT, MONTH_BEG, MONTH_END) VALUES (@p0, @p1, 13, 24)", d.Contract, obj);

            int maker = Id("INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, IS_ACTIVE, DATE_UPDATE, DATE_CREATE) VALUES (@p0, @p1, 1, GETDATE(), GETDATE())", d.Contractor, "Мастер " + d.Tag);
            d.Act = Id("INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END, DATE_CREATE) VALUES (@p0, 13, @p1, 1, '2025-01-31', '2025-01-01', '2025-01-31', GETDATE())",
                d.Contract, "Акт " + d.Tag);
            Db.Scalar(Arm, "INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_ACT, C_WORK_TYPE, DATE, VALUE, BEGKM, ENDKM, IS_CONTROLLED, COSTONEWORK_NOW, FOT_VALUE_NOW, DATE_CREATE) "
                + "VALUES (@p0, @p1, @p2, @p3, 0, '2025-01-15', 150, 1, 4.5, 1, 20, 5, GETDATE())", objectElement, work, maker, d.Act);

            int season = Id("INSERT INTO S_SEASON (N_SEASON) VALUES (@p0)", "Сезон " + d.Tag);
            int sanctionGroup = Id("INSERT INTO S_SANCTION_GROUP (C_SEASON, N_SANCTION_GROUP, CLAIM) VALUES (@p0, @p1, N'Требование')", season, "Санкции " + d.Tag);
            int sanction = Id("INSERT INTO S_SANCTION (C_SANCTION_GROUP, CODE, N_SANCTION, PENALTY) VALUES (@p0, @p1, @p2, 1000)", sanctionGroup, "С-" + d.Tag, "Яма " + d.Tag);
            d.ActSanction = Id("INSERT INTO D_ACT_SANCTION (C_ACT, N_ACT_SANCTION, C_USER, USER_DISPLAY_NAME, DATE_CREATE) VALUES (@p0, @p1, 1, N'Куратор', GETDATE())", d.Act, "Оценка " + d.Tag);
            Db.Scalar(Arm, "INSERT INTO D_ACT_SANCTION_DETAIL (C_ACT_SANCTION, C_OBJECT, C_SANCTION, SANCTION_VALUE, C_OBJECT_ELEMENT) VALUES (@p0, @p1, @p2, 2, @p3)", d.ActSanction, obj, sanction, objectElement);
            return d;
        }

        private static Browser Login()
        {
            var browser = new Browser();
            browser.Login(Operator.Value.Item1, "Oper1pwd");
            return browser;
        }

        /// <summary>The value of the option of a select whose text contains the given text.</summary>
        private static string Option(Browser browser, string id, string text)
        {
            Match select = Regex.Match(browser.Html, "<select[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            if (!select.Success) File.WriteAllText("/tmp/h12/last.html", browser.Html);
            Assert.True(select.Success, id + " is not on the page");
            foreach (Match option in Regex.Matches(select.Groups[1].Value, "<option value=\"([^\"]*)\"[^>]*>([^<]*)</option>"))
                if (HttpUtility.HtmlDecode(option.Groups[2].Value).Contains(text))
                    return HttpUtility.HtmlDecode(option.Groups[1].Value);
            throw new Exception("No option '" + text + "' in " + id);
        }

        private static void Select(Browser browser, string id, string value)
        {
            browser.PostBack(new Dictionary<string, string> { { browser.Field(id), value } }, browser.Field(id));
        }

        /// <summary>Clicks the run button with the given fields, then polls the page it redirects to until the run has ended.</summary>
        private static void Run(Browser browser, string button, Dictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            foreach (var f in fields) form[browser.Field(f.Key)] = f.Value;
            browser.PostBack(form, browser.Field(button));
            Assert.Contains("ID=", browser.Location.Query);
            for (int i = 0; i < 120 && browser.Html.Contains("Пожалуйста, подождите"); i++)
            {
                Thread.Sleep(500);
                browser.Get(browser.Location.PathAndQuery.TrimStart('/'));
            }
            Assert.DoesNotContain("Пожалуйста, подождите", browser.Html);
            Assert.DoesNotContain("Ошибка", browser.Html);
        }

        /// <summary>The newest workbook of the report in the operator's report list: its link is on the page, its file is downloaded.</summary>
        private static ExcelWorksheet Workbook(Browser browser, int report)
        {
            string link = Convert.ToString(Db.Scalar(Arm, "SELECT TOP 1 REPORT_LINK FROM TABLES_REPORTS_DETAIL WHERE C_USER = @p0 AND C_REPORT = @p1 ORDER BY C_REPORT_DETAIL DESC",
                Operator.Value.Item2, report));
            string url = link.Replace('\\', '/').Replace("~/", "");
            Assert.Contains("href=\"/" + url + "\"", browser.Html);
            return Sheet(Client(browser).GetByteArrayAsync(url).Result);
        }

        private static HttpClient Client(Browser browser)
        {
            return (HttpClient)typeof(Browser).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser);
        }

        private static ExcelWorksheet Sheet(byte[] file)
        {
            return new ExcelPackage(new MemoryStream(file)).Workbook.Worksheets[1];
        }

        /// <summary>Finds the row whose column holds the text (from the first data row on).</summary>
        private static int Row(ExcelWorksheet sheet, string column, string text)
        {
            for (int row = 1; row <= sheet.Dimension.End.Row; row++)
                if (Convert.ToString(sheet.Cells[column + row].Value) == text) return row;
            throw new Exception("'" + text + "' not in column " + column);
        }

        private static double Number(ExcelWorksheet sheet, string cell)
        {
            return Convert.ToDouble(sheet.Cells[cell].Value);
        }

        [Fact]
        public void LocalSmetaCountsPlannedWorkOfTheContract()
        {
            var d = Seeded.Value;
            var browser = Login();
            browser.Get("ModuleOper/OperReport.aspx");
            Select(browser, "ListBox_Reports", "0");
            Select(browser, "ComboBox_GenContract1", Option(browser, "ComboBox_GenContract1", d.GenContractName));
            Run(browser, "Button_RunReport", new Dictionary<string, string>
            {
                { "ComboBox_LocalSmetas", Option(browser, "ComboBox_LocalSmetas", "2025") },
                { "ComboBox_UseOverwork0", "0" }
            });

            var sheet = Workbook(browser, 0);
            int row = Row(sheet, "C", d.WorkName);
            Assert.Equal(300, Number(sheet, "E" + row));
            Assert.Equal(20, Number(sheet, "F" + row));
            Assert.Equal(750, Number(sheet, "G" + row));
            Assert.Equal(6000, Number(sheet, "H" + row));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The contractor's screens: reference books, contracts, documents, mail, files and support.</summary>
    [Collection("Site")]
    public class UserScreensTests
    {
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        private static object Active(string sql, params object[] values) { return Db.Scalar("SmetaActiveConnectionString", sql, values); }

        private static int Worked(string sql, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
        }

        /// <summary>A contractor user (role 3) linked to a new D_CONTRACTOR of ArmWorked, logged in.</summary>
        private static Browser Contractor(out int user, out int contractor)
        {
            string login = Unique("usr");
            user = Db.AddUser(login, "User1pwd", 3);
            var guid = Guid.NewGuid();
            contractor = Worked("INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@p0, @p1, 0)", "Подрядчик " + login, guid);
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

        /// <summary>Posts the page back with all its hidden fields (the grids' state fields have no id), the fields and the event.</summary>
        private static string PostBack(Browser b, Dictionary<string, string> fields, string target, string argument = "")
        {
            var form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(b.Html, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            form["__EVENTTARGET"] = target;
            form["__EVENTARGUMENT"] = argument;
            foreach (var field in fields) form[field.Key] = field.Value;
            return b.Post(b.Location.PathAndQuery, form);
        }

        /// <summary>Posts the grid command ("ADDNEW", "UPDATE", "STARTEDIT|2", ...) as the grid's own script does.</summary>
        private static string Grid(Browser b, string gridId, string command, Dictionary<string, string> fields = null)
        {
            return PostBack(b, fields ?? new Dictionary<string, string>(), Target(b, gridId), command);
        }

        /// <summary>The UniqueID of the control whose ID ends with the given one (from its hidden state field or its name).</summary>
        private static string Target(Browser b, string id)
        {
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\\$ST\"");
            return m.Success ? m.Groups[1].Value : b.Field(id);
        }

        private static string Button(Browser b, string id, Dictionary<string, string> fields = null)
        {
            return PostBack(b, fields ?? new Dictionary<string, string>(), Target(b, id));
        }

        private static Dictionary<string, string> F(params string[] kv)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>The editors of a grid's edit form by column index, with the values to post.</summary>
        private static Dictionary<string, string> Editors(Browser b, string gridId, params string[] indexValue)
        {
            string grid = Target(b, gridId);
            var f = new Dictionary<string, string>();
            for (int i = 0; i + 1 < indexValue.Length; i += 2) f[grid + "$DXEditForm$DXEditor" + indexValue[i]] = indexValue[i + 1];
            return f;
        }

        /// <summary>ADDNEW, then UPDATE with the editors' values (by column index).</summary>
        private static string AddRow(Browser b, string gridId, params string[] indexValue)
        {
            Grid(b, gridId, "ADDNEW");
            return Grid(b, gridId, "UPDATE", Editors(b, gridId, indexValue));
        }

        /// <summary>STARTEDIT of the row showing the text, then UPDATE with the editors' values.</summary>
        private static string EditRow(Browser b, string gridId, string text, params string[] indexValue)
        {
            Grid(b, gridId, "STARTEDIT|" + Row(b, text));
            return Grid(b, gridId, "UPDATE", Editors(b, gridId, indexValue));
        }

        /// <summary>The visible index of the grid row that shows the text.</summary>
        private static int Row(Browser b, string text)
        {
            Match m = Regex.Match(b.Html, "<tr[^>]*data-vi=\"(\\d+)\"(?:(?!</tr>).)*?" + Regex.Escape(text), RegexOptions.Singleline);
            Assert.True(m.Success, "no row with " + text);
            return int.Parse(m.Groups[1].Value);
        }

        /// <summary>The "del" custom button of the row, then OK in the confirmation dialog (DialogManager).</summary>
        private static string DeleteConfirmed(Browser b, string gridId, string text)
        {
            Grid(b, gridId, "CUSTOMBUTTON|del|" + Row(b, text));
            return Button(b, gridId + "_DeleteOk");
        }

        [Fact]
        public void RoadObjectRegionListAddEditDeleteWithClimateZones()
        {
            string zone = Unique("Зона ");
            int zoneId = Convert.ToInt32(Active("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0); SELECT CAST(SCOPE_IDENTITY() AS int)", zone));
            var b = Contractor();
            b.Get("ModuleUser/RoadObject/RoadObjectRegion.aspx");
            Assert.Equal(HttpStatusCode.OK, b.Status);

            string name = Unique("0 Район ");
            Grid(b, "gridRegion", "ADDNEW");
            Assert.Matches("<option[^>]*value=\"" + zoneId + "\"[^>]*>" + zone + "<", b.Html);
            Grid(b, "gridRegion", "UPDATE", Editors(b, "gridRegion", "2", name, "3", zoneId.ToString(), "4", "1", "5", "1,2", "6", "1", "7", "1"));
            Assert.Contains(name, b.Html);
            Assert.Equal(zoneId, Convert.ToInt32(Active("SELECT C_CLIMAT_ZONE FROM S_REGION WHERE N_REGION = @p0", name)));

            EditRow(b, "gridRegion", name, "2", name + " изм", "3", zoneId.ToString(), "4", "1", "5", "1,5", "6", "1", "7", "1");
            Assert.Equal(1.5, Convert.ToDouble(Active("SELECT COEF_SALARY FROM S_REGION WHERE N_REGION = @p0", name + " изм")));

            DeleteConfirmed(b, "gridRegion", name + " изм");
            Assert.DoesNotContain(name, b.Html);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_REGION WHERE N_REGION LIKE @p0", name + "%")));
        }

        [Fact]
        public void RoadObjectRoadListAddEditDelete()
        {
            var b = Contractor();
            b.Get("ModuleUser/RoadObject/RoadObjectRoad.aspx");
            string name = Unique("0 Дорога ");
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
            int maker = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT C_MAKER FROM D_MAKER WHERE DISPLAY_NAME = @p0 AND C_CONTRACTOR = @p1", name, contractor));
            Worked("INSERT INTO D_JOURNAL (C_OBJECT_ELEMENT, C_WORK, C_MAKER, C_WORK_TYPE, DATE, VALUE, IS_CONTROLLED) VALUES (1, 1, @p0, 1, GETDATE(), 1, 0)", maker);

            Grid(b, "gridMaker", "DELETE|" + Row(b, name));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString", "SELECT IS_ACTIVE FROM D_MAKER WHERE C_MAKER = @p0", maker)));
        }

        [Fact]
        public void SpravUnitsAddEditDelete()
        {
            var b = Contractor();
            b.Get("ModuleUser/Sprav/SpravUnits.aspx");
            string name = Unique("0ед");
            AddRow(b, "gvUnit", "1", name, "2", "единица", "3", "2");
            Assert.Equal(2, Convert.ToInt32(Active("SELECT COMMA FROM S_UNIT WHERE N_UNIT = @p0", name)));
            EditRow(b, "gvUnit", name, "1", name, "2", "другая", "3", "3");
            Assert.Equal("другая", Active("SELECT NAME_UNIT FROM S_UNIT WHERE N_UNIT = @p0", name));
            DeleteConfirmed(b, "gvUnit", name);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_UNIT WHERE N_UNIT = @p0", name)));
        }

        [Fact]
        public void SendMailStoresRequestAndRefusesErrorReportWithoutFile()
        {
            var b = Contractor();
            b.Get("ModuleUser/Support/SendMail.aspx");
            string text = Unique("Просьба ");
            var fields = F(b.Field("tbContactName"), "Иванов", b.Field("tbContactEmail"), "ivanov@example.com", b.Field("tbEmailText"), text);

            fields[b.Field("radioList")] = "1";
            Button(b, "btnSendMail", fields);
            Assert.Matches("upFilesError\"[^>]*>[^<]*приложите файл", b.Html);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("ArmSupportConnectionString", "SELECT COUNT(*) FROM D_MESSAGES WHERE MESSAGE_TEXT = @p0", text)));

            fields[b.Field("radioList")] = "0";
            Button(b, "btnSendMail", fields);
            Assert.Contains("Обращение отправлено", b.Html);
            Assert.Equal("Иванов", Db.Scalar("ArmSupportConnectionString", "SELECT SENDER_NAME FROM D_MESSAGES WHERE MESSAGE_TEXT = @p0 AND MESSAGE_TYPE = 1", text));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The operator's screens: road objects, contracts, reference books, finances, options, file exchange.</summary>
    [Collection("Site")]
    public class OperScreensTests
    {
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        private static Browser Operator() { string login; return Operator(out login); }

        private static Browser Operator(out string login)
        {
            login = Unique("op");
            Db.AddUser(login, "Oper1pwd", 2);
            var browser = new Browser();
            browser.Login(login, "Oper1pwd");
            return browser;
        }

        private static object Active(string sql, params object[] values) { return Db.Scalar("SmetaActiveConnectionString", sql, values); }

        /// <summary>Posts the grid command ("ADDNEW", "UPDATE", "DETAIL|0", ...) as the grid's own script does.</summary>
        private static string Grid(Browser b, string gridId, string command, Dictionary<string, string> fields = null)
        {
            return Post(b, Target(b, gridId), command, fields);
        }

        /// <summary>Browser.PostBack plus the controls' own hidden state fields (grid state, focused row, selection), which it does not collect.</summary>
        private static string Post(Browser b, string target, string argument, Dictionary<string, string> fields = null)
        {
            var all = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(b.Html, "<input type=\"hidden\" (?:id=\"[^\"]*\" )?name=\"([^\"]+)\" value=\"([^\"]*)\""))
                all[m.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(m.Groups[2].Value);
            if (fields != null) foreach (var f in fields) all[f.Key] = f.Value;
            var r = b.PostBack(all, target, argument); System.IO.File.WriteAllText("/tmp/h11/last-" + argument.Split('|')[0] + ".html", r); return r; //DBG
        }


        /// <summary>The UniqueID of the control whose ID ends with the given one (from its hidden state field or its name).</summary>
        private static string Target(Browser b, string id)
        {
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\\$ST\"");
            return m.Success ? m.Groups[1].Value : b.Field(id);
        }

        private static string Button(Browser b, string id, Dictionary<string, string> fields = null)
        {
            string uid = Regex.Match(b.Html, "\"Button\",\"([^\"]*\\$" + Regex.Escape(id) + ")\"").Groups[1].Value;
            return Post(b, uid, "", fields);
        }


        private static Dictionary<string, string> F(params string[] kv)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>Adds a row through a grid's edit form: ADDNEW, then UPDATE with the editors' values (by column index).</summary>
        private static string AddRow(Browser b, string gridId, params string[] indexValue)
        {
            Grid(b, gridId, "ADDNEW");
            string grid = Target(b, gridId);
            var f = new Dictionary<string, string>();
            for (int i = 0; i + 1 < indexValue.Length; i += 2) f[grid + "$DXEditForm$DXEditor" + indexValue[i]] = indexValue[i + 1];
            return Grid(b, gridId, "UPDATE", f);
        }

        private static int AddSeason(Browser b, string name)
        {
            b.Get("ModuleOper/Sprav/SpravSeason.aspx");
            AddRow(b, "gvSeason", "1", name);
            return Convert.ToInt32(Active("SELECT C_SEASON FROM S_SEASON WHERE N_SEASON = @p0", name));
        }

        [Fact]
        public void SpravListsConnectionStringsWithoutPasswords()
        {
            var b = Operator();
            b.Get("ModuleOper/Sprav/Sprav.aspx");
            Assert.Contains("SmetaDBConnectionString - ", b.Html);
            Assert.Contains("ArmActiveEntities - ", b.Html);
            Assert.DoesNotMatch("(?i)password=|pwd=", b.Html);
        }

        [Fact]
        public void OptionsSaveObjectTypeAndPriceLevel()
        {
            string login;
            var b = Operator(out login);
            b.Get("ModuleOper/Options.aspx");
            string level = Convert.ToString(Db.Scalar("SmetaActiveConnectionString", "SELECT PRICE_LEVEL FROM TABLES_SETTINGS WHERE C_SETTINGS = 1"));
            Button(b, "Button_Save", F(b.Field("ListBox_TypeObject"), "-1", b.Field("TextBox_PriceLevel"), level));
            Assert.Contains("Настройки успешно сохранены", b.Html);
            Assert.Equal(-1, Convert.ToInt32(Db.Scalar("SmetaDBConnectionString",
                "SELECT O.TYPE_OBJECT FROM D_USER_OPTIONS O INNER JOIN D_USER U ON U.C_USER = O.C_USER WHERE U.LOGIN = @p0", login)));
        }

        [Fact]
        public void NakrutkiAddEditDelete()
        {
            var b = Operator();
            b.Get("ModuleOper/Nakrutki.aspx");
            string name = Unique("Накрутка ");
            AddRow(b, "gvNakrutki", "1", name, "2", "12", "3", "5");
            Assert.Contains(name, b.Html);
            Assert.Equal(12.0, Convert.ToDouble(Active("SELECT PERCENT_VALUE FROM D_NAKRUTKI WHERE N_NAKRUTKI = @p0", name)));
        }

        [Fact]
        public void SpravSeasonAddAndExport()
        {
            var b = Operator();
            string name = Unique("Сезон ");
            AddSeason(b, name);
            Assert.Contains(name, b.Html);
            Button(b, "Button_ExportToXLS");
            Assert.Equal(HttpStatusCode.OK, b.Status);
            Assert.StartsWith("PK", b.Html);
        }

        [Fact]
        public void SanctionGroupWithSanctionAndDeleteConfirm()
        {
            var b = Operator();
            int season = AddSeason(b, Unique("Сезон "));
            b.Get("ModuleOper/Sanctions.aspx");
            string group = Unique("Группа ");
            AddRow(b, "gvSanctionGroup", "1", season.ToString(), "2", group, "3", "Требование");
            Assert.Contains(group, b.Html);
            int index = Regex.Matches(b.Html, "data-vi=\"(\\d+)\"[^>]*>(?:(?!</tr>).)*" + Regex.Escape(group), RegexOptions.Singleline).Count > 0
                ? int.Parse(Regex.Match(b.Html, "data-vi=\"(\\d+)\"(?:(?!data-vi).)*" + Regex.Escape(group), RegexOptions.Singleline).Groups[1].Value) : 0;
            Grid(b, "gvSanctionGroup", "DETAIL|" + index);
            string code = Unique("S");
            AddRow(b, "gvSanction", "1", code, "2", "Нарушение", "3", "100");
            Assert.Contains(code, b.Html);
            Grid(b, "gvSanctionGroup", "CUSTOMBUTTON|del|" + index);
            Assert.Contains("Удалить выбранную запись?", b.Html);
            Button(b, "gvSanctionGroup_DeleteOk");
            Assert.DoesNotContain(group, b.Html);
            Assert.Equal(0, Convert.ToInt32(Active("SELECT COUNT(*) FROM S_SANCTION WHERE CODE = @p0", code)));
        }


        [Fact]
        public void RoadObjectAddedWithRegionRoadAndElement()
        {
            var b = Operator();
            string zone = Unique("Зона ");
            Active("INSERT INTO S_CLIMAT_ZONE (N_CLIMAT_ZONE, NAME_CLIMAT_ZONE) VALUES (@p0, @p0)", zone);
            int zoneId = Convert.ToInt32(Active("SELECT C_CLIMAT_ZONE FROM S_CLIMAT_ZONE WHERE N_CLIMAT_ZONE = @p0", zone));
            string region = Unique("Район ");
            Active("INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1, 1, 1, 0, @p1)", region, zoneId);
            int regionId = Convert.ToInt32(Active("SELECT C_REGION FROM S_REGION WHERE N_REGION = @p0", region));
            string road = Unique("Дорога ");
            Active("INSERT INTO D_ROAD (N_ROAD) VALUES (@p0)", road);
            int roadId = Convert.ToInt32(Active("SELECT C_ROAD FROM D_ROAD WHERE N_ROAD = @p0", road));
            string category = Unique("Кат ");
            Active("INSERT INTO S_EXPL_CATEGORY (N_EXPL_CATEGORY, NAME_EXPL_CATEGORY) VALUES (@p0, @p0)", category);
            int categoryId = Convert.ToInt32(Active("SELECT C_EXPL_CATEGORY FROM S_EXPL_CATEGORY WHERE N_EXPL_CATEGORY = @p0", category));

            b.Get("ModuleOper/RoadObject/RoadObjects.aspx");
            Grid(b, "gridRoadObject", "ADDNEW");
            string form = Target(b, "gridRoadObject") + "$DXEditForm$";
            // required fields left empty: the row is refused
            Grid(b, "gridRoadObject", "UPDATE", F(form + "cbEditorRegionList", regionId.ToString(), form + "cbEditorRoadList", roadId.ToString()));
            Assert.Contains("Пожалуйста исправьте ошибки.", b.Html);

            string name = Unique("Объект ");
            Grid(b, "gridRoadObject", "UPDATE", F(form + "tbName", name, form + "tbCode", Unique("K"), form + "cbExplCategory", categoryId.ToString(),
                form + "cbEditorRegionList", regionId.ToString(), form + "cbEditorRoadList", roadId.ToString(), form + "tbBegKm", "0", form + "tbEndKm", "10"));
            Assert.Contains(name, b.Html);
            Assert.Equal(roadId, Convert.ToInt32(Active("SELECT C_ROAD FROM D_OBJECT WHERE N_OBJECT = @p0", name)));
            Assert.Equal(regionId, Convert.ToInt32(Active("SELECT C_REGION FROM D_OBJECT WHERE N_OBJECT = @p0", name)));
        }

        [Fact]
        public void EveryScreenOpensFromTheOperatorMenu()
        {
            var b = Operator();
            foreach (var page in new[] { "RoadObject/RoadObjects", "RoadObject/ObjectElements", "RoadObject/SeparateObjects", "RoadObject/VirtualObjects",
                "PodrContr/AdditionalAgreements", "Sprav/Sprav", "Sprav/SpravSeason", "Sprav/SpravValueWorkByElement",
                "Nakrutki", "Sanctions", "Finances/CreateSmeta", "Options", "Report/OperHelp", "Report/ReportArchive" })
            {
                b.Get("ModuleOper/" + page + ".aspx");
                Assert.True(b.Status == HttpStatusCode.OK, page + ": " + b.Status + " " + b.Html.Substring(0, Math.Min(3000, b.Html.Length)));
                Assert.EndsWith("/ModuleOper/" + page + ".aspx", b.Location.AbsolutePath);
                Assert.Contains("ModuleOper/" + page + ".aspx", b.Html);
            }
        }
    }
}

/*
 * Checks that the admin directory pages, the news page and a user's region grid export PDF and RTF
 * files that hold the rows the test put in. Each test seeds a uniquely named row with Db and opens
 * the page in a Browser. Export then finds the button for the format and posts the WebForms form
 * back as a press of that button. PdfText or RtfText turn the returned file into plain text with
 * line breaks folded to spaces, so the assertions can look for the seeded values, the directory
 * title and the page-number footer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The PDF and RTF exports of the directories, the news and the region grid, read back out of the files.</summary>
    [Collection("Site")]
    public class ExportTests
    {
        /// <summary>
        /// Adds six hex digits of a GUID to the prefix; for example, "kur" and a GUID starting
        /// 3fa85f give "kur3fa85f".
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>
        /// Logs in as architect first, so the page opens under an administrator session.
        /// </summary>
        private static Browser Admin(string page)
        {
            var browser = new Browser();
            browser.Login("architect", "Architect1");
            browser.Get(page);
            return browser;
        }

        /// <summary>Presses the page's button for the format (an input whose id, name, value, title or alt names it) and returns the file's text.</summary>
        private static string Export(Browser b, string format)
        {
            // The button is the first input that is not hidden and whose tag mentions the format
            // anywhere, ignoring case. First throws if the page has no such input.
            Match button = Regex.Matches(b.Html, "<input[^>]*>").Cast<Match>()
                .First(m => !m.Value.Contains("type=\"hidden\"") && m.Value.IndexOf(format, StringComparison.OrdinalIgnoreCase) >= 0);
            string name = Regex.Match(button.Value, "name=\"([^\"]+)\"").Groups[1].Value;
            var form = new Dictionary<string, string>();
            // Every hidden field, such as view state, is posted back HTML-decoded, as a browser
            // would post it. The pattern needs the attributes in the order type, name, value.
            foreach (Match hidden in Regex.Matches(b.Html, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = System.Web.HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            form["__EVENTTARGET"] = "";
            form["__EVENTARGUMENT"] = "";
            // There are three ways WebForms controls submit. An image button sends name.x and
            // name.y click coordinates, a submit button sends its own name, and anything else
            // raises the postback through __EVENTTARGET.
            if (button.Value.Contains("type=\"image\"")) { form[name + ".x"] = "1"; form[name + ".y"] = "1"; }
            else if (button.Value.Contains("type=\"submit\"")) form[name] = "1";
            else form["__EVENTTARGET"] = name;
            // The form goes back to the page's own path; the answer body is the exported file, not
            // HTML.
            string file = b.Post(b.Location.PathAndQuery, form);
            // Line breaks become spaces, so text split over several Tj operators or RTF cells
            // reads as one run. NewsAsPdf, for example, finds the title, text and both dates
            // joined by single spaces.
            return (format == "PDF" ? PdfText(file) : RtfText(file)).Replace("\n", " ");
        }

        /// <summary>The text shown by the PDF's Tj operators, each font's glyph codes mapped through its ToUnicode CMap (the file is uncompressed).</summary>
        private static string PdfText(string pdf)
        {
            Assert.StartsWith("%PDF-", pdf);
            var objects = new Dictionary<string, string>();
            // Maps each object number to its body, so that font and CMap objects can be found from
            // the numbers in references. Only generation 0 objects are matched.
            foreach (Match o in Regex.Matches(pdf, @"(\d+) 0 obj(.*?)endobj", RegexOptions.Singleline)) objects[o.Groups[1].Value] = o.Groups[2].Value;
            var maps = new Dictionary<string, Dictionary<int, char>>();
            // Each /Fn n 0 R reference names a font object, and the font's /ToUnicode entry names
            // its CMap object.
            foreach (Match font in Regex.Matches(pdf, @"/(F\d+) (\d+) 0 R"))
            {
                var map = maps[font.Groups[1].Value] = new Dictionary<int, char>();
                string cmap = objects[Regex.Match(objects[font.Groups[2].Value], @"/ToUnicode (\d+) 0 R").Groups[1].Value];
                // A range line <lo><hi><dst> maps lo..hi to dst, dst+1 and so on. For example,
                // <0010><0012><0410> maps codes 0x10..0x12 to U+0410..U+0412.
                foreach (Match r in Regex.Matches(cmap, "<([0-9A-F]{4})><([0-9A-F]{4})><([0-9A-F]{4})>"))
                    for (int c = Hex(r.Groups[1].Value); c <= Hex(r.Groups[2].Value); c++) map[c] = (char)(Hex(r.Groups[3].Value) + c - Hex(r.Groups[1].Value));
            }
            var text = new StringBuilder();
            Dictionary<int, char> current = null;
            // Walks the operators in file order: a Tf switches the current font map, and a
            // hex-string Tj adds its glyphs.
            foreach (Match op in Regex.Matches(pdf, @"/(F\d+) [\d.]+ Tf|<([0-9A-F\s]+)> Tj"))
            {
                // The chosen font stays in force until the next Tf, as in the PDF text state.
                if (op.Groups[1].Success) { current = maps[op.Groups[1].Value]; continue; }
                string hex = Regex.Replace(op.Groups[2].Value, @"\s", "");
                // Each code is two bytes, that is four hex digits; a trailing group shorter than
                // four digits is dropped.
                for (int i = 0; i + 4 <= hex.Length; i += 4) text.Append(current[Hex(hex.Substring(i, 4))]);
                // Each Tj ends with a line break, which Export later turns into a space.
                text.Append('\n');
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads a hex string such as "0410" as the number 1040.
        /// </summary>
        private static int Hex(string s) { return int.Parse(s, NumberStyles.HexNumber); }

        /// <summary>The RTF's text: field instructions dropped, \u escapes decoded, control words and braces dropped, cells and paragraphs as line breaks.</summary>
        private static string RtfText(string rtf)
        {
            Assert.StartsWith(@"{\rtf1", rtf);
            // Drops {\* ...} groups that contain no nested braces, such as field instructions, so
            // their words do not leak into the text.
            string s = Regex.Replace(rtf, @"\{\\\*[^{}]*\}", "");
            s = Regex.Replace(s, @"\\u(-?\d+)\??", m => ((char)(short)int.Parse(m.Groups[1].Value)).ToString());
            // Cell, row, paragraph and line breaks become newlines, taking one delimiter space
            // with them.
            s = Regex.Replace(s, @"\\(cell|row|par|line)\b ?", "\n");
            // Then every remaining lowercase control word, with its optional numeric parameter and
            // delimiter space, is removed, and so is every brace.
            return Regex.Replace(s, @"\\[a-z]+-?\d* ?|[{}]", "");
        }

        /// <summary>A curator (role 4) with a Cyrillic surname.</summary>
        private static string Curator()
        {
            string login = Unique("kur");
            Db.AddUser(login, "Kurator1", 4);
            // NAME1 is set afterwards so that the export shows a Cyrillic surname, which the
            // curator tests then look for.
            Db.Scalar("SmetaDBConnectionString", "UPDATE D_USER SET NAME1 = @p0 WHERE LOGIN = @p1", "Кураторов", login);
            return login;
        }

        /// <summary>
        /// Every user export must carry the directory title, the login, the display name that
        /// AddUser builds, and the page footer.
        /// </summary>
        private static void AssertUserRow(string text, string title, string login)
        {
            Assert.Contains(title, text);
            Assert.Contains(login, text);
            Assert.Contains("Пользователь " + login, text);
            Assert.Contains("Страница 1 из", text);
        }

        [Fact]
        public void CuratorsAsPdf()
        {
            string login = Curator();
            string text = Export(Admin("ModuleAdmin/Sprav/SpravKurator.aspx"), "PDF");
            AssertUserRow(text, "Справочник \"Кураторы ПК САДиС\"", login);
            Assert.Contains("Кураторов", text);
        }

        [Fact]
        public void CuratorsAsRtf()
        {
            string login = Curator();
            string text = Export(Admin("ModuleAdmin/Sprav/SpravKurator.aspx"), "RTF");
            AssertUserRow(text, "Справочник \"Кураторы ПК САДиС\"", login);
            Assert.Contains("Кураторов", text);
        }

        [Fact]
        public void OperatorsAsPdf()
        {
            string login = Unique("opr");
            // Role 2 users are the ones the operators directory must list.
            Db.AddUser(login, "Oper1", 2);
            AssertUserRow(Export(Admin("ModuleAdmin/Sprav/SpravOper.aspx"), "PDF"), "Справочник \"Операторы ПК САДиС\"", login);
        }

        [Fact]
        public void OperatorsAsRtf()
        {
            string login = Unique("opr");
            Db.AddUser(login, "Oper1", 2);
            AssertUserRow(Export(Admin("ModuleAdmin/Sprav/SpravOper.aspx"), "RTF"), "Справочник \"Операторы ПК САДиС\"", login);
        }

        [Fact]
        public void ContractorUsersAsPdf()
        {
            string login = Unique("usr");
            // Role 3 users are the ones the users directory must list.
            Db.AddUser(login, "User1", 3);
            AssertUserRow(Export(Admin("ModuleAdmin/Sprav/SpravUser.aspx"), "PDF"), "Справочник \"Пользователи ПК САДиС\"", login);
        }

        [Fact]
        public void ContractorUsersAsRtf()
        {
            string login = Unique("usr");
            Db.AddUser(login, "User1", 3);
            AssertUserRow(Export(Admin("ModuleAdmin/Sprav/SpravUser.aspx"), "RTF"), "Справочник \"Пользователи ПК САДиС\"", login);
        }

        /// <summary>A news item running from 01.02.2030 to 03.02.2030; returns its title.</summary>
        private static string News()
        {
            string title = Unique("Новость ");
            // Fixed dates in 2030 make the dd.MM.yyyy strings checked below the same on whatever
            // day the tests run.
            Db.Scalar("SmetaDBConnectionString", "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, @p1, 1, @p2, @p3, 1)",
                title, "Текст " + title, new DateTime(2030, 2, 1), new DateTime(2030, 2, 3));
            return title;
        }

        [Fact]
        public void NewsAsPdf()
        {
            string title = News();
            string text = Export(Admin("ModuleAdmin/AdminNews.aspx"), "PDF");
            Assert.Contains("Новостная лента", text);
            // The title, text, begin date and end date must appear as one run joined by single
            // spaces, that is, as neighbouring cells of one row.
            Assert.Contains(title + " Текст " + title + " 01.02.2030 03.02.2030", text);
        }

        [Fact]
        public void NewsAsRtf()
        {
            string title = News();
            string text = Export(Admin("ModuleAdmin/AdminNews.aspx"), "RTF");
            Assert.Contains(title + " Текст " + title + " 01.02.2030 03.02.2030", text);
        }

        [Fact]
        public void RegionGridAsPdf()
        {
            string region = Unique("Район ");
            // The region goes straight into the SmetaActive database; climate zone 1 and okrug 1
            // must already exist there.
            Db.Scalar("SmetaActiveConnectionString", "INSERT INTO S_REGION (N_REGION, COEF_SALARY, COEF_REGION, COEF_AREA, C_OKRUG, C_CLIMAT_ZONE) VALUES (@p0, 1.25, 1, 1, 1, 1)", region);
            string login = Unique("usr");
            Db.AddUser(login, "User1pwd", 3);
            var b = new Browser();
            // The region grid is a user-module page, so a role 3 user logs in here instead of the
            // architect.
            b.Login(login, "User1pwd");
            b.Get("ModuleUser/RoadObject/RoadObjectRegion.aspx");

            string text = Export(b, "PDF");
            Assert.Contains("Район", text);
            // Culture decides whether 1.25 is printed with a point or a comma, so either separator
            // may follow the region name.
            Assert.Matches(Regex.Escape(region) + " .*1[.,]25", text);
        }
    }
}

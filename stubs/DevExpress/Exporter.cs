// Replacement for DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter (DevExpress ASP.NET 11.2): writes the grid named by GridViewID as RTF.
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxGridView.Export
{
    /// <summary>Exports the rows of the grid GridViewID. RTF is written here; PDF and XLS(X) come with the XtraPrinting replacement.</summary>
    public class ASPxGridViewExporter : Control
    {
        public string GridViewID { get; set; }
        public string FileName { get; set; }
        public bool Landscape { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int BottomMargin { get; set; }
        public string PageHeader { get; set; }
        public string ReportHeader { get; set; }
        public string ExportedRowType { get; set; }
        public bool PreserveGroupRowStates { get; set; }
        public bool ExportEmptyDetailGrid { get; set; }
        public int MaxColumnWidth { get; set; }

        ASPxGridView Grid
        {
            get
            {
                var g = DataHelper.FindDataSourceOwner(this, GridViewID) as ASPxGridView;
                if (g == null) throw new InvalidOperationException("Grid '" + GridViewID + "' of exporter '" + ID + "' not found.");
                return g;
            }
        }

        /// <summary>Writes the grid as an RTF table (header row, then one row per data row, display texts).</summary>
        public void WriteRtf(Stream stream)
        {
            var rows = Grid.ExportTable();
            var sb = new StringBuilder(@"{\rtf1\ansi\ansicpg1251\deff0{\fonttbl{\f0 Arial;}}" + (Landscape ? @"\landscape\paperw16838\paperh11906" : "") + @"\fs18 ");
            if (!string.IsNullOrEmpty(ReportHeader)) sb.Append(Rtf(ReportHeader)).Append(@"\par ");
            int cols = rows.Count == 0 ? 0 : rows[0].Length;
            int width = (Landscape ? 15000 : 10000) / Math.Max(1, cols);
            for (int r = 0; r < rows.Count; r++)
            {
                sb.Append(@"\trowd\trgaph60");
                for (int c = 1; c <= cols; c++) sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx" + c * width);
                foreach (var cell in rows[r]) sb.Append(@"\pard\intbl" + (r == 0 ? @"\b " : " ") + Rtf(cell) + (r == 0 ? @"\b0" : "") + @"\cell ");
                sb.Append(@"\row ");
            }
            sb.Append("}");
            var bytes = Encoding.ASCII.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void WriteRtfToResponse() { WriteRtfToResponse(FileName ?? GridViewID, true); }

        public void WriteRtfToResponse(string fileName, bool saveAsFile)
        {
            var response = HttpContext.Current.Response;
            var ms = new MemoryStream();
            WriteRtf(ms);
            response.Clear();
            response.ContentType = "application/rtf";
            response.AddHeader("Content-Disposition", (saveAsFile ? "attachment" : "inline") + "; filename=" + HttpUtility.UrlPathEncode((fileName ?? "export") + ".rtf"));
            response.BinaryWrite(ms.ToArray());
            response.End();
        }

        static string Rtf(string s)
        {
            var b = new StringBuilder();
            foreach (char c in s ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') b.Append('\\').Append(c);
                else if (c == '\n') b.Append(@"\line ");
                else if (c > 127) b.Append(@"\u").Append((short)c).Append('?');
                else if (c >= 32) b.Append(c);
            }
            return b.ToString();
        }

        protected override void Render(HtmlTextWriter writer) { }
    }
}

// Replacement for DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter (DevExpress ASP.NET 11.2): writes the grid named by GridViewID as PDF or RTF.
using System;
using System.Drawing.Printing;
using System.IO;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.XtraPrinting;

namespace DevExpress.Web.ASPxGridView.Export
{
    /// <summary>Exports the rows of the grid GridViewID through the XtraPrinting document (PDF, RTF).</summary>
    public class ASPxGridViewExporter : Control
    {
        /// <summary>
        /// Finds the grid named by GridViewID and writes its export table as RTF or PDF, to a
        /// stream or to the current HTTP response. Unlike DevExpress, it has no XLS, XLSX or CSV
        /// output, and it never reads PageHeader, ExportedRowType, PreserveGroupRowStates,
        /// ExportEmptyDetailGrid or MaxColumnWidth.
        /// </summary>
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

        /// <summary>The grid as a printed table: ReportHeader, a header row of captions, a row per data row (display texts).</summary>
        PrintDoc Document()
        {
            var m = new Margins(Margin(LeftMargin), Margin(RightMargin), Margin(TopMargin), Margin(BottomMargin));
            return PrintDoc.Table(Grid.ExportTable(), ReportHeader, Landscape, m);
        }

        static int Margin(int value) { return value > 0 ? value : 50; }

        public void WriteRtf(Stream stream) { Document().WriteRtf(stream); }
        public void WritePdf(Stream stream) { Document().WritePdf(stream); }

        public void WriteRtfToResponse() { WriteRtfToResponse(FileName ?? GridViewID, true); }
        public void WriteRtfToResponse(string fileName, bool saveAsFile) { WriteToResponse(WriteRtf, fileName, "rtf", saveAsFile); }
        public void WritePdfToResponse() { WritePdfToResponse(FileName ?? GridViewID, true); }
        public void WritePdfToResponse(string fileName, bool saveAsFile) { WriteToResponse(WritePdf, fileName, "pdf", saveAsFile); }

        static void WriteToResponse(Action<Stream> write, string fileName, string extension, bool saveAsFile)
        {
            var response = HttpContext.Current.Response;
            var ms = new MemoryStream();
            write(ms);
            response.Clear();
            response.ContentType = "application/" + extension;
            response.AddHeader("Content-Disposition", (saveAsFile ? "attachment" : "inline") + "; filename=" + HttpUtility.UrlPathEncode((fileName ?? "export") + "." + extension));
            response.BinaryWrite(ms.ToArray());
            response.End();
        }

        protected override void Render(HtmlTextWriter writer) { }
    }
}

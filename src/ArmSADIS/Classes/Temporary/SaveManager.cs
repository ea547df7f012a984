/*
 * Builds DevExpress reports in memory, exports them in the format the caller asks for and sends
 * the result to the browser as a file download. Each public method follows the same path: create
 * the report, generate its document, export it into a MemoryStream according to ExtractType, then
 * clear the HTTP response, set the download headers, write the bytes and end the response. The
 * methods differ only in the report class and in the file name placed in Content-Disposition.
 * There is no shared state; every call works on its own report instance and stream.
 */
using System.Linq;
using System.Web;
using System.IO;
using DevExpress.Web.ASPxPivotGrid;
using DevExpress.Web.ASPxTreeList;
using ArmSADIS.ModuleAdmin;
using ArmSADIS.ModuleAdmin.Reports;
using ArmSADIS.ModuleSmeta.Reports;
using ArmSADIS.ModuleProject.Reports;
using ArmSADIS.ModuleHelp;
using DevExpress.XtraPrinting;

namespace ArmSADIS.Classes.Temporary
{
    /// <summary>
    /// Each method ends the HTTP response, so it should be the last thing a request handler does.
    /// </summary>
    public static class SaveManager
    {

        /// <summary>
        /// справочник среди пользователей
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <param name="extractType"></param>
        public static void UserList(HttpResponse httpResponse, ExtractType extractType)
        {
            // The whole export is held in memory before any of it is sent, so the response is
            // written in one piece.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                xrUserList xtraReport = new xrUserList();
                // The document must be generated before any Export call, since the exporters work
                // from the built pages.
                xtraReport.CreateDocument();
                string exportFormat;
                // Each case both writes the stream and fixes the extension used in the file name
                // and content type; for example, EtXlsx gives "xlsx", so the file is named
                // "Справочник Пользователи.xlsx" and the content type is "application/xlsx".
                switch (extractType)
                {
                    case ExtractType.EtPdf:
                        xtraReport.ExportToPdf(memoryStream);
                        exportFormat = "pdf";
                        break;
                    case ExtractType.EtXls:
                        xtraReport.ExportToXls(memoryStream);
                        exportFormat = "xls";
                        break;
                    case ExtractType.EtXlsx:
                        xtraReport.ExportToXlsx(memoryStream);
                        exportFormat = "xlsx";
                        break;
                    case ExtractType.EtRtf:
                        xtraReport.ExportToRtf(memoryStream);
                        exportFormat = "rtf";
                        break;
                    case ExtractType.EtMht:
                        xtraReport.ExportToMht(memoryStream);
                        exportFormat = "mht";
                        break;
                    case ExtractType.EtHtml:
                        xtraReport.ExportToHtml(memoryStream);
                        exportFormat = "html";
                        break;
                    case ExtractType.EtText:
                        xtraReport.ExportToText(memoryStream);
                        exportFormat = "txt";
                        break;
                    case ExtractType.EtImage:
                        xtraReport.ExportToImage(memoryStream);
                        exportFormat = "jpg";
                        break;
                    case ExtractType.EtCsv:
                        xtraReport.ExportToCsv(memoryStream);
                        exportFormat = "csv";
                        break;
                    // An ExtractType outside these nine cases returns early, leaving the response
                    // untouched and sending no file.
                    default:
                        return;
                }
                memoryStream.Seek(0, SeekOrigin.Begin);
                // ToArray copies the entire stream contents into a new array, which is what gets
                // written out.
                byte[] bts = memoryStream.ToArray();
                // Clearing first drops any page output already buffered, so the download contains
                // only the exported bytes.
                httpResponse.Clear();
                // The attachment disposition makes the browser save the file rather than display
                // it; the extension comes from the switch above.
                httpResponse.AddHeader("Content-Disposition", "attachment; filename=Справочник Пользователи." + exportFormat);
                // The content type is built from the same extension, e.g. "pdf" gives
                // "application/pdf" and "jpg" gives "application/jpg".
                httpResponse.ContentType = "application/" + exportFormat;
                httpResponse.OutputStream.Write(bts, 0, bts.Length);
                // In ASP.NET, End stops further processing of the request by throwing a
                // ThreadAbortException; the using block still disposes the stream as that
                // exception unwinds.
                httpResponse.End();
            }
        }

        /// <summary>
        /// справочник операторов
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <param name="extractType"></param>
        public static void OperatorList(HttpResponse httpResponse, ExtractType extractType)
        {
            // Same export path as UserList, with xrOperatorList as the report and its own file
            // name.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                xrOperatorList xtraReport = new xrOperatorList();
                xtraReport.CreateDocument();
                string exportFormat;
                switch (extractType)
                {
                    case ExtractType.EtPdf:
                        xtraReport.ExportToPdf(memoryStream);
                        exportFormat = "pdf";
                        break;
                    case ExtractType.EtXls:
                        xtraReport.ExportToXls(memoryStream);
                        exportFormat = "xls";
                        break;
                    case ExtractType.EtXlsx:
                        xtraReport.ExportToXlsx(memoryStream);
                        exportFormat = "xlsx";
                        break;
                    case ExtractType.EtRtf:
                        xtraReport.ExportToRtf(memoryStream);
                        exportFormat = "rtf";
                        break;
                    case ExtractType.EtMht:
                        xtraReport.ExportToMht(memoryStream);
                        exportFormat = "mht";
                        break;
                    case ExtractType.EtHtml:
                        xtraReport.ExportToHtml(memoryStream);
                        exportFormat = "html";
                        break;
                    case ExtractType.EtText:
                        xtraReport.ExportToText(memoryStream);
                        exportFormat = "txt";
                        break;
                    case ExtractType.EtImage:
                        xtraReport.ExportToImage(memoryStream);
                        exportFormat = "jpg";
                        break;
                    case ExtractType.EtCsv:
                        xtraReport.ExportToCsv(memoryStream);
                        exportFormat = "csv";
                        break;
                    default:
                        return;
                }
                memoryStream.Seek(0, SeekOrigin.Begin);
                byte[] bts = memoryStream.ToArray();
                httpResponse.Clear();
                httpResponse.AddHeader("Content-Disposition", "attachment; filename=Справочник Операторы." + exportFormat);
                httpResponse.ContentType = "application/" + exportFormat;
                httpResponse.OutputStream.Write(bts, 0, bts.Length);
                httpResponse.End();
            }
        }

        /// <summary>
        /// справочник кураторов
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <param name="extractType"></param>
        public static void KuratorList(HttpResponse httpResponse, ExtractType extractType)
        {
            // Same export path as UserList, with xrKuratorList as the report.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                xrKuratorList xtraReport = new xrKuratorList();
                xtraReport.CreateDocument();
                string exportFormat;
                switch (extractType)
                {
                    case ExtractType.EtPdf:
                        xtraReport.ExportToPdf(memoryStream);
                        exportFormat = "pdf";
                        break;
                    case ExtractType.EtXls:
                        xtraReport.ExportToXls(memoryStream);
                        exportFormat = "xls";
                        break;
                    case ExtractType.EtXlsx:
                        xtraReport.ExportToXlsx(memoryStream);
                        exportFormat = "xlsx";
                        break;
                    case ExtractType.EtRtf:
                        xtraReport.ExportToRtf(memoryStream);
                        exportFormat = "rtf";
                        break;
                    case ExtractType.EtMht:
                        xtraReport.ExportToMht(memoryStream);
                        exportFormat = "mht";
                        break;
                    case ExtractType.EtHtml:
                        xtraReport.ExportToHtml(memoryStream);
                        exportFormat = "html";
                        break;
                    case ExtractType.EtText:
                        xtraReport.ExportToText(memoryStream);
                        exportFormat = "txt";
                        break;
                    case ExtractType.EtImage:
                        xtraReport.ExportToImage(memoryStream);
                        exportFormat = "jpg";
                        break;
                    case ExtractType.EtCsv:
                        xtraReport.ExportToCsv(memoryStream);
                        exportFormat = "csv";
                        break;
                    default:
                        return;
                }
                memoryStream.Seek(0, SeekOrigin.Begin);
                byte[] bts = memoryStream.ToArray();
                httpResponse.Clear();
                httpResponse.AddHeader("Content-Disposition", "attachment; filename=Справочник Кураторы." + exportFormat);
                httpResponse.ContentType = "application/" + exportFormat;
                httpResponse.OutputStream.Write(bts, 0, bts.Length);
                httpResponse.End();
            }
        }

        /// <summary>
        /// Same export path for the news report; the file name is the only other difference.
        /// </summary>
        public static void NewsReport(HttpResponse httpResponse, ExtractType extractType)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The report is created with its default constructor, so any filtering must come
                // from the report class itself, since no parameters are passed here.
                AdminNewsReport xtraReport = new AdminNewsReport();
                xtraReport.CreateDocument();
                string exportFormat;
                switch (extractType)
                {
                    case ExtractType.EtPdf:
                        xtraReport.ExportToPdf(memoryStream);
                        exportFormat = "pdf";
                        break;
                    case ExtractType.EtXls:
                        xtraReport.ExportToXls(memoryStream);
                        exportFormat = "xls";
                        break;
                    case ExtractType.EtXlsx:
                        xtraReport.ExportToXlsx(memoryStream);
                        exportFormat = "xlsx";
                        break;
                    case ExtractType.EtRtf:
                        xtraReport.ExportToRtf(memoryStream);
                        exportFormat = "rtf";
                        break;
                    case ExtractType.EtMht:
                        xtraReport.ExportToMht(memoryStream);
                        exportFormat = "mht";
                        break;
                    case ExtractType.EtHtml:
                        xtraReport.ExportToHtml(memoryStream);
                        exportFormat = "html";
                        break;
                    case ExtractType.EtText:
                        xtraReport.ExportToText(memoryStream);
                        exportFormat = "txt";
                        break;
                    case ExtractType.EtImage:
                        xtraReport.ExportToImage(memoryStream);
                        exportFormat = "jpg";
                        break;
                    case ExtractType.EtCsv:
                        xtraReport.ExportToCsv(memoryStream);
                        exportFormat = "csv";
                        break;
                    default:
                        return;
                }
                memoryStream.Seek(0, SeekOrigin.Begin);
                byte[] bts = memoryStream.ToArray();
                httpResponse.Clear();
                // The file name here is not prefixed the way the other three are; only the
                // extension varies with the format.
                httpResponse.AddHeader("Content-Disposition", "attachment; filename=Новостная лента." + exportFormat);
                httpResponse.ContentType = "application/" + exportFormat;
                httpResponse.OutputStream.Write(bts, 0, bts.Length);
                httpResponse.End();
            }
        }


    }
}

/*
 * Produces an administrative Excel report and sends it to the browser as a download. A template
 * chosen by report type is copied into a timestamped file under the report folder and filled by
 * that type's generator. The file is then streamed into the HTTP response and deleted. The
 * response is ended at the close even if the delete fails.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Web;
using System.IO;
using Tallaza.ArmSADIS.Core;
using ArmSADIS.Classes;

namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Отчеты формуляров
    /// </summary>
    public partial class TableReports
    {
        /// <summary>
        /// Генерация отчета из формуляра по XLS
        /// </summary>
        /// <param name="responce">Response</param>
        /// <param name="server">Server</param>
        /// <param name="reportType">Вид отчета</param>
        public static void ExportToXlsAdmin(HttpResponse responce, HttpServerUtility server, ReportTypesAdmin reportType, int userIndex = -1)
        {
            // The target folder under the site root is created on first use.
            string _folder = server.MapPath("~") + DirectoryHelper.ReportAdminFilesDir;
            if (!Directory.Exists(_folder))
                Directory.CreateDirectory(_folder);
            // The second-resolution timestamp only names the file on disk; the client gets the
            // name set in the header below.
            string fileNameToClient = ReportTypesAdminName(reportType) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            string filePath = _folder + "\\" + fileNameToClient;
            File.Copy(server.MapPath("~") + DirectoryHelper.ReportAdminDir(reportType), filePath);
            // A report type not listed here gets no generator, so the copied template is sent
            // unchanged.
            switch (reportType)
	        {
                // A userIndex of -1 means none was passed. Each directory report then uses its own
                // default: 1 for SpravAdmin, 3 for SpravUser, 2 for SpravOper and SpravKurator.
                // The history and news reports take no index.
                case ReportTypesAdmin.SpravAdmin:
                    if (userIndex == -1)
                        userIndex = 1;
                    GenerateSpravUserReport(filePath, reportType, userIndex);
                    break;
                case ReportTypesAdmin.SpravUser:
                    if (userIndex == -1)
                        userIndex = 3;
                    GenerateSpravUserReport(filePath, reportType, userIndex);
                    break;
                case ReportTypesAdmin.SpravOper:
                    if (userIndex == -1)
                        userIndex = 2;
                    GenerateSpravUserReport(filePath, reportType, userIndex);
                    break;
                case ReportTypesAdmin.SpravKurator:
                    if (userIndex == -1)
                        userIndex = 2;
                    GenerateSpravKuratorReport(filePath, reportType, userIndex);
                    break;
                case ReportTypesAdmin.AdminSecurityHistory:
                    GenerateAdminSecurityHistoryReport(filePath, reportType);
                    break;
                case ReportTypesAdmin.AdminNews:
                    GenerateAdminNewsReport(filePath, ReportTypesAdmin.AdminNews);
                    break;
	        }
            // In the attachment name, spaces are replaced by the non-breaking space that
            // HtmlDecode returns for &nbsp;. The report's description names the download, not the
            // timestamped file.
            responce.Clear();

            // Посылаем Хттп хэдэр с именем присылаемого файла
            responce.AddHeader("Content-Disposition", 
                "attachment; filename=" + reportType.ToDescription().Replace(" ", server.HtmlDecode("&nbsp;")) + ".xlsx");
            // Указываем тип Mime 
            responce.ContentType = "application/xlsx";

            // Открываем файл           
            FileStream file = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Read);
            int n = 0;
            
            try
            {
                long size = file.Length;
                // The whole file is read into one buffer sized to its length, so the loop usually
                // ends after a single read; the int cast limits this to files under 2 GB.
                byte[] _arr = new byte[(int)size];
                while ((n = file.Read(_arr, 0, (int)size)) > 0)
                {
                    responce.OutputStream.Write(_arr, 0, n);
                }
            }
            finally
            {
                if (file != null)
                    file.Dispose();
            }
            // Delete failures are swallowed so the download still completes, and the finally ends
            // the response either way.
            try
            {
                File.Delete(filePath);
            }
            catch (Exception)
            {
                
            }
            finally
            {
                responce.End();
            }
        }

        
    }
}

/*
 * Prepares report files and sends them as downloads. CreateReportFile empties a report folder
 * under the application root, copies a template into it under a timestamped name, and passes back
 * the full path. SaveReportFile writes a file's bytes to the HTTP response as an attachment and
 * then ends the response. Both methods return an empty string on success or the exception message
 * on failure.
 */
using System;
using System.IO;
using System.Web;
using System.Xml.Serialization;

namespace ArmSADIS.Classes.Reports
{
    /// <summary>
	/// Класс содержит функции формирования отчетных документов
	/// </summary>
    public static class Reports
    {
        /// <summary>
        /// Extention_Default sets the copied file's extension and the download's file name and
        /// content type, so a change here affects both methods.
        /// </summary>
        public static string Extention_xlsx = "xlsx";
        public static string Extention_Default = Extention_xlsx;
        public static string CreateReportFile( HttpServerUtility server, string reportFilesDir, string sourceFileName, string reportName, out string destFileName )
        {
            // Set first so that the out value stays an empty string when any later step throws.
            destFileName = "";
            try
            {
                var fileName = string.Empty;
                var resultFileName = string.Empty;

                // каталог
                var path = string.Empty;

                path = server.MapPath( "~" ) + reportFilesDir;

                // The folder is created if it is missing and then emptied, so afterwards it holds
                // only the report that this call copies in.
                if ( !Directory.Exists( path ) ) Directory.CreateDirectory( path );

                // удалить предыдущие файлы
                foreach ( var file in Directory.GetFiles( path ) ) File.Delete( file );

                // скопировать шаблон файла
                fileName = reportName + " " + DateTime.Now.ToString( "yyyyMMddHHmmss" ) + "." + Extention_Default;

                // An example name is reportName, a space, a 14-digit local timestamp down to the
                // second, then ".xlsx".
                resultFileName = path + "\\" + fileName;

                File.Copy( server.MapPath( "~" ) + sourceFileName, resultFileName );

                destFileName = resultFileName;

                return "";
            }
            catch ( Exception ex )
            {
                return ex.Message;
            }
        }

        public static string SaveReportFile( HttpResponse responce, string fileName )
        {
            try
            {
                // скачать файл
                responce.AddHeader( "Content-Disposition", "attachment; filename=Акт приемки работ ПК САДиС." + Extention_Default );
				responce.ContentType = "application/" + Extention_Default;

                using ( var fs = new FileStream( fileName, FileMode.OpenOrCreate, FileAccess.Read ) )
                {
                    int virtualSize;

                    var length = fs.Length;
                    var buffer = new byte[(int)length];

                    // The buffer is as long as the file, so the first read normally returns every
                    // byte and the next read returns 0, which ends the loop.
                    while ( ( virtualSize = fs.Read( buffer, 0, (int)length ) ) > 0 )
                    {
                        responce.OutputStream.Write( buffer, 0, virtualSize );
                    }

                    responce.End();
                }

                return "";
            }
            catch ( Exception ex )
            {
                return ex.Message;
            }
        }
    }
}

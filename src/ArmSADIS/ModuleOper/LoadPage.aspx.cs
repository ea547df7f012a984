/*
 * Sends a file stored on the server to the browser as a download, picking the source folder from a
 * session value. For "GetFiles" the first request parameter is resolved and must lie under the
 * configured upload root. For "ExchangeFiles" the second parameter is joined to a fixed exchange
 * folder and must stay inside it. Any other case, or a path outside its folder, leaves the name
 * null, so nothing is sent.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web.Configuration;
using System.Web.UI;

namespace ArmSADIS.ModuleOper
{
    // Класс для создания специализированного загрузчика файлов, размещённых на сервере
    public partial class LoadPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string strFilePath = null;
            string strFileName = null;

            string fileFrom = Convert.ToString(Session["LocalDownloadFileFrom"]);
            switch (fileFrom)
            {
                case "GetFiles":
                    {
                        string strRootPath = Path.GetFullPath(Server.MapPath(WebConfigurationManager.AppSettings["UploadBaseURL"]));
                        // The trailing separator stops a sibling folder from passing the prefix
                        // test: root "C:\site\Up\" rejects "C:\site\Up2\a.jpg".
                        if (!strRootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            strRootPath += Path.DirectorySeparatorChar;
                        // GetFullPath collapses ".." segments before the comparison, so a
                        // parameter climbing out of the root fails the StartsWith check.
                        string strMappedPath = Path.GetFullPath(Server.MapPath(Request.Params[0]));
                        if (!strMappedPath.StartsWith(strRootPath, StringComparison.OrdinalIgnoreCase))
                            break;
                        strFilePath = strMappedPath;
                        strFileName = Path.GetFileName(strFilePath);
                    }
                    break;
                case "ExchangeFiles":
                    {
                        string strBasePath = Path.GetFullPath(Server.MapPath("~/ExchangeFolder/CommonFiles/"));
                        if (!strBasePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            strBasePath += Path.DirectorySeparatorChar;
                        string strFullPath = Path.GetFullPath(Server.MapPath("~/ExchangeFolder/CommonFiles/" + Request.Params[1]));
                        if (!strFullPath.StartsWith(strBasePath, StringComparison.OrdinalIgnoreCase))
                            break;
                        strFilePath = strFullPath;
                        // The download name comes from the first parameter, independent of the
                        // path actually served.
                        strFileName = Request.Params[0];
                    }
                    break;
            }

            try
            {
                if (string.IsNullOrEmpty(strFileName)) return;
                Response.AddHeader("Content-Disposition", "attachment; filename=" + strFileName);
                // The content type is always JPEG, whatever the file is.
                Response.ContentType = "image/jpeg";
                Response.TransmitFile(strFilePath);
                Response.End();
            }
            catch (FileNotFoundException)
            {
                // Only a missing file is caught; the alert runs when the page renders.
                this.Page.ClientScript.RegisterStartupScript(GetType(), "ErrorAlert", "alert('Не удалось получить файл.');", true);
            }
        }
    }
}

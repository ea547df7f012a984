/*
 * Sends a file as an attachment, choosing its source from the session value LocalDownloadFileFrom.
 * For GetFiles, the path is the first request parameter, resolved under the configured
 * UploadBaseURL folder. For ExchangeFiles, the second parameter names a file in
 * ExchangeFolder/CommonFiles and the first gives the download name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using System.IO;

namespace ArmSADIS.ModuleUser
{
    public partial class LoadPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string filePath = null;
            string fileName = null;

            switch (Convert.ToString(Session["LocalDownloadFileFrom"]))
            {
                case "GetFiles":
                    string uploadDir = Path.GetFullPath(Server.MapPath(System.Web.Configuration.WebConfigurationManager.AppSettings["UploadBaseURL"]));
                    // A trailing separator is added so that the prefix test below matches only
                    // this folder and not a sibling folder whose name starts the same way.
                    if (!uploadDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        uploadDir += Path.DirectorySeparatorChar;
                    filePath = Path.GetFullPath(Server.MapPath(Request.Params[0]));
                    fileName = Path.GetFileName(filePath);
                    // If the resolved path falls outside the folder, both values are cleared and
                    // nothing is sent.
                    if (!filePath.StartsWith(uploadDir, StringComparison.OrdinalIgnoreCase))
                    {
                        filePath = null;
                        fileName = null;
                    }
                    break;
                case "ExchangeFiles":
                    string exchangeDir = Path.GetFullPath(Server.MapPath("~/ExchangeFolder/CommonFiles/"));
                    if (!exchangeDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        exchangeDir += Path.DirectorySeparatorChar;
                    filePath = Path.GetFullPath(Server.MapPath("~/ExchangeFolder/CommonFiles/" + Request.Params[1]));
                    fileName = Request.Params[0];
                    if (!filePath.StartsWith(exchangeDir, StringComparison.OrdinalIgnoreCase))
                    {
                        filePath = null;
                        fileName = null;
                    }
                    break;
            }

            // Any other session value, or a rejected path, leaves fileName empty and the page
            // returns without writing a file.
            if (string.IsNullOrEmpty(fileName)) return;

            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "image/jpeg";
            Response.TransmitFile(filePath);
            // End stops the request once the file is queued, so no page markup follows it.
            Response.End();
        }
    }
}

/*
 * Streams a requested file back to the browser as an attachment, picking the folder and the name
 * to offer from a session marker set by the calling page. The "GetFiles" branch treats the first
 * request parameter as a virtual path under the configured upload folder and offers the file's own
 * name. The "ExchangeFiles" branch joins the second parameter, an alias, to the exchange folder
 * and offers the first parameter as the download name. Both branches resolve the full path and
 * return without output if it falls outside their folder.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Newtonsoft.Json;


namespace ArmSADIS.ModuleAdmin
{
    public partial class LoadPage : System.Web.UI.Page
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            String downloadFile = null, downloadFileAsFake = null;
            var s = Convert.ToString(Session["LocalDownloadFileFrom"]);
            if (s != null)
                switch (s)
                {
                    case "GetFiles":
                        var uploadFolder = Path.GetFullPath(Server.MapPath(System.Web.Configuration.WebConfigurationManager.AppSettings["UploadBaseURL"]));
                        // The trailing separator makes the prefix test exact: a folder ending in
                        // "\Upload" becomes "\Upload\", so a sibling such as "\Uploads\x" does not
                        // match.
                        if (!uploadFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            uploadFolder += Path.DirectorySeparatorChar;
                        downloadFile = Path.GetFullPath(Server.MapPath(Request.Params[0]));
                        if (!downloadFile.StartsWith(uploadFolder, StringComparison.OrdinalIgnoreCase))
                            return;
                        downloadFileAsFake = Path.GetFileName(downloadFile);
                        break;
                    case "ExchangeFiles":
                        var exchangeFolder = Path.GetFullPath(Server.MapPath(@"~/ExchangeFolder/CommonFiles/"));
                        if (!exchangeFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            exchangeFolder += Path.DirectorySeparatorChar;
                        // Params[1] is the ALIAS value and Params[0] the ID value from the
                        // exchange pages' redirect URL, so the order of the query string keys
                        // matters.
                        downloadFile = Path.GetFullPath(Path.Combine(exchangeFolder, Request.Params[1]));
                        if (!downloadFile.StartsWith(exchangeFolder, StringComparison.OrdinalIgnoreCase))
                            return;
                        downloadFileAsFake = Request.Params[0];
                        break;
                }
            // Reached with no name when the marker matches neither case or is empty; the page then
            // returns with nothing sent.
            if (String.IsNullOrEmpty(downloadFileAsFake))
                return;
            Response.AddHeader("Content-Disposition", "attachment; filename=" + downloadFileAsFake);
            Response.ContentType = "image/jpeg";
            Response.TransmitFile(downloadFile);
            // Ends the response right after the file is queued, so nothing from the page markup
            // follows the file bytes.
            Response.End();

        }
    }
}

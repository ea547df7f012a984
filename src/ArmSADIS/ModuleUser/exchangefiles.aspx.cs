/*
 * Lets a user send files to another user through a three-step view and lists available files for
 * download. The steps store the receiver index and description in session; the upload handler
 * reads them, inserts a database row with a random alias, and saves the file on disk under that
 * alias. Download looks up a row's name and alias, checks the file exists, then redirects to a
 * loader page with both values.
 */
using System;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using System.Configuration;
using System.Data.SqlClient;
using DevExpress.Web.ASPxGridView;
using System.Web;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS.ModuleUser
{
    public partial class ExchangeFiles : System.Web.UI.Page
    {
        /// <summary>
        /// Hashes the UTF-16 bytes of the text with MD5 and writes the 16 bytes as 32 lowercase hex
        /// digits, the digits-only form the Guid string constructor accepts.
        /// </summary>
        protected static Guid getHashMd5(string text)
        {
            byte[] bs = System.Text.Encoding.Unicode.GetBytes(text);
            System.Security.Cryptography.MD5CryptoServiceProvider md5 =
                new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hashBytes = md5.ComputeHash(bs);
            string hash = string.Empty;
            foreach (byte b in hashBytes)
                hash += string.Format("{0:x2}", b);
            return new Guid(hash);
        }

        /// <summary>
        /// Files are stored here under their alias, not their original name, so two uploads with
        /// the same name do not overwrite each other.
        /// </summary>
        private const string UploadDirectory = "~/ExchangeFolder/CommonFiles/";
        private const string ReceiverIndex = "ReceiverIndex";
        private const string Description = "Description";

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                WrapManager.wrapGridView(this.Page, gvAvailableDocuments);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Set only on the initial request; postbacks keep whatever value the session
                // already holds.
                Session["LocalDownloadFileFrom"] = "ExchangeFiles";
            }
        }

        /// <summary>
        /// Returns the new row's alias on success and null on any exception, including a failed
        /// connection open, so callers test for null instead of catching.
        /// </summary>
        private string insertExchangeItem(int senderIndex, int recieverIndex, string filename, string description)
        {
            using (SqlConnection dbConnection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    dbConnection.Open();
                    using (SqlCommand dbCommand = new SqlCommand(Resources.ResourceQueryes.ExchangeFile_InsertItem, dbConnection))
                    {
                        dbCommand.Parameters.Add(new SqlParameter("@C_SENDER", System.Data.SqlDbType.Int));
                        dbCommand.Parameters["@C_SENDER"].Value = senderIndex;

                        dbCommand.Parameters.Add(new SqlParameter("@C_RECEIVER", System.Data.SqlDbType.Int));
                        dbCommand.Parameters["@C_RECEIVER"].Value = recieverIndex;

                        dbCommand.Parameters.Add(new SqlParameter("@N_COMMENT", System.Data.SqlDbType.NText));
                        // An empty or null description is stored as a database NULL.
                        dbCommand.Parameters["@N_COMMENT"].Value = string.IsNullOrEmpty(description) ? (object)System.DBNull.Value : description;

                        dbCommand.Parameters.Add(new SqlParameter("@N_FILENAME", System.Data.SqlDbType.NText));
                        dbCommand.Parameters["@N_FILENAME"].Value = filename;

                        // The "n" format gives 32 hex characters with no dashes, upper-cased here,
                        // and this string becomes the stored file's name on disk.
                        string alias = Guid.NewGuid().ToString("n").ToUpper();
                        dbCommand.Parameters.Add(new SqlParameter("@N_ALIAS", System.Data.SqlDbType.NText));
                        dbCommand.Parameters["@N_ALIAS"].Value = alias;

                        dbCommand.Parameters.Add(new SqlParameter("@DATE_UPLOAD", System.Data.SqlDbType.DateTime));
                        dbCommand.Parameters["@DATE_UPLOAD"].Value = DateTime.Now;

                        dbCommand.ExecuteNonQuery();

                        return alias;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        protected void pcNotificationOnClick(object sender, EventArgs e)
        {
            pcNotification.ShowOnPageLoad = false;
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The callback parameter is read as the grid's visible row index, so it must be an
            // integer string.
            int key = Convert.ToInt32(e.Parameter);
            string filename = gvAvailableDocuments.GetRowValues(key, "N_FILENAME").ToString();
            string alias = gvAvailableDocuments.GetRowValues(key, "N_ALIAS").ToString();
            string file = Server.MapPath(UploadDirectory + alias);
            if (!System.IO.File.Exists(file))
            {
                DialogText.Text = "Файл не существует.";
                pcNotification.ShowOnPageLoad = true;
            }
            else
            {
                // Both values are URL-encoded because a file name may hold spaces, ampersands or
                // other characters that would break the query string.
                ASPxWebControl.RedirectOnCallback("LoadPage.aspx?ID=" + HttpUtility.UrlEncode(filename) + "&ALIAS=" + HttpUtility.UrlEncode(alias));
            }
        }

        protected void btnRefreshOnClick(object sender, EventArgs e)
        {
            gvAvailableDocuments.DataBind();
        }

        protected void UploadControl_FilesUploadComplete(object sender, DevExpress.Web.ASPxUploadControl.FilesUploadCompleteEventArgs e)
        {
            foreach (DevExpress.Web.ASPxUploadControl.UploadedFile file in UploadControl.UploadedFiles)
            {
                // A file with no name, or one that failed the upload control's validation, is
                // skipped without setting any callback data.
                if (file.FileName != "" && file.IsValid)
                {
                    try
                    {
                        // This depends on the earlier wizard steps. If they did not run, Convert
                        // turns the null session values into receiver 0 and an empty description,
                        // which is then stored as NULL.
                        int receiverIndex = Convert.ToInt32(Session[ReceiverIndex]);
                        string description = Convert.ToString(Session[ExchangeFiles.Description]);
                        // Falls back to a fixed index when no current user is in session.
                        int senderIndex = Session["CurrentUserIndex"] != null ? Convert.ToInt32(Session["CurrentUserIndex"]) : 27;
                        string alias = insertExchangeItem(senderIndex, receiverIndex, file.FileName, description);
                        if (alias != null)
                        {
                            // The directory is created only after the row insert succeeds, and
                            // SaveAs overwrites any existing file with the same alias.
                            System.IO.Directory.CreateDirectory(MapPath(UploadDirectory));
                            file.SaveAs(string.Format("{0}{1}", MapPath(UploadDirectory), alias), true);
                        }
                        // Each valid file sets CallbackData, so with several files the value
                        // reported is that of the last one processed.
                        e.CallbackData = alias != null ? "success" : "error";
                        if (alias == null) e.ErrorText = "Не удалось сохранить файл.";
                    }
                    catch (System.IO.IOException ex)
                    {
                        e.ErrorText = ex.Message;
                        e.CallbackData = "error";
                    }
                }
            }
        }

        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            // Without a selected receiver the wizard stays on the first view.
            if (cbReceiver.SelectedItem != null)
            {
                MultiView1.ActiveViewIndex = 1;
                Session[ReceiverIndex] = Convert.ToInt32(cbReceiver.SelectedItem.Value);
            }
        }

        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
            Session[ExchangeFiles.Description] = memoDescription.Text;
            MultiView1.ActiveViewIndex = 2;
        }

        protected void ASPxButton3_Click(object sender, EventArgs e)
        {
            // Returns the wizard to its first view and clears both inputs; the receiver list is
            // rebound so it shows current data.
            memoDescription.Text = string.Empty;
            cbReceiver.SelectedIndex = -1;
            MultiView1.ActiveViewIndex = 0;
            cbReceiver.DataBind();
        }
    }
}

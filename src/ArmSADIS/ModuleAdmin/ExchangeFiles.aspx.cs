/*
 * Runs a three-step wizard for sending a file to another user, and lists exchanged files for
 * download. The first two button handlers store the chosen receiver index and the description in
 * session and move the MultiView on. The upload handler runs in a later request and reads those
 * values back, along with the sender's index, from session. Each upload first inserts a database
 * row with a fresh random alias, and the file is written to the exchange folder under that alias
 * only if the insert succeeded. Downloading goes through a callback that checks the aliased file
 * exists and redirects to LoadPage, which relies on the session marker this page sets on first
 * load.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using DevExpress.Web.ASPxUploadControl;
using System.IO;
using Resources;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxClasses;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using ArmSADIS.Classes.Temporary;
using System.Security.Cryptography;
using System.Text;

namespace ArmSADIS.ModuleAdmin
{
    public partial class ExchangeFiles : System.Web.UI.Page
    {
        /// <summary>
        /// Uploaded files are kept here under their alias, not their uploaded name; the download
        /// callback checks existence in this folder, and LoadPage's exchange branch resolves the
        /// same folder.
        /// </summary>
        private const string UploadDirectory = "~/ExchangeFolder/CommonFiles/";
        /// <summary>
        /// Session keys that carry the receiver and description chosen in earlier wizard steps into
        /// the upload request.
        /// </summary>
        private const string ReceiverIndex = "ReceiverIndex";
        private const string Description = "Description";

        /// <summary>
        /// Hashes the UTF-16 bytes of the text with MD5, writes the 16 bytes as 32 lowercase hex
        /// digits and parses them as a Guid, so the same text always yields the same Guid.
        /// </summary>
        protected static Guid getHashMd5(String text)
        {
            var bytes = Encoding.Unicode.GetBytes(text);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] checkSum = md5.ComputeHash(bytes);
            String result = String.Empty;
            foreach (byte chByte in checkSum)
            {
                result += String.Format("{0:x2}", chByte);
            }
            return new Guid(result);
        }

        protected void Page_Init(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                WrapManager.wrapGridView(this.Page, gvAvailableDocuments);
            }
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            // LoadPage switches on this session value, so it must be set before any redirect to
            // LoadPage; "ExchangeFiles" selects its alias-based branch.
            if (!IsPostBack)
                Session["LocalDownloadFileFrom"] = "ExchangeFiles";
        }

        /// <summary>
        /// Inserts the exchange record and returns the newly generated alias the file must be saved
        /// under, or null if opening the connection or executing the insert throws.
        /// </summary>
        private string insertExchangeItem(int senderIndex, int recieverIndex, string filename, string description)
        {
            String connectionString = ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString;
            using (var conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (var cmd = new SqlCommand(ResourceQueryes.ExchangeFile_InsertItem, conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        cmd.Parameters["@C_SENDER"].Value = senderIndex;
                        cmd.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        cmd.Parameters["@C_RECEIVER"].Value = recieverIndex;
                        cmd.Parameters.Add(new SqlParameter("@N_COMMENT", SqlDbType.NText));
                        // A null or empty description is stored as database NULL rather than an
                        // empty string.
                        cmd.Parameters["@N_COMMENT"].Value = String.IsNullOrEmpty(description) ? DBNull.Value : (object)description;
                        cmd.Parameters.Add(new SqlParameter("@N_FILENAME", SqlDbType.NText));
                        cmd.Parameters["@N_FILENAME"].Value = filename;
                        // 32 uppercase hex digits without hyphens, for example "3F2A…" followed by
                        // the remaining digits, which is also the file's name on disk.
                        var alias = Guid.NewGuid().ToString("n").ToUpper();
                        cmd.Parameters.Add(new SqlParameter("@N_ALIAS", SqlDbType.NText));
                        cmd.Parameters["@N_ALIAS"].Value = alias;
                        cmd.Parameters.Add(new SqlParameter("@DATE_UPLOAD", SqlDbType.DateTime));
                        cmd.Parameters["@DATE_UPLOAD"].Value = DateTime.Now;
                        cmd.ExecuteNonQuery();
                        return alias;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        protected void pcNotificationOnClick(Object sender, EventArgs e)
        {
            pcNotification.ShowOnPageLoad = false;
        }

        /// <summary>
        /// The callback parameter is a grid row index sent by the client; the row supplies both the
        /// original file name and the alias.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            int rowIndex = Convert.ToInt32(e.Parameter);
            // With a single field name, GetRowValues returns that field's value, so ToString gives
            // the stored text directly.
            String fName = gvAvailableDocuments.GetRowValues(rowIndex, new string[] { "N_FILENAME" }).ToString();
            String uName = gvAvailableDocuments.GetRowValues(rowIndex, new string[] { "N_ALIAS" }).ToString();

            string pathToFile = Server.MapPath(UploadDirectory + uName);
            if (!File.Exists(pathToFile))
            {
                DialogText.Text = "Файл не существует.";
                pcNotification.ShowOnPageLoad = true;
            }
            else
            {
                // LoadPage reads these as Request.Params[0] and [1], so ID must stay first and
                // ALIAS second; both are URL-encoded so spaces or ampersands in names survive.
                ASPxWebControl.RedirectOnCallback("LoadPage.aspx?ID=" + HttpUtility.UrlEncode(fName) + "&ALIAS=" + HttpUtility.UrlEncode(uName));
            }
        }

        protected void btnRefreshOnClick(object sender, EventArgs e)
        {
            gvAvailableDocuments.DataBind();
        }

        protected void UploadControl_FilesUploadComplete(object sender, FilesUploadCompleteEventArgs e)
        {
            // Every valid file is handled in turn, and each one overwrites CallbackData and
            // ErrorText, so the client sees the outcome of the last file only.
            UploadedFile[] files = UploadControl.UploadedFiles;
            foreach (UploadedFile file in files)
            {
                if (file.FileName != "" && file.IsValid)
                {
                    try
                    {
                        // Получаем настройки из контекста сессии
                        var recieverIndex = Convert.ToInt32(Session[ReceiverIndex]);
                        // Convert.ToString turns a missing session value into an empty string,
                        // which insertExchangeItem then stores as NULL.
                        var description = Convert.ToString(Session[Description]);
                        // A missing session value converts to 0 here rather than throwing.
                        var senderIndex = Convert.ToInt32(Session["CurrentUserIndex"]);
                        // Вставляем новый документ в БД. В том числе получаем фейковое имя файла.
                        var alias = insertExchangeItem(senderIndex, recieverIndex, file.FileName, description);
                        if (alias != null)
                        {
                            // Does nothing if the folder already exists.
                            Directory.CreateDirectory(MapPath(UploadDirectory));
                            // The true flag overwrites any existing file with the same alias; the
                            // stored file has no extension, so the original name lives only in the
                            // database.
                            file.SaveAs(String.Format("{0}{1}", MapPath(UploadDirectory), alias), true);
                            e.CallbackData = "success";
                        }
                        else
                        {
                            e.ErrorText = "Не удалось сохранить файл.";
                            e.CallbackData = "error";
                        }
                    }
                    catch (IOException ex) // Если в процессе работы возникли ошибки - сообщить клиенту
                    {
                        // The database row inserted above remains even when saving the file fails
                        // here.
                        e.ErrorText = ex.Message;
                        e.CallbackData = "error";
                    }
                }
            }
        }

        /// <summary>
        /// Step one: without a selected receiver the wizard stays on the first view and the session
        /// keeps any earlier receiver.
        /// </summary>
        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            if (cbReceiver.SelectedItem != null)
            {
                MultiView1.ActiveViewIndex = 1;
                Session[ReceiverIndex] = Convert.ToInt32(cbReceiver.SelectedItem.Value);
            }
        }

        /// <summary>
        /// Step two: the description may be empty.
        /// </summary>
        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
            Session[Description] = memoDescription.Text;
            MultiView1.ActiveViewIndex = 2;
        }

        /// <summary>
        /// Resets the wizard to step one and rebinds the receiver list; the session keys keep their
        /// old values until overwritten.
        /// </summary>
        protected void ASPxButton3_Click(object sender, EventArgs e)
        {
            memoDescription.Text = String.Empty;
            cbReceiver.SelectedIndex = -1;
            MultiView1.ActiveViewIndex = 0;
            cbReceiver.DataBind();
        }
    }
}

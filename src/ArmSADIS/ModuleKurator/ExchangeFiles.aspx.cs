/*
 * Gives curators the same send-and-download exchange wizard as the admin page, sharing its folder,
 * session keys and insert query. Choosing a receiver and then a description stores both in session
 * and moves the MultiView on, and the upload handler reads them back in a later request. Each
 * upload inserts a database row with a fresh random alias and saves the file under that alias only
 * when the insert succeeded. Downloads are checked in a callback and redirected to the admin
 * module's LoadPage, steered by a session marker set on first load.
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
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxEditors;
using ArmSADIS.Classes.Temporary;
using System.Security.Cryptography;
using System.Text;

namespace ArmSADIS.ModuleKurator
{
    public partial class ExchangeFiles : System.Web.UI.Page
    {
        /// <summary>
        /// Same folder as the admin exchange page, so files sent from either page are stored in one
        /// place under their aliases.
        /// </summary>
        private const string UploadDirectory = "~/ExchangeFolder/CommonFiles/";
        /// <summary>
        /// Session keys written by the wizard buttons and read by the upload handler, which runs in
        /// a separate request.
        /// </summary>
        private const string ReceiverIndex = "ReceiverIndex";
        private const string Description = "Description";

        /// <summary>
        /// Encodes the text as UTF-16, hashes it with MD5 and parses the 32 hex digits of the
        /// 16-byte digest as a Guid; equal text gives an equal Guid.
        /// </summary>
        protected static Guid getHashMd5(String text)
        {
            var x = Encoding.Unicode.GetBytes(text);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] checkSum = md5.ComputeHash(x);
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
            if (!IsPostBack)
            {
                // LoadPage selects its exchange-folder branch from this value, so it has to be in
                // session before the download redirect happens.
                Session["LocalDownloadFileFrom"] = "ExchangeFiles";
            }
        }

        /// <summary>
        /// Returns the generated alias once the row is inserted; any exception while connecting or
        /// executing yields null, which the caller treats as failure.
        /// </summary>
        private string insertExchangeItem(int senderIndex, int recieverIndex, string filename, string description)
        {
          String CONN = ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString;
            using (var conn = new SqlConnection(CONN))
            {
                try
                {
                    conn.Open();
                    using (var con = new SqlCommand(ResourceQueryes.ExchangeFile_InsertItem, conn))
                    {
                        con.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        con.Parameters["@C_SENDER"].Value = senderIndex;
                        con.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        con.Parameters["@C_RECEIVER"].Value = recieverIndex;
                        con.Parameters.Add(new SqlParameter("@N_COMMENT", SqlDbType.NText));
                        // An empty or null description becomes database NULL.
                        con.Parameters["@N_COMMENT"].Value = String.IsNullOrEmpty(description) ? DBNull.Value : (object)description;
                        con.Parameters.Add(new SqlParameter("@N_FILENAME", SqlDbType.NText));
                        con.Parameters["@N_FILENAME"].Value = filename;
                        // A random Guid formatted as 32 uppercase hex digits with no hyphens
                        // serves as both the stored alias and the file name on disk.
                        var alias = Guid.NewGuid().ToString("n").ToUpper();
                        con.Parameters.Add(new SqlParameter("@N_ALIAS", SqlDbType.NText));
                        con.Parameters["@N_ALIAS"].Value = alias;
                        con.Parameters.Add(new SqlParameter("@DATE_UPLOAD", SqlDbType.DateTime));
                        con.Parameters["@DATE_UPLOAD"].Value = DateTime.Now;
                        con.ExecuteNonQuery();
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
        /// The parameter is the visible row index of the grid; that row gives the original name and
        /// the alias of the file.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {

            int param = Convert.ToInt32(e.Parameter);
            String fName = gvAvailableDocuments.GetRowValues(param, new string[] { "N_FILENAME" }).ToString();
            String uName = gvAvailableDocuments.GetRowValues(param, new string[] { "N_ALIAS" }).ToString();

            // Existence is checked by alias, since files are saved under their alias rather than
            // the original name.
            string pathToFile = Server.MapPath(UploadDirectory + uName);
            if (!File.Exists(pathToFile))
            {
                DialogText.Text = "Файл не существует.";
                pcNotification.ShowOnPageLoad = true;
            }
            else
            {               
                // LoadPage lives in the admin module, hence the relative path; it reads ID and
                // ALIAS by position, so their order must not change.
                ASPxWebControl.RedirectOnCallback("../ModuleAdmin/LoadPage.aspx?ID=" + HttpUtility.UrlEncode(fName) + "&ALIAS=" + HttpUtility.UrlEncode(uName));                
            }            
        }


        protected void btnRefreshOnClick(object sender, EventArgs e)
        {
            gvAvailableDocuments.DataBind();
        }
       
        protected void UploadControl_FilesUploadComplete(object sender, FilesUploadCompleteEventArgs e)
        {
            // Each valid file overwrites the callback result, so with several files the client
            // sees only the last file's outcome.
            UploadedFile[] fs = UploadControl.UploadedFiles;
            foreach (UploadedFile file in fs)
            {
                if (file.FileName != "" && file.IsValid)
                {
                    // Получаем настройки из контекста сессии
                    var recieverIndex = Convert.ToInt32(Session[ReceiverIndex]);
                    // A missing description comes back as an empty string and is stored as NULL.
                    var description = Convert.ToString(Session[Description]);
                    // When the session holds no current user, the sender index falls back to 27
                    // instead of 0.
                    var senderIndex = (Session["CurrentUserIndex"] != null) ? Convert.ToInt32(Session["CurrentUserIndex"]) : 27;
                    try
                    {
                        // Вставляем новый документ в БД. В том числе получаем фейковое имя файла.
                        var alias = insertExchangeItem(senderIndex, recieverIndex, file.FileName, description);
                        // Создаём папку для файлов обмена, если её ещё нет
                        if (alias != null)
                        {
                            // Has no effect if the folder is already there.
                            Directory.CreateDirectory(MapPath(UploadDirectory));
                            // Overwrites an existing file of the same name; the file is saved
                            // without an extension.
                            file.SaveAs(System.String.Format("{0}{1}", MapPath(UploadDirectory), alias), true);
                        }
                        // A null alias means the insert failed and no file was written.
                        e.CallbackData = alias != null ? "success" : "error";
                        if (alias == null) e.ErrorText = "Не удалось сохранить файл.";
                    }
                    catch (IOException ex) // Если в процессе работы возникли ошибки - сообщить клиенту
                    {
                        // If saving throws, the inserted database row is left in place.
                        e.ErrorText = ex.Message;
                        e.CallbackData = "error";
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the description step only once a receiver has been selected.
        /// </summary>
        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            if (cbReceiver.SelectedItem != null)
            {
                MultiView1.ActiveViewIndex = 1;
                Session[ReceiverIndex] = Convert.ToInt32(cbReceiver.SelectedItem.Value);
            }
        }

        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
            Session[Description] = memoDescription.Text;
            MultiView1.ActiveViewIndex = 2;
        }

        /// <summary>
        /// Clears the inputs and returns to the first step; the stored session values stay until
        /// the next selection overwrites them.
        /// </summary>
        protected void ASPxButton3_Click(object sender, EventArgs e)
        {
            memoDescription.Text = String.Empty;
            cbReceiver.SelectedIndex = -1;
            MultiView1.ActiveViewIndex = 0;
            // Обновляем данные при входе на страницу с первой страницы
            cbReceiver.DataBind();
        }
    }
}

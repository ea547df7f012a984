/*
 * Lets a user send files to another user and download files listed in a grid. Sending is a
 * three-step multi-view: first the receiver index goes into session, then the description. On
 * upload, each file gets a database row with a new alias and is stored under that alias in the
 * common exchange folder. Downloading passes a grid row index through a callback and reads that
 * row's name and alias. If the aliased file exists, it redirects to the loading page.
 */
using System;
using System.Web;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using System.Text;
using System.Configuration;
using System.Security.Cryptography;
using System.IO;

using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleOper
{
    public partial class ExchangeFiles : System.Web.UI.Page
    {
        /// <summary>
        /// Files are stored here under their database alias, not their original name. The other two
        /// constants are session keys shared by the steps and the upload handler.
        /// </summary>
        const string UploadDirectory = "~/ExchangeFolder/CommonFiles/";
        const string ReceiverIndex = "ReceiverIndex";
        const string Description = "Description";

        // Созадние уникального гуида по хэшу
        protected static Guid getHashMd5(string text)
        {
            // Хэшируем всю строку в байты
            byte[] dataMd5 = new MD5CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes(text));
            // Преобразовываем байты в текст
            string sResult = string.Empty;
            // MD5 gives 16 bytes and each becomes two lowercase hex digits (0x0A becomes "0a").
            // The resulting 32-character string fits the Guid constructor's digits-only form.
            foreach (byte i in dataMd5)
            {
                sResult += string.Format("{0:x2}", i);
            }
            // Сформируем новый гуид
            return new Guid(sResult);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                WrapManager.wrapGridView(this.Page, gvAvailableDocuments);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Records this page's name in session, on the first request only.
            if (!IsPostBack) Session["LocalDownloadFileFrom"] = "ExchangeFiles";
        }

        // Добавление записи о файле, переданном получателю
        private string insertExchangeItem(int senderIndex, int recieverIndex, string filename, string description)
        {
            using (SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                // Any exception from opening the connection or running the insert becomes a null
                // result. The upload handler treats null as failure and saves no file.
                try
                {
                    string sUUID;

                    cn.Open();
                    using (SqlCommand cm = new SqlCommand(Resources.ResourceQueryes.ExchangeFile_InsertItem, cn))
                    {
                        cm.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        cm.Parameters["@C_SENDER"].Value = senderIndex;

                        cm.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        cm.Parameters["@C_RECEIVER"].Value = recieverIndex;

                        cm.Parameters.Add(new SqlParameter("@N_COMMENT", SqlDbType.NText));
                        // An empty or null description is stored as database NULL.
                        cm.Parameters["@N_COMMENT"].Value = string.IsNullOrEmpty(description) ? (object)DBNull.Value : (object)description;

                        cm.Parameters.Add(new SqlParameter("@N_FILENAME", SqlDbType.NText));
                        cm.Parameters["@N_FILENAME"].Value = filename;

                        // The alias is a new GUID written as 32 uppercase hex digits without
                        // dashes. It serves both as the stored alias and as the file name on disk.
                        sUUID = Guid.NewGuid().ToString("n").ToUpper();
                        cm.Parameters.Add(new SqlParameter("@N_ALIAS", SqlDbType.NText));
                        cm.Parameters["@N_ALIAS"].Value = sUUID;

                        cm.Parameters.Add(new SqlParameter("@DATE_UPLOAD", SqlDbType.DateTime));
                        cm.Parameters["@DATE_UPLOAD"].Value = DateTime.Now;

                        cm.ExecuteNonQuery();
                        return sUUID;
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
            this.pcNotification.ShowOnPageLoad = false;
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            int nActiveIndex = Convert.ToInt32(e.Parameter);
            // The callback parameter is a grid row index, and the name and alias come from that
            // row's N_FILENAME and N_ALIAS fields.
            string fromName = this.gvAvailableDocuments.GetRowValues(nActiveIndex, "N_FILENAME").ToString();
            string fromAlias = this.gvAvailableDocuments.GetRowValues(nActiveIndex, "N_ALIAS").ToString();
            string filePath = Server.MapPath(UploadDirectory + fromAlias);
            if (!System.IO.File.Exists(filePath))
            {
                DialogText.Text = "Файл не существует.";
                pcNotification.ShowOnPageLoad = true;
            }
            else
            {
                // Both values are URL-encoded, so names with spaces or ampersands survive in the
                // query string.
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback("LoadPage.aspx?ID=" + HttpUtility.UrlEncode(fromName) + "&ALIAS=" + HttpUtility.UrlEncode(fromAlias));
            }
        }

        protected void btnRefreshOnClick(object sender, EventArgs e)
        {
            this.gvAvailableDocuments.DataBind();
        }

        protected void UploadControl_FilesUploadComplete(object sender, DevExpress.Web.ASPxUploadControl.FilesUploadCompleteEventArgs e)
        {
            // Files with an empty name or that fail validation are skipped. CallbackData and
            // ErrorText are set for each file, so with several files the last one processed
            // decides the result.
            foreach (DevExpress.Web.ASPxUploadControl.UploadedFile file in UploadControl.UploadedFiles)
            {
                if (file.FileName != "" && file.IsValid)
                {
                    try
                    {
                        // These values come from session, set by the earlier steps. A missing
                        // entry converts to 0 for the indexes and to an empty string for the
                        // description, which is then stored as NULL.
                        int nReceiverIndex = Convert.ToInt32(Session[ReceiverIndex]);
                        string sDescription = Convert.ToString(Session[Description]);
                        int nSenderIndex = Convert.ToInt32(Session["CurrentUserIndex"]);
                        string sUUID = insertExchangeItem(nSenderIndex, nReceiverIndex, file.FileName, sDescription);
                        if (sUUID != null)
                        {
                            // Creating the folder does nothing if it already exists. The file is
                            // written to the folder path plus the alias, replacing any file with
                            // that name.
                            Directory.CreateDirectory(MapPath(UploadDirectory));
                            file.SaveAs(string.Format("{0}{1}", MapPath(UploadDirectory), sUUID), true);
                            e.CallbackData = "success";
                        }
                        else
                        {
                            e.ErrorText = "Не удалось сохранить файл.";
                            e.CallbackData = "error";
                        }

                    }
                    catch (System.IO.IOException iex)
                    {
                        e.ErrorText = iex.Message;
                        e.CallbackData = "error";

                    }
                }
            }
        }

        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            if (cbReceiver.SelectedItem != null)
            {
                this.MultiView1.ActiveViewIndex = 1;
                // The page moves to the description view only when a receiver is selected.
                Session[ReceiverIndex] = Convert.ToInt32(cbReceiver.SelectedItem.Value);
            }
        }

        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
            Session[Description] = this.memoDescription.Text;
            this.MultiView1.ActiveViewIndex = 2;
        }

        protected void ASPxButton3_Click(object sender, EventArgs e)
        {
            // Only the form fields are cleared. The receiver and description left in session are
            // overwritten on the next pass through the steps.
            this.memoDescription.Text = string.Empty;
            cbReceiver.SelectedIndex = -1;
            this.MultiView1.ActiveViewIndex = 0;
            this.cbReceiver.DataBind();
        }
    }
}

/*
 * Takes a support request from the signed-in curator, stores it in the support database and
 * forwards it by mail. On a valid postback the send handler reads the form and rejects a request
 * that says a file is attached when none was uploaded. It then inserts the message under a new
 * GUID and stores the first uploaded file under the same GUID. Finally it shows success, clears
 * the form and calls Mail.btnSendMailOnline, while Clear all simply reloads the page.
 */
using System;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxUploadControl;
using DevExpress.Web.ASPxGridView;
using System.Configuration;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI;
using System.Linq;
using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.ModuleKurator.Support
{
  public partial class SendMail : System.Web.UI.Page
  {
    #region Параметры
    /// <summary>
    /// Written as PRODUCT_NAME for every message saved here.
    /// </summary>
    private const string __productName = "ArmSadis"; //Главный продукт обращения по техподдержке
    #endregion

    #region События
    protected void Page_Load(object sender, EventArgs e)
    {

      if (!IsPostBack)
      {
        // Prefilled only on the first load, so a postback keeps whatever the user typed.
        tbContactName.Text = SessionManager.CurrentUserInfo.DisplayName;
      }
    }

    protected void btnClearAllClick(object sender, EventArgs e)
    {
      // Redirecting to the same page discards every entered value and the upload.
      Response.Redirect("~/ModuleKurator/Support/SendMail.aspx");
    }

    protected void btnSendMailClick(object sender, EventArgs e)
    {
      if (IsValid)
      {
        //Получаем введенные пользователем данные о сообщении
        string strContactName = (string)tbContactName.Value;
        string strContactEmail = (string)tbContactEmail.Value;
        string strEmailText = (string)tbEmailText.Value;
        // A radio value of 0 means no file. MESSAGE_TYPE stores the opposite: 1 for value 0 and 0
        // otherwise.
        bool IsNoFile = Convert.ToInt32(radioList.SelectedValue) == 0 ? true : false;
        string radioListValue = IsNoFile ? radioList.Items[0].Value : radioList.Items[1].Value; // Предложение
        int intRadioListValue = IsNoFile ? 1 : 0;

        var uploadedFiles = uplFiles.UploadedFiles;

        // When the file option is chosen but the first upload is empty, the error label is shown
        // and nothing is saved or mailed.
        if (!IsNoFile && uploadedFiles.FirstOrDefault().ContentLength == 0)
        {
          upFilesError.Visible = true;
          successLabel.Visible = false;
          return;
        }

        string strFileName = string.Empty;
        byte[] fileByteArray = null;

        using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["ArmSupportConnectionString"].ConnectionString))
        {
          // This one GUID ties the message row to its file row.
          Guid Message_id = Guid.NewGuid();

          // Сохранение обращения без файла
          string query = "INSERT INTO D_MESSAGES (MESSAGE_ID, PRODUCT_NAME, SENDER_NAME, " +
                "SENDER_MAIL, SENDER_PHONE, MESSAGE_TEXT, DATE_CREATE, ORGANIZATION_NAME, MESSAGE_TYPE) " +
                "VALUES (@MESSAGE_ID, @PRODUCT_NAME, @SENDER_NAME, @SENDER_MAIL, @SENDER_PHONE, @MESSAGE_TEXT, @DATE_CREATE, @ORGANIZATION_NAME, @MESSAGE_TYPE);";

          using (SqlCommand cmd = new SqlCommand(query, con))
          {
            cmd.Parameters.AddWithValue("@MESSAGE_ID", Message_id);
            cmd.Parameters.AddWithValue("@PRODUCT_NAME", __productName);
            cmd.Parameters.AddWithValue("@SENDER_NAME", strContactName);
            cmd.Parameters.AddWithValue("@SENDER_MAIL", strContactEmail);
            cmd.Parameters.AddWithValue("@SENDER_PHONE", DBNull.Value);
            cmd.Parameters.AddWithValue("@MESSAGE_TEXT", strEmailText);
            cmd.Parameters.AddWithValue("@DATE_CREATE", DateTime.Now);
            cmd.Parameters.AddWithValue("@ORGANIZATION_NAME", "Куратор");
            cmd.Parameters.AddWithValue("@MESSAGE_TYPE", intRadioListValue);
            // The connection opened here stays open for the file insert below, which runs inside
            // the same using block.
            con.Open();
            cmd.ExecuteNonQuery();
          }


          // The file row is written whenever the first upload has content.
          if (uploadedFiles.FirstOrDefault().ContentLength != 0)
          {
            //Добавление файла в запрос, ниже добавление в базу
            fileByteArray = uploadedFiles.FirstOrDefault().FileBytes;
            strFileName = uploadedFiles.FirstOrDefault().FileName;

            query = "INSERT INTO D_MESSAGE_FILES (MESSAGE_ID, FILE_CONTENT, FILE_EXP, FILE_NAME) VALUES(@MESSAGE_ID, @FILE_CONTENT, @FILE_EXP, @FILE_NAME)";
            using (SqlCommand cmd = new SqlCommand(query, con))
            {
              cmd.Parameters.AddWithValue("@MESSAGE_ID", Message_id);
              // Typed as VarBinary so the byte array is stored as binary data.
              cmd.Parameters.Add("@FILE_CONTENT", SqlDbType.VarBinary).Value = fileByteArray;
              cmd.Parameters.AddWithValue("@FILE_EXP", uploadedFiles.FirstOrDefault().ContentType);
              cmd.Parameters.AddWithValue("@FILE_NAME", strFileName);
              cmd.ExecuteNonQuery();
            }
          }
        }

        // Вывод сообщения об успешной отправке
        successLabel.Visible = true;
        // The values were copied into locals above, so clearing the form does not change the mail
        // sent below, which gets a null file and an empty name when no file was stored.
        tbContactName.Value = string.Empty;
        tbContactEmail.Value = string.Empty;
        tbEmailText.Value = string.Empty;
        upFilesError.Visible = false;
        // Отправка письма на почту
        Mail.btnSendMailOnline(strContactEmail, "Куратор", null, strContactName, strEmailText, fileByteArray, strFileName);

      }
    }

    #endregion
  }
}

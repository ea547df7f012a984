/*
 * Handles a support-request form. On send, it saves the message to the D_MESSAGES table, using the
 * ArmSupportConnectionString database. If the first uploaded file has content, it saves that file
 * to D_MESSAGE_FILES under the same generated message id. It then clears the contact fields and
 * passes the message and file to Mail.btnSendMailOnline. The radio list chooses between a call
 * request, which may have no file, and a second type that needs a non-empty file.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxUploadControl;
using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.ModuleUser.Support
{
	public class SendMail : System.Web.UI.Page
	{
		private const string __productName = "ArmSadis";

		protected ASPxLabel lbOrgName;
		protected ASPxTextBox tbOrgName;
		protected ASPxLabel lbContactName;
		protected ASPxTextBox tbContactName;
		protected ASPxLabel lbContactEmail;
		protected ASPxTextBox tbContactEmail;
		protected ASPxLabel lbEmailText;
		protected ASPxMemo tbEmailText;
		protected ASPxLabel lbFilesText;
		protected ASPxUploadControl uplFiles;
		protected ASPxLabel upFilesError;
		protected ASPxLabel ASPxLabel1;
		protected System.Web.UI.WebControls.RadioButtonList radioList;
		protected ASPxButton btnSendMail;
		protected ASPxButton btnClearAll;
		protected ASPxLabel successLabel;

		protected void Page_Load(object sender, EventArgs e)
		{
			// The organization name is filled from the session user only on the first request, so
			// postbacks keep whatever the user typed.
			if (!IsPostBack)
				tbOrgName.Text = Classes.Temporary.SessionManager.CurrentUserInfo.DisplayName;
		}

		protected void btnClearAllClick(object sender, EventArgs e)
		{
			// Redirecting issues a fresh GET, so IsPostBack is false and every field returns to
			// its initial state.
			Response.Redirect("~/ModuleUser/Support/SendMail.aspx");
		}

		protected void btnSendMailClick(object sender, EventArgs e)
		{
			// Both the page validators and the upload control's own validation must pass before
			// anything is stored.
			if (IsValid && uplFiles.IsValid)
			{
				var name = (string)tbOrgName.Value;
				var contact = (string)tbContactName.Value;
				var email = (string)tbContactEmail.Value;
				var text = (string)tbEmailText.Value;
				// A selected value of "0" means a call request. For example, "0" gives isCall true
				// and messageTypeNumber 1, while any other number gives false and 0.
				var isCall = Convert.ToInt32(radioList.SelectedValue) == 0 ? true : false;
				var messageType = isCall ? radioList.Items[0].Value : radioList.Items[1].Value;
				var messageTypeNumber = isCall ? 1 : 0;
				var files = uplFiles.UploadedFiles;
				// A non-call request whose first uploaded file is empty stops here with the file
				// error shown, and nothing is written.
				if (!isCall && files.FirstOrDefault().ContentLength == 0)
				{
					upFilesError.Visible = true;
					successLabel.Visible = false;
					return;
				}
				else
				{
					var file = files[0];
					// Сохраняем сообщение и файл в базу.
					using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["ArmSupportConnectionString"].ConnectionString))
					{
						// The same id is written to the message row and the file row, linking the
						// attachment to its message.
						Guid messageId = Guid.NewGuid();
						var commandText = "INSERT INTO D_MESSAGES (MESSAGE_ID, PRODUCT_NAME, SENDER_NAME, SENDER_MAIL, SENDER_PHONE, MESSAGE_TEXT, DATE_CREATE, ORGANIZATION_NAME, MESSAGE_TYPE) VALUES (@MESSAGE_ID, @PRODUCT_NAME, @SENDER_NAME, @SENDER_MAIL, @SENDER_PHONE, @MESSAGE_TEXT, @DATE_CREATE, @ORGANIZATION_NAME, @MESSAGE_TYPE);";
						using (var command = new SqlCommand(commandText, conn))
						{
							command.Parameters.AddWithValue("@MESSAGE_ID", messageId);
							command.Parameters.AddWithValue("@PRODUCT_NAME", __productName);
							command.Parameters.AddWithValue("@SENDER_NAME", contact);
							command.Parameters.AddWithValue("@SENDER_MAIL", email);
							command.Parameters.AddWithValue("@SENDER_PHONE", DBNull.Value);
							command.Parameters.AddWithValue("@MESSAGE_TEXT", text);
							command.Parameters.AddWithValue("@DATE_CREATE", DateTime.Now);
							command.Parameters.AddWithValue("@ORGANIZATION_NAME", name);
							command.Parameters.AddWithValue("@MESSAGE_TYPE", messageTypeNumber);

							// The connection is opened once here and stays open for the optional
							// file insert below.
							conn.Open();
							command.ExecuteNonQuery();
						}

						if (files.FirstOrDefault().ContentLength != 0)
						{
							//Работа с файлом.
							commandText = "INSERT INTO D_MESSAGE_FILES (MESSAGE_ID, FILE_CONTENT, FILE_EXP, FILE_NAME) VALUES(@MESSAGE_ID, @FILE_CONTENT, @FILE_EXP, @FILE_NAME)";
							using (var command = new SqlCommand(commandText, conn))
							{
								command.Parameters.AddWithValue("@MESSAGE_ID", messageId);
								// The bytes are typed explicitly as VarBinary rather than inferred
								// by AddWithValue.
								command.Parameters.Add("@FILE_CONTENT", SqlDbType.VarBinary).Value = file.FileBytes;
								command.Parameters.AddWithValue("@FILE_EXP", file.ContentType);
								command.Parameters.AddWithValue("@FILE_NAME", file.FileName);

								command.ExecuteNonQuery();
							}
						}
					}

					successLabel.Visible = true;
					tbContactName.Value = string.Empty;
					tbContactEmail.Value = string.Empty;
					tbEmailText.Value = string.Empty;

					// Hides the file error that a previous failed attempt may have left visible.
					upFilesError.Visible = false;

					// The values come from locals read before the fields were cleared above, so
					// clearing does not blank what is sent.
					Mail.btnSendMailOnline(email, "Пользователь", null, contact, text, file.FileBytes, file.FileName);
				}
			}
		}
	}
	
}

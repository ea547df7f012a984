// Stands in for the in-house Tallaza mail helper: e-mails a support request (with its attachment) to the support desk.
using System.Configuration;
using System.IO;
using System.Net.Mail;
using System.Web.Hosting;

namespace Tallaza.ArmSADIS.Core
{
    public static class Mail
    {
        /// <summary>
        /// Письмо в техподдержку на адрес appSettings "SupportMail" (без адреса письмо не отправляется).
        /// SMTP берется из system.net/mailSettings; без SMTP-сервера письмо кладется файлом .eml в ~/App_Data/Mail.
        /// </summary>
        public static void btnSendMailOnline(string email, string role, string phone, string contact, string text, byte[] fileBytes, string fileName)
        {
            string to = ConfigurationManager.AppSettings["SupportMail"];
            if (string.IsNullOrEmpty(to)) return;

            using (var message = new MailMessage(email, to))
            using (var client = new SmtpClient())
            {
                message.Subject = "ArmSadis: обращение в техподдержку (" + role + ")";
                message.Body = "Контактное лицо: " + contact + "\r\nE-mail: " + email +
                    (string.IsNullOrEmpty(phone) ? "" : "\r\nТелефон: " + phone) + "\r\n\r\n" + text;
                if (fileBytes != null && fileBytes.Length > 0)
                    message.Attachments.Add(new Attachment(new MemoryStream(fileBytes), Path.GetFileName(fileName)));

                if (client.DeliveryMethod == SmtpDeliveryMethod.Network && string.IsNullOrEmpty(client.Host))
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = HostingEnvironment.MapPath("~/App_Data/Mail");
                    Directory.CreateDirectory(client.PickupDirectoryLocation);
                }
                client.Send(message);
            }
        }
    }
}

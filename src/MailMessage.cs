using System;
using System.Net.Mail;

namespace ConvertPowerpointToEXE4dots
{
    class MailMessage
    {
        /// <summary>
        /// Sends the file as an attachment through the SMTP server that the program's
        /// configuration names (system.net/mailSettings).
        /// </summary>
        public static void SendEmailMessage(string filepath, string from, string to, string body, string subject)
        {
            try
            {
                using (System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(from, to, subject, body))
                using (SmtpClient client = new SmtpClient())
                {
                    message.Attachments.Add(new Attachment(filepath));
                    client.Send(message);
                }
            }
            catch (Exception ex)
            {
                Module.ShowError(ex);
            }
        }
    }
}

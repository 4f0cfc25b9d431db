// Stand-in for the jmail mail-sending COM component (jmail.Message / jmail.MessageClass).
// Written from the program's calls alone; it really sends over SMTP through System.Net.Mail.
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace jmail
{
    public interface Message
    {
        bool Silent { get; set; }
        bool Logging { get; set; }
        string Charset { get; set; }
        string ContentType { get; set; }
        string From { get; set; }
        string FromName { get; set; }
        string MailServerUserName { get; set; }
        string MailServerPassWord { get; set; }
        string Subject { get; set; }
        string Body { get; set; }
        void AddRecipientBCC(string address, string name);
        bool Send(string server, bool enque);
        void Close();
    }

    public class MessageClass : Message
    {
        private readonly MailAddressCollection bcc = new MailAddressCollection();

        public bool Silent { get; set; }
        public bool Logging { get; set; }
        public string Charset { get; set; }
        public string ContentType { get; set; }
        public string From { get; set; }
        public string FromName { get; set; }
        public string MailServerUserName { get; set; }
        public string MailServerPassWord { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        public void AddRecipientBCC(string address, string name)
        {
            if (address.Trim() != "")
            {
                bcc.Add(new MailAddress(address.Trim(), name));
            }
        }

        /// <summary>Sends to server ("host" or "host:port", port 25 by default); false when it fails.</summary>
        public bool Send(string server, bool enque)
        {
            // A failed send here always gives false whatever Silent holds, whereas jmail throws on
            // a failed Send unless Silent is true.
            try
            {
                Encoding charset = Encoding.GetEncoding(string.IsNullOrEmpty(Charset) ? "utf-8" : Charset);
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(From, FromName, charset);
                    foreach (MailAddress address in bcc)
                    {
                        mail.Bcc.Add(address);
                    }
                    mail.Subject = Subject;
                    mail.SubjectEncoding = charset;
                    mail.Body = Body;
                    mail.BodyEncoding = charset;
                    mail.IsBodyHtml = (ContentType ?? "").ToLower().Contains("html");
                    string[] hostPort = server.Split(':');
                    SmtpClient smtp = new SmtpClient(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 25);
                    if (!string.IsNullOrEmpty(MailServerUserName))
                    {
                        smtp.Credentials = new NetworkCredential(MailServerUserName, MailServerPassWord);
                    }
                    smtp.Send(mail);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Close()
        {
        }
    }
}

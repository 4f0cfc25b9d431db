/*
 * Sends HTML mail over SMTP, with all settings held in public static fields that every send reads.
 * The batch overloads write SendTo, and some also write Sender, Title and Body, before calling
 * Send(ArrayList) once per recipient, so those values remain for later calls and are shared by all
 * callers. Send() and Send(ArrayList) catch every failure and return false, while Send(string)
 * lets exceptions escape and always uses a fixed server and port 25. When MailServer does not end
 * with the sender's domain, the bool overloads overwrite it with one built from that domain.
 */
using System;
using System.Net.Mail;
using System.Net.Mime;
using System.Net;

namespace Me.Net
{
    public class Email
    {
        #region 属性
        public static string Sender = "示例网";
        public static string SenderMail = "sample.sender@163.com";
        public static string SenderMailPassword = "YOUR_PASSWORD";

        public static string Title = "邮件名称";
        public static string Body = "邮件正文内容。";
        public static string SendTo = "sample.sender@163.com";
        public static int MailPort = 25;
        public static string MailServer = "smtp.163.com";
        public static string AttachFile = "";//附件
        #endregion


        /// <summary>
        /// UTF8邮件功能
        /// </summary>
        public static bool Send()
        {
            MailMessage Msg = null;
            SmtpClient Clients = null;
            try
            {
                // The sender is written in the "Name<address>" display form, so the recipient sees
                // Sender as the name.
                Msg = new MailMessage(Sender + "<" + SenderMail + ">", SendTo, Title, Body);

                // An empty AttachFile means no attachment; a file that cannot be opened throws and
                // makes the send return false.
                if (AttachFile != "")
                {
                    Msg.Attachments.Add(new Attachment(AttachFile));//添加附件
                }


                Msg.Priority = MailPriority.High;
                Msg.IsBodyHtml = true;
                System.Net.NetworkCredential Credentials = new System.Net.NetworkCredential(SenderMail, SenderMailPassword);
                // For a sender in domain d, a MailServer that ends with d is used with MailPort;
                // otherwise MailServer is replaced with "smtp.d" and stays that way for later
                // calls. A SenderMail without '@' throws here and the method returns false.
                if (MailServer.EndsWith(SenderMail.Split('@')[1]))
                {
                    //运行成功的代码，不能修改
                    Clients = new System.Net.Mail.SmtpClient(MailServer, MailPort);
                    Clients.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    Clients.Credentials = Credentials;
                    Clients.Send(Msg);
                }
                else
                {
                    MailServer = "smtp." + SenderMail.Split('@')[1];
                    Clients = new System.Net.Mail.SmtpClient(MailServer, MailPort);
                    Clients.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    Clients.Credentials = Credentials;
                    Clients.Send(Msg);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The attachments hold their files open until they are disposed.
                if (Msg != null) { Msg.Attachments.Dispose(); Msg.Dispose(); }
                if (Clients != null) { Clients.Dispose(); }
            }
        }

        public static void Send(string Email)
        {
            // The sender is the bare address with no display name, there are no attachments, and
            // every exception goes to the caller.
            MailMessage Msg = new MailMessage(SenderMail, Email, Title, Body);
            Msg.Priority = MailPriority.High;
            Msg.IsBodyHtml = true;
            System.Net.NetworkCredential Credentials = new System.Net.NetworkCredential(SenderMail, SenderMailPassword);

            //运行成功的代码，不能修改
            SmtpClient Clients = new System.Net.Mail.SmtpClient("smtp.163.com", 25);
            Clients.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            Clients.Credentials = Credentials;
            Clients.Send(Msg);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Email()
        {
        }

        /// <summary>
        /// UTF8邮件功能
        /// </summary>
        public static bool Send(System.Collections.ArrayList Attachs)
        {
            MailMessage Msg = null;
            SmtpClient Clients = null;
            try
            {
                Msg = new MailMessage(Sender + "<" + SenderMail + ">", SendTo, Title, Body);

                // A null list throws here and the method returns false.
                int AttachsCount = Attachs.Count;
                if (AttachsCount >= 1)
                {
                    for (int Acounter = 0; Acounter < AttachsCount; Acounter++)
                    {
                        try
                        {
                            // An attachment that cannot be added, for example a missing file, is
                            // skipped, and the mail is still sent without it.
                            Msg.Attachments.Add(new Attachment(Attachs[Acounter].ToString()));//添加附件
                        }
                        catch
                        {
                        }
                    }
                }

                Msg.Priority = MailPriority.High;
                Msg.IsBodyHtml = true;
                System.Net.NetworkCredential Credentials = new System.Net.NetworkCredential(SenderMail, SenderMailPassword);
                if (MailServer.EndsWith(SenderMail.Split('@')[1]))
                {
                    //运行成功的代码，不能修改
                    Clients = new System.Net.Mail.SmtpClient(MailServer, MailPort);
                    Clients.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    Clients.Credentials = Credentials;
                    Clients.Send(Msg);
                }
                else
                {
                    MailServer = "smtp." + SenderMail.Split('@')[1];
                    Clients = new System.Net.Mail.SmtpClient(MailServer, MailPort);
                    Clients.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    Clients.Credentials = Credentials;
                    Clients.Send(Msg);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The attachments hold their files open until they are disposed.
                if (Msg != null) { Msg.Attachments.Dispose(); Msg.Dispose(); }
                if (Clients != null) { Clients.Dispose(); }
            }
        }
        public static int Send(System.Collections.ArrayList SentTos, System.Collections.ArrayList Attachs)
        {
            int sent = 0;
            for (int i = 0; i < SentTos.Count; i++)
            {
                // Each recipient gets a separate message because SendTo is overwritten before each
                // send; the return value counts only the sends that succeeded.
                SendTo = SentTos[i].ToString();
                if (Send(Attachs))
                {
                    sent += 1;
                }
            }
            return sent;
        }
        public static int Send(System.Collections.ArrayList SentTos, System.Collections.ArrayList Attachs, string name)
        {
            // The new Sender stays in the static field after this call.
            Sender = name;
            return Send(SentTos, Attachs);
        }
        public static int Send(System.Collections.ArrayList SentTos, System.Collections.ArrayList Attachs, string name, string title, string body)
        {
            // Title and Body, as well as Sender, stay set for later calls that rely on the static
            // fields.
            Sender = name;
            Title = title;
            Body = body;
            int sent = 0;
            for (int i = 0; i < SentTos.Count; i++)
            {
                SendTo = SentTos[i].ToString();
                if (Send(Attachs))
                {
                    sent += 1;
                }
            }
            return sent;
        }

    }
}

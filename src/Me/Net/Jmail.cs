/*
 * Sends HTML mail with the GB2312 charset through the jmail COM component. The shorter overloads
 * call the full one with "" for MailName, FromName or both; the full one rewrites a "pop3." host
 * to "smtp." and adds every ';'-separated recipient as BCC. Any exception makes it return false.
 */
using System;

namespace Me.Net
{
    public class Jmail
    {
        public static bool Send(string POP3Server, string User, string PassWord, string ToMail, string title, string content)
        {
            return Send(POP3Server, User, PassWord, ToMail, "", title, content, "");
        }
        public static bool Send(string POP3Server, string User, string PassWord, string ToMail, string MailName, string title, string content, string FromName)
        {
            bool result = false;
            try
            {
                // The prefix check ignores case, and Substring(5) drops the five-character prefix,
                // so "pop3.d" becomes "smtp.d"; any other host is used as given.
                if (POP3Server.ToLower().StartsWith("pop3."))
                {
                    POP3Server = "smtp." + POP3Server.Substring(5);
                }
                jmail.Message msg = new jmail.MessageClass();
                string emailFrom = User.Trim();
                msg.Silent = true;
                msg.Logging = true;
                msg.Charset = "GB2312";
                msg.ContentType = "text/HTML";
                // Every piece, including an empty one after a trailing ';', is added as a BCC
                // recipient with the same MailName.
                foreach (string address in ToMail.Split(';'))
                    msg.AddRecipientBCC(address, MailName);

                msg.From = emailFrom;
                msg.FromName = FromName;
                msg.MailServerUserName = User;
                msg.MailServerPassWord = PassWord;
                msg.Subject = title;
                msg.Body = content;
                // The result of msg.Send is returned as the method's result.
                result = msg.Send(POP3Server, false);
                msg.Close();
                return result;
            }
            catch
            {
                return false;
            }
        }
        public static bool Send(string POP3Server, string User, string PassWord, string ToMail, string title, string content, string FromName)
        {
            return Send(POP3Server, User, PassWord, ToMail, "", title, content, FromName);
        }

    }
}

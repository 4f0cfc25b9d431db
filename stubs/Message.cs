// Stand-in for the outside MIME library that the program calls as Email.MIMEParser.Message and
// Email.MIMEParser.Attachment. Written from the program's calls alone; parsing is handed on to MimeKit.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using MimeKit;

namespace Email.MIMEParser
{
    /// <summary>One attachment of a message; opaque to the program.</summary>
    public class Attachment
    {
        internal MimeEntity Entity;

        internal Attachment(MimeEntity entity)
        {
            Entity = entity;
        }
    }

    public class Message
    {
        private readonly MimeMessage mime;
        private readonly MimeEntity[] attachments;

        public Message(byte[] raw)
        {
            using (var stream = new MemoryStream(raw))
            {
                mime = MimeMessage.Load(stream);
            }
            RawMessage = System.Text.Encoding.UTF8.GetString(raw);
            attachments = mime.Attachments.ToArray();
            MessageBody = new ArrayList();
            foreach (TextPart part in mime.BodyParts.OfType<TextPart>().Where(p => !p.IsAttachment))
            {
                MessageBody.Add(part.Text);
            }
            Keywords = new ArrayList();
            foreach (string keyword in Header("Keywords").Split(','))
            {
                if (keyword.Trim() != "")
                {
                    Keywords.Add(keyword.Trim());
                }
            }
            CustomHeaders = new Hashtable();
            foreach (MimeKit.Header header in mime.Headers)
            {
                if (header.Field.StartsWith("X-", StringComparison.OrdinalIgnoreCase) && !CustomHeaders.Contains(header.Field))
                {
                    CustomHeaders.Add(header.Field, header.Value);
                }
            }
        }

        public string RawMessage { get; private set; }
        public ArrayList MessageBody { get; private set; }
        public ArrayList Keywords { get; private set; }
        public Hashtable CustomHeaders { get; private set; }

        public string Subject { get { return mime.Subject ?? ""; } }
        public string From { get { return Name(mime.From); } }
        public string FromEmail { get { return Address(mime.From); } }
        public string ReplyTo { get { return Name(mime.ReplyTo); } }
        public string ReplyToEmail { get { return Address(mime.ReplyTo); } }
        public string[] TO { get { return mime.To.Mailboxes.Select(m => m.Address).ToArray(); } }
        public string[] CC { get { return mime.Cc.Mailboxes.Select(m => m.Address).ToArray(); } }
        public string Date { get { return Header("Date"); } }
        public string ContentEncoding { get { return Header("Content-Transfer-Encoding"); } }
        public string ContentType { get { return Header("Content-Type"); } }
        public int ContentLength { get { return RawMessage.Length; } }
        public string MessageID { get { return Header("Message-ID"); } }
        public string MimeVersion { get { return Header("MIME-Version"); } }
        public string ReturnPath { get { return Header("Return-Path"); } }
        public string Received { get { return Header("Received"); } }
        public string Importance { get { return Header("Importance"); } }
        public bool HTML { get { return mime.BodyParts.OfType<TextPart>().Any(p => p.IsHtml); } }
        public int AttachmentCount { get { return attachments.Length; } }
        public bool HasAttachment { get { return attachments.Length > 0; } }

        /// <summary>The given text becomes the message body.</summary>
        public void GetMessageBody(string body)
        {
            MessageBody = new ArrayList { body };
        }

        public Attachment GetAttachment(int i)
        {
            return new Attachment(attachments[i]);
        }

        public string GetAttachmentFileName(Attachment attachment)
        {
            MimePart part = attachment.Entity as MimePart;
            if (part != null)
            {
                return part.FileName ?? "";
            }
            return attachment.Entity.ContentDisposition?.FileName ?? "message.eml";
        }

        /// <summary>Writes the decoded content to path; true on success.</summary>
        public bool SaveAttachment(Attachment attachment, string path)
        {
            try
            {
                using (var file = System.IO.File.Create(path))
                {
                    MimePart part = attachment.Entity as MimePart;
                    if (part != null)
                    {
                        part.Content.DecodeTo(file);
                    }
                    else
                    {
                        ((MessagePart)attachment.Entity).Message.WriteTo(file);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private string Header(string field)
        {
            return mime.Headers[field] ?? "";
        }

        private static string Name(InternetAddressList list)
        {
            MailboxAddress box = list.Mailboxes.FirstOrDefault();
            if (box == null)
            {
                return "";
            }
            return string.IsNullOrEmpty(box.Name) ? box.Address : box.Name;
        }

        private static string Address(InternetAddressList list)
        {
            MailboxAddress box = list.Mailboxes.FirstOrDefault();
            return box == null ? "" : box.Address;
        }
    }
}

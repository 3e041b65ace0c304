// A small replacement for the parts of Aspose.Email that OLM File Exporter calls, written from those calls:
// the one conversion of a MailMessage to a MIME message, shared by the EML saver, the MBOX writer and the IMAP client.
using System;
using MimeKit;

namespace Aspose.Email
{
    internal static class Mime
    {
        internal static MimeMessage ToMimeMessage(MailMessage mail)
        {
            MimeMessage mime = new MimeMessage();
            if (mail.From != null)
            {
                mime.From.Add(ToMailbox(mail.From));
            }
            foreach (MailAddress address in mail.To)
            {
                mime.To.Add(ToMailbox(address));
            }
            foreach (MailAddress address in mail.CC)
            {
                mime.Cc.Add(ToMailbox(address));
            }
            foreach (MailAddress address in mail.Bcc)
            {
                mime.Bcc.Add(ToMailbox(address));
            }
            mime.Subject = mail.Subject ?? string.Empty;
            if (mail.Date == DateTime.MinValue)
            {
                mime.Headers.Remove(HeaderId.Date);
            }
            else
            {
                mime.Date = new DateTimeOffset(mail.Date);
            }
            string messageId = mail.Headers["Message-ID"];
            if (!string.IsNullOrWhiteSpace(messageId))
            {
                try
                {
                    mime.MessageId = messageId.Trim();
                }
                catch (ArgumentException)
                {
                    // Not a Message-Id that MimeKit can read: the new message keeps the one MimeKit made.
                }
            }

            BodyBuilder body = new BodyBuilder();
            body.TextBody = mail.Body;
            body.HtmlBody = mail.HtmlBody;
            foreach (Attachment attachment in mail.Attachments)
            {
                string name = string.IsNullOrEmpty(attachment.Name) ? "attachment" : attachment.Name;
                body.Attachments.Add(name, attachment.Data, ContentType.Parse(MimeTypes.GetMimeType(name)));
            }
            mime.Body = body.ToMessageBody();
            return mime;
        }

        private static MailboxAddress ToMailbox(MailAddress address)
        {
            string name = address.DisplayName ?? string.Empty;
            try
            {
                return new MailboxAddress(name, address.Address ?? string.Empty);
            }
            catch (ParseException)
            {
                // Not an Internet address (e.g. a bare name): kept as the name, with an empty address.
                return new MailboxAddress(name.Length > 0 ? name : address.Address, string.Empty);
            }
        }
    }
}

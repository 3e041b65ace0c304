// Stand-in for the parts of Aspose.Email (a paid library, not served) that OLM File Exporter calls:
// the MAPI message and its conversions to and from MailMessage, written from the program's own calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Aspose.Email.Mapi
{
    public enum BodyContentType
    {
        PlainText,
        Html
    }

    /// <summary>
    /// This stub class holds no options, unlike Aspose.Email's class of the same name, and
    /// ToMailMessage ignores the argument.
    /// </summary>
    public class MailConversionOptions
    {
    }

    /// <summary>What every item has: a message, contact, appointment, task or note.</summary>
    public class MapiMessageItemBase
    {
        public string MessageClass { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public string BodyHtml { get; set; }

        public void SetBodyContent(string content, BodyContentType contentType)
        {
            if (contentType == BodyContentType.Html)
            {
                BodyHtml = content;
            }
            else
            {
                Body = content;
            }
        }
    }

    public class MapiProperty
    {
        public MapiProperty(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }

    public static class MapiPropertyTag
    {
        public const long PR_MESSAGE_SIZE = 0x0E080003;
    }

    /// <summary>The properties of a message, read from its fields: only its size is kept, the length of its MIME form as a 32-bit integer.</summary>
    public class MapiPropertyCollection
    {
        private readonly MapiMessage _message;

        internal MapiPropertyCollection(MapiMessage message)
        {
            _message = message;
        }

        /// <summary>
        /// Only PR_MESSAGE_SIZE yields a property in this stub, computed from the message's MIME
        /// length. Any other tag gives null, unlike Aspose.Email, whose collection holds the
        /// message's stored properties.
        /// </summary>
        public MapiProperty this[long tag]
        {
            get
            {
                if (tag == MapiPropertyTag.PR_MESSAGE_SIZE)
                {
                    return new MapiProperty(BitConverter.GetBytes(_message.MimeBytes().Length));
                }
                return null;
            }
        }
    }

    public class MapiAttachment
    {
        public MapiAttachment(string fileName, byte[] data)
        {
            FileName = fileName;
            BinaryData = data ?? new byte[0];
        }

        public string FileName { get; set; }

        public string Extension
        {
            get { return Path.GetExtension(FileName ?? string.Empty); }
        }

        internal byte[] BinaryData { get; set; }

        public void Save(string path)
        {
            File.WriteAllBytes(path, BinaryData);
        }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
    }

    public partial class MapiMessage : MapiMessageItemBase
    {
        private MapiAttachmentCollection _attachments = new MapiAttachmentCollection();
        private MailAddressCollection _to = new MailAddressCollection();
        private MailAddressCollection _cc = new MailAddressCollection();
        private MailAddressCollection _bcc = new MailAddressCollection();

        public MapiMessage()
        {
            MessageClass = "IPM.Note";
        }

        public string SenderName { get; set; }

        public string SenderEmailAddress { get; set; }

        public string SenderSmtpAddress { get; set; }

        public string SentRepresentingEmailAddress { get; set; }

        public DateTime DeliveryTime { get; set; }

        public DateTime ClientSubmitTime { get; set; }

        public MapiAttachmentCollection Attachments
        {
            get { return _attachments; }
        }

        public MapiPropertyCollection Properties
        {
            get { return new MapiPropertyCollection(this); }
        }

        public string DisplayTo
        {
            get { return string.Join("; ", _to.Select(a => a.DisplayName == string.Empty ? a.Address : a.DisplayName)); }
        }

        internal MailAddressCollection To
        {
            get { return _to; }
        }

        internal MailAddressCollection CC
        {
            get { return _cc; }
        }

        internal MailAddressCollection Bcc
        {
            get { return _bcc; }
        }

        internal string MessageId { get; set; }

        /// <summary>The contact, appointment, task or note that this message carries, if any.</summary>
        internal MapiMessageItemBase Item { get; set; }

        public MapiMessage Clone()
        {
            MapiMessage copy = (MapiMessage)MemberwiseClone();
            copy._attachments = new MapiAttachmentCollection();
            copy._attachments.AddRange(_attachments);
            copy._to = Copy(_to);
            copy._cc = Copy(_cc);
            copy._bcc = Copy(_bcc);
            return copy;
        }

        public MapiMessageItemBase ToMapiMessageItem()
        {
            return Item ?? this;
        }

        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            MailMessage mail = new MailMessage();
            if (!string.IsNullOrEmpty(SenderEmailAddress) || !string.IsNullOrEmpty(SenderName))
            {
                mail.From = new MailAddress(SenderEmailAddress, SenderName);
            }
            mail.To.AddRange(Copy(_to));
            mail.CC.AddRange(Copy(_cc));
            mail.Bcc.AddRange(Copy(_bcc));
            mail.Subject = Subject;
            mail.Body = Body;
            mail.HtmlBody = BodyHtml;
            mail.Date = ClientSubmitTime;
            mail.Headers["Date"] = DeliveryTime.ToString("ddd, dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(MessageId))
            {
                mail.Headers["Message-ID"] = MessageId;
            }
            foreach (MapiAttachment attachment in _attachments)
            {
                mail.Attachments.Add(new Attachment(attachment.FileName, attachment.BinaryData));
            }
            return mail;
        }

        /// <summary>
        /// The options argument is ignored in this stub, unlike Aspose.Email, where it steers the
        /// conversion.
        /// </summary>
        public static MapiMessage FromMailMessage(MailMessage mail, Aspose.Email.Tools.Search.MapiConversionOptions options)
        {
            MapiMessage message = new MapiMessage();
            if (mail.From != null)
            {
                message.SenderName = mail.From.DisplayName;
                message.SenderEmailAddress = mail.From.Address;
                message.SenderSmtpAddress = mail.From.Address;
            }
            message._to.AddRange(Copy(mail.To));
            message._cc.AddRange(Copy(mail.CC));
            message._bcc.AddRange(Copy(mail.Bcc));
            message.Subject = mail.Subject;
            message.Body = mail.Body;
            message.BodyHtml = mail.HtmlBody;
            message.ClientSubmitTime = mail.Date;
            DateTime received;
            message.DeliveryTime = DateTime.TryParse(mail.Headers["Date"], CultureInfo.InvariantCulture, DateTimeStyles.None, out received) ? received : mail.Date;
            message.MessageId = mail.Headers["Message-ID"];
            foreach (Attachment attachment in mail.Attachments)
            {
                message._attachments.Add(new MapiAttachment(attachment.Name, attachment.Data));
            }
            return message;
        }

        private static MailAddressCollection Copy(IEnumerable<MailAddress> addresses)
        {
            MailAddressCollection copy = new MailAddressCollection();
            copy.AddRange(addresses.Select(a => new MailAddress(a.Address, a.DisplayName)));
            return copy;
        }
    }
}

namespace Aspose.Email.Tools.Search
{
    // Placed here so that ConvertForm's import of this namespace, and its unqualified use, resolve.
    public class MapiConversionOptions
    {
    }
}

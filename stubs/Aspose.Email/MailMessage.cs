// Stand-in for the parts of Aspose.Email (a paid library, not served) that OLM File Exporter calls:
// the mail message model, written from the program's own calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Aspose.Email
{
    /// <summary>There is no licence for this stand-in: every licence file is refused.</summary>
    public class License
    {
        /// <summary>
        /// Every licence file name is refused with an exception in this stub, unlike Aspose.Email,
        /// which applies a valid licence.
        /// </summary>
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("The Aspose.Email stand-in takes no licence: " + licenseName);
        }
    }

    public class MailAddress
    {
        public MailAddress(string address, string displayName)
        {
            Address = address ?? string.Empty;
            DisplayName = displayName ?? string.Empty;
        }

        public string Address { get; set; }

        public string DisplayName { get; set; }

        public string OriginalAddressString
        {
            get { return DisplayName == string.Empty ? Address : DisplayName + " <" + Address + ">"; }
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
    }

    public class HeaderCollection : NameValueCollection
    {
    }

    public class Attachment
    {
        public Attachment(string name, byte[] data)
        {
            Name = name;
            Data = data ?? new byte[0];
        }

        public string Name { get; set; }

        internal byte[] Data { get; set; }
    }

    public class AttachmentCollection : List<Attachment>
    {
    }

    public class MailMessage
    {
        public MailAddress From { get; set; }

        public MailAddress Sender { get; set; }

        public MailAddressCollection To { get; } = new MailAddressCollection();

        public MailAddressCollection CC { get; } = new MailAddressCollection();

        public MailAddressCollection Bcc { get; } = new MailAddressCollection();

        public string Subject { get; set; }

        public string Body { get; set; }

        public string HtmlBody { get; set; }

        public DateTime Date { get; set; }

        public bool IsDraft { get; set; }

        public HeaderCollection Headers { get; } = new HeaderCollection();

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();
    }
}

/*
 * Builds a small sample .olm archive on disk for the tests to open and export. Write creates the
 * ZIP file and adds, one entry at a time, the attachment bytes, one XML file per message under its
 * folder path, a content-free entry for an empty folder, and one XML file each for contacts,
 * calendar, tasks and notes. Mail, Item and Fill turn flat name/value pairs into prefixed child
 * elements. Address, ContactEmail and Attachment build the nested elements, and the two Add
 * overloads write an XML root or raw bytes as a new entry. The archive is only complete once
 * Write's using block has disposed it.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;

namespace OLMFileExporter.Tests
{
    /// <summary>Writes a small sample Outlook for Mac archive (.olm): a ZIP archive of XML files.</summary>
    internal static class OlmFiles
    {
        /// <summary>
        /// Public so that tests can compare grid cells and exported output with exactly what Write
        /// stored.
        /// </summary>
        public const string ReportSubject = "Quarterly report";
        public const string LunchSubject = "Lunch on Friday";
        public const string ProjectSubject = "Project kickoff";
        public const string SentSubject = "Re: Quarterly report";
        /// <summary>
        /// Serves both as the attachment entry's name and as the default stored name; Write's
        /// pdfStoredName can change only the stored name.
        /// </summary>
        public const string PdfName = "report.pdf";
        public const string TextName = "figures.txt";
        public const string TextContent = "Revenue: 42";

        /// <summary>
        /// The part of an entry name after this prefix is the folder path, with '/' between
        /// subfolders: "Inbox/Projects/" appears as Inbox\Projects in the tree.
        /// </summary>
        private const string Messages = "Local/com.microsoft.__Messages/";
        /// <summary>
        /// Attachment entries sit under the Inbox folder prefix, and each attachment element's URL
        /// is this prefix plus the file name.
        /// </summary>
        private const string Attachments = Messages + "Inbox/com.microsoft.__Attachments/";

        /// <summary>
        /// Writes, in this order: Inbox (2 mails, the first with CC, BCC and two attachments), Inbox\Projects (1 mail),
        /// Sent Items (1 mail, sent time only, no sender), Empty (no items), Contacts (2), Calendar (2 appointments), Tasks (1), Notes (1).
        /// The PDF attachment's stored name may differ from PdfName; moreMails more mails follow in Inbox.
        /// </summary>
        internal static string Write(string path, string pdfStoredName = PdfName, int moreMails = 0)
        {
            // File.Create replaces any existing file, and the ZipArchive closes that stream when
            // it is disposed, so the file is finished only after this block ends.
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                // The attachment bytes are stored as entries of their own; the first Inbox mail
                // refers to them only through its URL attributes.
                Add(zip, Attachments + PdfName, Encoding.ASCII.GetBytes("%PDF-1.4\n%sample\n"));
                Add(zip, Attachments + TextName, Encoding.UTF8.GetBytes(TextContent));
                // The extra name/value pairs go through Fill with the OPFMessageCopy prefix, like
                // the fixed fields. The AttachmentList array becomes two child elements of one
                // element, and the PDF's name attribute carries pdfStoredName while its URL keeps
                // PdfName.
                Add(zip, Messages + "Inbox/message_00000.xml", Mail(ReportSubject, "Alice Smith", "Bob Jones", "2024-03-05T10:15:00", true,
                    "CCAddresses", Address("Carol White"),
                    "BCCAddresses", Address("Dave Brown"),
                    "AttachmentList", new[] { Attachment(PdfName, "application/pdf", pdfStoredName), Attachment(TextName, "text/plain", TextName) }));
                Add(zip, Messages + "Inbox/message_00001.xml", Mail(LunchSubject, "Bob Jones", "Alice Smith", "2024-06-20T08:00:00", true));
                Add(zip, Messages + "Inbox/Projects/message_00000.xml", Mail(ProjectSubject, "Carol White", "Erin Black", "2024-04-10T14:30:00", true));
                // A null sender leaves out SenderAddress and received false leaves out
                // ReceivedTime, so this message has only a sent time.
                Add(zip, Messages + "Sent Items/message_00000.xml", Mail(SentSubject, null, "Alice Smith", "2024-03-06T09:00:00", false));
                // With moreMails 0 no mail is added; with 3, entries more_1.xml to more_3.xml all
                // carry the same time.
                for (int i = 1; i <= moreMails; i++)
                {
                    Add(zip, Messages + "Inbox/more_" + i + ".xml", Mail("More " + i, "Bob Jones", "Alice Smith", "2024-06-21T08:00:00", true));
                }
                // A name ending in '/' makes a directory entry with no content, so the Empty
                // folder exists but holds no items.
                zip.CreateEntry(Messages + "Empty/");
                // The first contact's EmailAddressList gets an array of two addresses and the
                // second contact's a single element; both nest inside one EmailAddressList
                // element.
                Add(zip, "Local/Contacts/Contacts.xml", new XElement("contacts",
                    Item("contact", "OPFContactCopy", "DisplayName", "Jane Doe", "FirstName", "Jane", "LastName", "Doe",
                        "BusinessCompany", "Acme Corp", "BusinessTitle", "Manager", "BusinessDepartment", "Sales",
                        "EmailAddressList", new[] { ContactEmail("jane@acme.com"), ContactEmail("jane.doe@home.net") },
                        "BusinessPhone", "+1 555 0100", "CellPhone", "+1 555 0101", "BusinessFax", "+1 555 0102",
                        "BusinessStreetAddress", "1 Main St", "BusinessCity", "Springfield", "BusinessState", "IL",
                        "BusinessZip", "62701", "BusinessCountry", "USA", "BusinessHomePage", "https://acme.example.com",
                        "NotesPlain", "Met at the trade fair."),
                    Item("contact", "OPFContactCopy", "DisplayName", "John Roe", "FirstName", "John", "LastName", "Roe",
                        "NickName", "Johnny", "EmailAddressList", ContactEmail("john@globex.com"), "HomePhone", "+1 555 0200",
                        "HomeStreetAddress", "22 Elm Rd", "HomeCity", "Shelbyville", "HomeZip", "62565", "HomeCountry", "USA")));
                // GetIsAllDayEvent is given as the text "0" or "1", not as a bool.
                Add(zip, "Local/Calendar/Calendar.xml", new XElement("appointments",
                    Item("appointment", "OPFCalendarEvent", "CopySummary", "Team meeting", "CopyStartTime", "2024-05-02T09:00:00",
                        "CopyEndTime", "2024-05-02T10:00:00", "CopyLocation", "Room 4", "CopyOrganizer", "Alice Smith",
                        "CopyDescriptionPlain", "Weekly status.", "CopyDescription", "<p>Weekly status.</p>", "GetIsAllDayEvent", "0"),
                    Item("appointment", "OPFCalendarEvent", "CopySummary", "Company holiday", "CopyStartTime", "2024-07-04T00:00:00",
                        "CopyEndTime", "2024-07-05T00:00:00", "GetIsAllDayEvent", "1")));
                Add(zip, "Local/Tasks/Tasks.xml", new XElement("tasks",
                    Item("task", "OPFTaskCopy", "Name", "Write summary", "StartDateTime", "2024-05-01T09:00:00",
                        "DueDateTime", "2024-05-10T17:00:00", "NotePlain", "Two pages at most.")));
                Add(zip, "Local/Notes/Notes.xml", new XElement("notes",
                    Item("note", "OPFNoteCopy", "Title", "Shopping list", "Text", "Milk, bread", "CreationDate", "2024-02-14T12:00:00")));
            }
            // Returning the path lets callers pass Write straight to Ui.Open.
            return path;
        }

        /// <summary>A message file; its sender (if any) and recipients are given by name, e.g. "Alice Smith" is alice@example.com.</summary>
        private static XElement Mail(string subject, string from, string to, string time, bool received, params object[] fields)
        {
            // MessageID is built from the time, so the more_ mails, which all share one time, get
            // the same ID; ReceivedTime equals SentTime whenever received is true.
            XElement email = Item("email", "OPFMessageCopy", "Subject", subject, "SenderAddress", from == null ? null : Address(from),
                "ToAddresses", Address(to), "SentTime", time, "ReceivedTime", received ? time : null,
                "Body", "Body of " + subject, "HTMLBody", "<html><body><p>Body of " + subject + "</p></body></html>",
                "MessageID", "<" + time + "@example.com>");
            // Every message file has an emails root holding exactly one email element.
            return new XElement("emails", Fill(email, "OPFMessageCopy", fields));
        }

        /// <summary>An element holding child elements named prefix + name, from name/value pairs; null values are left out.</summary>
        private static XElement Item(string name, string prefix, params object[] fields)
        {
            return Fill(new XElement(name), prefix, fields);
        }

        private static XElement Fill(XElement item, string prefix, object[] fields)
        {
            // Fields must alternate name and value; an odd count throws IndexOutOfRangeException
            // when it reads the last name's value.
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (fields[i + 1] != null)
                {
                    // The element name is the prefix joined to the field name, for example
                    // "OPFMessageCopy" + "Subject". A value may be text, an element or an array of
                    // elements, and the XElement constructor adds an array's items as children.
                    item.Add(new XElement(prefix + fields[i], fields[i + 1]));
                }
            }
            return item;
        }

        private static XElement Address(string name)
        {
            // The address is the first word of the name, lower-cased, plus the fixed domain;
            // "Alice Smith" gives "alice". A name without a space uses the whole name.
            return new XElement("emailAddress",
                new XAttribute("OPFContactEmailAddressAddress", name.Split(' ')[0].ToLowerInvariant() + "@example.com"),
                new XAttribute("OPFContactEmailAddressName", name));
        }

        private static XElement ContactEmail(string address)
        {
            return new XElement("contactEmailAddress", new XAttribute("OPFContactEmailAddressAddress", address));
        }

        private static XElement Attachment(string name, string contentType, string storedName)
        {
            // The name attribute is the stored name, which may differ, while the URL always points
            // at the entry that Write created under the attachment prefix.
            return new XElement("messageAttachment", new XAttribute("OPFAttachmentName", storedName),
                new XAttribute("OPFAttachmentContentType", contentType), new XAttribute("OPFAttachmentURL", Attachments + name));
        }

        private static void Add(ZipArchive zip, string name, XElement root)
        {
            // Each entry stream is disposed before the next CreateEntry, since a ZipArchive in
            // Create mode allows only one open entry at a time.
            using (Stream stream = zip.CreateEntry(name).Open())
            {
                new XDocument(root).Save(stream);
            }
        }

        private static void Add(ZipArchive zip, string name, byte[] data)
        {
            // Writes the bytes unchanged, so the entry's content is exactly the given array.
            using (Stream stream = zip.CreateEntry(name).Open())
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}

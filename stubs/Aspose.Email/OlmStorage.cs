// Stand-in for the parts of Aspose.Email (a paid library, not served) that OLM File Exporter calls:
// the reader of Outlook for Mac archives (.olm, a ZIP archive of XML files), written from the program's own calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Olm
{
    public class OlmFolder
    {
        internal OlmFolder(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; private set; }

        /// <summary>The folder names from the top, joined with '\', e.g. "Inbox\Projects".</summary>
        public string Path { get; private set; }

        public List<OlmFolder> SubFolders { get; } = new List<OlmFolder>();

        /// <summary>True when the folder itself holds at least one item.</summary>
        public bool HasMessages { get; internal set; }

        public override string ToString()
        {
            return Path;
        }
    }

    /// <summary>
    /// An .olm archive: mail lies in "…/com.microsoft.__Messages/Folder/Sub/message_N.xml", and each of
    /// Contacts.xml, Calendar.xml, Tasks.xml and Notes.xml makes a top folder named after its directory.
    /// </summary>
    public class OlmStorage : IDisposable
    {
        private const string MessagesDirectory = "com.microsoft.__Messages";
        private const string AttachmentsDirectory = "com.microsoft.__Attachments";
        private static readonly string[] ItemFiles = { "Contacts.xml", "Calendar.xml", "Tasks.xml", "Notes.xml" };

        private readonly Stream _stream;
        private readonly ZipArchive _zip;
        private readonly Dictionary<string, OlmFolder> _folders = new Dictionary<string, OlmFolder>();
        private readonly Dictionary<string, List<ZipArchiveEntry>> _items = new Dictionary<string, List<ZipArchiveEntry>>();

        public OlmStorage(string path)
        {
            _stream = File.OpenRead(path);
            _zip = new ZipArchive(_stream, ZipArchiveMode.Read);
            foreach (ZipArchiveEntry entry in _zip.Entries)
            {
                AddEntry(entry);
            }
        }

        public List<OlmFolder> FolderHierarchy { get; } = new List<OlmFolder>();

        /// <summary>The items of the folder found at folder.Path in this archive, whichever storage made the folder.</summary>
        public IEnumerable<MapiMessage> EnumerateMessages(OlmFolder folder)
        {
            List<ZipArchiveEntry> entries;
            if (!_items.TryGetValue(folder.Path, out entries))
            {
                yield break;
            }
            foreach (ZipArchiveEntry entry in entries)
            {
                XDocument document = Load(entry);
                if (document == null)
                {
                    continue;
                }
                foreach (MapiMessage message in ReadItems(document.Root))
                {
                    yield return message;
                }
            }
        }

        public void Dispose()
        {
            _zip.Dispose();
            _stream.Dispose();
        }

        private void AddEntry(ZipArchiveEntry entry)
        {
            string[] parts = entry.FullName.Replace('\\', '/').Split('/');
            string fileName = parts[parts.Length - 1];
            int start = Array.IndexOf(parts, MessagesDirectory);
            if (start >= 0)
            {
                List<string> names = parts.Skip(start + 1).Take(parts.Length - start - 2).Where(p => p.Length > 0).ToList();
                if (names.Count == 0 || names.Contains(AttachmentsDirectory))
                {
                    return;
                }
                OlmFolder folder = GetFolder(names);
                if (fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    AddItems(folder, entry, true);
                }
            }
            else if (ItemFiles.Contains(fileName, StringComparer.OrdinalIgnoreCase))
            {
                string name = parts.Length > 1 && parts[parts.Length - 2].Length > 0
                    ? parts[parts.Length - 2]
                    : System.IO.Path.GetFileNameWithoutExtension(fileName);
                AddItems(GetFolder(new[] { name }), entry, HoldsItems(entry));
            }
        }

        /// <summary>Finds the folder with these names from the top, making it and its parents when new.</summary>
        private OlmFolder GetFolder(IEnumerable<string> names)
        {
            OlmFolder parent = null;
            foreach (string name in names)
            {
                string path = parent == null ? name : parent.Path + "\\" + name;
                OlmFolder folder;
                if (!_folders.TryGetValue(path, out folder))
                {
                    folder = new OlmFolder(name, path);
                    _folders.Add(path, folder);
                    (parent == null ? FolderHierarchy : parent.SubFolders).Add(folder);
                }
                parent = folder;
            }
            return parent;
        }

        private void AddItems(OlmFolder folder, ZipArchiveEntry entry, bool holdsItems)
        {
            List<ZipArchiveEntry> entries;
            if (!_items.TryGetValue(folder.Path, out entries))
            {
                entries = new List<ZipArchiveEntry>();
                _items.Add(folder.Path, entries);
            }
            entries.Add(entry);
            folder.HasMessages |= holdsItems;
        }

        /// <summary>Whether the root element of the entry has a child element, read no further than that.</summary>
        private static bool HoldsItems(ZipArchiveEntry entry)
        {
            try
            {
                using (Stream stream = entry.Open())
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    reader.MoveToContent();
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Depth == 1)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (XmlException)
            {
            }
            return false;
        }

        private static XDocument Load(ZipArchiveEntry entry)
        {
            try
            {
                using (Stream stream = entry.Open())
                {
                    return XDocument.Load(stream);
                }
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private IEnumerable<MapiMessage> ReadItems(XElement root)
        {
            switch (root.Name.LocalName)
            {
                case "emails":
                    return root.Elements("email").Select(ReadMail);
                case "contacts":
                    return root.Elements("contact").Select(ReadContact);
                case "appointments":
                    return root.Elements("appointment").Select(ReadAppointment);
                case "tasks":
                    return root.Elements("task").Select(ReadTask);
                case "notes":
                    return root.Elements("note").Select(ReadNote);
                default:
                    return Enumerable.Empty<MapiMessage>();
            }
        }

        private MapiMessage ReadMail(XElement email)
        {
            MapiMessage message = new MapiMessage();
            message.Subject = Text(email, "OPFMessageCopySubject");
            MailAddress sender = Addresses(email, "OPFMessageCopySenderAddress").FirstOrDefault()
                ?? Addresses(email, "OPFMessageCopyFromAddresses").FirstOrDefault();
            if (sender != null)
            {
                message.SenderName = sender.DisplayName;
                message.SenderEmailAddress = sender.Address;
                message.SenderSmtpAddress = sender.Address;
            }
            message.To.AddRange(Addresses(email, "OPFMessageCopyToAddresses"));
            message.CC.AddRange(Addresses(email, "OPFMessageCopyCCAddresses"));
            message.Bcc.AddRange(Addresses(email, "OPFMessageCopyBCCAddresses"));
            DateTime sent = Date(email, "OPFMessageCopySentTime");
            DateTime received = Date(email, "OPFMessageCopyReceivedTime");
            message.DeliveryTime = received != default(DateTime) ? received : sent;
            message.ClientSubmitTime = sent != default(DateTime) ? sent : received;
            message.Body = Text(email, "OPFMessageCopyBody");
            message.BodyHtml = Text(email, "OPFMessageCopyHTMLBody");
            message.MessageId = Text(email, "OPFMessageCopyMessageID");
            XElement attachments = email.Element("OPFMessageCopyAttachmentList");
            if (attachments != null)
            {
                foreach (XElement attachment in attachments.Elements())
                {
                    byte[] data = ReadBytes((string)attachment.Attribute("OPFAttachmentURL"));
                    message.Attachments.Add(new MapiAttachment((string)attachment.Attribute("OPFAttachmentName"), data));
                }
            }
            return message;
        }

        /// <summary>The bytes of the archive entry at this path, or none when there is no such entry.</summary>
        private byte[] ReadBytes(string entryPath)
        {
            ZipArchiveEntry entry = string.IsNullOrEmpty(entryPath) ? null : _zip.GetEntry(entryPath.TrimStart('/'));
            if (entry == null)
            {
                return new byte[0];
            }
            using (Stream stream = entry.Open())
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private static MapiMessage ReadContact(XElement item)
        {
            MapiContact contact = new MapiContact();
            contact.Subject = Text(item, "OPFContactCopyDisplayName");
            contact.Body = Text(item, "OPFContactCopyNotesPlain");
            contact.NameInfo.DisplayName = contact.Subject;
            contact.NameInfo.GivenName = Text(item, "OPFContactCopyFirstName");
            contact.NameInfo.Surname = Text(item, "OPFContactCopyLastName");
            contact.NameInfo.MiddleName = Text(item, "OPFContactCopyMiddleName");
            contact.NameInfo.Nickname = Text(item, "OPFContactCopyNickName");
            string company = Text(item, "OPFContactCopyBusinessCompany");
            contact.ProfessionalInfo.CompanyName = company;
            contact.ProfessionalInfo.Title = Text(item, "OPFContactCopyBusinessTitle");
            contact.ProfessionalInfo.DepartmentName = Text(item, "OPFContactCopyBusinessDepartment");
            if (!string.IsNullOrEmpty(company))
            {
                contact.Companies = new[] { company };
            }
            XElement list = item.Element("OPFContactCopyEmailAddressList");
            List<string> emails = list == null
                ? new List<string>()
                : list.Elements().Select(e => (string)e.Attribute("OPFContactEmailAddressAddress")).Where(a => !string.IsNullOrEmpty(a)).ToList();
            MapiContactElectronicAddress[] slots = { contact.ElectronicAddresses.Email1, contact.ElectronicAddresses.Email2, contact.ElectronicAddresses.Email3 };
            for (int i = 0; i < slots.Length && i < emails.Count; i++)
            {
                slots[i].EmailAddress = emails[i];
            }
            contact.Telephones.BusinessTelephoneNumber = Text(item, "OPFContactCopyBusinessPhone");
            contact.Telephones.HomeTelephoneNumber = Text(item, "OPFContactCopyHomePhone");
            contact.Telephones.MobileTelephoneNumber = Text(item, "OPFContactCopyCellPhone");
            contact.ElectronicAddresses.BusinessFax.FaxNumber = Text(item, "OPFContactCopyBusinessFax");
            contact.ElectronicAddresses.HomeFax.FaxNumber = Text(item, "OPFContactCopyHomeFax");
            contact.PhysicalAddresses.WorkAddress = ReadAddress(item, "Business");
            contact.PhysicalAddresses.HomeAddress = ReadAddress(item, "Home");
            contact.PersonalInfo.BusinessHomePage = Text(item, "OPFContactCopyBusinessHomePage");

            return Carry(contact, default(DateTime));
        }

        /// <summary>The address of this kind ("Business" or "Home"), with its parts also joined in one line.</summary>
        private static MapiContactPhysicalAddress ReadAddress(XElement item, string kind)
        {
            MapiContactPhysicalAddress address = new MapiContactPhysicalAddress();
            address.Street = Text(item, "OPFContactCopy" + kind + "StreetAddress");
            address.City = Text(item, "OPFContactCopy" + kind + "City");
            address.StateOrProvince = Text(item, "OPFContactCopy" + kind + "State");
            address.PostalCode = Text(item, "OPFContactCopy" + kind + "Zip");
            address.Country = Text(item, "OPFContactCopy" + kind + "Country");
            List<string> parts = new List<string>();
            if (address.Street != null)
            {
                parts.AddRange(address.Street.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
            }
            parts.Add(address.City);
            parts.Add(string.Join(" ", new[] { address.StateOrProvince, address.PostalCode }.Where(p => !string.IsNullOrWhiteSpace(p))));
            parts.Add(address.Country);
            string line = string.Join(", ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
            address.Address = line.Length > 0 ? line : null;
            return address;
        }

        private static MapiMessage ReadAppointment(XElement item)
        {
            MapiCalendar calendar = new MapiCalendar();
            calendar.Subject = Text(item, "OPFCalendarEventCopySummary");
            calendar.Location = Text(item, "OPFCalendarEventCopyLocation");
            calendar.StartDate = Date(item, "OPFCalendarEventCopyStartTime");
            calendar.EndDate = Date(item, "OPFCalendarEventCopyEndTime");
            string allDay = Text(item, "OPFCalendarEventGetIsAllDayEvent");
            calendar.IsAllDay = allDay == "1" || string.Equals(allDay, "true", StringComparison.OrdinalIgnoreCase);
            calendar.Body = Text(item, "OPFCalendarEventCopyDescriptionPlain");
            calendar.BodyHtml = Text(item, "OPFCalendarEventCopyDescription");

            MapiMessage message = Carry(calendar, calendar.StartDate);
            message.SenderName = Text(item, "OPFCalendarEventCopyOrganizer");
            return message;
        }

        private static MapiMessage ReadTask(XElement item)
        {
            MapiTask task = new MapiTask();
            task.Subject = Text(item, "OPFTaskCopyName");
            task.Body = Text(item, "OPFTaskCopyNotePlain");
            task.StartDate = Date(item, "OPFTaskCopyStartDateTime");
            task.DueDate = Date(item, "OPFTaskCopyDueDateTime");

            return Carry(task, task.StartDate);
        }

        private static MapiMessage ReadNote(XElement item)
        {
            MapiNote note = new MapiNote();
            note.Subject = Text(item, "OPFNoteCopyTitle");
            note.Body = Text(item, "OPFNoteCopyText");
            note.CreationDate = Date(item, "OPFNoteCopyCreationDate");

            return Carry(note, note.CreationDate);
        }

        /// <summary>The message that carries a contact, appointment, task or note, dated by its time.</summary>
        private static MapiMessage Carry(MapiMessageItemBase item, DateTime time)
        {
            MapiMessage message = new MapiMessage();
            message.MessageClass = item.MessageClass;
            message.Subject = item.Subject;
            message.Body = item.Body;
            message.BodyHtml = item.BodyHtml;
            message.DeliveryTime = time;
            message.ClientSubmitTime = time;
            message.Item = item;
            return message;
        }

        private static string Text(XElement parent, string name)
        {
            return (string)parent.Element(name);
        }

        /// <summary>The ISO 8601 time in the element, taken as UTC; the default date when missing or unreadable.</summary>
        private static DateTime Date(XElement parent, string name)
        {
            DateTime value;
            DateTime.TryParse(Text(parent, name), CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out value);
            return value;
        }

        /// <summary>The addresses held by the element: each child has OPFContactEmailAddressAddress and OPFContactEmailAddressName.</summary>
        private static List<MailAddress> Addresses(XElement parent, string name)
        {
            XElement list = parent.Element(name);
            if (list == null)
            {
                return new List<MailAddress>();
            }
            return list.Elements()
                .Select(e => new MailAddress((string)e.Attribute("OPFContactEmailAddressAddress"), (string)e.Attribute("OPFContactEmailAddressName")))
                .ToList();
        }
    }
}

// A small replacement for the parts of Aspose.Email that OLM File Exporter calls, written from those calls.
// This is a plain stand-in, not a PST writer: no served package writes Outlook PST files, so on Dispose it
// writes to the chosen path a plain text listing of the folders and items that the program put in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public enum StandardIpmFolder
    {
        Contacts,
        Appointments,
        Tasks,
        Notes
    }

    public class PersonalStorage : IDisposable
    {
        private readonly string _path;
        private readonly Dictionary<StandardIpmFolder, FolderInfo> _predefined = new Dictionary<StandardIpmFolder, FolderInfo>();

        private PersonalStorage(string path)
        {
            _path = path;
            RootFolder = new FolderInfo(null, string.Empty, "IPF.Note");
        }

        public FolderInfo RootFolder { get; private set; }

        /// <summary>
        /// The version argument is ignored and no file is made here; in Aspose.Email, Create makes
        /// an Outlook PST file of that format at the path.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            return new PersonalStorage(path);
        }

        public FolderInfo GetPredefinedFolder(StandardIpmFolder folder)
        {
            FolderInfo found;
            return _predefined.TryGetValue(folder, out found) ? found : null;
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder)
        {
            string containerClass = folder == StandardIpmFolder.Contacts ? "IPF.Contact"
                : folder == StandardIpmFolder.Appointments ? "IPF.Appointment"
                : folder == StandardIpmFolder.Tasks ? "IPF.Task"
                : "IPF.StickyNote";
            FolderInfo created = RootFolder.GetSubFolder(name);
            if (created == null)
            {
                created = RootFolder.AddSubFolder(name, containerClass);
            }
            else
            {
                created.ChangeContainerClass(containerClass);
            }
            _predefined[folder] = created;
            return created;
        }

        public void Dispose()
        {
            // The file at the path is overwritten only now, with a plain text listing, whereas
            // Aspose.Email's PersonalStorage keeps a real Outlook data file there.
            using (StreamWriter writer = new StreamWriter(_path, false, new UTF8Encoding(false)))
            {
                writer.WriteLine("This is not an Outlook data file: it is a listing written by the Aspose.Email stand-in of OLM File Exporter.");
                RootFolder.WriteTo(writer);
            }
        }
    }

    public class FolderInfo
    {
        private readonly FolderInfo _parent;
        private readonly List<FolderInfo> _subFolders = new List<FolderInfo>();
        private readonly List<string> _items = new List<string>();
        private string _containerClass;

        internal FolderInfo(FolderInfo parent, string displayName, string containerClass)
        {
            _parent = parent;
            DisplayName = displayName;
            _containerClass = containerClass;
        }

        public string DisplayName { get; private set; }

        public FolderInfo GetSubFolder(string name)
        {
            return _subFolders.Find(f => string.Equals(f.DisplayName, name, StringComparison.OrdinalIgnoreCase));
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            FolderInfo folder = new FolderInfo(this, name, containerClass);
            _subFolders.Add(folder);
            return folder;
        }

        public void ChangeContainerClass(string containerClass)
        {
            _containerClass = containerClass;
        }

        /// <summary>Keeps the item's listing line, taken as the item is now: a message's line ends with its sender's address.</summary>
        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            // This stub keeps only one summary line, built from the item as it is at this call;
            // Aspose.Email writes the whole item, with its properties and attachments, into the
            // PST.
            string title = item.Subject;
            DateTime? time = null;
            string sender = null;
            if (item is MapiContact)
            {
                title = ((MapiContact)item).NameInfo.DisplayName;
            }
            else if (item is MapiMessage)
            {
                time = ((MapiMessage)item).DeliveryTime;
                sender = ((MapiMessage)item).SenderEmailAddress ?? string.Empty;
            }
            else if (item is MapiCalendar)
            {
                time = ((MapiCalendar)item).StartDate;
            }
            else if (item is MapiTask)
            {
                time = ((MapiTask)item).StartDate;
            }
            else if (item is MapiNote)
            {
                time = ((MapiNote)item).CreationDate;
            }
            string line = "  " + item.MessageClass + " | " + OneLine(title);
            if (time.HasValue)
            {
                line += " | " + time.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (sender != null)
            {
                line += " | " + sender;
            }
            _items.Add(line);
        }

        /// <summary>Writes this folder's line (none for the root), its items, then its subfolders.</summary>
        internal void WriteTo(TextWriter writer)
        {
            if (_parent != null)
            {
                writer.WriteLine(FolderPath() + " [" + _containerClass + "]");
            }
            foreach (string item in _items)
            {
                writer.WriteLine(item);
            }
            foreach (FolderInfo folder in _subFolders)
            {
                folder.WriteTo(writer);
            }
        }

        private string FolderPath()
        {
            return _parent == null || _parent._parent == null ? DisplayName : _parent.FolderPath() + "\\" + DisplayName;
        }

        private static string OneLine(string text)
        {
            return (text ?? string.Empty).Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}

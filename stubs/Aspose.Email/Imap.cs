// A small replacement for the parts of Aspose.Email that OLM File Exporter calls, written from those calls:
// an IMAP client that hands on to MailKit. Folder paths use '/', whatever the server's own separator.
using System;
using MailKit;
using MailKit.Security;

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
    }

    public class ImapClient
    {
        private readonly MailKit.Net.Imap.ImapClient _client = new MailKit.Net.Imap.ImapClient();

        /// <summary>Connects and logs in; throws MailKit's exception, whose message says why, on failure.</summary>
        public ImapClient(string host, int port, string username, string password, bool useSsl)
        {
            try
            {
                _client.Connect(host, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                _client.Authenticate(username, password);
            }
            catch
            {
                _client.Dispose();
                throw;
            }
        }

        /// <summary>The folder at <paramref name="path"/>, or null when there is none.</summary>
        public ImapFolderInfo GetFolderInfo(string path)
        {
            try
            {
                GetFolder(path);
                return new ImapFolderInfo();
            }
            catch (FolderNotFoundException)
            {
                return null;
            }
        }

        /// <summary>Creates the last part of <paramref name="path"/> under its parent (the personal namespace root for a single name).</summary>
        public void CreateFolder(string path)
        {
            int slash = path.LastIndexOf('/');
            IMailFolder parent = slash < 0 ? _client.GetFolder(_client.PersonalNamespaces[0]) : GetFolder(path.Substring(0, slash));
            parent.Create(path.Substring(slash + 1), true);
        }

        public void AppendMessage(string path, MailMessage message)
        {
            AppendRequest request = new AppendRequest(Mime.ToMimeMessage(message), MessageFlags.None);
            if (message.Date != DateTime.MinValue)
            {
                request.InternalDate = new DateTimeOffset(message.Date);
            }
            GetFolder(path).Append(request);
        }

        private IMailFolder GetFolder(string path)
        {
            char separator = _client.PersonalNamespaces[0].DirectorySeparator;
            return _client.GetFolder(path.Replace('/', separator));
        }
    }
}

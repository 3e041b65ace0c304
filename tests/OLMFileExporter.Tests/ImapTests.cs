/*
 * Starts a local dovecot IMAP server and drives the "Upload to Cloud (Imap)" job against it, then
 * reads the mailbox back to check where each mail went. DovecotServer is an xUnit class fixture,
 * so one server is shared by all ImapTests and killed in Dispose. xUnit makes a new ImapTests for
 * each test, and its constructor clears the account first. Each test registers its answer to the
 * AuthenticateAccount dialog before clicking rdIMap, the click that leads to that dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MailKit;
using MailKit.Security;
using Xunit;

namespace OLMFileExporter.Tests
{
    /// <summary>A local dovecot (127.0.0.1, user test, password test) started by imap/start-dovecot.sh for the IMAP tests.</summary>
    public sealed class DovecotServer : IDisposable
    {
        /// <summary>
        /// The script's working folder; the account's mail lives under dir/mail/test.
        /// </summary>
        private readonly string dir = Ui.TempFolder();
        /// <summary>
        /// Whatever the script prints on standard output, passed to kill in Dispose.
        /// </summary>
        private readonly string pid;

        public DovecotServer()
        {
            // Binding to port 0 lets the system choose a free port, which is read back and
            // released for dovecot.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one holds imap/start-dovecot.sh.
            // TrimEnd('/') makes GetDirectoryName go up a level instead of only dropping a
            // trailing slash.
            while (!File.Exists(Path.Combine(folder, "imap", "start-dovecot.sh")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            Process script = Shell("bash", Path.Combine(folder, "imap", "start-dovecot.sh"), dir, Port.ToString());
            // Standard output is read to its end before waiting, so the wait starts only after the
            // script has closed its output.
            pid = script.StandardOutput.ReadToEnd().Trim();
            script.WaitForExit();
            if (script.ExitCode != 0)
            {
                // A failed start throws with the script's error text, so the fixture and every
                // IMAP test fail.
                throw new InvalidOperationException(script.StandardError.ReadToEnd());
            }
        }

        public int Port { get; private set; }

        /// <summary>Empties the account: dovecot makes its mail folder anew at the next login.</summary>
        public void Clear()
        {
            string mail = Path.Combine(dir, "mail", "test");
            if (Directory.Exists(mail))
            {
                Directory.Delete(mail, true);
            }
        }

        /// <summary>"Folder: Subject" of every message in the account, sorted.</summary>
        public List<string> Mail()
        {
            List<string> mail = new List<string>();
            using (MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient())
            {
                client.Connect("127.0.0.1", Port, SecureSocketOptions.None);
                client.Authenticate("test", "test");
                foreach (IMailFolder folder in client.GetFolders(client.PersonalNamespaces[0]))
                {
                    // Folders that cannot be opened are skipped: those marked NoSelect, such as a
                    // folder that only holds others, and those marked NonExistent.
                    if ((folder.Attributes & (FolderAttributes.NoSelect | FolderAttributes.NonExistent)) == 0)
                    {
                        folder.Open(FolderAccess.ReadOnly);
                        // Index 0 to -1 fetches every message; only the envelope is needed, for
                        // its subject.
                        foreach (IMessageSummary message in folder.Fetch(0, -1, MessageSummaryItems.Envelope))
                        {
                            mail.Add(folder.FullName + ": " + message.Envelope.Subject);
                        }
                    }
                }
            }
            // Ordinal order gives the expected lists a fixed order. For example, "INBOX/Projects:
            // ..." sorts before "INBOX: ..." because '/' (0x2F) is below ':' (0x3A).
            mail.Sort(StringComparer.Ordinal);
            return mail;
        }

        public void Dispose()
        {
            Shell("kill", pid).WaitForExit();
        }

        private static Process Shell(string program, params string[] arguments)
        {
            // Each argument is wrapped in single quotes. For example, ("bash",
            // "/x/start-dovecot.sh", "/tmp/a", "4321") gives the argument string
            // "'/x/start-dovecot.sh' '/tmp/a' '4321'".
            ProcessStartInfo start = new ProcessStartInfo(program, "'" + string.Join("' '", arguments) + "'");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            return Process.Start(start);
        }
    }

    /// <summary>Upload to Cloud (Imap): the upload job both ways, and a refused login.</summary>
    public class ImapTests : IClassFixture<DovecotServer>
    {
        private readonly DovecotServer server;

        public ImapTests(DovecotServer server)
        {
            this.server = server;
            // A new instance is made for each test, so every test starts on an empty account.
            server.Clear();
        }

        [Fact]
        public void UploadIntoTheOlmFoldersPutsEachMailInItsFolderAndNothingElse()
        {
            // With the default folders, the OLM Inbox lands in the server's INBOX and its
            // subfolder below it.
            Assert.Equal(new[]
            {
                "INBOX/Projects: " + OlmFiles.ProjectSubject,
                "INBOX: " + OlmFiles.LunchSubject,
                "INBOX: " + OlmFiles.ReportSubject,
                "Sent Items: " + OlmFiles.SentSubject,
            }, Upload(null));
        }

        [Fact]
        public void UploadUnderANewFolderPutsEachMailUnderItsTitleCasedName()
        {
            // The new folder "my archive" is expected as "My Archive", while the folders below it
            // keep their OLM names, such as "Inbox" rather than INBOX.
            Assert.Equal(new[]
            {
                "My Archive/Inbox/Projects: " + OlmFiles.ProjectSubject,
                "My Archive/Inbox: " + OlmFiles.LunchSubject,
                "My Archive/Inbox: " + OlmFiles.ReportSubject,
                "My Archive/Sent Items: " + OlmFiles.SentSubject,
            }, Upload("my archive"));
        }

        [Fact]
        public void WrongPasswordIsRefusedWithAMessageAndTheDialogStaysOpen()
        {
            string message = null;
            bool stillOpen = false;
            // Cleared first so that the final check shows the failed login left no client behind.
            Program.client = null;
            Ui.WithConvertForm(convert =>
            {
                // The handlers nest in the order the dialogs appear: login form, error message,
                // then the login form again. The second answer records whether that form is the
                // same one, still open, and cancels it.
                Ui.Answer<AuthenticateAccount>(auth =>
                {
                    Ui.AnswerMessage(text =>
                    {
                        message = text;
                        Ui.Answer<AuthenticateAccount>(again =>
                        {
                            stillOpen = again == auth;
                            Ui.Click(again, "btnCancel");
                        });
                    });
                    // The login is clicked only after both later handlers are registered.
                    Login(auth, "wrong", null);
                });
                // Clicking rdIMap brings up the dialog that the handlers above answer; the form is
                // closed once that is done.
                Ui.Find<RadioButton>(convert, "rdIMap").PerformClick();
                convert.Close();
            });
            Assert.StartsWith("Login failed: ", message);
            Assert.True(stillOpen);
            Assert.Null(Program.client);
        }

        private List<string> Upload(string newFolder)
        {
            Ui.Export(convert =>
            {
                // Logs in with the right password, into the default folders or under newFolder.
                Ui.Answer<AuthenticateAccount>(auth => Login(auth, "test", newFolder));
                Ui.Find<RadioButton>(convert, "rdIMap").PerformClick();
            });
            return server.Mail();
        }

        private void Login(AuthenticateAccount auth, string password, string newFolder)
        {
            Ui.Find<TextBox>(auth, "txtServer").Text = "127.0.0.1";
            Ui.Find<TextBox>(auth, "txtPort").Text = server.Port.ToString();
            // SSL is off because the local server is reached without TLS, as Mail connects with
            // SecureSocketOptions.None.
            Ui.Find<CheckBox>(auth, "chkSSL").Checked = false;
            Ui.Find<TextBox>(auth, "txtUserName").Text = "test";
            Ui.Find<TextBox>(auth, "txtPassword").Text = password;
            // rdDefaultFolders keeps the OLM folder layout, and rdNewFolder puts everything under
            // txtNewFolder.
            Ui.Find<RadioButton>(auth, newFolder == null ? "rdDefaultFolders" : "rdNewFolder").Checked = true;
            if (newFolder != null)
            {
                Ui.Find<TextBox>(auth, "txtNewFolder").Text = newFolder;
            }
            Ui.Click(auth, "btnLogin");
        }
    }
}

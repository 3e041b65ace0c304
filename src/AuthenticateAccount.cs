/*
 * Logs in to an IMAP server from the typed host, port, user name, password and SSL flag. On
 * success it stores the client and the chosen target-folder options in Program's static fields.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;

namespace OLMFileExporter
{
    /// <summary>
    /// Logs in to the IMAP account that the mail is uploaded to, and chooses where it goes.
    /// </summary>
    public partial class AuthenticateAccount : Form
    {
        public AuthenticateAccount()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric or overflowing port makes Convert.ToInt32 throw, and the same
                // catch reports that as a failed login.
                Program.client = new ImapClient(txtServer.Text.Trim(), Convert.ToInt32(txtPort.Text.Trim()), txtUserName.Text.Trim(), txtPassword.Text, chkSSL.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Login failed: " + ex.Message, "Upload to Cloud (Imap)");
                return;
            }
            // This is reached only when the client was built, so the folder choices are never
            // stored without a client.
            Program.isDefaultFoldersIMAP = rdDefaultFolders.Checked;
            Program.isNewFolder = rdNewFolder.Checked;
            Program.strNewFolder = txtNewFolder.Text.Trim();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rdNewFolder_CheckedChanged(object sender, EventArgs e)
        {
            txtNewFolder.Enabled = rdNewFolder.Checked;
        }
    }
}

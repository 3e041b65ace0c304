// Stand-in for the maker's LorsaRix licensing and GUI library (it cannot be had).
using System;
using System.Drawing;
using System.Windows.Forms;
using LorsaRix.Licensing;

namespace LorsaRix.Common.Gui
{
    /// <summary>Tells the user this is a trial copy and how many days are left.</summary>
    public class frmNag : Form
    {
        private readonly LicensingLibrary _holder;
        private readonly Label lblMessage;
        private readonly Button btnContinue;
        private readonly Button btnRegister;

        public frmNag(LicensingLibrary holder, string url)
        {
            _holder = holder;

            string message = holder.AdditionalInfo;
            if (!string.IsNullOrEmpty(url))
            {
                message += Environment.NewLine + Environment.NewLine + "To buy a licence, visit " + url;
            }

            lblMessage = new Label();
            lblMessage.Name = "lblMessage";
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(360, 70);
            lblMessage.Text = message;

            btnRegister = new Button();
            btnRegister.Name = "btnRegister";
            btnRegister.Location = new Point(176, 90);
            btnRegister.Size = new Size(95, 25);
            btnRegister.Text = "Register";
            btnRegister.Click += btnRegister_Click;

            btnContinue = new Button();
            btnContinue.Name = "btnContinue";
            btnContinue.Location = new Point(277, 90);
            btnContinue.Size = new Size(95, 25);
            btnContinue.Text = "Continue";
            btnContinue.DialogResult = DialogResult.OK;

            Name = "frmNag";
            Text = string.IsNullOrEmpty(holder.ProductName) ? "Trial copy" : holder.ProductName + " - Trial copy";
            ClientSize = new Size(384, 127);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnContinue;
            CancelButton = btnContinue;
            Controls.Add(lblMessage);
            Controls.Add(btnRegister);
            Controls.Add(btnContinue);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            using (var registration = new frmRegistration(_holder))
            {
                registration.ShowDialog(this);
            }
        }
    }
}

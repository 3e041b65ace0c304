// Stand-in for the maker's LorsaRix licensing and GUI library (it cannot be had).
using System;
using System.Drawing;
using System.Windows.Forms;
using LorsaRix.Licensing;

namespace LorsaRix.Common.Gui
{
    /// <summary>Asks for a licence key and hands it to the licensing service, which refuses it.</summary>
    public class frmRegistration : Form
    {
        private readonly LicensingLibrary _holder;
        private readonly Label lblKey;
        private readonly TextBox txtKey;
        private readonly Button btnRegister;
        private readonly Button btnClose;

        public frmRegistration(LicensingLibrary holder)
        {
            _holder = holder;

            lblKey = new Label();
            lblKey.Name = "lblKey";
            lblKey.Location = new Point(12, 15);
            lblKey.Size = new Size(360, 20);
            lblKey.Text = "Enter your licence key:";

            txtKey = new TextBox();
            txtKey.Name = "txtKey";
            txtKey.Location = new Point(12, 40);
            txtKey.Size = new Size(360, 20);

            btnRegister = new Button();
            btnRegister.Name = "btnRegister";
            btnRegister.Location = new Point(176, 75);
            btnRegister.Size = new Size(95, 25);
            btnRegister.Text = "Register";
            btnRegister.Click += btnRegister_Click;

            btnClose = new Button();
            btnClose.Name = "btnClose";
            btnClose.Location = new Point(277, 75);
            btnClose.Size = new Size(95, 25);
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;

            Name = "frmRegistration";
            Text = string.IsNullOrEmpty(holder.ProductName) ? "Registration" : holder.ProductName + " - Registration";
            ClientSize = new Size(384, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnRegister;
            CancelButton = btnClose;
            Controls.Add(lblKey);
            Controls.Add(txtKey);
            Controls.Add(btnRegister);
            Controls.Add(btnClose);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (_holder.Register(txtKey.Text.Trim()))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show(this, "The licence key was refused.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

// Stand-in for the maker's LorsaRix licensing and GUI library (it cannot be had).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>Shows the product's name, version, maker, addresses and licence state.</summary>
    public class frmAbout : Form
    {
        private readonly Label lblAdditionalInfo;
        private readonly Button btnOK;

        public frmAbout(string productName, string formCaption, string companyName, string webSite,
            string infoMail, string salesMail, string additionalInfo)
        {
            int top = 12;
            AddLabel("lblProductName", productName, ref top);
            AddLabel("lblCaption", formCaption, ref top);
            AddLabel("lblCompany", companyName, ref top);
            AddLabel("lblWebSite", webSite, ref top);
            AddLabel("lblInfoMail", infoMail, ref top);
            AddLabel("lblSalesMail", salesMail, ref top);

            lblAdditionalInfo = new Label();
            lblAdditionalInfo.Name = "lblAdditionalInfo";
            lblAdditionalInfo.Location = new Point(12, top);
            lblAdditionalInfo.Size = new Size(360, 40);
            lblAdditionalInfo.Text = additionalInfo ?? string.Empty;
            Controls.Add(lblAdditionalInfo);
            top += 46;

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Location = new Point(297, top);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            Controls.Add(btnOK);

            Name = "frmAbout";
            Text = string.IsNullOrEmpty(productName) ? "About" : "About " + productName;
            ClientSize = new Size(384, top + 37);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnOK;
        }

        private void AddLabel(string name, string text, ref int top)
        {
            var label = new Label();
            label.Name = name;
            label.Location = new Point(12, top);
            label.Size = new Size(360, 20);
            label.Text = text ?? string.Empty;
            Controls.Add(label);
            top += 24;
        }
    }
}

/*
 * Registers a feature key typed by the user through the licensing library. The Activate handler
 * builds a library object keyed to the product and the assembly's major version. It sets
 * DialogResult to OK only when registration succeeds, which closes a modally shown dialog. A
 * refused key shows an error and keeps the form open.
 */
using System;
using System.Windows.Forms;

namespace OLMFileExporter
{
    /// <summary>Asks for a feature key and hands it to the licensing service.</summary>
    public partial class ActivateFeature : Form
    {
        private const string LicensedProductName = "lorsaRix OlmToPstConverter";
        private const string WebSite = "http://vendor.example/";

        public ActivateFeature()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string version = typeof(ActivateFeature).Assembly.GetName().Version.Major.ToString();
            var holder = new LorsaRix.Licensing.LicensingLibrary(
                "OlmToPstConverter-V" + version, LicensedProductName, WebSite, string.Empty, string.Empty);

            if (holder.Register(txtKey.Text.Trim()))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show(this, "The feature key was refused.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Windows.Forms;

namespace OLMFileExporter
{
    /// <summary>
    /// Chooses which attachments are extracted, and whether they go into one folder.
    /// </summary>
    public partial class AttachmentFilter : Form
    {
        public AttachmentFilter()
        {
            InitializeComponent();
            cmbExtension.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Program.FileExtension = cmbExtension.Text;
            Program.isAttachmentSingle = rdSingleFolder.Checked;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Lets the user pick an OLM file. OK stores the trimmed path in Program.OLMFile, replaces
 * Program.arrNodes with an empty list and sets Program.show, while Cancel closes without touching
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OLMFileExporter
{
    /// <summary>
    /// Asks for the OLM file that the main window opens.
    /// </summary>
    public partial class BrowseForm : Form
    {
        public BrowseForm(MainForm mainForm)
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = openFileDialog1.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A path of only spaces counts as blank and keeps the form open.
            if (txtFile.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please select an OLM file.");
                return;
            }
            Program.OLMFile = txtFile.Text.Trim();
            // A fresh list, so folders gathered from an earlier file are dropped.
            Program.arrNodes = new List<olmClass>();
            Program.show = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

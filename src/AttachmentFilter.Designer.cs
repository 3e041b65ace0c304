namespace OLMFileExporter
{
    partial class AttachmentFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExtension = new System.Windows.Forms.Label();
            this.cmbExtension = new System.Windows.Forms.ComboBox();
            this.rdSingleFolder = new System.Windows.Forms.RadioButton();
            this.rdFolderWise = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new System.Drawing.Point(12, 15);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(110, 13);
            this.lblExtension.TabIndex = 0;
            this.lblExtension.Text = "Attachment type:";
            // 
            // cmbExtension
            // 
            this.cmbExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtension.Items.AddRange(new object[] {
            "ALL",
            ".pdf",
            ".doc",
            ".docx",
            ".xls",
            ".xlsx",
            ".ppt",
            ".pptx",
            ".txt",
            ".jpg",
            ".png",
            ".gif",
            ".zip",
            ".eml",
            ".msg"});
            this.cmbExtension.Location = new System.Drawing.Point(130, 12);
            this.cmbExtension.Name = "cmbExtension";
            this.cmbExtension.Size = new System.Drawing.Size(120, 21);
            this.cmbExtension.TabIndex = 1;
            // 
            // rdSingleFolder
            // 
            this.rdSingleFolder.AutoSize = true;
            this.rdSingleFolder.Checked = true;
            this.rdSingleFolder.Location = new System.Drawing.Point(15, 45);
            this.rdSingleFolder.Name = "rdSingleFolder";
            this.rdSingleFolder.Size = new System.Drawing.Size(250, 17);
            this.rdSingleFolder.TabIndex = 2;
            this.rdSingleFolder.TabStop = true;
            this.rdSingleFolder.Text = "All attachments in the chosen folder";
            this.rdSingleFolder.UseVisualStyleBackColor = true;
            // 
            // rdFolderWise
            // 
            this.rdFolderWise.AutoSize = true;
            this.rdFolderWise.Location = new System.Drawing.Point(15, 68);
            this.rdFolderWise.Name = "rdFolderWise";
            this.rdFolderWise.Size = new System.Drawing.Size(250, 17);
            this.rdFolderWise.TabIndex = 3;
            this.rdFolderWise.Text = "One folder for each OLM folder";
            this.rdFolderWise.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AttachmentFilter
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(285, 135);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.cmbExtension);
            this.Controls.Add(this.rdSingleFolder);
            this.Controls.Add(this.rdFolderWise);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttachmentFilter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attachment Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.ComboBox cmbExtension;
        private System.Windows.Forms.RadioButton rdSingleFolder;
        private System.Windows.Forms.RadioButton rdFolderWise;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

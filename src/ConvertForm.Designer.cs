namespace OLMFileExporter
{
    partial class ConvertForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblImap = new System.Windows.Forms.Label();
            this.rdIMap = new System.Windows.Forms.RadioButton();
            this.rdExtractAttachment = new System.Windows.Forms.RadioButton();
            this.rdPST = new System.Windows.Forms.RadioButton();
            this.rdMBox = new System.Windows.Forms.RadioButton();
            this.rdMSG = new System.Windows.Forms.RadioButton();
            this.rdEMLx = new System.Windows.Forms.RadioButton();
            this.rdEML = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.grpMBox = new System.Windows.Forms.GroupBox();
            this.rdSingle = new System.Windows.Forms.RadioButton();
            this.rdMultiple = new System.Windows.Forms.RadioButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.chkIgnoreEmpty = new System.Windows.Forms.CheckBox();
            this.grpDateFilter = new System.Windows.Forms.GroupBox();
            this.chkDateFilter = new System.Windows.Forms.CheckBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.btnConvertNow = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox2.SuspendLayout();
            this.grpMBox.SuspendLayout();
            this.grpDateFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtOutput
            // 
            this.txtOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtOutput.Location = new System.Drawing.Point(24, 308);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(845, 24);
            this.txtOutput.TabIndex = 12;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Personal Storage File (*.ost)|*.ost";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 422);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(864, 13);
            this.progressBar1.TabIndex = 16;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "browse.png");
            this.imageList1.Images.SetKeyName(1, "1454350782_contact-new.png");
            this.imageList1.Images.SetKeyName(2, "1454350808_calendar-clock.png");
            this.imageList1.Images.SetKeyName(3, "1454350864_tasks.png");
            this.imageList1.Images.SetKeyName(4, "journal.png");
            this.imageList1.Images.SetKeyName(5, "notes.png");
            this.imageList1.Images.SetKeyName(6, "rss.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblImap);
            this.groupBox2.Controls.Add(this.rdIMap);
            this.groupBox2.Controls.Add(this.rdExtractAttachment);
            this.groupBox2.Controls.Add(this.rdPST);
            this.groupBox2.Controls.Add(this.rdMBox);
            this.groupBox2.Controls.Add(this.rdMSG);
            this.groupBox2.Controls.Add(this.rdEMLx);
            this.groupBox2.Controls.Add(this.rdEML);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.groupBox2.Location = new System.Drawing.Point(5, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(864, 170);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Export Type";
            // 
            // lblImap
            // 
            this.lblImap.AutoSize = true;
            this.lblImap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblImap.ForeColor = System.Drawing.Color.LightGray;
            this.lblImap.Location = new System.Drawing.Point(676, 103);
            this.lblImap.Name = "lblImap";
            this.lblImap.Size = new System.Drawing.Size(128, 13);
            this.lblImap.TabIndex = 11;
            this.lblImap.Text = "(e.g. gmail/office 356 etc)";
            // 
            // rdIMap
            // 
            this.rdIMap.AutoSize = true;
            this.rdIMap.Enabled = false;
            this.rdIMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdIMap.ForeColor = System.Drawing.Color.LightGray;
            this.rdIMap.Location = new System.Drawing.Point(642, 74);
            this.rdIMap.Name = "rdIMap";
            this.rdIMap.Size = new System.Drawing.Size(179, 22);
            this.rdIMap.TabIndex = 10;
            this.rdIMap.Text = "Upload to Cloud (Imap)";
            this.rdIMap.UseVisualStyleBackColor = true;
            this.rdIMap.Click += new System.EventHandler(this.rdIMap_Click);
            // 
            // rdExtractAttachment
            // 
            this.rdExtractAttachment.AutoSize = true;
            this.rdExtractAttachment.Enabled = false;
            this.rdExtractAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdExtractAttachment.ForeColor = System.Drawing.Color.LightGray;
            this.rdExtractAttachment.Location = new System.Drawing.Point(642, 34);
            this.rdExtractAttachment.Name = "rdExtractAttachment";
            this.rdExtractAttachment.Size = new System.Drawing.Size(158, 22);
            this.rdExtractAttachment.TabIndex = 9;
            this.rdExtractAttachment.Text = "Extract Attachments";
            this.rdExtractAttachment.UseVisualStyleBackColor = true;
            this.rdExtractAttachment.Click += new System.EventHandler(this.rdExtractAttachment_Click);
            // 
            // rdPST
            // 
            this.rdPST.AutoSize = true;
            this.rdPST.Enabled = false;
            this.rdPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdPST.ForeColor = System.Drawing.Color.LightGray;
            this.rdPST.Location = new System.Drawing.Point(25, 36);
            this.rdPST.Name = "rdPST";
            this.rdPST.Size = new System.Drawing.Size(128, 22);
            this.rdPST.TabIndex = 8;
            this.rdPST.Text = "Convert to PST";
            this.rdPST.UseVisualStyleBackColor = true;
            this.rdPST.Click += new System.EventHandler(this.rdPST_Click);
            // 
            // rdMBox
            // 
            this.rdMBox.AutoSize = true;
            this.rdMBox.Enabled = false;
            this.rdMBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdMBox.ForeColor = System.Drawing.Color.LightGray;
            this.rdMBox.Location = new System.Drawing.Point(372, 119);
            this.rdMBox.Name = "rdMBox";
            this.rdMBox.Size = new System.Drawing.Size(205, 22);
            this.rdMBox.TabIndex = 5;
            this.rdMBox.Text = "MBox File Format (*.mbox)";
            this.rdMBox.UseVisualStyleBackColor = true;
            this.rdMBox.Click += new System.EventHandler(this.rdMBox_Click);
            // 
            // rdMSG
            // 
            this.rdMSG.AutoSize = true;
            this.rdMSG.Enabled = false;
            this.rdMSG.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdMSG.ForeColor = System.Drawing.Color.LightGray;
            this.rdMSG.Location = new System.Drawing.Point(372, 74);
            this.rdMSG.Name = "rdMSG";
            this.rdMSG.Size = new System.Drawing.Size(193, 22);
            this.rdMSG.TabIndex = 4;
            this.rdMSG.Text = "MSG File Format (*.msg)";
            this.rdMSG.UseVisualStyleBackColor = true;
            this.rdMSG.Click += new System.EventHandler(this.rdPST_Click);
            // 
            // rdEMLx
            // 
            this.rdEMLx.AutoSize = true;
            this.rdEMLx.Enabled = false;
            this.rdEMLx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdEMLx.ForeColor = System.Drawing.Color.LightGray;
            this.rdEMLx.Location = new System.Drawing.Point(25, 76);
            this.rdEMLx.Name = "rdEMLx";
            this.rdEMLx.Size = new System.Drawing.Size(202, 22);
            this.rdEMLx.TabIndex = 3;
            this.rdEMLx.Text = "EMLx File  Format (*.emlx)";
            this.rdEMLx.UseVisualStyleBackColor = true;
            this.rdEMLx.Click += new System.EventHandler(this.rdPST_Click);
            // 
            // rdEML
            // 
            this.rdEML.AutoSize = true;
            this.rdEML.Enabled = false;
            this.rdEML.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdEML.ForeColor = System.Drawing.Color.LightGray;
            this.rdEML.Location = new System.Drawing.Point(372, 34);
            this.rdEML.Name = "rdEML";
            this.rdEML.Size = new System.Drawing.Size(188, 22);
            this.rdEML.TabIndex = 2;
            this.rdEML.Text = "EML File  Format (*.eml)";
            this.rdEML.UseVisualStyleBackColor = true;
            this.rdEML.Click += new System.EventHandler(this.rdPST_Click);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(5, 422);
            this.progressBar2.MarqueeAnimationSpeed = 1;
            this.progressBar2.Maximum = 1;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(864, 13);
            this.progressBar2.Step = 1;
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar2.TabIndex = 48;
            this.progressBar2.Visible = false;
            // 
            // grpMBox
            // 
            this.grpMBox.Controls.Add(this.rdSingle);
            this.grpMBox.Controls.Add(this.rdMultiple);
            this.grpMBox.Enabled = false;
            this.grpMBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.grpMBox.ForeColor = System.Drawing.Color.LightGray;
            this.grpMBox.Location = new System.Drawing.Point(305, 244);
            this.grpMBox.Name = "grpMBox";
            this.grpMBox.Size = new System.Drawing.Size(499, 50);
            this.grpMBox.TabIndex = 52;
            this.grpMBox.TabStop = false;
            this.grpMBox.Text = "MBox Type";
            // 
            // rdSingle
            // 
            this.rdSingle.AutoSize = true;
            this.rdSingle.Enabled = false;
            this.rdSingle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdSingle.ForeColor = System.Drawing.Color.LightGray;
            this.rdSingle.Location = new System.Drawing.Point(122, 18);
            this.rdSingle.Name = "rdSingle";
            this.rdSingle.Size = new System.Drawing.Size(136, 22);
            this.rdSingle.TabIndex = 1;
            this.rdSingle.Text = "Single MBox File";
            this.rdSingle.UseVisualStyleBackColor = true;
            this.rdSingle.Click += new System.EventHandler(this.rdSingle_Click);
            // 
            // rdMultiple
            // 
            this.rdMultiple.AutoSize = true;
            this.rdMultiple.Enabled = false;
            this.rdMultiple.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.rdMultiple.ForeColor = System.Drawing.Color.LightGray;
            this.rdMultiple.Location = new System.Drawing.Point(310, 18);
            this.rdMultiple.Name = "rdMultiple";
            this.rdMultiple.Size = new System.Drawing.Size(154, 22);
            this.rdMultiple.TabIndex = 0;
            this.rdMultiple.Text = "Multiple MBox Files";
            this.rdMultiple.UseVisualStyleBackColor = true;
            this.rdMultiple.Click += new System.EventHandler(this.rdMultiple_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PST File Format (*.pst)|*.pst";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "MBOX File Format (*.mbox)|*.mbox";
            // 
            // txtFolder
            // 
            this.txtFolder.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFolder.Enabled = false;
            this.txtFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFolder.ForeColor = System.Drawing.Color.Navy;
            this.txtFolder.Location = new System.Drawing.Point(38, 382);
            this.txtFolder.Multiline = true;
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(831, 29);
            this.txtFolder.TabIndex = 54;
            this.txtFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkIgnoreEmpty
            // 
            this.chkIgnoreEmpty.AutoSize = true;
            this.chkIgnoreEmpty.Checked = true;
            this.chkIgnoreEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreEmpty.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.chkIgnoreEmpty.Location = new System.Drawing.Point(56, 262);
            this.chkIgnoreEmpty.Name = "chkIgnoreEmpty";
            this.chkIgnoreEmpty.Size = new System.Drawing.Size(168, 22);
            this.chkIgnoreEmpty.TabIndex = 56;
            this.chkIgnoreEmpty.Text = "Ignore Empty Folders";
            this.chkIgnoreEmpty.UseVisualStyleBackColor = true;
            // 
            // grpDateFilter
            // 
            this.grpDateFilter.Controls.Add(this.chkDateFilter);
            this.grpDateFilter.Controls.Add(this.dpEndDate);
            this.grpDateFilter.Controls.Add(this.lblEndDate);
            this.grpDateFilter.Controls.Add(this.dpStartDate);
            this.grpDateFilter.Controls.Add(this.lblStartDate);
            this.grpDateFilter.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDateFilter.Location = new System.Drawing.Point(5, 12);
            this.grpDateFilter.Name = "grpDateFilter";
            this.grpDateFilter.Size = new System.Drawing.Size(864, 50);
            this.grpDateFilter.TabIndex = 57;
            this.grpDateFilter.TabStop = false;
            this.grpDateFilter.Text = "   Delivery Date Filter";
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(6, 0);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Size = new System.Drawing.Size(15, 14);
            this.chkDateFilter.TabIndex = 4;
            this.chkDateFilter.UseVisualStyleBackColor = true;
            this.chkDateFilter.Click += new System.EventHandler(this.chkDateFilter_Click);
            // 
            // dpEndDate
            // 
            this.dpEndDate.Enabled = false;
            this.dpEndDate.Location = new System.Drawing.Point(604, 20);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(221, 24);
            this.dpEndDate.TabIndex = 3;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Enabled = false;
            this.lblEndDate.Location = new System.Drawing.Point(539, 23);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(61, 16);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "End Date";
            // 
            // dpStartDate
            // 
            this.dpStartDate.Enabled = false;
            this.dpStartDate.Location = new System.Drawing.Point(224, 20);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(224, 24);
            this.dpStartDate.TabIndex = 1;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Enabled = false;
            this.lblStartDate.Location = new System.Drawing.Point(158, 23);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(66, 16);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Start Date";
            // 
            // btnConvertNow
            // 
            this.btnConvertNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnConvertNow.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertNow.Image")));
            this.btnConvertNow.Location = new System.Drawing.Point(383, 461);
            this.btnConvertNow.Name = "btnConvertNow";
            this.btnConvertNow.Size = new System.Drawing.Size(180, 43);
            this.btnConvertNow.TabIndex = 15;
            this.btnConvertNow.Text = "Convert Now";
            this.btnConvertNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConvertNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConvertNow.UseVisualStyleBackColor = true;
            this.btnConvertNow.Click += new System.EventHandler(this.btnConvertNow_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.Location = new System.Drawing.Point(742, 338);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(127, 30);
            this.btnBrowse.TabIndex = 13;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(881, 515);
            this.Controls.Add(this.grpDateFilter);
            this.Controls.Add(this.chkIgnoreEmpty);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.grpMBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnConvertNow);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConvertForm_FormClosing);
            this.Load += new System.EventHandler(this.ConvertForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpMBox.ResumeLayout(false);
            this.grpMBox.PerformLayout();
            this.grpDateFilter.ResumeLayout(false);
            this.grpDateFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnConvertNow;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.RadioButton rdMBox;
        private System.Windows.Forms.RadioButton rdMSG;
        private System.Windows.Forms.RadioButton rdEMLx;
        private System.Windows.Forms.RadioButton rdEML;
        private System.Windows.Forms.GroupBox grpMBox;
        private System.Windows.Forms.RadioButton rdSingle;
        private System.Windows.Forms.RadioButton rdMultiple;
        private System.Windows.Forms.RadioButton rdPST;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.CheckBox chkIgnoreEmpty;
        private System.Windows.Forms.GroupBox grpDateFilter;
        private System.Windows.Forms.CheckBox chkDateFilter;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.RadioButton rdIMap;
        private System.Windows.Forms.RadioButton rdExtractAttachment;
        private System.Windows.Forms.Label lblImap;
        private System.Windows.Forms.Timer timer1;
    }
}

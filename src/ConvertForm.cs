/*
 * Exports the selected OLM folders to PST, EML, EMLX, MSG or MBOX files, to an IMAP account, or as
 * loose attachment files, using Aspose.Email to read and write each format. The UI handlers copy
 * the user's choices into static Program fields, and btnConvertNow_Click then starts thALL on
 * Save. Save wraps GenerateAllFiles in ShowMessage calls that switch the form between its busy and
 * finished states. GenerateAllFiles walks Program.arrNodes, prepares a target for each selected
 * folder and routes each message by Program.OutputType and message class. The worker reaches the
 * controls only through Invoke, and FormClosing aborts it before disposing the shared ToPST and
 * Gstorage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage;
using System.Globalization;
using System.IO;
using System.Collections;
using Aspose.Email.Calendar;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Olm;
using Aspose.Email.Tools.Search;
using Aspose.Email.Clients.Imap;
namespace OLMFileExporter
{
    /// <summary>
    /// Summary description for Convert.
    /// </summary>
    public partial class ConvertForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// PST store written during a PST export. GenerateAllFiles creates it from the path in
        /// Program.ToPST, which is a string distinct from this field, and getFolderInfo uses it. It
        /// is disposed at the end of the run or by ConvertForm_FormClosing.
        /// </summary>
        private Aspose.Email.Storage.Pst.PersonalStorage ToPST;
        /// <summary>
        /// Set true by checkLicense. chkDateFilter_Click syncs the date pickers to the checkbox
        /// only once this is true, so clicks made before the first checkLicense call leave the
        /// pickers alone.
        /// </summary>
        private Boolean isDateRangeEnable = false;
        /// <summary>
        /// Cleared together with txtOutput when the MBox single or multiple choice changes; the
        /// paths that exports write to are held in Program fields set by btnBrowse_Click.
        /// </summary>
        private String OutputLocation = String.Empty;
        private String OutFileType = String.Empty;
        private String PSTLocation = String.Empty;
        private string nFolder = String.Empty;
        /// <summary>
        /// Last IMAP root folder name that UploadEML looked up, so the same root name is not
        /// checked on the server twice in a row.
        /// </summary>
        private string firstFolder = String.Empty;
        private string tempSearchFolder = String.Empty;
        /// <summary>
        /// Last full IMAP folder path that UploadEML looked up; while consecutive messages map to
        /// the same path, the server lookup and the creation step are skipped.
        /// </summary>
        private string secondFolder = String.Empty;

        /// <summary>
        /// Delegate types matching ShowProcessing, ShowMessage and ShowPSTProgress, so each method
        /// can pass itself to Control.Invoke with the same arguments and run again on the UI
        /// thread.
        /// </summary>
        private delegate void _ShowProcessing();
        private delegate void _ShowMessage(int counter, string DFolder, int attCount);
        private delegate void _ShowPSTProgress(int counter, string Mess);

        public ConvertForm()
        {
            InitializeComponent();
            // Processes pending window messages once the controls exist; every export option is
            // still disabled and grey at this point until checkLicense runs from the Load event.
            Application.DoEvents();
        }
        /// <summary>
        /// Switches every export option on. Each format radio button, the MBox single and multiple
        /// group and the IMAP hint label become enabled, green and bold, and the date-range
        /// controls are enabled. The whole body sits in one try, so an exception part way leaves
        /// the remaining controls in their disabled InitializeComponent state. It runs from
        /// ConvertForm_Load and again on the first timer1 tick, and the second run reapplies the
        /// same settings.
        /// </summary>
        void checkLicense()
        {
            try
            {
                {
                    isDateRangeEnable = true;
                    rdPST.Enabled = true;
                    rdPST.ForeColor = System.Drawing.Color.Green;
                    // Each new Font takes rdPST's family at 11 points bold; later lines read
                    // rdPST.Font after it has been replaced here, which keeps the same family.
                    rdPST.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);

                    rdEML.Enabled = true;
                    rdEMLx.Enabled = true;
                    rdEML.ForeColor = System.Drawing.Color.Green;
                    rdEMLx.ForeColor = System.Drawing.Color.Green;
                    rdEMLx.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);
                    rdEML.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);

                    rdMSG.Enabled = true;
                    rdMSG.ForeColor = System.Drawing.Color.Green;
                    rdMSG.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);

                    rdMBox.Enabled = true;
                    // Enabling grpMBox here is undone by rdPST_Click whenever a non-MBox format is
                    // clicked, and rdMBox_Click enables it again.
                    rdSingle.Enabled = true;
                    rdMultiple.Enabled = true;
                    grpMBox.Enabled = true;

                    rdMBox.ForeColor = System.Drawing.Color.Green;
                    rdSingle.ForeColor = System.Drawing.Color.Green;
                    rdMultiple.ForeColor = System.Drawing.Color.Green;
                    grpMBox.ForeColor = System.Drawing.Color.Green;

                    rdMBox.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);
                    rdSingle.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);
                    rdMultiple.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);

                    rdExtractAttachment.Enabled = true;
                    rdExtractAttachment.ForeColor = System.Drawing.Color.Green;
                    rdExtractAttachment.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);

                    rdIMap.Enabled = true;
                    rdIMap.ForeColor = System.Drawing.Color.Green;
                    lblImap.ForeColor = System.Drawing.Color.Green;
                    rdIMap.Font = new Font(rdPST.Font.FontFamily, 11, FontStyle.Bold);

                    // The pickers become usable here even while chkDateFilter is unchecked; the
                    // filter applies only when btnConvertNow_Click finds the box checked and sets
                    // Program.isDateFilterSelected.
                    lblStartDate.Enabled = isDateRangeEnable;
                    lblEndDate.Enabled = isDateRangeEnable;
                    dpStartDate.Enabled = isDateRangeEnable;
                    dpEndDate.Enabled = isDateRangeEnable;
                    chkDateFilter.Enabled = isDateRangeEnable;
                }
            }
            catch { }
        }

        private void ConvertForm_Load(object sender, System.EventArgs e)
        {
            // Enables the options as soon as the form loads; timer1_Tick calls the same method
            // once more shortly afterwards.
            checkLicense();
        }
        /// <summary>
        /// Shows a fixed processing text. When it is called from a thread other than the UI thread,
        /// it calls itself again through Invoke, which blocks the caller until the UI thread has
        /// set the text.
        /// </summary>
        private void ShowProcessing()
        {
            try
            {
                if (this.txtFolder.InvokeRequired)
                {
                    _ShowProcessing y;
                    y = new _ShowProcessing(ShowProcessing);
                    this.Invoke(y, new object[] { });
                }
                else
                {
                    this.txtFolder.Text = "Processing... please wait...";
                }
            }
            catch { }
        }
        /// <summary>
        /// Marshals to the UI thread the same way ShowMessage does. A counter of -2 hides
        /// progressBar1 and reports the finished PST, and 0 shows the bar with the current
        /// TotalMess count. Any other counter changes nothing.
        /// </summary>
        private void ShowPSTProgress(int counter, String Mess)
        {
            try
            {
                if (this.progressBar1.InvokeRequired)
                {
                    _ShowPSTProgress y;
                    y = new _ShowPSTProgress(ShowPSTProgress);
                    this.Invoke(y, new object[] { counter, Mess });
                }
                else
                {
                    switch (counter)
                    {
                        case -2:
                            this.progressBar1.Visible = false;
                            this.txtFolder.Text = "PST File successfully created  at desired location";
                            break;
                        case 0:
                            this.progressBar1.Visible = true;
                            this.txtFolder.Text = "Total Messages Processed {" + TotalMess.ToString() + "}";
                            break;
                    }
                }

            }
            catch { }
        }
        #region UpperBoth
        /// <summary>
        /// Normalises a folder name to title case under the current culture: 'SENT ITEMS' becomes
        /// 'sent items' and then 'Sent Items'. Lower-casing first matters because
        /// TextInfo.ToTitleCase leaves words written wholly in upper case as they are. On null,
        /// ToLower throws and the catch returns the input unchanged. getFolderInfo applies this to
        /// every path segment, so OLM names that differ only in case resolve to the same PST
        /// folder.
        /// </summary>
        private string UpperBoth(string text)
        {
            string ret_str;
            try
            {
                ret_str = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            }
            catch
            {
                ret_str = text;
            }

            return ret_str;
        }
        #endregion
        #region ToTitleCase
        /// <summary>
        /// Same conversion as UpperBoth but without the fallback, so a null argument throws
        /// NullReferenceException to the caller.
        /// </summary>
        public string ToTitleCase(string str)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
        }
        #endregion
        /// <summary>
        /// Picks the output target for the selected format. PST asks for a .pst file name and
        /// single-file MBox asks for a .mbox file name. Every other mode (EML, EMLX, MSG, multiple
        /// MBox, attachments) asks for a folder. Each choice is stored in its own Program field and
        /// echoed into txtOutput, whose text btnConvertNow_Click checks for emptiness.
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            #region PST
            if (this.rdPST.Checked == true)
            {
                DialogResult result1 = saveFileDialog1.ShowDialog();
                // On Cancel the earlier Program.ToPST value and txtOutput text stay as they were.
                if (result1 != DialogResult.Cancel)
                {
                    // GenerateAllFiles passes this file path to PersonalStorage.Create.
                    Program.ToPST = saveFileDialog1.FileName;
                    this.txtOutput.Text = Program.ToPST;
                }

            }
            #endregion
            else if (this.rdMBox.Checked == true && this.rdSingle.Checked == true)
            {
                DialogResult result32 = saveFileDialog2.ShowDialog();
                if (result32 != DialogResult.Cancel)
                {
                    // Read only when Program.MType is 'single'; GenerateAllFiles opens one
                    // MboxrdStorageWriter on this path for all selected folders.
                    Program.MBoxSingleFile = saveFileDialog2.FileName;
                    this.txtOutput.Text = Program.MBoxSingleFile;
                }
            }
            else
            {
                //All option (pst / eml / msg /mbox multiple)
                folderBrowserDialog1.ShowDialog();
                // The dialog result is not checked, so after Cancel the stored value is whatever
                // SelectedPath already held.
                Program.AllOutputLocation = folderBrowserDialog1.SelectedPath;
                this.txtOutput.Text = Program.AllOutputLocation;
            }
        }
        /// <summary>
        /// Single mode needs a file path and multiple mode needs a folder, so the old location is
        /// cleared. This forces a new Browse of the right kind before converting.
        /// </summary>
        private void rdSingle_Click(object sender, EventArgs e)
        {
            txtOutput.Text = String.Empty;
            OutputLocation = String.Empty;
        }
        /// <summary>
        /// Clears the stale location for the same reason as rdSingle_Click; the empty txtOutput
        /// makes btnConvertNow_Click ask for a location again.
        /// </summary>
        private void rdMultiple_Click(object sender, EventArgs e)
        {
            txtOutput.Text = String.Empty;
            OutputLocation = String.Empty;
        }
        /// <summary>
        /// Choosing MBox defaults the sub-choice to multiple files, so btnBrowse_Click asks for a
        /// folder until Single is picked.
        /// </summary>
        private void rdMBox_Click(object sender, EventArgs e)
        {
            rdMultiple.Checked = true;
            grpMBox.Enabled = true;
        }
        /// <summary>
        /// Shared Click handler for the PST, EML, EMLX and MSG buttons. It restores the output box
        /// and Browse button that rdIMap_Click hides and disables the MBox sub-choice. rdSingle
        /// keeps its checked state; btnBrowse_Click and btnConvertNow_Click read it only when
        /// rdMBox is checked.
        /// </summary>
        private void rdPST_Click(object sender, EventArgs e)
        {
            txtOutput.Visible = true;
            btnBrowse.Visible = true;
            rdMultiple.Checked = false;
            grpMBox.Enabled = false;
        }
        /// <summary>
        /// Copies the current UI choices into static Program fields, which the worker thread reads
        /// later. It then validates the choices and starts the export thread.
        /// </summary>
        private void btnConvertNow_Click(object sender, System.EventArgs e)
        {
            Program.IgnoreEmpty = chkIgnoreEmpty.Checked;
            // The dates are copied even when the filter is off. GenerateAllFiles compares against
            // them only if Program.isDateFilterSelected is true, and only their Date parts, so
            // both ends are inclusive whole days.
            Program.startDateFilter = dpStartDate.Value;
            Program.endDateFilter = dpEndDate.Value;
            Program.isDateFilterSelected = chkDateFilter.Checked;
            // Cleared so that a run with nothing selected is caught by the empty check below
            // instead of reusing the previous run's type.
            Program.OutputType = String.Empty;

            // All export radio buttons sit in groupBox2, so at most one is checked. The second if
            // chain, starting at the PST test, is separate, but it cannot override an IMAP or
            // attachment choice because its buttons are then unchecked. The Enabled tests make any
            // option that checkLicense has not enabled count as unselected.
            if ((rdIMap.Checked) && (rdIMap.Enabled))
            {
                Program.OutputType = "imap";
            }
            else if ((rdExtractAttachment.Checked) && (rdExtractAttachment.Enabled))
            {
                Program.OutputType = "attachment";
            }
            if ((rdPST.Checked) && (rdPST.Enabled))
            {
                Program.OutputType = "pst";
            }
            else if ((rdEML.Checked) && (rdEML.Enabled))
            {
                Program.OutputType = "eml";
            }
            else if ((rdEMLx.Checked) && (rdEMLx.Enabled))
            {
                Program.OutputType = "emlx";
            }
            else if ((rdMSG.Checked) && (rdMSG.Enabled))
            {
                Program.OutputType = "msg";
            }
            else if ((rdMBox.Checked) && (rdMBox.Enabled))
            {
                Program.OutputType = "mbox";


                // MType is set only here. For a non-MBox run it keeps whatever value an earlier
                // run left, and the other export branches do not read it.
                if ((rdSingle.Checked) && (rdSingle.Enabled))
                {
                    Program.MType = "single";
                }
                else if ((rdMultiple.Enabled) && (rdMultiple.Checked))
                {
                    Program.MType = "multiple";
                }
            }

            if (Program.OutputType == String.Empty)
            {
                MessageBox.Show("Please select export type");
            }
            else
            {
                try
                {
                    // IMAP uploads go to the account behind Program.client and need no local path.
                    // Every other type needs txtOutput filled, which only btnBrowse_Click does.
                    // The return leaves the form ready for another attempt without starting a
                    // thread.
                    if ((Program.OutputType != "imap")&&(this.txtOutput.Text.Trim() == String.Empty))
                    {
                        MessageBox.Show("Please select output location.");
                        return;
                    }
                }
                catch { }

                // Runs Save on a separate thread so the form keeps responding; the thread is kept
                // in thALL so ConvertForm_FormClosing can stop it.
                thALL = new System.Threading.Thread(Save);
                thALL.Start();
            }
        }
        /// <summary>
        /// Worker thread of the latest conversion; null until Convert Now has started one.
        /// </summary>
        System.Threading.Thread thALL = null;
        /// <summary>
        /// Thread entry point. ShowMessage(0) puts the form into its busy state (marquee bar shown,
        /// Convert Now disabled) before any work starts. ShowMessage(-2) restores it afterwards.
        /// Both calls go through Invoke because this runs off the UI thread.
        /// </summary>
        private void Save()
        {
            ShowMessage(0, String.Empty, 0);
            GenerateAllFiles();
            // incrAtt stays 0 outside attachment mode, so the final status then carries no
            // attachment count.
            ShowMessage(-2, string.Empty, incrAtt);

            // Extra completion notice, shown only when Program.isDemo is set and the run extracted
            // attachments.
            if (Program.isDemo)
            {
                if(Program.OutputType == "attachment")
                {
                    MessageBox.Show("Attachment Extracted" + Environment.NewLine);
                }
            }
        }
        #region Global
        /// <summary>
        /// OLM reader for the current run; opened at the start of GenerateAllFiles and disposed at
        /// its end or by ConvertForm_FormClosing.
        /// </summary>
        Aspose.Email.Storage.Olm.OlmStorage Gstorage = null;
        /// <summary>
        /// Emptied at the start of each run.
        /// </summary>
        ArrayList arr = new ArrayList();
        /// <summary>
        /// Count displayed by ShowPSTProgress when it is called with 0.
        /// </summary>
        int TotalMess = 0;
        #endregion
        /// <summary>
        /// Running count of messages handled in non-attachment modes across all folders. It feeds
        /// the status text and numbers the EML, EMLX and MSG file names, and it is reset for each
        /// run.
        /// </summary>
        int incrTOTAL = 0;
        /// <summary>
        /// Messages examined in attachment mode, whether or not they carry attachments.
        /// </summary>
        int incrTOTALAtt = 0;
        /// <summary>
        /// Attachments actually written; Save passes this number to the final ShowMessage call.
        /// </summary>
        int incrAtt = 0;
        string folderToSearch = string.Empty;
        #region GenerateAllFiles
        /// <summary>
        /// Performs one complete export. It opens the OLM file and creates the run-wide target,
        /// either the PST store or the single MBox writer. For each node of Program.arrNodes whose
        /// path is in Program.arrSelectedFolders, it prepares a per-folder target and routes each
        /// cloned message by Program.OutputType. Errors are logged to Program.LogPATH at three
        /// levels (message, folder enumeration, node), so a failure skips only the item it hit. The
        /// run-wide targets are disposed at the end.
        /// </summary>
        private void GenerateAllFiles()
        {
            try
            {
                Gstorage = new Aspose.Email.Storage.Olm.OlmStorage(Program.OLMFile);
                arr.Clear();
                string SaveLocation = String.Empty;
                // Counters restart for each run, so file numbering and status counts begin at
                // zero.
                incrTOTAL = 0;
                incrTOTALAtt = 0;
                incrAtt = 0;
                Aspose.Email.Storage.Pst.FolderInfo pstFolder = null;
                string HoldLocation = String.Empty;
                Aspose.Email.Storage.Mbox.MboxStorageWriter mboxWriter = null;

                if (Program.OutputType == "pst")
                {
                    // The store is created in the Unicode PST format and stays open for all
                    // folders until it is disposed after the loop.
                    ToPST = Aspose.Email.Storage.Pst.PersonalStorage.Create(Program.ToPST, Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
                }
                else if ((Program.OutputType == "mbox") && (Program.MType == "single"))
                {
                    // One writer for the whole run, so the messages of every selected folder go
                    // into the same file, in folder order.
                    mboxWriter = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(Program.MBoxSingleFile, false);
                }
                // Reused by the generic PST branch to carry the sender address across the
                // MailMessage round trip.
                string senderAddress = String.Empty;
                foreach (olmClass cur_node in Program.arrNodes)
                {
                    try
                    {
                        String path = cur_node.path;
                        // Matching is by exact path string; nodes outside the selection are
                        // skipped and produce no output.
                        if (Program.arrSelectedFolders.Contains(cur_node.path)) //Selected Folder
                        {
                            Aspose.Email.Storage.Olm.OlmFolder olmFolder = cur_node.folder;                            
                            #region "pst/others"
                            Aspose.Email.Storage.Mbox.MboxStorageWriter folderMboxWriter = null;
                            if (Program.OutputType == "pst")
                            {
                                // Creates the PST folder unless Ignore Empty is on and the folder
                                // has no messages; the condition reads as !(IgnoreEmpty &&
                                // !HasMessages). With the option off, empty folders still appear
                                // in the PST.
                                if (((Program.IgnoreEmpty) && (olmFolder.HasMessages == false)) == false)
                                {
                                    pstFolder = getFolderInfo(path, string.Empty);
                                }
                            }
                            else if ((Program.OutputType == "msg") || (Program.OutputType == "eml") || (Program.OutputType == "emlx"))
                            {
                                {
                                    // Same empty-folder rule as for PST; a skipped folder gets no
                                    // directory.
                                    if (((Program.IgnoreEmpty) && (olmFolder.HasMessages == false)) == false)
                                    {
                                        // Mirrors the OLM folder path under the chosen output
                                        // folder, so a node path Inbox\Work gives
                                        // output\Inbox\Work. HoldLocation keeps this value because
                                        // SaveLocation is overwritten for each message.
                                        SaveLocation = Program.AllOutputLocation + "\\" + path;
                                        try
                                        {
                                            // Directory creation errors are swallowed; saving into
                                            // a missing directory then fails per message and is
                                            // logged by the message-level catch.
                                            if (Directory.Exists(SaveLocation) == false) Directory.CreateDirectory(SaveLocation);
                                        }
                                        catch { }

                                        HoldLocation = SaveLocation;
                                    }
                                }
                            }
                            else if ((Program.OutputType == "mbox") && (Program.MType == "multiple"))
                            {
                                if (((Program.IgnoreEmpty) && (olmFolder.HasMessages == false)) == false)
                                {
                                    // The parent part of the path becomes a directory, and the
                                    // folder itself becomes one .mbox file inside it. For
                                    // Inbox\Work, ExtPath is Inbox. For a top-level Inbox,
                                    // GetDirectoryName returns an empty string and the file goes
                                    // straight into the output folder.
                                    String ExtPath = System.IO.Path.GetDirectoryName(path);
                                    if (ExtPath.Trim() != String.Empty)
                                    {
                                        SaveLocation = Program.AllOutputLocation + "\\" + ExtPath;
                                        try
                                        {
                                            if (Directory.Exists(SaveLocation) == false) Directory.CreateDirectory(SaveLocation);
                                        }
                                        catch { }
                                    }
                                    if (Program.MType == "multiple")
                                    {
                                        String[] pathParts = path.Split('\\');
                                        // The last path segment names the file, after
                                        // GetSafeFilename has turned any invalid filename
                                        // characters into underscores.
                                        String folderName = pathParts[pathParts.Length - 1];
                                        folderName = GetSafeFilename(folderName);

                                        // Two characters of a fresh GUID are appended to tell
                                        // apart folders with equal names. Inbox\Work gives
                                        // output\Inbox\Work_, then two GUID characters, then
                                        // .mbox.
                                        if (ExtPath.Trim() == String.Empty)
                                            SaveLocation = Program.AllOutputLocation + "\\" + folderName + "_" + System.Guid.NewGuid().ToString().Substring(0, 2) + ".mbox";
                                        else
                                            SaveLocation = Program.AllOutputLocation + "\\" + ExtPath + "\\" + folderName + "_" + System.Guid.NewGuid().ToString().Substring(0, 2) + ".mbox";

                                        // This writer receives only the current folder's messages.
                                        // It is disposed at the end of the folder, which closes
                                        // the file before the next folder opens its own.
                                        folderMboxWriter = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(SaveLocation, false);
                                    }
                                }
                            }
                            #endregion

                            try
                            {
                                // An error raised while enumerating ends this folder's loop and is
                                // logged by the catch after it; the node loop then continues with
                                // the next folder.
                                foreach (Aspose.Email.Mapi.MapiMessage olmMessage in Gstorage.EnumerateMessages(olmFolder))
                                {
                                    #region appendmode
                                    // All later changes (attachment rebuild, format conversion)
                                    // are made on this clone, while olmMessage is still read for
                                    // its original attachments.
                                    Aspose.Email.Mapi.MapiMessage message = olmMessage.Clone();
                                    #endregion
                                    if (Program.OutputType == "attachment")
                                    {
                                        //extract attachments
                                        try
                                        {
                                            // Counts every message in attachment mode, including
                                            // those without attachments, and the status shows the
                                            // count before this message's attachments are saved.
                                            incrTOTALAtt++;

                                            ShowMessage(incrTOTALAtt, olmFolder.Name, incrAtt);
                                            MapiAttachmentCollection attachments = olmMessage.Attachments;
                                            // Directories are created only for messages that have
                                            // attachments, so source folders without any
                                            // attachments produce no directory.
                                            if (attachments.Count > 0)
                                            {
                                                // With Program.isAttachmentSingle, all attachments
                                                // go flat into the output folder. Otherwise they go
                                                // into a directory that mirrors the OLM path, as in
                                                // EML export.
                                                if (Program.isAttachmentSingle)
                                                {
                                                    HoldLocation = Program.AllOutputLocation;
                                                }
                                                else
                                                {
                                                    SaveLocation = Program.AllOutputLocation + "\\" + path;
                                                    try
                                                    {
                                                        if (Directory.Exists(SaveLocation) == false) Directory.CreateDirectory(SaveLocation);
                                                    }
                                                    catch { }

                                                    HoldLocation = SaveLocation;
                                                    
                                                }

                                                try
                                                {
                                                    foreach (MapiAttachment attachment in attachments)
                                                    {
                                                        try
                                                        {
                                                            // A Program.FileExtension of 'ALL' keeps every
                                                            // attachment. Any other value keeps only attachments
                                                            // whose Extension equals it, ignoring case.
                                                            if ((Program.FileExtension.ToUpper() == "ALL") || (Program.FileExtension.ToUpper() == attachment.Extension.ToUpper()))
                                                            {
                                                                // GetFileName drops any directory part carried in
                                                                // the attachment name, so the file lands in
                                                                // HoldLocation.
                                                                String savepth = HoldLocation + "\\" + System.IO.Path.GetFileName(attachment.FileName);

                                                                // When the name already exists on disk, three GUID
                                                                // characters are inserted before the extension:
                                                                // report.pdf is saved as report, then three
                                                                // characters, then the Extension value. Only one
                                                                // such rename is tried.
                                                                if (File.Exists(savepth))
                                                                {
                                                                    string saveFileWithoutExt = System.IO.Path.GetFileNameWithoutExtension(attachment.FileName);
                                                                    string uniqueName = saveFileWithoutExt + System.Guid.NewGuid().ToString().Substring(0, 3) + attachment.Extension;
                                                                    savepth = HoldLocation + "\\" + uniqueName;
                                                                }

                                                                attachment.Save(savepth);

                                                                // Counted only after Save returns; a failing
                                                                // attachment is skipped by its own catch and the
                                                                // remaining attachments are still processed.
                                                                incrAtt++;
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        #region easy
                                        // Empties the clone's attachment list and refills it from
                                        // the original message one attachment at a time. An
                                        // attachment that cannot be added is dropped on its own,
                                        // while the message and its other attachments are still
                                        // exported.
                                        try
                                        {
                                            while (message.Attachments.Count > 0)
                                            {
                                                try
                                                {
                                                    message.Attachments.RemoveAt(0);
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }

                                        try
                                        {
                                            MapiAttachmentCollection attachments = olmMessage.Attachments;
                                            try
                                            {
                                                foreach (MapiAttachment attachment in attachments)
                                                {
                                                    try
                                                    {
                                                        message.Attachments.Add(attachment);
                                                    }
                                                    catch { }
                                                }
                                            }
                                            catch { }
                                        }
                                        catch { }
                                        #endregion
                                        // Cleared for every message, so the folder found at the
                                        // top of the folder loop is not used below. Contacts,
                                        // tasks and notes go to the PST's predefined folders, and
                                        // appointments look up a calendar folder by path. Every
                                        // other item resolves its folder again through
                                        // getFolderInfo.
                                        pstFolder = null;

                                        #region IMAP
                                        try
                                        {
                                            // IMAP mode uploads only items whose class is exactly
                                            // IPM.Note. Contacts, appointments and other classes
                                            // are passed over but are still counted.
                                            if (Program.OutputType =="imap")
                                            { 
                                                if (message.MessageClass == "IPM.Note")
                                                {
                                                    // With Program.isDefaultFoldersIMAP, the OLM folder
                                                    // path is recreated from the mailbox root; otherwise
                                                    // it is placed under the folder named by
                                                    // Program.strNewFolder.
                                                    if (Program.isDefaultFoldersIMAP)
                                                    {
                                                        UploadEML_Default_Folder(message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions()),olmFolder.Path);
                                                    }
                                                    else
                                                    {
                                                        UploadEML(message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions()), olmFolder.Path);
                                                    }
                                                }

                                                // The status counts every IMAP item, whether
                                                // uploaded or not.
                                                ShowMessage(incrTOTAL, olmFolder.Name, 0);
                                            }
                                            else if ((Program.OutputType == "eml") || (Program.OutputType == "msg")|| (Program.OutputType == "emlx"))
                                            {
                                                #region set to Folder as PST/MBOX
                                                // File names start from the subject. On Windows,
                                                // GetSafeFilename turns 'Re: plan?' into 'Re_
                                                // plan_'. A null or empty subject gives an empty
                                                // name, and the result is cut to 30 characters.
                                                string fName = message.Subject;
                                                if ((fName != null) && (fName != String.Empty)) fName = (GetSafeFilename(fName));
                                                else fName = String.Empty;

                                                // IsValidFilename rejects a name that still contains
                                                // invalid characters, leaving an empty name;
                                                // GetSafeFilename returns an empty string when it
                                                // fails, which passes this test.
                                                if (IsValidFilename(fName) == false) fName = String.Empty;
                                                if (fName.Length > 30) fName = fName.Substring(0, 30);

                                                bool isAddMessage = true;
                                                // The date comes from DeliveryTime, then from
                                                // ClientSubmitTime if that throws, then from
                                                // DateTime.Now if both throw. Only the Date parts
                                                // are compared and both ends are inclusive, so with
                                                // start and end set to the same day, every message
                                                // delivered on that day is kept, whatever the hour.
                                                if (Program.isDateFilterSelected)
                                                {
                                                    DateTime t = DateTime.Now;
                                                    try
                                                    {
                                                        t = message.DeliveryTime;
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            t = message.ClientSubmitTime;
                                                        }
                                                        catch { }
                                                    }
                                                    if (((t.Date >= Program.startDateFilter.Date) && (t.Date <= Program.endDateFilter.Date)) == false)
                                                    {
                                                        //out of range return back
                                                        isAddMessage = false;
                                                    }
                                                }
                                                if (isAddMessage)
                                                {
                                                    // The name pattern is subject_N.type or N.type,
                                                    // where N is incrTOTAL + 1 and the extension is the
                                                    // OutputType string itself. The third message of a
                                                    // run with subject Budget becomes Budget_3.eml. N
                                                    // counts across all folders, so equal subjects still
                                                    // get distinct names. Filtered-out messages also
                                                    // advance incrTOTAL, so the numbers can have gaps.
                                                    if (fName.Trim() != String.Empty)
                                                    {
                                                        SaveLocation = HoldLocation + "\\" + fName + "_" + (incrTOTAL + 1).ToString() + "." + Program.OutputType;
                                                    }
                                                    else
                                                    {
                                                        SaveLocation = HoldLocation + "\\" + (incrTOTAL + 1).ToString() + "." + Program.OutputType;
                                                    }
                                                    // The three file formats differ only in this save
                                                    // option and in the extension chosen above.
                                                    if (Program.OutputType == "eml")
                                                    {
                                                        message.Save(SaveLocation, SaveOptions.DefaultEml);
                                                    }
                                                    else if (Program.OutputType == "emlx")
                                                    {
                                                        message.Save(SaveLocation, SaveOptions.DefaultEmlx);
                                                    }
                                                    else if (Program.OutputType == "msg")
                                                    {
                                                        message.Save(SaveLocation, SaveOptions.DefaultMsg);
                                                    }
                                                }
                                                #endregion
                                                // The status is updated even for messages the date
                                                // filter skipped.
                                                ShowMessage(incrTOTAL, olmFolder.Name, 0);
                                            }
                                            // These are separate ifs rather than else-if, but the
                                            // values of Program.OutputType and MType let at most
                                            // one of these blocks match.
                                            if ((Program.OutputType == "mbox") && (Program.MType == "single"))
                                            {
                                                #region right now writing all
                                                // The MBox writers take MailMessage objects, so the
                                                // MAPI message is converted first; the date test
                                                // still reads the MAPI times of the clone.
                                                Aspose.Email.MailMessage mailMessage = message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
                                                bool isAddMessage = true;
                                                if (Program.isDateFilterSelected)
                                                {
                                                    DateTime t = DateTime.Now;
                                                    try
                                                    {
                                                        t = message.DeliveryTime;
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            t = message.ClientSubmitTime;
                                                        }
                                                        catch { }
                                                    }
                                                    if (((t.Date >= Program.startDateFilter.Date) && (t.Date <= Program.endDateFilter.Date)) == false)
                                                    {
                                                        //out of range return back
                                                        isAddMessage = false;
                                                    }
                                                }
                                                // Every selected folder shares this writer, which
                                                // stays open until the end of GenerateAllFiles.
                                                if (isAddMessage) mboxWriter.WriteMessage(mailMessage);
                                                ShowMessage(incrTOTAL, olmFolder.Name, 0);
                                                #endregion
                                            }
                                            if ((Program.OutputType == "mbox") && (Program.MType == "multiple"))
                                            {
                                                #region as folders
                                                Aspose.Email.MailMessage mailMessage = message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
                                                bool isAddMessage = true;
                                                if (Program.isDateFilterSelected)
                                                {
                                                    DateTime t = DateTime.Now;
                                                    try
                                                    {
                                                        t = message.DeliveryTime;
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            t = message.ClientSubmitTime;
                                                        }
                                                        catch { }
                                                    }
                                                    if (((t.Date >= Program.startDateFilter.Date) && (t.Date <= Program.endDateFilter.Date)) == false)
                                                    {
                                                        //out of range return back
                                                        isAddMessage = false;
                                                    }
                                                }
                                                // Writes to the current folder's own file, opened
                                                // when the folder was prepared.
                                                if (isAddMessage) folderMboxWriter.WriteMessage(mailMessage);
                                                ShowMessage(incrTOTAL, olmFolder.Name, 0);
                                                #endregion
                                            }
                                            // Message classes are matched by exact string, so any
                                            // class that is not equal to one of the four tested
                                            // here, for example one with an added suffix, takes
                                            // the generic branch.
                                            if (Program.OutputType == "pst")
                                            {
                                                if (message.MessageClass == "IPM.Contact")
                                                {
                                                    #region contact
                                                    // pstFolder is null here for every message because
                                                    // it was reset above. Contacts therefore go to the
                                                    // PST's predefined Contacts folder, which is created
                                                    // when the store has none.
                                                    if (pstFolder == null)
                                                    {
                                                        pstFolder = ToPST.GetPredefinedFolder(Aspose.Email.Storage.Pst.StandardIpmFolder.Contacts);
                                                        if (pstFolder == null) pstFolder = ToPST.CreatePredefinedFolder("Contacts", Aspose.Email.Storage.Pst.StandardIpmFolder.Contacts);
                                                    }
                                                    // Builds a fresh MapiContact and copies fields one
                                                    // by one, each in its own try, so a field that fails
                                                    // to read or convert stays empty without losing the
                                                    // rest.
                                                    try //just redesigning contact as others are interfering with pst file
                                                    {
                                                        // ToMapiMessageItem returns the typed item; if the
                                                        // item is not a contact, the cast throws and control
                                                        // passes to the catch that adds the raw message.
                                                        Aspose.Email.Mapi.MapiContact oc = (Aspose.Email.Mapi.MapiContact)message.ToMapiMessageItem();
                                                        Aspose.Email.Mapi.MapiContact nc = new Aspose.Email.Mapi.MapiContact();

                                                        #region extra
                                                        try
                                                        {
                                                            // Trim throws on a null display name, and the catch
                                                            // then leaves the name unset.
                                                            nc.NameInfo.DisplayName = oc.NameInfo.DisplayName.Trim();
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Companies = oc.Companies;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            // The contact body is copied as plain text.
                                                            nc.SetBodyContent(oc.Body, Aspose.Email.Mapi.BodyContentType.PlainText);
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.NameInfo.DisplayNamePrefix = oc.NameInfo.DisplayNamePrefix;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.NameInfo.GivenName = oc.NameInfo.GivenName;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.NameInfo.Initials = oc.NameInfo.Initials;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.NameInfo.MiddleName = oc.NameInfo.MiddleName;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.NameInfo.Nickname = oc.NameInfo.Nickname;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.NameInfo.Surname = oc.NameInfo.Surname;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.BusinessHomePage = oc.PersonalInfo.BusinessHomePage;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.Gender = oc.PersonalInfo.Gender;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.GovernmentIdNumber = oc.PersonalInfo.GovernmentIdNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.Hobbies = oc.PersonalInfo.Hobbies;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.Location = oc.PersonalInfo.Location;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.Notes = oc.PersonalInfo.Notes;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.PersonalHomePage = oc.PersonalInfo.PersonalHomePage;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PersonalInfo.SpouseName = oc.PersonalInfo.SpouseName;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PhysicalAddresses.HomeAddress = oc.PhysicalAddresses.HomeAddress;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PhysicalAddresses.OtherAddress = oc.PhysicalAddresses.OtherAddress;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.PhysicalAddresses.WorkAddress = oc.PhysicalAddresses.WorkAddress;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.Assistant = oc.ProfessionalInfo.Assistant;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.CompanyName = oc.ProfessionalInfo.CompanyName;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.DepartmentName = oc.ProfessionalInfo.DepartmentName;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.ManagerName = oc.ProfessionalInfo.ManagerName;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.OfficeLocation = oc.ProfessionalInfo.OfficeLocation;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.Profession = oc.ProfessionalInfo.Profession;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ProfessionalInfo.Title = oc.ProfessionalInfo.Title;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Subject = oc.Subject;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.AssistantTelephoneNumber = oc.Telephones.AssistantTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.Business2TelephoneNumber = oc.Telephones.Business2TelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.BusinessTelephoneNumber = oc.Telephones.BusinessTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.CallbackTelephoneNumber = oc.Telephones.CallbackTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.CarTelephoneNumber = oc.Telephones.CarTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.CompanyMainTelephoneNumber = oc.Telephones.CompanyMainTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.DefaultTelephoneNumber = oc.Telephones.DefaultTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.Home2TelephoneNumber = oc.Telephones.Home2TelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.HomeTelephoneNumber = oc.Telephones.HomeTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.MobileTelephoneNumber = oc.Telephones.MobileTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.Telephones.PrimaryTelephoneNumber = oc.Telephones.PrimaryTelephoneNumber;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.BusinessFax = oc.ElectronicAddresses.BusinessFax;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.DefaultEmailAddress = oc.ElectronicAddresses.DefaultEmailAddress;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.Email1 = oc.ElectronicAddresses.Email1;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.Email2 = oc.ElectronicAddresses.Email2;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.Email3 = oc.ElectronicAddresses.Email3;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.HomeFax = oc.ElectronicAddresses.HomeFax;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nc.ElectronicAddresses.PrimaryFax = oc.ElectronicAddresses.PrimaryFax;
                                                        }
                                                        catch { }
                                                        #endregion

                                                        // Contacts bypass the date filter and are added
                                                        // whatever their dates.
                                                        pstFolder.AddMapiMessageItem(nc);
                                                       
                                                        ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                    }
                                                    catch
                                                    {
                                                        // Fallback when the contact cannot be cast or
                                                        // rebuilt: the clone is added as it is, and if this
                                                        // also throws, the message-level catch logs it.
                                                        pstFolder.AddMapiMessageItem(message);
                                                        ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                    }
                                                    #endregion
                                                }
                                                else if (message.MessageClass == "IPM.Appointment")
                                                {

                                                    #region appointment
                                                    // Calendar items use a local folder variable.
                                                    // Because pstFolder is null, getFolderInfo builds
                                                    // the OLM path in the PST and creates missing levels
                                                    // as IPF.Appointment folders. ChangeContainerClass
                                                    // then makes the final folder a calendar even if it
                                                    // already existed as a mail folder. The predefined
                                                    // Calendar folder below is created only when
                                                    // calendarFolder is still null at that point.
                                                    Aspose.Email.Storage.Pst.FolderInfo calendarFolder = null;
                                                    if (pstFolder == null)
                                                    {
                                                        calendarFolder = getFolderInfo(path, "cal");
                                                        calendarFolder.ChangeContainerClass("IPF.Appointment");
                                                    }
                                                    if (calendarFolder == null)
                                                    {
                                                        calendarFolder = ToPST.CreatePredefinedFolder("Calendar", Aspose.Email.Storage.Pst.StandardIpmFolder.Appointments);
                                                    }
                                                    try
                                                    {
                                                        // As with contacts, a fresh MapiCalendar is filled
                                                        // field by field, and a failed cast falls back to
                                                        // adding the raw message.
                                                        Aspose.Email.Mapi.MapiCalendar olc = (Aspose.Email.Mapi.MapiCalendar)message.ToMapiMessageItem();
                                                        Aspose.Email.Mapi.MapiCalendar nl = new Aspose.Email.Mapi.MapiCalendar();

                                                        #region Timezone
                                                        // Program.hour_timezone and Program.min_timezone are
                                                        // added in that order, so 10:00 with 5 and 30
                                                        // becomes 15:30. Start and end shift by the same
                                                        // amount.
                                                        if (Program.isTimeZoneUsed)
                                                        {
                                                            try
                                                            {
                                                                nl.StartDate = ((olc.StartDate).AddHours(Program.hour_timezone)).AddMinutes(Program.min_timezone);
                                                            }
                                                            catch { }
                                                            try
                                                            {
                                                                nl.EndDate = ((olc.EndDate).AddHours(Program.hour_timezone)).AddMinutes(Program.min_timezone);
                                                            }
                                                            catch { }
                                                        }
                                                        else
                                                        {
                                                            try
                                                            {
                                                                nl.StartDate = (olc.StartDate);
                                                            }
                                                            catch { }
                                                            try
                                                            {
                                                                nl.EndDate = (olc.EndDate);
                                                            }
                                                            catch { }
                                                        }
                                                        #endregion

                                                        try
                                                        {
                                                            // The appointment body is copied as HTML, while
                                                            // contacts use plain text.
                                                            nl.SetBodyContent(olc.Body, Aspose.Email.Mapi.BodyContentType.Html);
                                                        }
                                                        catch { }
                                                        
                                                        try
                                                        {
                                                            nl.Subject = olc.Subject;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nl.Location = olc.Location;
                                                        }
                                                        catch { }
                                                        
                                                        try
                                                        {
                                                            nl.IsAllDay = olc.IsAllDay;
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            // The attendee collection object is assigned
                                                            // directly.
                                                            nl.Attendees = olc.Attendees;
                                                        }
                                                        catch { }

                                                        #region extra-new

                                                        // Both ends get a time zone built from
                                                        // Program.selectedTimeZone, whether or not the hour
                                                        // shift above was applied.
                                                        try
                                                        {
                                                            nl.EndDateTimeZone = new MapiCalendarTimeZone (Program.selectedTimeZone);
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            nl.StartDateTimeZone = new MapiCalendarTimeZone (Program.selectedTimeZone);
                                                        }
                                                        catch { }
                                                        #endregion

                                                        // Appointments are filtered on their start date
                                                        // after any shift, falling back to the end date and
                                                        // then to the current time; DeliveryTime is not used
                                                        // here.
                                                        bool isAddMessage = true;
                                                        if (Program.isDateFilterSelected)
                                                        {
                                                            DateTime t = DateTime.Now;
                                                            try
                                                            {
                                                                t = nl.StartDate;
                                                            }
                                                            catch
                                                            {
                                                                try
                                                                {
                                                                    t = nl.EndDate;
                                                                }
                                                                catch 
                                                                { 
                                                                }
                                                            }
                                                            if (((t.Date >= Program.startDateFilter.Date) && (t.Date <= Program.endDateFilter.Date)) == false)
                                                            {
                                                                //out of range return back
                                                                isAddMessage = false;
                                                            }
                                                        }
                                                        // A rejected add is logged with the folder and the
                                                        // path wrapped in [[[ ]]] markers, and the message
                                                        // loop then goes on.
                                                        try
                                                        {
                                                            if (isAddMessage)
                                                            {
                                                                calendarFolder.AddMapiMessageItem(nl);
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            try
                                                            {
                                                                File.AppendAllText(Program.LogPATH, "[[[" + olmFolder + "]]]" + ex.ToString() + "[[[" + path + "]]]");
                                                            }
                                                            catch { }
                                                        }
                                                        // The status names the folder Calendar, whatever
                                                        // folder was actually used.
                                                        ShowMessage(incrTOTAL, "Calendar", 0);
                                                    }
                                                    catch
                                                    {
                                                        calendarFolder.AddMapiMessageItem(message);
                                                        ShowMessage(incrTOTAL, calendarFolder.DisplayName, 0);
                                                    }
                                                    #endregion
                                                }
                                                else if (message.MessageClass == "IPM.Task")
                                                {
                                                    #region task
                                                    // Tasks go to the predefined Tasks folder, which is
                                                    // created if absent. They are added without date
                                                    // filtering.
                                                    if (pstFolder == null)
                                                    {
                                                        pstFolder = ToPST.GetPredefinedFolder(Aspose.Email.Storage.Pst.StandardIpmFolder.Tasks);
                                                        if (pstFolder == null) pstFolder = ToPST.CreatePredefinedFolder("Tasks", Aspose.Email.Storage.Pst.StandardIpmFolder.Tasks);
                                                    }
                                                    try
                                                    {
                                                        // The typed task is added as returned, without the
                                                        // field-by-field copy used for contacts and
                                                        // appointments.
                                                        Aspose.Email.Mapi.MapiTask otask = (Aspose.Email.Mapi.MapiTask)message.ToMapiMessageItem();
                                                        pstFolder.AddMapiMessageItem(otask);

                                                        ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                    }
                                                    catch
                                                    {
                                                        pstFolder.AddMapiMessageItem(message);
                                                        ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                    }
                                                    #endregion
                                                }
                                                else if (message.MessageClass == "IPM.StickyNote")
                                                {
                                                    #region message notes
                                                    // Notes go to the predefined Notes folder. Unlike
                                                    // contacts and tasks, a failing fallback add is
                                                    // swallowed here instead of reaching the
                                                    // message-level log.
                                                    if (pstFolder == null)
                                                    {
                                                        pstFolder = ToPST.GetPredefinedFolder(Aspose.Email.Storage.Pst.StandardIpmFolder.Notes);
                                                        if (pstFolder == null) pstFolder = ToPST.CreatePredefinedFolder("Notes", Aspose.Email.Storage.Pst.StandardIpmFolder.Notes);
                                                    }
                                                    try
                                                    {
                                                        Aspose.Email.Mapi.MapiNote onote = (Aspose.Email.Mapi.MapiNote)message.ToMapiMessageItem();
                                                        pstFolder.AddMapiMessageItem(onote);

                                                        ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            pstFolder.AddMapiMessageItem(message);
                                                            ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                        }
                                                        catch { }
                                                    }
                                                    #endregion
                                                }
                                                else
                                                {
                                                    #region all
                                                    //Generic
                                                    if ((pstFolder == null) && (((Program.IgnoreEmpty) && (olmFolder.HasMessages == false)) == false))
                                                    {
                                                        // Every other class goes into a folder that mirrors
                                                        // its OLM path. getFolderInfo finds existing levels
                                                        // by name, so calling it for each message reuses the
                                                        // same PST folder.
                                                        pstFolder = getFolderInfo(path, string.Empty);
                                                    }
                                                    try
                                                    {
                                                        // The item is round-tripped through MailMessage into
                                                        // a new MapiMessage, and that new object is what
                                                        // gets added.
                                                        Aspose.Email.MailMessage mailMessage = message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());

                                                        senderAddress = String.Empty;
                                                        try
                                                        {
                                                            try
                                                            {
                                                                // The sender address is saved before the From header
                                                                // is replaced by the display name alone, and it is
                                                                // written back into the MAPI sender fields after
                                                                // conversion. A missing From leaves senderAddress
                                                                // empty and skips both the header change and the
                                                                // IsDraft reset.
                                                                senderAddress = mailMessage.From.Address;
                                                            }
                                                            catch { }
                                                            mailMessage.Headers["From"] = mailMessage.From.DisplayName;
                                                            mailMessage.IsDraft = false;
                                                        }
                                                        catch { }
                                                        Aspose.Email.Mapi.MapiMessage pstMessage = Aspose.Email.Mapi.MapiMessage.FromMailMessage(mailMessage, new MapiConversionOptions());

                                                        #region Shifting times by the selected timezone
                                                        if (Program.isTimeZoneUsed)
                                                        {
                                                            try
                                                            {
                                                                // Both times shift by hours and then by minutes, so
                                                                // delivery at 22:00 with hour_timezone 3 and
                                                                // min_timezone 0 becomes 01:00 of the next day.
                                                                pstMessage.DeliveryTime = (pstMessage.DeliveryTime).AddHours(Program.hour_timezone);
                                                                pstMessage.DeliveryTime = (pstMessage.DeliveryTime).AddMinutes(Program.min_timezone);
                                                            }
                                                            catch { }

                                                            try
                                                            {
                                                                pstMessage.ClientSubmitTime = (pstMessage.ClientSubmitTime).AddHours(Program.hour_timezone);
                                                                pstMessage.ClientSubmitTime = (pstMessage.ClientSubmitTime).AddMinutes(Program.min_timezone);
                                                            }
                                                            catch { }
                                                        }

                                                        #endregion

                                                        try
                                                        {
                                                            // All three sender fields receive the same address
                                                            // captured before conversion, or an empty string
                                                            // when none was found.
                                                            pstMessage.SenderEmailAddress = senderAddress;
                                                            pstMessage.SenderSmtpAddress = senderAddress;
                                                            pstMessage.SentRepresentingEmailAddress = senderAddress;
                                                        }
                                                        catch { }
                                                        bool isAddMessage = true;
                                                        // The filter reads the shifted times, so a shift can
                                                        // move an item across a range boundary: 22:00 on the
                                                        // end day plus 3 hours falls on the following day
                                                        // and is excluded.
                                                        if (Program.isDateFilterSelected)
                                                        {
                                                            DateTime t = DateTime.Now;
                                                            try
                                                            {
                                                                t = pstMessage.DeliveryTime;
                                                            }
                                                            catch
                                                            {
                                                                try
                                                                {
                                                                    t = pstMessage.ClientSubmitTime;
                                                                }
                                                                catch { }
                                                            }
                                                            if (((t.Date >= Program.startDateFilter.Date) && (t.Date <= Program.endDateFilter.Date)) == false)
                                                            {
                                                                //out of range return back
                                                                isAddMessage = false;
                                                            }
                                                        }
                                                        if (isAddMessage) pstFolder.AddMapiMessageItem(pstMessage);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        try
                                                        {
                                                            File.AppendAllText(Program.LogPATH, "[[[" + olmFolder + "]]]" + ex.ToString() + "[[[" + path + "]]]");
                                                        }
                                                        catch { }
                                                    }
                                                    // Reported after the add attempt, whether the item
                                                    // was added, filtered out or logged.
                                                    ShowMessage(incrTOTAL, pstFolder.DisplayName, 0);
                                                    #endregion
                                                }
                                            }
                                            // Advances for each message that reaches this point,
                                            // including IMAP-skipped and date-filtered ones. A
                                            // message that throws is logged below and does not
                                            // advance it.
                                            incrTOTAL++;
                                        }
                                        catch (Exception ex)
                                        {
                                            try
                                            {
                                                // Per-message errors are logged with the folder and
                                                // the path; the loop then moves to the next message.
                                                File.AppendAllText(Program.LogPATH, "[[[" + olmFolder + "]]]" + ex.ToString() + "[[[" + path + "]]]");
                                            }
                                            catch { }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    // Output already written for this folder is kept, and its MBox
                                    // file is still closed below.
                                    File.AppendAllText(Program.LogPATH, "[[[" + olmFolder + "]]]" + ex.ToString() + "[[[" + path + "]]]");
                                }
                                catch { }
                            }

                            #region dispose
                            // Closes the per-folder file, writing out its content before the next
                            // folder opens a new writer. The ?. operator covers folders skipped as
                            // empty, which never opened one.
                            if ((Program.OutputType == "mbox") && (Program.MType == "multiple"))
                            {
                                folderMboxWriter?.Dispose();
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // Node-level errors, such as a failure to open a folder's MBox file,
                            // are logged without folder details.
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                        catch { }
                    }
                }

                try
                {
                    // Closes the OLM reader first, then the run-wide PST store or single MBox
                    // writer.
                    Gstorage.Dispose();
                    if ((Program.OutputType == "pst")&&(ToPST!=null))
                    {
                        ToPST.Dispose();
                        // Set to null so that ConvertForm_FormClosing does not dispose the store a
                        // second time.
                        ToPST = null;
                    }
                    else if ((Program.OutputType == "mbox") && (Program.MType == "single"))
                    {
                        // The single MBox file is closed only here, after every folder has been
                        // written.
                        mboxWriter.Dispose();
                    }
                }
                catch { }
            }
            catch (Exception ex)
            {
                try
                {
                    // Errors outside the node loop, such as the OLM file failing to open or the
                    // PST failing to be created, end the run here; Save still shows the finished
                    // state afterwards.
                    File.AppendAllText(Program.LogPATH, ex.ToString());
                }
                catch { }
            }
        }
        #endregion
        #region getFolderInfo
        /// <summary>
        /// Returns the PST folder for a backslash path, walking down from ToPST.RootFolder and
        /// title-casing each segment with UpperBoth. Each level is looked up with GetSubFolder and
        /// added if missing, so a second call for the same path returns the existing folder. For
        /// 'inbox\PROJECTS' it finds or adds Inbox under the root, then Projects under Inbox, and
        /// returns Projects. Any exception, for example ToPST being null, is logged and gives null.
        /// </summary>
        private Aspose.Email.Storage.Pst.FolderInfo getFolderInfo(String selectedPTH, String type)
        {
            Aspose.Email.Storage.Pst.FolderInfo folderCurrent = null; 
            Aspose.Email.Storage.Pst.FolderInfo folderTree=null;
            Aspose.Email.Storage.Pst.FolderInfo folderRootForedit=null;
            try
            {
                folderCurrent = null;
                folderTree = null;
                folderRootForedit = null; 
                
                folderRootForedit = ToPST.RootFolder;
                
                // Segments are split on backslashes, the same way GenerateAllFiles splits node
                // paths.
                String[] pathTree = selectedPTH.Split('\\');
                Boolean isFirst = true;
                foreach (String pathNext in pathTree)
                {
                    if (isFirst)
                    {
                        // folderCurrent is null at the first segment, so this root-level lookup
                        // runs every time.
                        if (folderCurrent == null)
                        {
                            folderCurrent = folderRootForedit.GetSubFolder(UpperBoth(pathNext.Trim()));
                        }
                        if (folderCurrent == null)
                        {
                            // A non-empty type only sets the container class of newly added
                            // folders to IPF.Appointment; existing folders keep theirs, which is
                            // why the appointment branch calls ChangeContainerClass afterwards.
                            if (type == String.Empty)
                                folderCurrent = folderRootForedit.AddSubFolder(UpperBoth(pathNext.Trim()));
                            else
                                folderCurrent = folderRootForedit.AddSubFolder(UpperBoth(pathNext.Trim()), "IPF.Appointment");
                        }
                        isFirst = false;
                        folderTree = folderCurrent;
                    }
                    else
                    {
                        // Deeper segments are searched only under the folder found or created at
                        // the previous level.
                        folderCurrent = folderTree.GetSubFolder(UpperBoth(pathNext.Trim()));
                        if (folderCurrent == null)
                        {
                            if (type == String.Empty)
                                folderCurrent = folderTree.AddSubFolder(UpperBoth(pathNext.Trim()));
                            else
                                folderCurrent = folderTree.AddSubFolder(UpperBoth(pathNext.Trim()), "IPF.Appointment");
                        }
                        folderTree = folderCurrent;
                    }

                }
                // folderTree is set to folderCurrent at the end of every step, so both branches
                // return the deepest folder reached.
                if (folderTree == null)
                    return folderCurrent;
                else
                    return folderTree;
            }
            catch (Exception ex)
            {
                try
                {
                    File.AppendAllText(Program.LogPATH, ex.ToString());
                }
                catch { }
                return null;
            }
        }
#endregion

        #region Path checker
        /// <summary>
        /// Returns true when testName contains none of the platform's invalid filename characters.
        /// Regex.Escape keeps characters such as the backslash literal inside the character class.
        /// An empty string counts as valid, and the regex is rebuilt on every call.
        /// </summary>
        public static Boolean IsValidFilename(String testName)
        {
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(new String(Path.GetInvalidFileNameChars())) + "]");
            return !containsABadCharacter.IsMatch(testName);
        }
        #endregion
        /// <summary>
        /// Replaces each invalid filename character with an underscore by splitting on those
        /// characters and joining with '_'. For example, 'a:b?' becomes 'a_b_', and two adjacent
        /// invalid characters give two underscores. A null argument makes Split throw, and the
        /// result is then an empty string.
        /// </summary>
        public string GetSafeFilename(string filename)
        {
            string safe_filename;
            try
            {
                safe_filename = string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
            }
            catch
            {
                safe_filename = String.Empty;
            }

            return safe_filename;
        }
        /// <summary>
        /// Single status output for the worker. A counter of 0 sets the busy state and 1 shows a
        /// singular message. -2 shows the finished state with the attachment total, and any other
        /// value shows the message count with the folder name and attachment count.
        /// </summary>
        private void ShowMessage(int counter, String DFolder, int attCount)
        {
            try
            {
                if (this.txtFolder.InvokeRequired)
                {
                    _ShowMessage y;
                    y = new _ShowMessage(ShowMessage);
                    // Invoke blocks the worker until the UI thread has run this call, so status
                    // updates arrive in order.
                    this.Invoke(y, new object[] { counter, DFolder, attCount });
                }
                else
                {
                    switch (counter)
                    {
                        // Progress calls made while incrTOTAL is still 0, that is for the first
                        // message of a run, fall into this case and show the loading text again.
                        case 0:
                            this.txtFolder.Text = "Loading...please wait...";
                            this.progressBar1.Visible = false;
                            this.progressBar2.Visible = true;
                            this.btnConvertNow.Enabled = false;
                            break;
                        // For a count of 1 the folder name and attachment count are not shown.
                        case 1:
                            this.txtFolder.Text = ("1 message processed");
                            break;
                        // Completion re-enables Convert Now, swaps the marquee bar back for
                        // progressBar1 and appends an end marker to the log file.
                        case -2:
                            this.btnConvertNow.Enabled = true;
                            this.txtFolder.Text = "All messages processed";
                            this.progressBar1.Visible = true;
                            this.progressBar2.Visible = false;
                            if (attCount > 0)
                            {
                                this.txtFolder.Text = this.txtFolder.Text + " [" + attCount.ToString() + "] attachments found";
                            }
                            try
                            {
                                // A log path that cannot be written only loses this marker; the
                                // failure is ignored.
                                File.AppendAllText(Program.LogPATH, Environment.NewLine+"End logs...");
                            }
                            catch { }

                            break;
                        default:
                            // Counter 42, DFolder Inbox and attCount 3 give '42 messages
                            // processed(Inbox) [3] attachments found'.
                            String MessageAdder = counter.ToString() + " messages processed";
                            if (DFolder != String.Empty)
                            {
                                MessageAdder = MessageAdder + "(" + DFolder + ")";
                            }
                            this.txtFolder.Text = (MessageAdder);
                            if (attCount > 0)
                            {
                                this.txtFolder.Text = this.txtFolder.Text + " [" + attCount.ToString() + "] attachments found";
                            }
                            break;
                    }
                }
            }
            catch { }
        }

  

        /// <summary>
        /// Stops the export when the form closes. Abort and Join each sit in their own try, so a
        /// null thALL (no run started) only skips them. Join waits for the worker to end before the
        /// PST store and OLM reader it uses are disposed here.
        /// </summary>
        private void ConvertForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                try
                {
                    thALL.Abort();
                }
                catch { }
                try
                {
                    thALL.Join();
                }
                catch { }
                // The PST store is disposed only for a PST run whose ToPST is still set;
                // GenerateAllFiles sets it to null after its own Dispose.
                if ((Program.OutputType == "pst") && (ToPST != null)) ToPST.Dispose();

                if (Gstorage != null) Gstorage.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Keeps the date labels and pickers in step with the checkbox once checkLicense has set
        /// isDateRangeEnable.
        /// </summary>
        private void chkDateFilter_Click(object sender, EventArgs e)
        {
            if (isDateRangeEnable)
            {
                lblStartDate.Enabled = chkDateFilter.Checked;
                lblEndDate.Enabled = chkDateFilter.Checked;
                dpStartDate.Enabled = chkDateFilter.Checked;
                dpEndDate.Enabled = chkDateFilter.Checked;
            }
        }
        #region IMAPFOlders
        /// <summary>
        /// IMAP needs no local target, so the output box and Browse button are hidden, and
        /// btnConvertNow_Click skips the location check for this mode. The handler waits while
        /// AuthenticateAccount is shown as a modal dialog.
        /// </summary>
        private void rdIMap_Click(object sender, EventArgs e)
        {
            txtOutput.Visible = false;
            btnBrowse.Visible = false;

            AuthenticateAccount authAccnt = new AuthenticateAccount();
            authAccnt.ShowDialog();
        }
        /// <summary>
        /// Recreates the OLM folder path on the IMAP account from the mailbox root. Backslashes
        /// become slashes and each prefix is checked in turn, so Inbox\Work\Q3 checks Inbox,
        /// Inbox/Work and Inbox/Work/Q3. Any prefix whose GetFolderInfo returns null is created,
        /// and creation errors are swallowed. The message is then appended to the full path.
        /// </summary>
        private void UploadEML_Default_Folder(Aspose.Email.MailMessage mess,string folderPath)
        {
            string dirName = folderPath.Replace("\\","/");
            ImapFolderInfo fInfo = null;
            string[] folders = dirName.Split('/');
            string newPath = String.Empty;
            int incr = 0;
            foreach (string f in folders)
            {
                // incr++ == 0 marks the first segment, which starts the path without a leading
                // slash.
                newPath = (incr++ == 0) ? f : newPath + "/" + f;
                fInfo = Program.client.GetFolderInfo(newPath);
                if (fInfo == null)
                {
                    try
                    {
                        Program.client.CreateFolder(newPath);
                    }
                    catch { }
                }
            }
            try
            {
                // Append errors are written to the log file, and the message is not retried here,
                // unlike in UploadEML.
                Program.client.AppendMessage(newPath, mess);
            }
            catch (Exception ex)
            {
                File.AppendAllText(Program.LogPATH, ex.ToString());
            }
        }
        /// <summary>
        /// Recreates the OLM folder path under the IMAP folder named by Program.strNewFolder and
        /// appends the message there. Before each server call, the path is normalised to forward
        /// slashes, lower-cased, title-cased and trimmed of outer slashes. Any error outside the
        /// append, for example a null Program.strNewFolder, is logged by the outer catch.
        /// </summary>
        private void UploadEML(Aspose.Email.MailMessage mess, string dirName)
        {
            //check and create folders
            try
            {
                string filePath = String.Empty;

                // dirName is reduced to a relative path separated by slashes: each '/\' pair and
                // each lone backslash becomes '/', and then one leading and one trailing slash are
                // dropped. \Inbox\Work becomes Inbox/Work.
                string remainderTest = dirName;
                string newFolder = String.Empty;
                newFolder = Program.strNewFolder;
                newFolder = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(newFolder.ToLower());//toTitleCase
                newFolder = newFolder.Replace("/\\", "/");
                newFolder = newFolder.Replace("\\", "/");                
                remainderTest = remainderTest.Replace("/\\", "/");
                remainderTest = remainderTest.Replace("\\", "/");
                if (remainderTest.StartsWith("/")) remainderTest = remainderTest.Substring(1, remainderTest.Length - 1);
                if (remainderTest.EndsWith("/")) remainderTest = remainderTest.Substring(0, remainderTest.Length - 1);
                string[] hold = remainderTest.Split('/');
                string conpath = String.Empty;
                int incr = 0;
                ImapFolderInfo fInfo = null;
                bool isTest = false;

                //in case of first folder selection to dump as the 1st folder name
                if (Program.isNewFolder)
                {
                    // Cleared on first use, so the root-folder check happens once each time
                    // Program.isNewFolder is set; firstFolder also prevents a repeat lookup when
                    // the same root name comes again.
                    Program.isNewFolder = false;
                    // The root name is lower-cased, title-cased and trimmed of outer slashes
                    // before it is compared with firstFolder.
                    String tempRoot = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(Program.strNewFolder.ToLower());
                    tempRoot = TrimSlashes(tempRoot);
                    try
                    {
                        if (tempRoot != firstFolder)
                        {
                            fInfo = Program.client.GetFolderInfo(tempRoot);
                            isTest = true;
                            firstFolder = tempRoot;
                        }
                    }
                    catch { }

                    // The root is created only when this call actually looked it up (isTest) and
                    // found nothing.
                    if ((fInfo == null) && (isTest)) try { Program.client.CreateFolder(tempRoot); } catch { }
                }
                
                foreach (string s in hold)
                {
                    // Each prefix of the source path is checked under the root. Root Backup and
                    // path Inbox/Work give Backup/Inbox and then Backup/Inbox/Work before
                    // title-casing. An empty source path resolves to the root itself, because the
                    // trailing slash is trimmed.
                    conpath = (incr++ == 0) ? s : conpath + "/" + s;
                    filePath = (Program.strNewFolder + "/" + conpath);
                    filePath = filePath.Replace("/\\", "/");
                    filePath = filePath.Replace("\\", "/");
                    // Title-casing is applied to the whole path, root included, after the slash
                    // normalisation.
                    filePath = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(filePath.ToLower());//toTitleCase
                    
                    isTest = false;
                    filePath = TrimSlashes(filePath);
                    try
                    {
                        // secondFolder remembers the last path checked. When consecutive messages
                        // come from the same folder, the lookup is skipped, isTest stays false and
                        // no creation is attempted.
                        if (secondFolder != filePath)
                        {
                            fInfo = Program.client.GetFolderInfo(filePath);
                            isTest = true;
                            secondFolder = filePath;
                        }
                    }
                    catch { }
                    // fInfo can carry over from earlier checks, but creation also requires isTest,
                    // meaning a lookup was made in this iteration.
                    if ((fInfo == null)&&(isTest))
                    {
                        try
                        {
                            Program.client.CreateFolder(filePath);
                        }
                        catch
                        {
                        }
                    }
                }

                // The message goes to the deepest path computed by the loop. A failed append is
                // retried once, and the first exception is logged only if the retry also fails.
                try
                {
                    Program.client.AppendMessage(filePath, mess);
                }
                catch (Exception ex)
                {
                    try
                    {
                        Program.client.AppendMessage(filePath, mess);
                    }
                    catch
                    {
                        File.AppendAllText(Program.LogPATH, ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    File.AppendAllText(Program.LogPATH, ex.ToString());
                }
                catch { }
            }

        }

        /// <summary>
        /// Normalises an IMAP path: backslashes become slashes, each non-overlapping '//' becomes
        /// '/', and one leading and one trailing slash are removed. '/Backup//Inbox/' becomes
        /// 'Backup/Inbox', while a run of three slashes shrinks only to two.
        /// </summary>
        private string TrimSlashes(string str)
        {
            string res = str;
            res = res.Replace("\\", "/");
            res = res.Replace("//", "/");

            if (res.StartsWith("/")) res = res.Substring(1, res.Length - 1);
            if (res.EndsWith("/")) res = res.Substring(0, res.Length - 1);

            return res;
        }
        #endregion

        /// <summary>
        /// Attachment mode writes to a local folder, so the output controls hidden by rdIMap_Click
        /// come back, and AttachmentFilter is shown modally. GenerateAllFiles reads
        /// Program.FileExtension and Program.isAttachmentSingle for this mode.
        /// </summary>
        private void rdExtractAttachment_Click(object sender, EventArgs e)
        {
            txtOutput.Visible = true;
            btnBrowse.Visible = true;

            AttachmentFilter attfilter = new AttachmentFilter();
            attfilter.ShowDialog();
        }

        /// <summary>
        /// timer1 starts enabled with a 500 ms interval, so this fires about half a second after
        /// the form is built. Disabling the timer first stops later ticks, so checkLicense runs
        /// just once more after ConvertForm_Load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            try
            {
                checkLicense();
            }
            catch { }
        }
    }
}

namespace OLMFileExporter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Aspose.Email;
    using Aspose.Email.Mapi;
    using Aspose.Email.Storage.Olm;
    using OLMFileExporter.Properties;

    public class MainForm : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnAddFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeViewLeftMenu;
        private System.Windows.Forms.ToolStripButton btnBuyNow;
        private System.Windows.Forms.ToolStripButton btnSupport;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveChatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuHTML;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem menuICS;
        private System.Windows.Forms.ToolStripMenuItem toolMhtml;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.LinkLabel linkLog;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ImageList imgListAtt;
        private System.Windows.Forms.ImageList imgListMsg;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.PictureBox picAvatar;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.PictureBox picAttachment;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Label lblBCC;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.DataGridViewImageColumn MessageC;
        private System.Windows.Forms.DataGridViewImageColumn AttachmentC;
        private System.Windows.Forms.DataGridViewTextBoxColumn FromC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubjectC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SentC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceivedC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Body;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCM;
        private System.Windows.Forms.DataGridViewTextBoxColumn BCCM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ATTM;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.TextBox lblMess;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnActivateNewFeature;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Panel pnlAtt;

        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                var holder = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
                holder.TrialDays = _trialDays;

                holder.CheckLicense();
                if (!holder.LicensedUser)
                {
                    var nag = new LorsaRix.Common.Gui.frmNag(holder, "http://vendor.example");
                    nag.ShowDialog(this);
                    if (!holder.CheckLicense())
                    {
                        Application.Exit();
                    }

                    if (holder.LicensedUser)
                    {
                        _trialMode = false;
                    }
                }
                else
                {
                    _trialMode = false;
                }
            }
            catch (Exception ex)
            {
                LorsaRix.Common.Gui.GuiException.HandleException(ex);
            }
        }

        private bool _trialMode { get { return Program.isDemo; } set { Program.isDemo = value; } }
        private List<MailMessage> lstMail = new List<MailMessage>();
        private ArrayList arrFiles = new ArrayList();
        private Thread MainThread = null;
        List<FolderInfoClass> lstFolderInfo = new List<FolderInfoClass>();
        OlmStorage storage = null;
        ArrayList arrTree = new ArrayList();
        TreeNode firstNode = null;
        string dst = string.Empty;
        OlmFolder finalFolder = null;
        ArrayList arr = new ArrayList();
        OlmStorage Gstorage = null;
        string nFolder = string.Empty;
        string folderToSearch = string.Empty;
        OlmFolder tempFolder = null;
        string firstFolder = string.Empty;
        string tempSearchFolder = string.Empty;
        int arrIndex = 2;
        string MHeader = string.Empty;
        string MPreview = string.Empty;
        Thread th = null;
        bool isPreview = false;
        private System.ComponentModel.IContainer components = null;

        #region Initialize Variables
        string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;

        #endregion

        #region Constructor

        public MainForm()
        {
            this.InitializeComponent();

            // Get the version number for this application.
            this._version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();

            // Initialize licensing information
            this._productCode = "OlmToPstConverter-V" + this._version;
            this._productName = "lorsaRix OlmToPstConverter";
            this._webSite = "http://vendor.example/";
            this._formCaption = this._productName + " " + this._version + "." +
                                Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            this._companyName = "LorsaRix";
            this._trialDays = 15;

            // Initialize guiexception information
            LorsaRix.Common.Gui.GuiException.ProgramName = "lorsaRix OlmToPstConverter";

        }

        #endregion
        //--------------------- License Reading ----------------
        void ReadEncodedLicenceRead()
        {
            try
            {
                Aspose.Email.License li = new Aspose.Email.License();
                li.SetLicense("Aspose.Email.lic");
            }
            catch
            {
            }
        }
        private void LoadOLM()
        {
            try
            {
                if (treeViewLeftMenu.InvokeRequired)
                {
                    _LoadOLM call = new _LoadOLM(LoadOLM);
                    treeViewLeftMenu.Invoke(call);
                }
                else
                {
                    LoadTreeView();
                }
            }
            catch
            {
            }
        }
        private void LoadPic(int val)
        {
            try
            {
                if (pnlLoading.InvokeRequired)
                {
                    _LoadPic call = new _LoadPic(LoadPic);
                    this.Invoke(call,val);
                }
                else
                {
                    if (val == 1)
                    {
                        pnlLoading.Visible = true;
                    }
                    else
                    {
                        pnlLoading.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        private void LoadMess(string val)
        {
            try
            {
                if (lblMess.InvokeRequired)
                {
                    _LoadMess call = new _LoadMess(LoadMess);
                    this.Invoke(call, val);
                }
                else
                {
                    lblMess.Text = val;
                }
            }
            catch
            {
            }
        }

        private void ReadOLMFolder()
        {
            LoadPic(1);
            OlmStorage storage = null;
            try
            {
                string dst = Program.OLMFile;
                try
                {
                    storage = new OlmStorage(dst);
                }
                catch (Exception ex) 
                {
                    MessageBox.Show(ex.Message);
                }

                if (storage == null)
                {
                    LoadPic(0);
                    return;
                }
                foreach (OlmFolder folder in storage.FolderHierarchy)
                {
                    arrParentNodes.Add(folder);
                    olmClass obj = new olmClass();
                    obj.folder = folder;

                    string pt = folder.Path;
                    if (pt.StartsWith("\\"))
                        pt = pt.Substring(1, pt.Length - 1);

                    if (pt.EndsWith("\\"))
                        pt = pt.Substring(0, pt.Length - 1);
                    obj.path = pt;
                    Program.arrNodes.Add(obj);
                    LoadMess("Loading..." + folder.Path);
                    Thread.Sleep(3);
                    if (folder.SubFolders.Count > 0)
                    {
                        LoadMess("Loading sub folders of " + folder.Name);
                        Thread.Sleep(3);
                        Read_OLM_Sub_Folder(folder);
                    }

                }
                storage.Dispose();
                LoadMess("showing preview... please wait...");
                LoadOLM();
                LoadPic(0);
            }
            catch (Exception Ex)
            {
                try
                {
                    storage.Dispose();
                    storage = null;
                }
                catch { }
            }
        }


        void Read_OLM_Sub_Folder(OlmFolder subFolder)
        {
            foreach (OlmFolder node in subFolder.SubFolders)
            {
                LoadMess("Loading..."+node.Path);

                olmClass obj = new olmClass();
                obj.folder = node;

                string pt = node.Path;
                if (pt.StartsWith("\\"))
                    pt = pt.Substring(1, pt.Length - 1);

                if (pt.EndsWith("\\"))
                    pt = pt.Substring(0, pt.Length - 1);
                obj.path = pt;
                Program.arrNodes.Add(obj);
                Thread.Sleep(3);
                if (node.SubFolders.Count > 0)
                {
                    LoadMess("Loading sub folders of " + node.Name);
                    Thread.Sleep(3);

                    Read_OLM_Sub_Folder(node);
                }
            }                       
        }

        List<OlmFolder> arrParentNodes = new List<OlmFolder>();

        private void LoadTreeView()
        {
            try
            {
                dst = Program.OLMFile;

                treeViewLeftMenu.Nodes.Clear();

                firstNode = treeViewLeftMenu.Nodes.Add("OLM File");
                firstNode.ImageIndex = 6;
                firstNode.Checked = true;
                timer4.Enabled = true;
            }
            catch
            {
                try
                {
                    storage.Dispose();
                    storage = null;
                }
                catch
                {
                }
            }
        }

        private void FillTreeView(OlmFolder subFolder, TreeNode node)
        {
            foreach (OlmFolder folder in subFolder.SubFolders)
            {
                TreeNode nd1 = node.Nodes.Add(folder.Name);
                nd1.Checked = true;
                nd1.ImageIndex = getImageIndex(folder);

                if (folder.HasMessages)
                {
                    nd1.NodeFont = new Font(treeViewLeftMenu.Font, FontStyle.Bold);
                }

                if (folder.SubFolders.Count > 0)
                {
                    FillTreeView(folder, nd1);
                }
            }
        }
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                Program.show = false;
                Program.objMainForm = new MainForm();
                this.Hide();
                Program.objMainForm.Show();
            }
            catch
            {
            }
        }

        private void treeViewLeftMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    Program.selectedPath = e.Node.FullPath;
                }
                catch
                {
                }
                isPreview = false;
                ReadTreeViewItem(string.Empty);
            }
            catch
            {
            }
        }

        private void ReadTreeViewItem(string path)
        {
            try
            {
                Gstorage.Dispose();
            }
            catch
            {
            }
            try
            {
                MainThread.Abort();
            }
            catch
            {
            }
            try
            {
                MainThread = new Thread(() =>
                {
                    Read_Tree_View_Folder();
                });
                MainThread.Start();
            }
            catch
            {
            }
        }

        void Read_Tree_View_Folder()
        {
            try
            {
                Gstorage = new OlmStorage(Program.OLMFile);
                CorePartForReadFile();
                Gstorage.Dispose();
            }
            catch
            {
            }
        }

        private void CorePartForReadFile()
        {
            try
            {
                if (Program.OLMFile == string.Empty)
                {
                    return;
                }
                OlmFolder finalFolder = null;
                arr.Clear();
                arrIndex = 2;
                string[] folders = Program.selectedPath.Split('\\');
                bool istableadd;
                for (int i = 1; i < folders.Length; i++)
                {
                    arr.Add(folders[i].Trim());
                }
                if (arr.Count == 0)
                {
                    return;
                }

                foreach (OlmFolder fld in Gstorage.FolderHierarchy)
                {
                    if (arr[0].ToString().ToLower() == fld.Name.ToLower())
                    {
                        finalFolder = fld;
                        break;
                    }
                }
                if (arr.Count > 1)
                {
                    nFolder = finalFolder.Name;
                    folderToSearch = arr[1].ToString();
                    tempSearchFolder = arr[1].ToString();
                    firstFolder = finalFolder.Name;
                    this.finalFolder = null;
                    getOlmFolder(finalFolder);
                }
                else
                {
                    this.finalFolder = finalFolder;
                }

                if (this.finalFolder == null)
                {
                    return;
                }

                istableadd = false;
                foreach (MapiMessage msge in Gstorage.EnumerateMessages(this.finalFolder))
                {
                    try
                    {
                        if (msge.MessageClass == "IPM.Contact")
                        {
                            if (!istableadd)
                            {
                                istableadd = true;
                                ContactsClass cls = new ContactsClass();
                                cls.Incr = -11;
                                BindGridContacts(cls);
                            }
                            MapiContact mapiContact = null;
                            try
                            {
                                mapiContact = (MapiContact)msge.ToMapiMessageItem();
                            }
                            catch
                            {
                            }

                            ContactsClass clsv = new ContactsClass();
                            string fullname = mapiContact.NameInfo.DisplayName;
                            string company = mapiContact.ProfessionalInfo.CompanyName;
                            string email = string.Empty;
                            string email1 = Convert.ToString(mapiContact.ElectronicAddresses.Email1.EmailAddress);
                            string email2 = Convert.ToString(mapiContact.ElectronicAddresses.Email2.EmailAddress);
                            string email3 = Convert.ToString(mapiContact.ElectronicAddresses.Email3.EmailAddress);
                            if (email1 == null)
                            {
                                email1 = string.Empty;
                            }
                            if (email2 == null)
                            {
                                email2 = string.Empty;
                            }
                            if (email3 == null)
                            {
                                email3 = string.Empty;
                            }
                            if (email1 != string.Empty && email2!= string.Empty && email3!=string.Empty)
                            {
                                email = Convert.ToString(mapiContact.ElectronicAddresses.Email1.EmailAddress) + "  , " + Convert.ToString(mapiContact.ElectronicAddresses.Email2.EmailAddress) + " ,  " + Convert.ToString(mapiContact.ElectronicAddresses.Email3.EmailAddress);
                            }
                            else if (email1 != string.Empty && email2 != string.Empty && email3 == string.Empty)
                            {
                                email = Convert.ToString(mapiContact.ElectronicAddresses.Email1.EmailAddress) + "  , " + Convert.ToString(mapiContact.ElectronicAddresses.Email2.EmailAddress);
                            }
                             else if (email1 != string.Empty && email2 == string.Empty && email3 != string.Empty)
                             {
                                 email = Convert.ToString(mapiContact.ElectronicAddresses.Email1.EmailAddress) + "  , " + Convert.ToString(mapiContact.ElectronicAddresses.Email3.EmailAddress);
                             }
                             else if (email1 == string.Empty && email2 != string.Empty && email3 != string.Empty)
                             {
                                 email = Convert.ToString(mapiContact.ElectronicAddresses.Email2.EmailAddress) + "  , " + Convert.ToString(mapiContact.ElectronicAddresses.Email3.EmailAddress);
                             }
                             else if (email1 != string.Empty && email2 == string.Empty && email3 == string.Empty)
                             {
                                 email = Convert.ToString(mapiContact.ElectronicAddresses.Email1.EmailAddress);
                             }
                             else if (email1 == string.Empty && email2 != string.Empty && email3 == string.Empty)
                             {
                                 email = Convert.ToString(mapiContact.ElectronicAddresses.Email2.EmailAddress);
                             }
                             else if (email1 == string.Empty && email2 == string.Empty && email3 != string.Empty)
                             {
                                 email = Convert.ToString(mapiContact.ElectronicAddresses.Email3.EmailAddress);
                             }
                             else if (email1 == string.Empty && email2 == string.Empty && email3 == string.Empty)
                             {
                                 email = string.Empty;
                             }
                            string jobtitile = mapiContact.ProfessionalInfo.Title;
                            string webpageaddress = mapiContact.PersonalInfo.BusinessHomePage;
                            string businessaddress = mapiContact.PhysicalAddresses.WorkAddress.Address;
                            string businessphoneno = Convert.ToString(mapiContact.Telephones.BusinessTelephoneNumber);
                            string businessphoneno2 = Convert.ToString(mapiContact.Telephones.Business2TelephoneNumber);
                            string businessphonenoFinal = string.Empty;
                            if (businessphoneno == null)
                            {
                                businessphoneno = string.Empty;
                            }
                            if (businessphoneno2 == null)
                            {
                                businessphoneno2 = string.Empty;
                            }
                            if (businessphoneno != string.Empty && businessphoneno2 != string.Empty)
                            {
                                businessphonenoFinal = Convert.ToString(mapiContact.Telephones.BusinessTelephoneNumber) + " , " +
                                                    mapiContact.Telephones.Business2TelephoneNumber;
                            }
                            else if (businessphoneno == string.Empty && businessphoneno2 != string.Empty)
                            {
                                businessphonenoFinal = Convert.ToString(mapiContact.Telephones.Business2TelephoneNumber);
                            }
                            if (businessphoneno != string.Empty && businessphoneno2 == string.Empty)
                            {
                                businessphonenoFinal = Convert.ToString(mapiContact.Telephones.BusinessTelephoneNumber);
                            }
                            string homephneno = mapiContact.Telephones.HomeTelephoneNumber;
                            string homephneno2 = mapiContact.Telephones.Home2TelephoneNumber;

                            if (homephneno == null)
                            {
                                homephneno = string.Empty;
                            }
                            if (homephneno2 == null)
                            {
                                homephneno2 = string.Empty;
                            }
                            string homephonenofinal = string.Empty;
                            if (homephneno != string.Empty && homephneno2 != string.Empty)
                            {
                                homephonenofinal = Convert.ToString(mapiContact.Telephones.HomeTelephoneNumber) + " , " + Convert.ToString(mapiContact.Telephones.Home2TelephoneNumber);
                            }
                            else if (homephneno != string.Empty && homephneno2 == string.Empty)
                            {
                                homephonenofinal = Convert.ToString(mapiContact.Telephones.HomeTelephoneNumber);
                            }
                            else if (homephneno == string.Empty && homephneno2 != string.Empty)
                            {
                                homephonenofinal = Convert.ToString(mapiContact.Telephones.Home2TelephoneNumber);
                            }

                            string businessFaxno = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;

                            string mobileno = mapiContact.Telephones.MobileTelephoneNumber;

                            string homeaddress = mapiContact.PhysicalAddresses.HomeAddress.Address;

                            try
                            {
                                clsv.FullName = fullname.Trim();
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.Company = company.Trim();
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.Email = email;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.JobTitle = jobtitile;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WebPageAddress = webpageaddress;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.BusinessAddress = businessaddress;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.BusinessPhoneNo = businessphonenoFinal;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomePhoneNo = homephonenofinal;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.BusinessFaxNo = businessFaxno;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.BusinessFaxNo = businessFaxno;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.MobilePhoneNo = mobileno;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeAddress = homeaddress;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WorkAddress_City = mapiContact.PhysicalAddresses.WorkAddress.City;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WorkAddress_Address = mapiContact.PhysicalAddresses.WorkAddress.Address;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WorkAddress_Country = mapiContact.PhysicalAddresses.WorkAddress.Country;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WorkAddress_PostalCode = mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WorkAddress_StateOrProvince = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.WorkAddress_Street = mapiContact.PhysicalAddresses.WorkAddress.Street;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.DepartmentName = mapiContact.ProfessionalInfo.DepartmentName;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeAddress_City = mapiContact.PhysicalAddresses.HomeAddress.City;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeAddress_Country = mapiContact.PhysicalAddresses.HomeAddress.Country;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeAddress_PostalCode = mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeAddress_StateOrProvince = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeAddress_Street = mapiContact.PhysicalAddresses.HomeAddress.Street;
                            }
                            catch
                            {
                            }
                            try
                            {
                                clsv.HomeFax = mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
                            }
                            catch
                            {
                            }
                            BindGridContacts(clsv);
                        }
                        else if (msge.MessageClass == "IPM.Appointment")
                        {
                            if (!istableadd)
                            {
                                istableadd = true;
                                CalendarClass cls = new CalendarClass();
                                cls.Incr = -11;
                                BindGridCalendar(cls);
                            }
                            MapiCalendar mapiCalendar = null;
                            try
                            {
                                mapiCalendar = (MapiCalendar)msge.ToMapiMessageItem();
                            }
                            catch
                            {
                            }

                            CalendarClass clsv = new CalendarClass();
                            string Sendername = msge.SenderName;
                            string Subject = mapiCalendar.Subject;
                            if (Sendername == null)
                            {
                                Sendername = msge.SenderEmailAddress;
                            }
                            if (Sendername == null)
                            {
                                Sendername = string.Empty;
                            }
                            if (Subject == null)
                            {
                                Subject = string.Empty;
                            }
                            clsv.SenderName = Sendername;
                            clsv.Subject = Subject;
                            try
                            {
                                clsv.Body = mapiCalendar.Body;
                            }
                            catch { }
                            try
                            {
                                if (clsv.Body == string.Empty || clsv.Body == null)
                                {
                                    clsv.Body = mapiCalendar.BodyHtml;
                                }
                            }
                            catch { }
                            try
                            {
                                if (Program.isTimeZoneUsed)
                                {
                                    clsv.StartDate = mapiCalendar.StartDate.ToLocalTime().AddHours(Program.hour_timezone).AddMinutes(Program.min_timezone).ToString();
                                }
                                else
                                {
                                    clsv.StartDate = mapiCalendar.StartDate.ToLocalTime().ToString();
                                }
                            }
                            catch
                            {
                                try
                                {
                                    clsv.StartDate = mapiCalendar.StartDate.ToString();
                                }
                                catch { }
                            }
                            try
                            {

                                clsv.Location = mapiCalendar.Location;
                            }
                            catch { }
                            try
                            {
                                if (Program.isTimeZoneUsed)
                                {
                                    clsv.EndDate = mapiCalendar.EndDate.ToLocalTime().AddHours(Program.hour_timezone).AddMinutes(Program.min_timezone).ToString();
                                }
                                else
                                {
                                    clsv.EndDate = mapiCalendar.EndDate.ToLocalTime().ToString();

                                }
                            }
                            catch
                            {
                                try
                                {
                                    clsv.EndDate = mapiCalendar.EndDate.ToString();
                                }
                                catch { }
                            }
                            BindGridCalendar(clsv);
                        }

                        else if (msge.MessageClass == "IPM.Task")
                        {
                            if (!istableadd)
                            {
                                istableadd = true;
                                TasksClass cls = new TasksClass();
                                cls.Incr = -11;
                                BindGridTasks(cls);
                            }
                            MapiTask mapiTask = null;
                            try
                            {
                                mapiTask = (MapiTask)msge.ToMapiMessageItem();
                            }
                            catch
                            {
                            }
                            string Sendername = string.Empty;
                            string Senderemail = string.Empty;
                            string Subject = string.Empty;
                            try
                            {
                                Sendername = msge.SenderName.Trim();
                            }
                            catch { }
                            try
                            {
                                Senderemail = msge.DisplayTo;
                            }
                            catch
                            { }
                            try
                            {
                                Subject = mapiTask.Subject.Trim();
                            }
                            catch { }

                            if (Sendername == null)
                            {
                                Sendername = string.Empty;
                            }
                            if (Senderemail == null)
                            {
                                Senderemail = string.Empty;
                            }
                            if (Subject == string.Empty)
                            {
                                Subject = string.Empty;
                            }
                            TasksClass clsv = new TasksClass();
                            clsv.SenderName = Sendername;
                            clsv.Subject = Subject;
                            try
                            {
                                clsv.Body = mapiTask.Body;
                            }
                            catch { }
                            try
                            {
                                if (clsv.Body == null || clsv.Body == string.Empty)
                                {
                                    clsv.Body = mapiTask.BodyHtml;
                                }
                            }
                            catch { }
                            try
                            {
                                clsv.StartDate = mapiTask.StartDate.ToString();
                            }
                            catch { }
                            try
                            {
                                clsv.EndDate = mapiTask.DueDate.ToString();
                            }
                            catch { }
                            BindGridTasks(clsv);
                        }
                        else if (msge.MessageClass == "IPM.StickyNote")
                        {
                            if (!istableadd)
                            {
                                istableadd = true;
                                NotesClass cls = new NotesClass();
                                cls.Incr = -11;
                                BindGridNotes(cls);
                            }
                            MapiNote mapiNote = null;
                            try
                            {
                                mapiNote = (MapiNote)msge.ToMapiMessageItem();
                            }
                            catch
                            {
                            }

                            NotesClass clsv = new NotesClass();
                            string Subject = mapiNote.Subject;
                            if (Subject == null)
                            {
                                Subject = string.Empty;
                            }
                            clsv.Subject = Subject;
                            try
                            {
                                clsv.Body = mapiNote.Body;
                            }
                            catch { }
                            try
                            {
                                if (clsv.Body == string.Empty || clsv.Body == null)
                                {
                                    clsv.Body = mapiNote.BodyHtml;
                                }
                            }
                            catch { }
                            try
                            {
                                clsv.CreationDate = mapiNote.CreationDate.ToString();
                            }
                            catch { }
                            BindGridNotes(clsv);
                        }
                        else
                        {
                            if (!istableadd)
                            {
                                istableadd = true;
                                InBoxJournalClass cls = new InBoxJournalClass();
                                cls.Incr = -11;
                                BindGridInboxJournal(cls);
                            }
                            MailMessage mymsg = msge.ToMailMessage(new MailConversionOptions());

                            InBoxJournalClass obj = new InBoxJournalClass();
                            try
                            {
                                obj.Subject = mymsg.Subject;
                            }
                            catch { }
                            try
                            {
                                obj.Body = mymsg.HtmlBody;
                            }
                            catch { }
                            try
                            {
                                if (obj.Body.Trim() == string.Empty)
                                {
                                    obj.Body = mymsg.Body;
                                }
                            }
                            catch { }
                            try
                            {
                                obj.From = mymsg.Sender.Address;
                            }
                            catch { }
                            try
                            {
                                if (string.IsNullOrEmpty(obj.From))
                                {
                                    obj.From = mymsg.From.Address;
                                }
                            }
                            catch { }
                            try
                            {
                                if (obj.From == string.Empty)
                                {
                                    obj.From = mymsg.Sender.OriginalAddressString;
                                }
                            }
                            catch { }
                            try
                            {
                                obj.To = mymsg.To[0].Address;
                            }
                            catch { }
                            try
                            {
                                obj.DDate = Convert.ToDateTime(mymsg.Headers.Get("Date")).ToString("dd-MM-yyyy HH:mm");
                            }
                            catch
                            {
                            }
                            try
                            {
                                obj.SentDate = mymsg.Date.ToString("dd-MM-yyyy HH:mm");
                            }
                            catch { }
                            try
                            {
                                string strTo = string.Empty;
                                MailAddressCollection addrsCollection = mymsg.CC;

                                foreach (MailAddress addr2 in addrsCollection)
                                {
                                    strTo += addr2.Address.Trim() + ";";
                                }

                                if (strTo.EndsWith(";"))
                                {
                                    strTo = strTo.Substring(0, strTo.Length - 1);
                                }
                                obj.CC = strTo;
                            }
                            catch { }

                            try
                            {
                                string strTo = string.Empty;
                                MailAddressCollection addrsCollection = mymsg.Bcc;

                                foreach (MailAddress addr2 in addrsCollection)
                                {
                                    strTo += addr2.Address.Trim() + ";";
                                }

                                if (strTo.EndsWith(";"))
                                {
                                    strTo = strTo.Substring(0, strTo.Length - 1);
                                }
                                obj.BCC = strTo;
                            }
                            catch { }

                            try
                            {
                                int k = mymsg.Attachments.Count;
                                if (k > 0)
                                {
                                    AttachmentCollection attachments = mymsg.Attachments;
                                    StringBuilder builder = new StringBuilder();
                                    foreach (Attachment attachment2 in attachments)
                                    {
                                        builder.Append(attachment2.Name);
                                        builder.Append(";");
                                    }
                                    obj.ATT = builder.ToString();
                                }
                                else
                                {
                                    obj.ATT = string.Empty;
                                }
                            }
                            catch { }
                            try
                            {
                                MapiProperty prop = msge.Properties[MapiPropertyTag.PR_MESSAGE_SIZE];
                                obj.Size = FileSizeFormatter.FormatSize(BitConverter.ToInt32(prop.Data, 0));
                            }
                            catch { }
                            BindGridInboxJournal(obj);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }      

        private int getImageIndex(OlmFolder fld)
        {
            try
            {
                if (fld.Name.ToLower().Contains("contact") || fld.Name.ToLower().Contains("address"))
                    return 6;
                if (fld.Name.ToLower().Contains("calendar"))
                    return 7;
            }
            catch
            {
            }
            try
            {
                foreach (MapiMessage msge in storage.EnumerateMessages(fld))
                {
                    try
                    {
                        if (msge.MessageClass == "IPM.Contact")
                            return 6;
                        else if (msge.MessageClass == "IPM.Appointment")
                            return 7;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            return 5;
        }

        private void getOlmFolder(OlmFolder subFolder)
        {
            try
            {
                foreach (OlmFolder folder in subFolder.SubFolders)
                {
                    if (folder.Name.ToLower() == folderToSearch.ToLower())
                    {
                        tempFolder = folder;
                        if (firstFolder != string.Empty)
                        {
                            tempSearchFolder = firstFolder + "\\" + folder.Name;
                            firstFolder = string.Empty;
                        }
                        else
                        {
                            tempSearchFolder = tempSearchFolder + "\\" + folder.Name;
                        }
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                try
                {
                }
                catch
                {
                }
            }
            try
            {                
                if (tempSearchFolder.ToLower() == Program.selectedPath.ToLower().Replace("olm file\\",string.Empty))
                {
                    finalFolder = tempFolder;
                    return;
                }

                folderToSearch = arr[arrIndex++].ToString();                
                getOlmFolder(tempFolder);                
            }
            catch (Exception Ex)
            {
                try
                {

                }
                catch
                {
                }
            }
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DisplayMessageDetails(e.RowIndex);
            }
            catch
            {
            }
        }

        private void DisplayMessageDetails(int Index)
        {
            try
            {
                if (webBrowser1.InvokeRequired)
                {
                    _DisplayMessageDetails call = new _DisplayMessageDetails(DisplayMessageDetails);
                    this.Invoke(call, Index);
                }
                else
                {
                    SetMapiProperties(Index);
                }
            }
            catch
            {
            }
        }

        private void SetMapiProperties(int RowIndex)
        {
            try
            {
                DataGridViewRow row = this.dataGridView1.Rows[RowIndex];
                if (dataGridView1.Columns.Count <= 8)
                {
                    string strBody = string.Empty;
                    #region MAPI
                    try
                    {
                        strBody = dataGridView1.Rows[RowIndex].Cells["Body"].Value.ToString();
                    }
                    catch { }
                    webBrowser1.Navigate("about:blank");
                    webBrowser1.Document.OpenNew(false);
                    webBrowser1.Document.Write(new Ganss.Xss.HtmlSanitizer().SanitizeDocument(strBody));
                    webBrowser1.Refresh();

                    string s1 = string.Empty;
                    string s2 = string.Empty;
                    string s3 = string.Empty;
                    string s4 = string.Empty;
                    string s5 = string.Empty;

                    lblDate.Visible = false;
                    picAttachment.Visible = false;
                    lblAttachment.Visible = false;
                    try
                    {
                        s1 = "Subject:- " + dataGridView1.Rows[RowIndex].Cells["Subject"].Value.ToString();
                    }
                    catch { }

                    try
                    {
                        s2 = "Sender Name:- " + dataGridView1.Rows[RowIndex].Cells["SenderName"].Value.ToString();
                    }
                    catch { }

                    try
                    {
                        s3 = "Start Date:- " + dataGridView1.Rows[RowIndex].Cells["StartDate"].Value.ToString();
                    }
                    catch
                    {
                        try
                        {
                            s3 = "Creation Date:- " + dataGridView1.Rows[RowIndex].Cells["CreationDate"].Value.ToString();
                        }
                        catch { }
                    }

                    try
                    {
                        s4 = "End Date:- " + dataGridView1.Rows[RowIndex].Cells["EndDate"].Value.ToString();
                    }
                    catch { }
                    try
                    {
                        s5 = "Location:- " + dataGridView1.Rows[RowIndex].Cells["Location"].Value.ToString();
                    }
                    catch { }
                    lblFrom.Visible = true;
                    lblTo.Visible = true;
                    lblCC.Visible = true;
                    lblBCC.Visible = true;
                    lblSubject.Visible = true;
                    lblFrom.Text = s2;
                    lblTo.Text = s3;
                    lblCC.Text = s4;
                    lblBCC.Text = s5;
                    lblSubject.Text = s1;
                    #endregion

                }
                else if(dataGridView1.Columns.Count > 12)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<body style=\"background-color:#FFFFFF; font-size:small;\"><table border=1 cellpadding=5 cellspacing=5 width=\"100%\" style=\"font-family:arial;\" >");

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["FullName"].Value)))
                    {
                        sb.Append("<tr>");
                        sb.Append("<td>");
                        sb.Append("FullName:- " + Convert.ToString(row.Cells["FullName"].Value));
                        sb.Append("</td>");
                        sb.Append("</tr>");
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["Company"].Value)))
                    {
                        sb.Append("<tr>");
                        sb.Append("<td>");
                        sb.Append("Company:- " + Convert.ToString(row.Cells["Company"].Value));
                        sb.Append("</td>");
                        sb.Append("</tr>");
                    }

                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["Email"].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Email:- " + Convert.ToString(row.Cells["Email"].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }

                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["JobTitle"].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Job Title:- " + Convert.ToString(row.Cells["JobTitle"].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["WebPageAddress"].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Web Page Address:- " + Convert.ToString(row.Cells["WebPageAddress"].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }

                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[6].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Business Address:- " + Convert.ToString(row.Cells[6].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[7].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Business Phone No:- " + Convert.ToString(row.Cells[7].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[8].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("HomePhoneNo:- " + Convert.ToString(row.Cells[8].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[9].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("BusinessFaxNo:- " + Convert.ToString(row.Cells[9].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[10].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("MobilePhoneNo:- " + Convert.ToString(row.Cells[10].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[11].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("HomeAddress:- " + Convert.ToString(row.Cells[11].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }

                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[12].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Work Address City:- " + Convert.ToString(row.Cells[12].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[13].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Work Address:- " + Convert.ToString(row.Cells[13].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[14].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Work Address Country:- " + Convert.ToString(row.Cells[14].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[15].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Work Address Postal Code:- " + Convert.ToString(row.Cells[15].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[16].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Work Address State:- " + Convert.ToString(row.Cells[16].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[17].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Work Address Street:- " + Convert.ToString(row.Cells[17].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[18].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Department:- " + Convert.ToString(row.Cells[18].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[19].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Home Address City:- " + Convert.ToString(row.Cells[19].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[20].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Home Address Country:- " + Convert.ToString(row.Cells[20].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[21].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Home Address Postal Code:- " + Convert.ToString(row.Cells[21].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[22].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Home Address State:- " + Convert.ToString(row.Cells[22].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[23].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Home Address Street:- " + Convert.ToString(row.Cells[23].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[24].Value)))
                {
                    sb.Append("<tr>");
                    sb.Append("<td>");
                    sb.Append("Home Fax:- " + Convert.ToString(row.Cells[24].Value));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }

                sb.Append("</table></body>");

                webBrowser1.Navigate("about:blank");
                webBrowser1.Document.OpenNew(false);
                webBrowser1.Document.Write(sb.ToString());
                webBrowser1.Refresh();
            }
            else
            {
                lblDate.Visible = true;
                lblFrom.Visible = true;
                lblTo.Visible = true;
                lblCC.Visible = true;
                lblBCC.Visible = true;
                lblSubject.Visible = true;
                picAttachment.Visible = true;
                lblAttachment.Visible = true;
                string strBody = string.Empty;
                try
                {
                    strBody = dataGridView1.Rows[RowIndex].Cells["Body"].Value.ToString();
                }
                catch { }
                string SubjectC = string.Empty;
                try
                {
                    SubjectC = dataGridView1.Rows[RowIndex].Cells["SubjectC"].Value.ToString();
                }
                catch { }
                string ReceivedC = string.Empty;
                try
                {
                    ReceivedC = dataGridView1.Rows[RowIndex].Cells["ReceivedC"].Value.ToString();
                }
                catch { }

                string ToC = string.Empty;
                try
                {
                    ToC = dataGridView1.Rows[RowIndex].Cells["ToC"].Value.ToString();
                }
                catch { }
                string FromC = string.Empty;
                try
                {
                    FromC = dataGridView1.Rows[RowIndex].Cells["FromC"].Value.ToString();
                }
                catch { }
                string CCM = string.Empty;
                try
                {
                    CCM = dataGridView1.Rows[RowIndex].Cells["CCM"].Value.ToString();
                }
                catch { }
                string BCCM = string.Empty;
                try
                {
                    BCCM = dataGridView1.Rows[RowIndex].Cells["BCCM"].Value.ToString();
                }
                catch { }
                string ATTM = string.Empty;
                try
                {
                    ATTM = dataGridView1.Rows[RowIndex].Cells["ATTM"].Value.ToString();
                }
                catch { }
                MPreview = strBody;
                webBrowser1.Navigate("about:blank");
                webBrowser1.Document.OpenNew(false);
                webBrowser1.Document.Write(new Ganss.Xss.HtmlSanitizer().SanitizeDocument(strBody));
                webBrowser1.Refresh();

                try
                {
                    lblDate.Text = "Received Date:- " + ReceivedC;
                }
                catch { }
                try
                {
                    lblTo.Text = "To:-" + ToC;
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(FromC))
                    {
                        lblFrom.Text = FromC;
                    }
                }
                catch { }
                try
                {
                    lblSubject.Text = "Sub:- " + SubjectC;
                }
                catch { }
                try
                {
                    lblCC.Text = "CC:- " + CCM;
                }
                catch { }
                try
                {
                    lblBCC.Text = "BCC:- " + BCCM;
                }
                catch { }
                try
                {
                    string Attachments = "Attachments:- " + Environment.NewLine;
                    lblAttachment.Text = Attachments;
                    pnlAtt.Controls.Clear();
                    string[] ms = ATTM.Split(';');
                    int Ct = 10;
                    foreach (string s in ms)
                    {
                        if (s.Trim() == string.Empty)
                        {
                            continue;
                        }
                        PictureBox bx = new PictureBox();
                        bx.Name = "pictureBox";
                        bx.Size = new Size(16, 16);
                        bx.Location = new Point(71, Ct);
                        Label lbl = new Label();
                        lbl.Size = new Size(200, 20);
                        lbl.Location = new Point(92, Ct);
                        lbl.Text = s;

                        pnlAtt.Controls.Add(lbl);
                        Ct = Ct + 24;
                        string ext = Path.GetExtension(s).ToLower().Trim();
                        if (ext == ".pdf")
                        {
                            bx.Image = Resources.pdf;
                        }
                        else if (ext == ".rar" || ext == ".zip")
                        {
                            bx.Image = Resources.zip;
                        }
                        else if (ext == ".doc" || ext == ".docx")
                        {
                            bx.Image = Resources.doc;
                        }
                        else if (ext == ".xls" || ext == ".xlsx")
                        {
                            bx.Image = Resources.xls;
                        }
                        else if (ext == ".eml" || ext == ".msg")
                        {
                            bx.Image = Resources.eml;
                        }
                        else if (ext == ".png" || ext == ".jpg" || ext == ".jpe" || ext == ".bmp" || ext == ".gif" || ext == ".tif")
                        {
                            bx.Image = Resources.png;
                        }
                        else if (ext == ".txt")
                        {
                            bx.Image = Resources.txt;
                        }
                        else if (ext == ".ppt" || ext == ".pptx")
                        {
                            bx.Image = Resources.ppt;
                        }
                        else
                        {
                            bx.Image = Resources.attR;
                        }



                        pnlAtt.Controls.Add(bx);


                    }
                }
                catch
                {
                }
            }
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!Program.show)
                {
                    timer1.Enabled = false;
                    try
                    {
                        th.Abort();
                    }
                    catch
                    {
                    }
                    BrowseForm obj = new BrowseForm(this);
                    obj.ShowDialog();
                    if (Program.show)
                    {
                        timer2.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Program.OLMFile != string.Empty && Program.show)
                {
                    timer2.Enabled = false;
                    th = new Thread(ReadOLMFolder);
                    th.Start();                    
                }
            }
            catch
            {
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = false;
            foreach (treeViewClass obj in arrTree)
            {
                TreeNode tr = obj.treeNode;
                OlmFolder fld = obj.Folder;
                FillTreeView(fld, tr);
            }
            treeViewLeftMenu.ExpandAll();
            treeViewLeftMenu.Nodes[0].EnsureVisible();
          
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            timer4.Enabled = false;
            try
            {
                storage = new OlmStorage(dst);
            }
            catch
            {
            }
            int Ct = 10;
            if (arrParentNodes.Count < 10)
            {
                Ct = arrParentNodes.Count;
            }
            for (int i = 0; i < Ct; i++)
            {
                OlmFolder folder = arrParentNodes[i];

                TreeNode nd1 = firstNode.Nodes.Add(folder.Name, folder.Name);
                nd1.Checked = true;
                nd1.ImageIndex = getImageIndex(folder);
                if (folder.HasMessages)
                {
                    nd1.NodeFont = new Font(treeViewLeftMenu.Font, FontStyle.Bold);
                }
                if (folder.SubFolders.Count > 0)
                {
                    treeViewClass obj = new treeViewClass();
                    obj.Folder = folder;
                    obj.treeNode = nd1;
                    arrTree.Add(obj);                    
                }
                nd1.Checked = true;
            }
            treeViewLeftMenu.ExpandAll();
            treeViewLeftMenu.Nodes[0].EnsureVisible();
            if (arrParentNodes.Count > 10)
            {
                timer5.Enabled = true;
            }
            else
            {
                timer3.Enabled = true;
                storage.Dispose();
            }

        }

        private void timer5_Tick(object sender, EventArgs e)
        {
            timer5.Enabled = false;
            for (int i = 10; i < arrParentNodes.Count; i++)
            {
                OlmFolder folder = arrParentNodes[i];

                TreeNode nd1 = firstNode.Nodes.Add(folder.Name, folder.Name);
                nd1.Checked = true;
                nd1.ImageIndex = getImageIndex(folder);
                if (folder.HasMessages)
                {
                    nd1.NodeFont = new Font(treeViewLeftMenu.Font, FontStyle.Bold);
                }
                if (folder.SubFolders.Count > 0)
                {
                    treeViewClass obj = new treeViewClass();
                    obj.Folder = folder;
                    obj.treeNode = nd1;
                    arrTree.Add(obj);
                }
                nd1.Checked = true;
            }
            treeViewLeftMenu.ExpandAll();
            treeViewLeftMenu.Nodes[0].EnsureVisible();
            timer3.Enabled = true;
            storage.Dispose();
        }

        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            int rowCt = 1;
            foreach (DataGridViewRow vr in dataGridView1.Rows)
            {
                vr.Cells[1].Value = rowCt.ToString();
                rowCt++;
            }
        }

        private void BindGridContacts(ContactsClass obj)
        {
            try
            {
                if (dataGridView1.InvokeRequired)
                {
                    _BindGridContacts call = new _BindGridContacts(BindGridContacts);
                    this.Invoke(call, obj);
                }
                else
                {
                    if (obj.Incr == -11)
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            int Ct = dataGridView1.Columns.Count - 2;
                            for (int i = 0; i < Ct; i++)
                            {
                                dataGridView1.Columns.RemoveAt(2);
                            }
                        }
                        catch { }
                        MakeContactDatatable();
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return;
                        }
                        dataGridView1.Rows.Add();
                        int intC = dataGridView1.Rows.Count;
                        dataGridView1.Rows[intC - 1].Cells["FolderType"].Value = "Contacts";
                        dataGridView1.Rows[intC - 1].Cells["FullName"].Value = obj.FullName;
                        dataGridView1.Rows[intC - 1].Cells["Company"].Value = obj.Company;
                        dataGridView1.Rows[intC - 1].Cells["Email"].Value = obj.Email;
                        dataGridView1.Rows[intC - 1].Cells["JobTitle"].Value = obj.JobTitle;
                        dataGridView1.Rows[intC - 1].Cells["WebPageAddress"].Value = obj.WebPageAddress;
                        dataGridView1.Rows[intC - 1].Cells["BusinessAddress"].Value = obj.BusinessAddress;
                        dataGridView1.Rows[intC - 1].Cells["BusinessPhoneNo"].Value = obj.BusinessPhoneNo;
                        dataGridView1.Rows[intC - 1].Cells["HomePhoneNo"].Value = obj.HomePhoneNo;
                        dataGridView1.Rows[intC - 1].Cells["BusinessFaxNo"].Value = obj.BusinessFaxNo;
                        dataGridView1.Rows[intC - 1].Cells["MobilePhoneNo"].Value = obj.MobilePhoneNo;
                        dataGridView1.Rows[intC - 1].Cells["HomeAddress"].Value = obj.HomeAddress;
                        dataGridView1.Rows[intC - 1].Cells["WorkAddress_City"].Value = obj.WorkAddress_City;
                        dataGridView1.Rows[intC - 1].Cells["WorkAddress_Address"].Value = obj.WorkAddress_Address;
                        dataGridView1.Rows[intC - 1].Cells["WorkAddress_Country"].Value = obj.WorkAddress_Country;
                        dataGridView1.Rows[intC - 1].Cells["WorkAddress_PostalCode"].Value = obj.WorkAddress_PostalCode;
                        dataGridView1.Rows[intC - 1].Cells["WorkAddress_StateOrProvince"].Value = obj.WorkAddress_StateOrProvince;
                        dataGridView1.Rows[intC - 1].Cells["WorkAddress_Street"].Value = obj.WorkAddress_Street;                        
                        dataGridView1.Rows[intC - 1].Cells["DepartmentName"].Value = obj.DepartmentName;                        
                        dataGridView1.Rows[intC - 1].Cells["HomeAddress_City"].Value = obj.HomeAddress_City;
                        dataGridView1.Rows[intC - 1].Cells["HomeAddress_Country"].Value = obj.HomeAddress_Country;
                        dataGridView1.Rows[intC - 1].Cells["HomeAddress_PostalCode"].Value = obj.HomeAddress_PostalCode;
                        dataGridView1.Rows[intC - 1].Cells["HomeAddress_StateOrProvince"].Value = obj.HomeAddress_StateOrProvince;
                        dataGridView1.Rows[intC - 1].Cells["HomeAddress_Street"].Value = obj.HomeAddress_Street;
                        dataGridView1.Rows[intC - 1].Cells["HomeFax"].Value = obj.HomeFax;
                        dataGridView1.Rows[intC - 1].Cells["MessageC"].Value = Resources.contacts;
                        splitContainer3.Panel1Collapsed = true;
                        try
                        {
                            if (!isPreview)
                            {
                                DisplayMessageDetails(0);
                                isPreview = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                 
                }
            }
            catch
            {
            }
        }

        private void BindGridInboxJournal(InBoxJournalClass obj)
        {
            try
            {
                if (dataGridView1.InvokeRequired)
                {
                    _BindGridInboxJournal call = new _BindGridInboxJournal(BindGridInboxJournal);
                    this.Invoke(call, obj);
                }
                else
                {
                    if (obj.Incr == -11)
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            int Ct = dataGridView1.Columns.Count - 2;
                            for (int i = 0; i < Ct; i++)
                            {
                                dataGridView1.Columns.RemoveAt(2);
                            }
                        }
                        catch { }
                        MakeInboxDatatable();
                        splitContainer3.Panel1Collapsed = false;
                        
                    }
                    else
                    {
                        if (obj == null || (obj.To.Trim() == string.Empty && obj.Subject.Trim() == string.Empty && obj.From.Trim() == string.Empty))
                        {
                            return;
                        }
                        dataGridView1.Rows.Add();
                        int intC = dataGridView1.Rows.Count;
                        dataGridView1.Rows[intC - 1].Cells["ToC"].Value = obj.To;
                        dataGridView1.Rows[intC - 1].Cells["SubjectC"].Value = obj.Subject;
                        dataGridView1.Rows[intC - 1].Cells["FromC"].Value = obj.From;
                        dataGridView1.Rows[intC - 1].Cells["Body"].Value = obj.Body;
                        dataGridView1.Rows[intC - 1].Cells["ReceivedC"].Value = obj.DDate;
                        dataGridView1.Rows[intC - 1].Cells["SentC"].Value = obj.SentDate;
                        dataGridView1.Rows[intC - 1].Cells["SizeC"].Value = obj.Size;
                        dataGridView1.Rows[intC - 1].Cells["CCM"].Value = obj.CC;
                        dataGridView1.Rows[intC - 1].Cells["BCCM"].Value = obj.BCC;
                        dataGridView1.Rows[intC - 1].Cells["ATTM"].Value = obj.ATT;
                        if (obj.ATT != string.Empty)
                        {
                            dataGridView1.Rows[intC - 1].Cells["AttachmentC"].Value = Resources.attR;
                        }
                        else
                        {
                            dataGridView1.Rows[intC - 1].Cells["AttachmentC"].Value = Resources.blank;
                        }
                        try
                        {
                            if (!isPreview)
                            {
                                DisplayMessageDetails(0);
                                isPreview = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void BindGridCalendar(CalendarClass obj)
        {
            try
            {
                if (dataGridView1.InvokeRequired)
                {
                    _BindGridCalendar call = new _BindGridCalendar(BindGridCalendar);
                    this.Invoke(call, obj);
                }
                else
                {
                    if (obj.Incr == -11)
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            int Ct = dataGridView1.Columns.Count - 2;
                            for (int i = 0; i < Ct; i++)
                            {
                                dataGridView1.Columns.RemoveAt(2);
                            }
                        }
                        catch { }
                        splitContainer3.Panel1Collapsed = false;
                        MakecalendarDatatable();
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return;
                        }
                        dataGridView1.Rows.Add();
                        int intC = dataGridView1.Rows.Count;
                        dataGridView1.Rows[intC - 1].Cells["SenderName"].Value = obj.SenderName;
                        dataGridView1.Rows[intC - 1].Cells["Subject"].Value = obj.Subject;
                        dataGridView1.Rows[intC - 1].Cells["Body"].Value = obj.Body;
                        dataGridView1.Rows[intC - 1].Cells["StartDate"].Value = obj.StartDate;
                        dataGridView1.Rows[intC - 1].Cells["EndDate"].Value = obj.EndDate;
                        dataGridView1.Rows[intC - 1].Cells["Location"].Value = obj.Location;
                        dataGridView1.Rows[intC - 1].Cells["MessageC"].Value = Resources.calendars;
                        try
                        {
                            if (!isPreview)
                            {
                                DisplayMessageDetails(0);
                                isPreview = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void BindGridTasks(TasksClass obj)
        {
            try
            {
                if (dataGridView1.InvokeRequired)
                {
                    _BindGridTasks call = new _BindGridTasks(BindGridTasks);
                    this.Invoke(call, obj);
                }
                else
                {
                    if (obj.Incr == -11)
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            int Ct = dataGridView1.Columns.Count - 2;
                            for (int i = 0; i < Ct; i++)
                            {
                                dataGridView1.Columns.RemoveAt(2);
                            }
                        }
                        catch { }
                        splitContainer3.Panel1Collapsed = false;
                        dataGridView1.Columns.Add("Subject", "Subject");
                        dataGridView1.Columns.Add("StartDate", "StartDate");
                        dataGridView1.Columns.Add("EndDate", "EndDate");
                        dataGridView1.Columns.Add("SenderName", "SenderName");
                        dataGridView1.Columns.Add("Body", "Body");
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return;
                        }
                        dataGridView1.Rows.Add();
                        int intC = dataGridView1.Rows.Count;
                        dataGridView1.Rows[intC - 1].Cells["SenderName"].Value = obj.SenderName;
                        dataGridView1.Rows[intC - 1].Cells["Subject"].Value = obj.Subject;
                        dataGridView1.Rows[intC - 1].Cells["Body"].Value = obj.Body;
                        dataGridView1.Rows[intC - 1].Cells["StartDate"].Value = obj.StartDate;
                        dataGridView1.Rows[intC - 1].Cells["EndDate"].Value = obj.EndDate;
                        try
                        {
                            if (!isPreview)
                            {
                                DisplayMessageDetails(0);
                                isPreview = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void BindGridNotes(NotesClass obj)
        {
            try
            {
                if (dataGridView1.InvokeRequired)
                {
                    _BindGridNotes call = new _BindGridNotes(BindGridNotes);
                    this.Invoke(call, obj);
                }
                else
                {
                    if (obj.Incr == -11)
                    {
                        dataGridView1.Rows.Clear();
                        try
                        {
                            int Ct = dataGridView1.Columns.Count - 2;
                            for (int i = 0; i < Ct; i++)
                            {
                                dataGridView1.Columns.RemoveAt(2);
                            }
                        }
                        catch { }
                        splitContainer3.Panel1Collapsed = false;
                        dataGridView1.Columns.Add("Subject", "Subject");
                        dataGridView1.Columns.Add("CreationDate", "CreationDate");
                        dataGridView1.Columns.Add("Body", "Body");
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return;
                        }
                        dataGridView1.Rows.Add();
                        int intC = dataGridView1.Rows.Count;
                        dataGridView1.Rows[intC - 1].Cells["Subject"].Value = obj.Subject;
                        dataGridView1.Rows[intC - 1].Cells["Body"].Value = obj.Body;
                        dataGridView1.Rows[intC - 1].Cells["CreationDate"].Value = obj.CreationDate;
                        try
                        {
                            if (!isPreview)
                            {
                                DisplayMessageDetails(0);
                                isPreview = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var holder = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            holder.TrialDays = _trialDays;

            holder.CheckLicense();
            var about = new LorsaRix.Common.Gui.frmAbout(_productName, _formCaption, _companyName, _webSite, "info@vendor.example", "sales@vendor.example", holder.AdditionalInfo);
            about.ShowDialog(this);
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var holder = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
            holder.TrialDays = this._trialDays;

            var about = new LorsaRix.Common.Gui.frmRegistration(holder);
            about.ShowDialog(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch
            {
            }
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/");
            }
            catch
            {
            }
        }

        private void liveChatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch
            {
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.isDemo)
                {
                    System.Diagnostics.Process.Start("http://www.vendor.example/");
                }
                Environment.Exit(0);
            }
            catch
            {
            }
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            var holder = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
            holder.TrialDays = this._trialDays;

            var about = new LorsaRix.Common.Gui.frmRegistration(holder);
            about.ShowDialog(this);
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/");
            }
            catch
            {
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Gstorage.Dispose();
            }
            catch { }
            try
            {
                MainThread.Abort();
            }
            catch
            {
            }
            try
            {
                treeViewLeftMenu.Nodes.Clear();
                TreeNode firstNode = treeViewLeftMenu.Nodes.Add("Select OLM File");
                firstNode.ImageIndex = 6;
                firstNode.Checked = true;
            }
            catch
            {
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Program.isDemo)
                {
                    System.Diagnostics.Process.Start("http://www.vendor.example/");
                }
                Environment.Exit(0);
            }
            catch
            {
            }
        }

        public void MakeContactDatatable()
        {
            try
            {
                if (!dataGridView1.Columns.Contains("FullName"))
                {
                    dataGridView1.Columns.Add("FullName", "FullName");
                }
                if (!dataGridView1.Columns.Contains("Company"))
                {
                    dataGridView1.Columns.Add("Company", "Company");
                }
                if (!dataGridView1.Columns.Contains("Email"))
                {
                    dataGridView1.Columns.Add("Email", "Email");
                }
                if (!dataGridView1.Columns.Contains("JobTitle"))
                {
                    dataGridView1.Columns.Add("JobTitle", "JobTitle");
                }
                if (!dataGridView1.Columns.Contains("WebPageAddress"))
                {
                    dataGridView1.Columns.Add("WebPageAddress", "WebPageAddress");
                }
                if (!dataGridView1.Columns.Contains("BusinessAddress"))
                {
                    dataGridView1.Columns.Add("BusinessAddress", "BusinessAddress");
                }
                if (!dataGridView1.Columns.Contains("BusinessPhoneNo"))
                {
                    dataGridView1.Columns.Add("BusinessPhoneNo", "BusinessPhoneNo");
                }
                if (!dataGridView1.Columns.Contains("HomePhoneNo"))
                {
                    dataGridView1.Columns.Add("HomePhoneNo", "HomePhoneNo");
                }
                if (!dataGridView1.Columns.Contains("BusinessFaxNo"))
                {
                    dataGridView1.Columns.Add("BusinessFaxNo", "BusinessFaxNo");
                }

                if (!dataGridView1.Columns.Contains("MobilePhoneNo"))
                {
                    dataGridView1.Columns.Add("MobilePhoneNo", "MobilePhoneNo");
                }
                if (!dataGridView1.Columns.Contains("HomeAddress"))
                {
                    dataGridView1.Columns.Add("HomeAddress", "HomeAddress");
                }

                if (!dataGridView1.Columns.Contains("WorkAddress_City"))
                {
                    dataGridView1.Columns.Add("WorkAddress_City", "WorkAddress_City");
                }
                if (!dataGridView1.Columns.Contains("WorkAddress_Address"))
                {
                    dataGridView1.Columns.Add("WorkAddress_Address", "WorkAddress_Address");
                }
                if (!dataGridView1.Columns.Contains("WorkAddress_Country"))
                {
                    dataGridView1.Columns.Add("WorkAddress_Country", "WorkAddress_Country");
                }

                if (!dataGridView1.Columns.Contains("WorkAddress_PostalCode"))
                {
                    dataGridView1.Columns.Add("WorkAddress_PostalCode", "WorkAddress_PostalCode");
                }
                if (!dataGridView1.Columns.Contains("WorkAddress_StateOrProvince"))
                {
                    dataGridView1.Columns.Add("WorkAddress_StateOrProvince", "WorkAddress_StateOrProvince");
                }
                if (!dataGridView1.Columns.Contains("WorkAddress_Street"))
                {
                    dataGridView1.Columns.Add("WorkAddress_Street", "WorkAddress_Street");
                }
                if (!dataGridView1.Columns.Contains("DepartmentName"))
                {
                    dataGridView1.Columns.Add("DepartmentName", "DepartmentName");
                }
                if (!dataGridView1.Columns.Contains("HomeAddress_City"))
                {
                    dataGridView1.Columns.Add("HomeAddress_City", "HomeAddress_City");
                }
                if (!dataGridView1.Columns.Contains("HomeAddress_Country"))
                {
                    dataGridView1.Columns.Add("HomeAddress_Country", "HomeAddress_Country");
                }

                if (!dataGridView1.Columns.Contains("HomeAddress_PostalCode"))
                {
                    dataGridView1.Columns.Add("HomeAddress_PostalCode", "HomeAddress_PostalCode");
                }
                if (!dataGridView1.Columns.Contains("HomeAddress_StateOrProvince"))
                {
                    dataGridView1.Columns.Add("HomeAddress_StateOrProvince", "HomeAddress_StateOrProvince");
                }
                if (!dataGridView1.Columns.Contains("HomeAddress_Street"))
                {
                    dataGridView1.Columns.Add("HomeAddress_Street", "HomeAddress_Street");
                }
                if (!dataGridView1.Columns.Contains("HomeFax"))
                {
                    dataGridView1.Columns.Add("HomeFax", "HomeFax");
                }
                if (!dataGridView1.Columns.Contains("FolderType"))
                {
                    dataGridView1.Columns.Add("FolderType", "FolderType");
                }

                dataGridView1.Columns[1].Visible = false;
                dataGridView1.Columns[2].Width = 200;
                dataGridView1.Columns[3].Width = 250;
            }
            catch
            {
            }
        }

        public void MakeInboxDatatable()
        {
            try
            {
                if (!dataGridView1.Columns.Contains("FromC"))
                {
                    dataGridView1.Columns.Add("FromC", "From");
                }
                if (!dataGridView1.Columns.Contains("SubjectC"))
                {
                    dataGridView1.Columns.Add("SubjectC", "Subject");
                }
                if (!dataGridView1.Columns.Contains("ToC"))
                {
                    dataGridView1.Columns.Add("ToC", "To");
                }
                if (!dataGridView1.Columns.Contains("SentC"))
                {
                    dataGridView1.Columns.Add("SentC", "Sent");
                }
                if (!dataGridView1.Columns.Contains("ReceivedC"))
                {
                    dataGridView1.Columns.Add("ReceivedC", "Received");
                }
                if (!dataGridView1.Columns.Contains("SizeC"))
                {
                    dataGridView1.Columns.Add("SizeC", "Size");
                }
                if (!dataGridView1.Columns.Contains("Body"))
                {
                    dataGridView1.Columns.Add("Body", "Body");
                }

                if (!dataGridView1.Columns.Contains("CCM"))
                {
                    dataGridView1.Columns.Add("CCM", "CC");
                }
                if (!dataGridView1.Columns.Contains("BCCM"))
                {
                    dataGridView1.Columns.Add("BCCM", "BCC");
                }
                if (!dataGridView1.Columns.Contains("ATTM"))
                {
                    dataGridView1.Columns.Add("ATTM", "ATT");
                }

                dataGridView1.Columns[1].Visible = true;
                int iCt = dataGridView1.Columns.Count;
                for (int i = 2; i < iCt; i++)
                {
                    if (i == 3)
                    {
                        dataGridView1.Columns[i].Width = 500;
                    }
                    else if (i >= 8)
                    {
                        dataGridView1.Columns[i].Visible = false;
                    }
                    else
                    {
                        dataGridView1.Columns[i].Width = 100;
                    }
                }
            }
            catch
            {
            }
        }

        public void MakecalendarDatatable()
        {
            try
            {
                if (!dataGridView1.Columns.Contains("Subject"))
                {
                    dataGridView1.Columns.Add("Subject", "Subject");
                }
                if (!dataGridView1.Columns.Contains("StartDate"))
                {
                    dataGridView1.Columns.Add("StartDate", "StartDate");
                }
                if (!dataGridView1.Columns.Contains("EndDate"))
                {
                    dataGridView1.Columns.Add("EndDate", "EndDate");
                }
                if (!dataGridView1.Columns.Contains("SenderName"))
                {
                    dataGridView1.Columns.Add("SenderName", "SenderName");
                }
                if (!dataGridView1.Columns.Contains("Location"))
                {
                    dataGridView1.Columns.Add("Location", "Location");
                }
                if (!dataGridView1.Columns.Contains("Body"))
                {
                    dataGridView1.Columns.Add("Body", "Body");
                }

                dataGridView1.Columns[1].Visible = false;
                dataGridView1.Columns[2].Width = 500;
                dataGridView1.Columns[3].Width = 120;
                dataGridView1.Columns[4].Width = 120;
                dataGridView1.Columns[5].Width = 120;
                dataGridView1.Columns[6].Width = 120;
                dataGridView1.Columns[7].Visible = false;
            }
            catch
            {
            }
        }

        private void AddCheckedFolders(TreeNode treeNode)
        {
            try
            {
                if (treeNode.Checked)
                {
                    Program.arrSelectedFolders.Add(treeNode.FullPath.Replace("OLM File\\", string.Empty));
                }                

                // Add each checked node recursively.
                foreach (TreeNode tn in treeNode.Nodes)
                {
                    try
                    {
                        AddCheckedFolders(tn);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        private void ReadCheckedFolders(TreeView treeView)
        {
            try
            {
                Program.arrSelectedFolders.Clear();
                // Add each checked node recursively.
                TreeNodeCollection nodes = treeView.Nodes;
                foreach (TreeNode n in nodes)
                {
                    try
                    {
                        AddCheckedFolders(n);
                    }
                    catch
                    {
                    }
                }
            }
            catch { }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Gstorage.Dispose();
            }
            catch
            {
            }
            ReadCheckedFolders(treeViewLeftMenu);
            var convertForm = new ConvertForm();
            convertForm.ShowDialog();

        }
        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Program.LogPATH);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnSave_Click(null,null);
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Paint the custom header for AttachmentC column if applicable.
                if (e.ColumnIndex == 1 && e.RowIndex == -1)
                {
                    // Paint the background of the cell.
                    e.PaintBackground(e.ClipBounds, false);
                    Point p = e.CellBounds.Location;
                    int offsetX = (e.CellBounds.Width - imgListAtt.ImageSize.Width) / 2;
                    p.X += offsetX;
                    //Adjust y-coordinate if desired.
                    p.Y += 1;
                    // Draw the desired Image at the specified location.
                    imgListAtt.Draw(e.Graphics, p, 0);

                    // Set this property to indicate that you have manually handled the painting of the cell.
                    e.Handled = true;
                }

                // Paint the custom header for Message column if applicable.
                if (e.ColumnIndex == 0 && e.RowIndex == -1)
                {
                    // Paint the background of the cell.
                    e.PaintBackground(e.ClipBounds, false);
                    Point p = e.CellBounds.Location;
                    int offsetX = (e.CellBounds.Width - imgListMsg.ImageSize.Width) / 2;
                    p.X += offsetX;
                    //Adjust y-coordinate if desired.
                    p.Y += 1;
                    // Draw the desired Image at the specified location.
                    imgListMsg.Draw(e.Graphics, p, 0);

                    // Set this property to indicate that you have manually handled the painting of the cell.
                    e.Handled = true;
                }
            }
            catch { }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void treeViewLeftMenu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode node in e.Node.Nodes)
            {
                node.Checked = e.Node.Checked;
            }
        }

        private void btnActivateNewFeature_Click(object sender, EventArgs e)
        {
            ActivateFeature af = new ActivateFeature();
            af.ShowDialog();
            MessageBox.Show("License successfully registered");
        }

        void ReadLic()
        {
            Program.arrPurchasedLicense.Clear();
            string llfolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string fldr = llfolder + @"\_softlic";
            fldr = fldr.Replace(@"\\", @"\");
            bool isExists = Directory.Exists(fldr);
            string filepath = fldr + "\\lic.db";
            filepath = Program.licFileName = filepath.Replace(@"\\", @"\");
            if (isExists)
            {
                isExists = File.Exists(filepath);
            }
            if(!isExists)
            {
            }
            else
            {
                string[] strLine = File.ReadAllLines(filepath);
                if(strLine.Length == 0)
                {
                    isExists = false;
                }
                else
                {
                    isExists = false;
                    foreach (string str in strLine)
                    {
                        try
                        {
                            string tstr = Program.DecryptString(Program.EncryptText, str);
                            if (!Program.arrPurchasedLicense.Contains(tstr))
                            {
                                Program.arrPurchasedLicense.Add(tstr);
                            }
                            isExists = true;
                        }
                        catch
                        {
                        }
                    }
                }            
            }
           
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.MinimumSize = new Size(800, 400);
                if (Program.isDemo)
                {
                    this.Text = "OLM File Exporter ";
                }
                else
                {
                    this.Text = "OLM File Exporter";
                }
                string pth = System.IO.Path.GetTempPath();
                Program.LogPATH = pth + "OLMLogFile" + Guid.NewGuid().ToString().Substring(0, 3) + ".txt";
                linkLog.Text = Program.LogPATH;
                try
                {
                    File.WriteAllText(Program.LogPATH, "Start Logs");
                }
                catch { }
                ReadEncodedLicenceRead();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("~MAPISP(internal)");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Common Views");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Drizzle");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Finder");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Calender");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Contacts");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Delete Items");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Drafts");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("EZ Anti-Spam");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Journal");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Junk E-Mail");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Notes");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Outbox");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Send Items");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Conflicts");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Local Failure");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Server Failure");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("SyncIssue", new System.Windows.Forms.TreeNode[] {
            treeNode15,
            treeNode16,
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Task");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("IPM_SUBTREE", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode18,
            treeNode19});
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Shortcuts");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Views");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Root-MailBox", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode20,
            treeNode21,
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Root-Public");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Select OLM File", new System.Windows.Forms.TreeNode[] {
            treeNode23,
            treeNode24});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewLeftMenu = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblMess = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.MessageC = new System.Windows.Forms.DataGridViewImageColumn();
            this.AttachmentC = new System.Windows.Forms.DataGridViewImageColumn();
            this.FromC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubjectC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SentC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceivedC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Body = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BCCM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATTM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlAtt = new System.Windows.Forms.Panel();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.lblBCC = new System.Windows.Forms.Label();
            this.lblCC = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.picAvatar = new System.Windows.Forms.PictureBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.picAttachment = new System.Windows.Forms.PictureBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panelRight = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMhtml = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.linkLog = new System.Windows.Forms.LinkLabel();
            this.lblLog = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuICS = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListAtt = new System.Windows.Forms.ImageList(this.components);
            this.imgListMsg = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAddFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBuyNow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSupport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnActivateNewFeature = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liveChatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Maroon;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Controls.Add(this.panelRight);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 59);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1370, 589);
            this.panel2.TabIndex = 7;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewLeftMenu);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1354, 587);
            this.splitContainer1.SplitterDistance = 276;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewLeftMenu
            // 
            this.treeViewLeftMenu.BackColor = System.Drawing.Color.White;
            this.treeViewLeftMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewLeftMenu.CheckBoxes = true;
            this.treeViewLeftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewLeftMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.treeViewLeftMenu.ForeColor = System.Drawing.Color.Black;
            this.treeViewLeftMenu.FullRowSelect = true;
            this.treeViewLeftMenu.HideSelection = false;
            this.treeViewLeftMenu.HotTracking = true;
            this.treeViewLeftMenu.ImageIndex = 0;
            this.treeViewLeftMenu.ImageList = this.imageList1;
            this.treeViewLeftMenu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.treeViewLeftMenu.Indent = 15;
            this.treeViewLeftMenu.Location = new System.Drawing.Point(0, 0);
            this.treeViewLeftMenu.Name = "treeViewLeftMenu";
            treeNode1.Name = "~MAPISP(internal)";
            treeNode1.Text = "~MAPISP(internal)";
            treeNode2.Name = "CommonViews";
            treeNode2.Text = "Common Views";
            treeNode3.Name = "Drizzle";
            treeNode3.Text = "Drizzle";
            treeNode4.Name = "Finder";
            treeNode4.Text = "Finder";
            treeNode5.Name = "Calender";
            treeNode5.Text = "Calender";
            treeNode6.Name = "Contacts";
            treeNode6.Text = "Contacts";
            treeNode7.Name = "DeleteItems";
            treeNode7.Text = "Delete Items";
            treeNode8.Name = "Drafts";
            treeNode8.Text = "Drafts";
            treeNode9.Name = "EZAnti-Spam";
            treeNode9.Text = "EZ Anti-Spam";
            treeNode10.Name = "Journal";
            treeNode10.Text = "Journal";
            treeNode11.Name = "JunkE-Mail";
            treeNode11.Text = "Junk E-Mail";
            treeNode12.Name = "Notes";
            treeNode12.Text = "Notes";
            treeNode13.Name = "Outbox";
            treeNode13.Text = "Outbox";
            treeNode14.Name = "SendItems";
            treeNode14.Text = "Send Items";
            treeNode15.Name = "Conflicts";
            treeNode15.Text = "Conflicts";
            treeNode16.Name = "LocalFailure";
            treeNode16.Text = "Local Failure";
            treeNode17.Name = "ServerFailure";
            treeNode17.Text = "Server Failure";
            treeNode18.Name = "SyncIssue";
            treeNode18.Text = "SyncIssue";
            treeNode19.Name = "Task";
            treeNode19.Text = "Task";
            treeNode20.Name = "IPM_SUBTREE";
            treeNode20.Text = "IPM_SUBTREE";
            treeNode21.Name = "Shortcuts";
            treeNode21.Text = "Shortcuts";
            treeNode22.Name = "Views";
            treeNode22.Text = "Views";
            treeNode23.Name = "RootMailBox";
            treeNode23.Text = "Root-MailBox";
            treeNode24.Name = "RootPublic";
            treeNode24.Text = "Root-Public";
            treeNode25.Name = "MainLabel";
            treeNode25.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode25.Text = "Select OLM File";
            this.treeViewLeftMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode25});
            this.treeViewLeftMenu.RightToLeftLayout = true;
            this.treeViewLeftMenu.SelectedImageIndex = 0;
            this.treeViewLeftMenu.Size = new System.Drawing.Size(274, 585);
            this.treeViewLeftMenu.TabIndex = 9;
            this.treeViewLeftMenu.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLeftMenu_AfterCheck);
            this.treeViewLeftMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLeftMenu_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "browse.png");
            this.imageList1.Images.SetKeyName(1, "1454350864_tasks.png");
            this.imageList1.Images.SetKeyName(2, "journal.png");
            this.imageList1.Images.SetKeyName(3, "notes.png");
            this.imageList1.Images.SetKeyName(4, "rss.png");
            this.imageList1.Images.SetKeyName(5, "notes.gif");
            this.imageList1.Images.SetKeyName(6, "contacts.gif");
            this.imageList1.Images.SetKeyName(7, "calendars.gif");
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.pnlLoading);
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1074, 587);
            this.splitContainer2.SplitterDistance = 340;
            this.splitContainer2.TabIndex = 0;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            this.pnlLoading.Controls.Add(this.lblMess);
            this.pnlLoading.Controls.Add(this.progressBar1);
            this.pnlLoading.Location = new System.Drawing.Point(81, 193);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(842, 76);
            this.pnlLoading.TabIndex = 39;
            this.pnlLoading.Visible = false;
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMess.Font = new System.Drawing.Font("Rockwell Condensed", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess.ForeColor = System.Drawing.Color.Navy;
            this.lblMess.Location = new System.Drawing.Point(13, 36);
            this.lblMess.Multiline = true;
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(826, 29);
            this.lblMess.TabIndex = 55;
            this.lblMess.Text = "Loading... please wait...";
            this.lblMess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 19);
            this.progressBar1.MarqueeAnimationSpeed = 1;
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(836, 11);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MessageC,
            this.AttachmentC,
            this.FromC,
            this.SubjectC,
            this.ToC,
            this.SentC,
            this.ReceivedC,
            this.SizeC,
            this.Body,
            this.CCM,
            this.BCCM,
            this.ATTM});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1072, 338);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // MessageC
            // 
            this.MessageC.FillWeight = 20F;
            this.MessageC.HeaderText = "M";
            this.MessageC.Image = ((System.Drawing.Image)(resources.GetObject("MessageC.Image")));
            this.MessageC.Name = "MessageC";
            this.MessageC.ReadOnly = true;
            this.MessageC.Width = 20;
            // 
            // AttachmentC
            // 
            this.AttachmentC.FillWeight = 15F;
            this.AttachmentC.HeaderText = "A";
            this.AttachmentC.Name = "AttachmentC";
            this.AttachmentC.ReadOnly = true;
            this.AttachmentC.Width = 15;
            // 
            // FromC
            // 
            this.FromC.HeaderText = "From";
            this.FromC.Name = "FromC";
            this.FromC.ReadOnly = true;
            // 
            // SubjectC
            // 
            this.SubjectC.FillWeight = 500F;
            this.SubjectC.HeaderText = "Subject";
            this.SubjectC.Name = "SubjectC";
            this.SubjectC.ReadOnly = true;
            this.SubjectC.Width = 500;
            // 
            // ToC
            // 
            this.ToC.HeaderText = "To";
            this.ToC.Name = "ToC";
            this.ToC.ReadOnly = true;
            // 
            // SentC
            // 
            this.SentC.HeaderText = "Sent";
            this.SentC.Name = "SentC";
            this.SentC.ReadOnly = true;
            // 
            // ReceivedC
            // 
            this.ReceivedC.HeaderText = "Received";
            this.ReceivedC.Name = "ReceivedC";
            this.ReceivedC.ReadOnly = true;
            // 
            // SizeC
            // 
            this.SizeC.HeaderText = "Size";
            this.SizeC.Name = "SizeC";
            this.SizeC.ReadOnly = true;
            // 
            // Body
            // 
            this.Body.HeaderText = "Body";
            this.Body.Name = "Body";
            this.Body.ReadOnly = true;
            this.Body.Visible = false;
            // 
            // CCM
            // 
            this.CCM.HeaderText = "CC";
            this.CCM.Name = "CCM";
            this.CCM.ReadOnly = true;
            this.CCM.Visible = false;
            // 
            // BCCM
            // 
            this.BCCM.HeaderText = "BCC";
            this.BCCM.Name = "BCCM";
            this.BCCM.ReadOnly = true;
            this.BCCM.Visible = false;
            // 
            // ATTM
            // 
            this.ATTM.HeaderText = "ATT";
            this.ATTM.Name = "ATTM";
            this.ATTM.ReadOnly = true;
            this.ATTM.Visible = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.pnlHeader);
            this.splitContainer3.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer3.Size = new System.Drawing.Size(1072, 241);
            this.splitContainer3.SplitterDistance = 432;
            this.splitContainer3.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.AutoScroll = true;
            this.pnlHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHeader.Controls.Add(this.pnlAtt);
            this.pnlHeader.Controls.Add(this.lblAttachment);
            this.pnlHeader.Controls.Add(this.lblBCC);
            this.pnlHeader.Controls.Add(this.lblCC);
            this.pnlHeader.Controls.Add(this.lblTo);
            this.pnlHeader.Controls.Add(this.lblFrom);
            this.pnlHeader.Controls.Add(this.picAvatar);
            this.pnlHeader.Controls.Add(this.lblDate);
            this.pnlHeader.Controls.Add(this.lblSubject);
            this.pnlHeader.Controls.Add(this.picAttachment);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(432, 241);
            this.pnlHeader.TabIndex = 46;
            // 
            // pnlAtt
            // 
            this.pnlAtt.AutoScroll = true;
            this.pnlAtt.AutoSize = true;
            this.pnlAtt.Location = new System.Drawing.Point(3, 189);
            this.pnlAtt.Name = "pnlAtt";
            this.pnlAtt.Size = new System.Drawing.Size(426, 45);
            this.pnlAtt.TabIndex = 48;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(87, 172);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(78, 13);
            this.lblAttachment.TabIndex = 47;
            this.lblAttachment.Text = "Attachments:-?";
            // 
            // lblBCC
            // 
            this.lblBCC.AutoSize = true;
            this.lblBCC.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBCC.Location = new System.Drawing.Point(87, 117);
            this.lblBCC.Name = "lblBCC";
            this.lblBCC.Size = new System.Drawing.Size(44, 15);
            this.lblBCC.TabIndex = 46;
            this.lblBCC.Text = "BCC:-?";
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCC.Location = new System.Drawing.Point(87, 90);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(36, 15);
            this.lblCC.TabIndex = 45;
            this.lblCC.Text = "CC:-?";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(87, 63);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(34, 15);
            this.lblTo.TabIndex = 43;
            this.lblTo.Text = "To:-?";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(87, 37);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(47, 15);
            this.lblFrom.TabIndex = 44;
            this.lblFrom.Text = "From:-?";
            // 
            // picAvatar
            // 
            this.picAvatar.Image = ((System.Drawing.Image)(resources.GetObject("picAvatar.Image")));
            this.picAvatar.Location = new System.Drawing.Point(12, 23);
            this.picAvatar.Name = "picAvatar";
            this.picAvatar.Size = new System.Drawing.Size(55, 66);
            this.picAvatar.TabIndex = 3;
            this.picAvatar.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(87, 10);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(97, 15);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Received Date:-?";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(87, 145);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(60, 15);
            this.lblSubject.TabIndex = 5;
            this.lblSubject.Text = "Subject:-?";
            // 
            // picAttachment
            // 
            this.picAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picAttachment.Image")));
            this.picAttachment.Location = new System.Drawing.Point(71, 171);
            this.picAttachment.Name = "picAttachment";
            this.picAttachment.Size = new System.Drawing.Size(14, 18);
            this.picAttachment.TabIndex = 6;
            this.picAttachment.TabStop = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(636, 241);
            this.webBrowser1.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.White;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1354, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(14, 587);
            this.panelRight.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuHTML,
            this.toolMhtml});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 48);
            // 
            // contextMenuHTML
            // 
            this.contextMenuHTML.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuHTML.Image")));
            this.contextMenuHTML.Name = "contextMenuHTML";
            this.contextMenuHTML.Size = new System.Drawing.Size(153, 22);
            this.contextMenuHTML.Text = "Save as HTML";
            // 
            // toolMhtml
            // 
            this.toolMhtml.Image = ((System.Drawing.Image)(resources.GetObject("toolMhtml.Image")));
            this.toolMhtml.Name = "toolMhtml";
            this.toolMhtml.Size = new System.Drawing.Size(153, 22);
            this.toolMhtml.Text = "Save as MHtml";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Personal Storage File (*.ost)|*.ost";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.linkLog);
            this.panelBottom.Controls.Add(this.lblLog);
            this.panelBottom.Controls.Add(this.label1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 648);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1370, 33);
            this.panelBottom.TabIndex = 9;
            // 
            // linkLog
            // 
            this.linkLog.AutoSize = true;
            this.linkLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkLog.Location = new System.Drawing.Point(268, 8);
            this.linkLog.Name = "linkLog";
            this.linkLog.Size = new System.Drawing.Size(64, 15);
            this.linkLog.TabIndex = 8;
            this.linkLog.TabStop = true;
            this.linkLog.Text = "linkLabel1";
            this.linkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLog_LinkClicked);
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblLog.ForeColor = System.Drawing.Color.Maroon;
            this.lblLog.Location = new System.Drawing.Point(5, 7);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(192, 17);
            this.lblLog.TabIndex = 7;
            this.lblLog.Text = "Log Files will be created here";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(651, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "ICS File Format (*.ics)|*.ics";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "HTML Files (*.html)|*.html|HTM Files (*.htm)|*.htm";
            // 
            // saveFileDialog3
            // 
            this.saveFileDialog3.Filter = "MHtml File Format (*.mhtml)|*.mhtml";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuICS});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(133, 26);
            // 
            // menuICS
            // 
            this.menuICS.Image = ((System.Drawing.Image)(resources.GetObject("menuICS.Image")));
            this.menuICS.Name = "menuICS";
            this.menuICS.Size = new System.Drawing.Size(132, 22);
            this.menuICS.Text = "Save as ICS";
            // 
            // imgListAtt
            // 
            this.imgListAtt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListAtt.ImageStream")));
            this.imgListAtt.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListAtt.Images.SetKeyName(0, "attachment-preview.png");
            // 
            // imgListMsg
            // 
            this.imgListMsg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMsg.ImageStream")));
            this.imgListMsg.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListMsg.Images.SetKeyName(0, "preview-msgwithattachment.png");
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 20F;
            this.dataGridViewImageColumn1.HeaderText = "M";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 20;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(26, 28);
            this.toolStrip1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddFile,
            this.toolStripSeparator2,
            this.btnSave,
            this.toolStripSeparator3,
            this.btnBuyNow,
            this.toolStripSeparator4,
            this.btnSupport,
            this.toolStripSeparator5,
            this.toolStripButton3,
            this.toolStripSeparator6,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.btnActivateNewFeature});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1370, 35);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // btnAddFile
            // 
            this.btnAddFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFile.Image")));
            this.btnAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(80, 32);
            this.btnAddFile.Text = "Add File";
            this.btnAddFile.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            this.toolStripSeparator2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 32);
            this.btnSave.Text = "Export";
            this.btnSave.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            this.toolStripSeparator3.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Image = ((System.Drawing.Image)(resources.GetObject("btnBuyNow.Image")));
            this.btnBuyNow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(57, 32);
            this.btnBuyNow.Text = "Register";
            this.btnBuyNow.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            this.toolStripSeparator4.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // btnSupport
            // 
            this.btnSupport.Image = ((System.Drawing.Image)(resources.GetObject("btnSupport.Image")));
            this.btnSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(79, 32);
            this.btnSupport.Text = "Support";
            this.btnSupport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            this.toolStripSeparator5.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(86, 32);
            this.toolStripButton3.Text = "Contact us";
            this.toolStripButton3.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 35);
            this.toolStripSeparator6.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(55, 32);
            this.toolStripButton1.Text = "Exit";
            this.toolStripButton1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            this.toolStripSeparator1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // btnActivateNewFeature
            // 
            this.btnActivateNewFeature.Image = ((System.Drawing.Image)(resources.GetObject("btnActivateNewFeature.Image")));
            this.btnActivateNewFeature.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnActivateNewFeature.Name = "btnActivateNewFeature";
            this.btnActivateNewFeature.Size = new System.Drawing.Size(149, 32);
            this.btnActivateNewFeature.Text = "Activate New Feature";
            this.btnActivateNewFeature.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnActivateNewFeature.Click += new System.EventHandler(this.btnActivateNewFeature_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip1.BackgroundImage")));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1370, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buyNowToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("buyNowToolStripMenuItem.Image")));
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.buyNowToolStripMenuItem.Text = "Register";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("supportToolStripMenuItem.Image")));
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liveChatToolStripMenuItem,
            this.aboutUsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // liveChatToolStripMenuItem
            // 
            this.liveChatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("liveChatToolStripMenuItem.Image")));
            this.liveChatToolStripMenuItem.Name = "liveChatToolStripMenuItem";
            this.liveChatToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.liveChatToolStripMenuItem.Text = "Contact us";
            this.liveChatToolStripMenuItem.Click += new System.EventHandler(this.liveChatToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutUsToolStripMenuItem.Image")));
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutUsToolStripMenuItem.Text = "About Lorsarix";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // timer3
            // 
            this.timer3.Interval = 5;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 5;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer5
            // 
            this.timer5.Interval = 5;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 681);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panelBottom);
            this.ShowIcon = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OLM File Exporter";
            this.Load += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private delegate void _BindGridCalendar(CalendarClass obj);
        private delegate void _BindGridContacts(ContactsClass obj);
        private delegate void _BindGridInboxJournal(InBoxJournalClass obj);
        private delegate void _BindGridNotes(NotesClass obj);
        private delegate void _BindGridTasks(TasksClass obj);
        private delegate void _DisplayMessageDetails(int Index);
        private delegate void _LoadMess(string val);
        private delegate void _LoadOLM();
        private delegate void _LoadPic(int val);
    }
}

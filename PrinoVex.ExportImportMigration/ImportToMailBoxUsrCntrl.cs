/*
 * Two wizard pages and a serializable settings record. On Next, MigrationOptionUsrControl replaces
 * the main form's panel content with the export or the import page, as chosen.
 * ImportToMailBoxUsrCntrl takes a server name and a list of PST files, logs on to each file's
 * mailbox through Redemption, copies the file's top folders into it, and writes the item count or
 * the error beside the file. Of SerializationImport's fields, this code sets only the server name:
 * it is written to a file beside the executable after an import and read back when the import page
 * loads. Next and Previous build new page objects, so a page's state is lost on navigation.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;
using PrinoVex.ExportImportMigration;
using log4net;
using Redemption;

namespace PrinoVex.ExportImportMigration
{
    #region Serializing class
    /// <summary>
    /// BinaryFormatter stores the private field names, so renaming a field makes files written
    /// earlier fail to load; the import page's Load then logs the exception and leaves the server
    /// box as it was.
    /// </summary>
    [Serializable()]
    public class SerializationImport
    {
        #region Variables
        private string m_strSrzSystmMailbxFldrPath;
        private string m_strSrzUserOUPath;
        private string m_strSrzMailStorename;
        private string m_strSrzServerName;
        private string m_strSrzUserName;
        private string m_strSrzDomainName;

        /// <summary>
        /// Not written to the file, and BinaryFormatter does not run the constructor when reading,
        /// so on a deserialized object this is null rather than the value set below.
        /// </summary>
        [NonSerialized]
        private string storeName;

        
        #endregion

        #region properties
        public string StrSrzSystmMailbxFldrPath
        {
            get { return m_strSrzSystmMailbxFldrPath;}
            set {m_strSrzSystmMailbxFldrPath = value;}
        }
        public string StrSrzUserOUPath
        {
            get { return m_strSrzUserOUPath; }
            set { m_strSrzUserOUPath = value; }
        }

        public string StrSrzMailStorename
        {
            get { return m_strSrzMailStorename; }
            set { m_strSrzMailStorename = value; }
        }
        
        public string StrSrzServerName
        {
            get { return m_strSrzServerName; }
            set { m_strSrzServerName = value;}
        }

        public string StrSrzUserName
        {
            get { return m_strSrzUserName; }
            set { m_strSrzUserName = value;}
        }

        public string StrSrzDomainName
        {
            get { return m_strSrzDomainName; }
            set { m_strSrzDomainName = value;}
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every stored field starts null; serialize sets only the server name, so the saved file
        /// carries null for the other five.
        /// </summary>
        public SerializationImport()
        {
            this.storeName = "Local Import Store";
            StrSrzUserName = null;
            StrSrzDomainName = null;
            StrSrzMailStorename = null;
            StrSrzServerName = null;
            StrSrzUserOUPath = null;
            StrSrzSystmMailbxFldrPath = null;
        }

        #endregion
    }
    #endregion

    public partial class MigrationOptionUsrControl : UserControl
    {
        #region Variables
        /// <summary>
        /// The hosting form; this page reaches into its menu items and MainPanel, and passes it to
        /// whichever page it builds.
        /// </summary>
        MainForm m_objMainForm;
        public static ILog m_objLogFile = LogManager.GetLogger("ExportToPst class");
        /// <summary>
        /// Passed on to the page built on Next; the import page uses it to allow only one PST file.
        /// </summary>
        private bool m_bIsDemoVersion;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxMigrationOption;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RadioButton rbtnImportToExch;
        private System.Windows.Forms.RadioButton rbtnExportToPst;
        private System.Windows.Forms.Panel pnlMigrationHelp;
        private System.Windows.Forms.Label lblMigrationHelp;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        #endregion
        
        #region EventsAndFuncs
        
        /// <summary>
        /// Leaves m_objMainForm null, so Load would throw on the menu lines and Next would only log
        /// an error; the two-argument constructor is the one that works with the main form.
        /// </summary>
        public MigrationOptionUsrControl()
        {
            InitializeComponent();
        }

        public MigrationOptionUsrControl(MainForm p_objMainForm,bool p_bIsDemoVersion)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_bIsDemoVersion = p_bIsDemoVersion;
        }



        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The menus stay disabled on the next page; the option page's Load turns them back
                // on when the user returns to it.
                m_objMainForm.viewLogToolStripMenuItem.Enabled = false;
                m_objMainForm.productActivateToolStripMenuItem.Enabled = false;
                
                // Load checks the export option, so normally one branch runs; if neither were
                // checked, the menus would stay disabled and this page would remain.
                if (rbtnImportToExch.Checked == true)
                {
                    m_objMainForm.MainPanel.Controls.Clear();
                    ImportToMailBoxUsrCntrl objImportUC = new ImportToMailBoxUsrCntrl(m_objMainForm, m_bIsDemoVersion);
                    objImportUC.Dock = DockStyle.Fill;
                    m_objMainForm.MainPanel.Controls.Add(objImportUC);
                }
                else if (rbtnExportToPst.Checked == true)
                {
                    m_objMainForm.MainPanel.Controls.Clear();
                    // The export page is kept on the main form's m_ExportToPstUC field as well as
                    // in the panel, while the import page is held only by the panel.
                    m_objMainForm.m_ExportToPstUC = new ExportToPstUsrCntrl(m_objMainForm, m_bIsDemoVersion);
                    m_objMainForm.m_ExportToPstUC.Dock = DockStyle.Fill;
                    m_objMainForm.MainPanel.Controls.Add(m_objMainForm.m_ExportToPstUC);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrationOptionUsrControl Class btnNext_Click() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void rbtnExportToPst_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both when the button becomes checked and when it is
                // cleared; the test skips the clearing case, because the other radio button's
                // handler then sets its own text.
                if (rbtnExportToPst.Checked == true)
                {
                    lblMigrationHelp.Text = " Export to PST :\n\n" +
                                            "                      This option allow to convert each Exchange Server mailbox(s) into the " +
                                            "Microsoft Outlook PST file(s).\n\n                      It supports the following MS Outlook version(s) : " +
                                            "\n\n                      - Microsoft Outlook 2000\n" +
                                            "                      - Microsoft Outlook 2002\n" +
                                            "                      - Microsoft Outlook 2003\n" +
                                            "                      - Microsoft Outlook 2007\n";
                    

                    // Focus goes to Next, so the user can press Enter to go on.
                    btnNext.Focus();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MigrationOptionUsrControl Class rbtnExportToPst_CheckedChanged() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }

        }

        private void rbtnImportToExch_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnImportToExch.Checked == true)
            {
                lblMigrationHelp.Text = " Import to Exchange server :\n\n" +
                                 "                      This option converts one or more Microsoft Outlook " +
                                 "PST file(s) into an Exchange Server mailbox(s).\n\n" +
                                 "                      It supports the following MS Outlook version(s) : \n\n" +
                                "                      - Microsoft Outlook 2000\n" +
                                            "                      - Microsoft Outlook 2002\n" +
                                            "                      - Microsoft Outlook 2003\n" +
                                            "                      - Microsoft Outlook 2007\n";

                btnNext.Focus();

            }
        }

        private void MigrationOptionUsrControl_Load(object sender, EventArgs e)
        {
            // Next turned these off; the start page shown again turns them on.
            m_objMainForm.viewLogToolStripMenuItem.Enabled = true;
            m_objMainForm.productActivateToolStripMenuItem.Enabled = true;
            // Setting Checked below raises rbtnExportToPst_CheckedChanged, which fills the help
            // text and focuses Next again, but only if the button was not already checked.
            // Returning from the import page therefore resets the choice to export.
            btnNext.Focus();
            rbtnExportToPst.Checked = true;
        }

        /// <summary>
        /// Closes the whole main form, ending the wizard rather than just this page.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objMainForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

    /// <summary>
    /// Import to Exchange server: each chosen PST file goes into the mailbox whose alias is the
    /// file's name, the name that the export gives it.
    /// </summary>
    public partial class ImportToMailBoxUsrCntrl : UserControl
    {
        #region Variables
        MainForm m_objMainForm;
        public static ILog m_objLogFile = LogManager.GetLogger("ImportToMailBoxUsrCntrl class");
        private bool m_bIsDemoVersion;
        /// <summary>
        /// A bare file name joined to Application.StartupPath by both Load and serialize; if that
        /// folder is not writable, serialize logs the error and nothing is saved.
        /// </summary>
        string strSrzFilename = "SerializationImport.txt";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblPstFiles;
        private System.Windows.Forms.ListView lvwPstFiles;
        private System.Windows.Forms.ColumnHeader colPstFile;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnCancel;
        #endregion

        #region EventsAndFuncs

        public ImportToMailBoxUsrCntrl(MainForm p_objMainForm, bool p_bIsDemoVersion)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_bIsDemoVersion = p_bIsDemoVersion;
        }

        /// <summary>
        /// Fills in the server name of the last import.
        /// </summary>
        private void ImportToMailBoxUsrCntrl_Load(object sender, EventArgs e)
        {
            try
            {
                string FilePath = Application.StartupPath + "\\" + strSrzFilename;
                // With no saved file, the server box keeps the value it has after
                // InitializeComponent. A file holding some other type throws InvalidCastException
                // at the cast; this is caught and logged, and the box is unchanged.
                if (File.Exists(FilePath))
                {
                    using (FileStream readerFileStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    {
                        txtServerName.Text = ((SerializationImport)new BinaryFormatter().Deserialize(readerFileStream)).StrSrzServerName;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ImportToMailBoxUsrCntrl class ImportToMailBoxUsrCntrl_Load() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the current list; OK replaces it with the new selection
            // instead of adding to it.
            if (openFileDlg.ShowDialog() != DialogResult.OK)
                return;
            lvwPstFiles.Items.Clear();
            foreach (string strPstFile in openFileDlg.FileNames)
            {
                // Each row gets an empty second cell, SubItems[1], which btnImport_Click fills
                // with that file's result.
                lvwPstFiles.Items.Add(new ListViewItem(new string[] { strPstFile, "" }));
            }
        }

        /// <summary>
        /// Imports each PST file and shows its result beside it, then saves the server name.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is rejected; a name of spaces passes and reaches the
            // logon for each file.
            if (txtServerName.Text == "")
            {
                MessageBox.Show("Please enter the server name !!", MessageClass.strAppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (lvwPstFiles.Items.Count == 0)
            {
                MessageBox.Show("Please select the PST files to proceed further.", MessageClass.strAppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Checked after the empty-list test, so a demo user with several files sees only this
            // message and no file is imported.
            if (m_bIsDemoVersion && lvwPstFiles.Items.Count > 1)
            {
                MessageBox.Show("Demo version allows only 1 PST file to import.", MessageClass.strAppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (ListViewItem objItem in lvwPstFiles.Items)
            {
                // The imports run on the UI thread; handling pending messages here lets the
                // results already written for earlier files repaint before the next blocking
                // import starts.
                Application.DoEvents();
                objItem.SubItems[1].Text = importPst(objItem.Text);
            }
            // Runs after the loop whatever the results, so the server name is saved even if every
            // file failed.
            serialize();
        }

        /// <summary>
        /// Copies the folders of one PST file into its mailbox.
        /// </summary>
        /// <returns>The number of items imported, or the error</returns>
        private string importPst(string p_strPstFile)
        {
            // Created outside the try, so the finally block can always reach it to call Logoff,
            // after success and after failure alike.
            RDOSession objSession = new RDOSessionClass();
            try
            {
                // The mailbox alias is the file name without folder or extension: for a file
                // user1.pst in any folder, the alias is user1.
                string strAlias = Path.GetFileNameWithoutExtension(p_strPstFile);
                objSession.LogonExchangeMailbox(strAlias, txtServerName.Text);
                RDOExchangeMailboxStore objMailboxStore = null;
                // The loop keeps the last store whose name is not "Public Folders", and the PST
                // store added below is not yet in the list. If that store is not a mailbox store,
                // the cast throws and the file's result becomes an error. If no such store exists,
                // objMailboxStore stays null and the first CopyTo throws, unless the PST has no
                // top folders.
                foreach (RDOExchangeStore objStore in objSession.Stores)
                {
                    if (objStore.Name != "Public Folders")
                        objMailboxStore = (RDOExchangeMailboxStore)objStore;
                }
                RDOPstStore objPstStore = objSession.Stores.AddPSTStore(p_strPstFile, ExportToPst.c_iPstFormatUnicode, strAlias);
                int iItemCnt = 0;
                // Only the folders directly under the PST's root are copied, each with its whole
                // subtree; items sitting directly in the root are neither counted nor copied.
                foreach (RDOFolder objFolder in objPstStore.IPMRootFolder.Folders)
                {
                    // The count comes from the source folders before copying, not from what
                    // arrived in the mailbox: an Inbox of 10 items with a subfolder of 5, plus a
                    // Sent folder of 3, gives 18.
                    iItemCnt += countItems(objFolder);
                    objFolder.CopyTo(objMailboxStore.IPMRootFolder);
                }
                // Reached only when every copy succeeded; after an exception this line is skipped
                // and control goes to the catch block and then to the finally block.
                objPstStore.Remove();
                // For example "18 items imported". Failures come back as "Error: " plus the
                // message rather than being thrown, so one bad file does not stop the rest of the
                // list.
                return iItemCnt + " items imported";
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ImportToMailBoxUsrCntrl class importPst() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                return "Error: " + ex.Message;
            }
            finally
            {
                objSession.Logoff();
            }
        }

        private int countItems(RDOFolder p_objFolder)
        {
            // The total includes the folder's own items as well as every nested subfolder's. The
            // recursion goes as deep as the folders are nested.
            int iItemCnt = p_objFolder.Items.Count;
            foreach (RDOFolder objSubFolder in p_objFolder.Folders)
            {
                iItemCnt += countItems(objSubFolder);
            }
            return iItemCnt;
        }

        /// <summary>
        /// Saves the server name of the last import.
        /// </summary>
        private void serialize()
        {
            try
            {
                SerializationImport objSrzStore = new SerializationImport();
                objSrzStore.StrSrzServerName = txtServerName.Text;
                string FilePath = Application.StartupPath + "\\" + strSrzFilename;
                // FileMode.Create overwrites any earlier file, so only the latest server name is
                // kept. Failures are logged, not shown to the user.
                using (FileStream writerFileStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(writerFileStream, objSrzStore);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ImportToMailBoxUsrCntrl class serialize() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // A new option page is built; its Load turns the menus back on and resets the choice
            // to export. The chosen files and their results are not kept.
            m_objMainForm.MainPanel.Controls.Clear();
            MigrationOptionUsrControl objmigopt = new MigrationOptionUsrControl(m_objMainForm, m_bIsDemoVersion);
            objmigopt.Dock = DockStyle.Fill;
            m_objMainForm.MainPanel.Controls.Add(objmigopt);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the main form and so ends the wizard from this page as well.
            m_objMainForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

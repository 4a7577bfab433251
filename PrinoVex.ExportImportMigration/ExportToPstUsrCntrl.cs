/*
 * Lists the mail-enabled users of a directory container as checkable nodes under one domain root,
 * shows item counts per folder type for the selected mailbox, and exports each checked mailbox to
 * its own PST file on the thread pool. Logging on runs btnLogOn_Click, createDCString,
 * executeOnDomainQuery (a test search), queryUserFolder (fills the tree) and serialize (saves
 * server, user and domain to a small binary file). txtServerName_KeyUp reads that file back to
 * offer autocomplete and to prefill the logon dialog. Checking nodes keeps arrMailBoxes in step
 * with the tree, and Next hands that list to the date filter page. exportMailboxes takes that
 * page, and it shares m_iNumBusy and doneEvent with finishExport, which waits for the last export
 * and then updates the report through StatusReport.Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using Redemption;


namespace PrinoVex.ExportImportMigration
{
    public partial class ExportToPstUsrCntrl : UserControl
    {
        // Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnLogOn;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TreeView tvwExchDomain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOut;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.LinkLabel lnklblBack;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserdlg;
        private System.Windows.Forms.ImageList appImages;
        private System.Windows.Forms.Panel pnlForMailboxInfo;
        private System.Windows.Forms.Label lblMailboxName;
        private System.Windows.Forms.Label lblNotesCnt;
        private System.Windows.Forms.Label lblTasksCnt;
        private System.Windows.Forms.Label lblCalendarCnt;
        private System.Windows.Forms.Label lblContactCnt;
        private System.Windows.Forms.Label lblMailCnt;
        private System.Windows.Forms.Label lblFolderCnt;
        private System.Windows.Forms.Label lblNumOfNotes;
        private System.Windows.Forms.Label lblNumOfTasks;
        private System.Windows.Forms.Label lblNumOfCalendars;
        private System.Windows.Forms.Label lblNumOfContacts;
        private System.Windows.Forms.Label lblNumOfMails;
        private System.Windows.Forms.Label lblNumOfFolders;
        private System.Windows.Forms.Label lblNameofMailbox;
        private System.Windows.Forms.Label lblJournalCnt;
        private System.Windows.Forms.Label lblNumofJournals;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Previous;
        public System.Windows.Forms.Button btn_Next;

        // Private Variables
        MainForm m_objMainForm;
        StatusReport m_objStatusReport;
        /// <summary>
        /// In demo mode the root node cannot be checked and at most one mailbox can be in
        /// arrMailBoxes.
        /// </summary>
        private bool m_bIsDemoVersion = false;
        /// <summary>
        /// Set just before a child uncheck clears the root's check box, so the nested AfterCheck
        /// raised for the root returns at once and does not uncheck every other child.
        /// </summary>
        private bool m_bIsRootUnchecked = false;
        private ArrayList arrDomainLst;
        /// <summary>
        /// Nicknames of the checked mailbox nodes, with no duplicates; Next passes this list to the
        /// date filter page and exportMailboxes queues one export per entry.
        /// </summary>
        private ArrayList arrMailBoxes = new ArrayList();
        private string m_strServerName ;
        private string m_strPathToSave;
        TreeNode m_objRootNode;
        /// <summary>
        /// Number of queued exports not yet finished; set before queuing and lowered with
        /// Interlocked.Decrement from pool threads, so the one that reaches 0 signals doneEvent.
        /// </summary>
        private int m_iNumBusy = 0;
        private ManualResetEvent doneEvent;
        private DirectoryEntry objRootEntry;
        private string m_strExchUserName;
        private string m_strExchPwd;
        private string m_strFullDomainName;
        private string m_strUserFolderName;
        /// <summary>
        /// Filled by createDCString with the domain name minus its last dot-separated label.
        /// </summary>
        private string m_strDomainDN;
        /// <summary>
        /// Comma-joined DC= components of the full domain name, appended to the user folder to
        /// build the LDAP path in queryUserFolder.
        /// </summary>
        private string m_strDCString;
        /// <summary>
        /// Set to 1 by txtServerName_KeyUp when the typed server equals the server stored in the
        /// file.
        /// </summary>
        private int iflgdeserialize = 0;
        string m_strReadSrzServerName;

        /// <summary>
        /// Filled by txtServerName_KeyUp from the file; btnLogOn_Click uses its user and domain to
        /// prefill the logon dialog only when its server name equals the text box.
        /// </summary>
        private SerializationImport m_objReadSrzStore;
        SerializationImport m_objWriteSrzStore;
        /// <summary>
        /// Relative to Application.StartupPath; serialize overwrites it on each successful user
        /// listing, so it holds only the most recent server, user and domain.
        /// </summary>
        string strSrzFilename = "SerializationExport.txt";

        // Default item types of mailbox folders
        private const int ITEM_TYPE_MAIL = 0;
        private const int ITEM_TYPE_CALENDAR = 1;
        private const int ITEM_TYPE_CONTACT = 2;
        private const int ITEM_TYPE_TASK = 3;
        private const int ITEM_TYPE_JOURNAL = 4;
        private const int ITEM_TYPE_NOTE = 5;

        // Private Properties for exchange
        private RDOSession m_objExchSession;
        /// <summary>
        /// Opened by btnLogOn_Click, which logs off the previous one first; createPst adds PST
        /// stores to it.
        /// </summary>
        private RDOSession m_objRdoSession;
        private RDOPstStore m_objDestinationStore;
        private RDOExchangeMailboxStore m_objExchMailBoxStore;
        /// <summary>
        /// Running totals that iterateMailboxFolders adds to across its recursion;
        /// tvwExchDomain_AfterSelect sets them to 0 before each mailbox is read.
        /// </summary>
        private int m_iFolderCnt;
        private int m_iMailCnt;
        private int m_iCalendarCnt;
        private int m_iContactsCnt;
        private int m_iTasksCnt;
        private int m_iNotesCnt;
        private int m_iJournalCnt;
        public static log4net.ILog m_objLogFile
                 = log4net.LogManager.GetLogger("ExportToPstUsrCntrl class");


        /// <summary>
        /// Default Constructor, called when from MainForm
        /// </summary>
        /// <param name="p_objMainForm"></param>
        /// <param name="p_bIsDemoVersion"></param>
        public ExportToPstUsrCntrl(MainForm p_objMainForm, bool p_bIsDemoVersion)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_bIsDemoVersion = p_bIsDemoVersion;
            // A new export page starts a new date filter page: the kept one has another mailbox list
            m_objMainForm.m_flagDateFilter = 0;
            // Reads the log4net settings from the application's XML configuration before the first
            // log call below.
            log4net.Config.XmlConfigurator.Configure();
            m_objLogFile.Debug("--------------------------- ExportToPstUsrCntrl Class -----------------------------");
            Application.DoEvents();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private Methods
        /// <summary>
        /// Load event for the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportToPstUsrCntrl_Load(object sender, EventArgs e)
        {
            try
            {
                // Puts the cursor in the server box, where Enter starts the logon through
                // txtServerName_KeyDown.
                txtServerName.Focus();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class ExportToPstUsrCntrl_Load() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Validate the credentials on exchange server and load the users in tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogOn_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtServerName.Text == "")
                {
                    MessageBox.Show("Please enter the server name !!", MessageClass.strAppTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Application.DoEvents();
                LogonForm objFrmConnect;
                string strtxtBxServerName = this.txtServerName.Text;
                string FilePath = Application.StartupPath + "\\" + strSrzFilename;
                Application.DoEvents();
                //check for file
                if (System.IO.File.Exists(FilePath))
                {
                    // The stored user and domain are offered only when the file exists,
                    // txtServerName_KeyUp has already read it into m_objReadSrzStore, and the
                    // typed server equals the stored one; otherwise an empty logon dialog is
                    // shown.
                    if (m_objReadSrzStore != null && strtxtBxServerName == m_objReadSrzStore.StrSrzServerName)
                    {
                        objFrmConnect = new LogonForm(m_objReadSrzStore.StrSrzUserName, m_objReadSrzStore.StrSrzDomainName);
                        objFrmConnect.ShowDialog();

                    }
                    else
                    {
                        objFrmConnect = new LogonForm();
                        objFrmConnect.ShowDialog();
                    }
                }
                else
                {
                    objFrmConnect = new LogonForm();
                    objFrmConnect.ShowDialog();
                }
                Application.DoEvents();
                // A null user name or password from the dialog ends the logon with the tree and
                // the current selection left as they were.
                if ((objFrmConnect.m_strExchangeUserName == null) || (objFrmConnect.m_strExchangePwd == null))
                {
                    return;
                }
                m_strExchUserName = objFrmConnect.m_strExchangeUserName;
                m_strExchPwd = objFrmConnect.m_strExchangePwd;
                m_strFullDomainName = objFrmConnect.m_strFullDomainName;
                m_strUserFolderName = objFrmConnect.m_strUserFolderName;
                // The user's folder becomes the first RDN of the LDAP path built in
                // queryUserFolder, so the plain word Users is turned into CN=Users; any other
                // value is used exactly as typed.
                if (m_strUserFolderName == "Users")
                    m_strUserFolderName = "CN=Users";
                createDCString(m_strFullDomainName, out m_strDCString, out m_strDomainDN);
                Application.DoEvents();
                // A new logon starts from an empty selection and an empty tree, so no mailbox
                // checked under an earlier domain is carried into the export list.
                arrMailBoxes.Clear();
                tvwExchDomain.Nodes.Clear();
                m_objLogFile.Error("rdosession started");
                if (m_objRdoSession != null)
                    m_objRdoSession.Logoff();
                m_objRdoSession = new Redemption.RDOSession();
               m_objLogFile.Error("rdosession started stmt 1 completed"); 
               m_objRdoSession.Logon(null, null, null, null, null, null);
               m_objLogFile.Error("rdosession started stmt 2 completed"); 

                m_strServerName = this.txtServerName.Text;
                Application.DoEvents();

                // The root node shows the domain in upper case; AfterCheck and AfterSelect tell it
                // apart from the user nodes by comparing text with Nodes[0].
                m_objRootNode = new TreeNode(m_strFullDomainName.ToUpper());
                m_objRootNode.SelectedImageIndex = 0;
                m_objRootNode.ImageIndex = 0;
                tvwExchDomain.Nodes.Add(m_objRootNode);
                Application.DoEvents();
                executeOnDomainQuery();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class btnLogOn_Click() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void executeOnDomainQuery()
        {
            //used for domain Query
            try
            {
                // The search result is not kept: FindAll is run only so that a bad server name or
                // credentials throw here, where the catch shows the connect message and
                // queryUserFolder is never reached.
                DirectoryEntry objDomainEntry = new DirectoryEntry("LDAP://" + m_strServerName, m_strExchUserName,
                        m_strExchPwd, AuthenticationTypes.Secure);
                DirectorySearcher objSearcher = new DirectorySearcher(objDomainEntry);
                Application.DoEvents();
                objSearcher.Filter = "(&(objectClass=user)(objectcategory=person))";
                objSearcher.FindAll();
            }
            catch (Exception err)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class executeOnDomainQuery() : " + err.Message);
                m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
                MessageBox.Show("Unable to connect, please provide appropriate credentials.", MessageClass.strAppTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
            queryUserFolder();

        }

        private void queryUserFolder()
        {
            try
            {
                DirectoryEntry objUserFolderEntry = new DirectoryEntry("LDAP://"+ m_strFullDomainName +"/" + m_strUserFolderName+ "," + m_strDCString + "", m_strExchUserName,m_strExchPwd);
                m_objLogFile.Debug(" ------- Get the User List Entry from the domain  ------");
                m_objLogFile.Debug(" strDomainName : " + m_strFullDomainName);

                TreeNode objNode;
                foreach (DirectoryEntry objChild in objUserFolderEntry.Children)
                {
                    try
                    {
                        Application.DoEvents();
                        // Only entries with a mail value get a node, named by mailnickname; an
                        // entry with mail but no mailnickname throws on ToString, and the inner
                        // catch logs it and moves to the next child.
                        if (objChild.Properties["mail"].Value != null)
                        {
                            Application.DoEvents();
                            objNode = new TreeNode(objChild.Properties["mailnickname"].Value.ToString());
                            objNode.SelectedImageIndex = 1;
                            objNode.ImageIndex = 1;
                            m_objRootNode.Nodes.Add(objNode);
                            m_objRootNode.ExpandAll();
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            m_objLogFile.Error("User Name::" + objChild.Name);
                        }
                        catch
                        {
                            m_objLogFile.Error("Accessing User Name::");
                        }
                        m_objLogFile.Error("ExportToPstUsrCntrl class queryUserFolder() (Inner): " + ex.Message);
                        m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                        continue;
                    }
                }//Closing foreach
                // Reached only when the container could be enumerated, so the file keeps the last
                // server, user and domain that produced a user listing.
                serialize();
            }
            catch (Exception err)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class queryUserFolder() : " + err.Message);
                m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
                // Known directory errors are told apart by their message text; each of these three
                // gets its own dialog, and any other error is only logged.
                if (err.Message.Contains("An invalid dn syntax has been specified."))
                {
                    MessageBox.Show("Invalid folder path.", MessageClass.strAppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (err.Message.Contains("The server is not operational."))
                {
                    MessageBox.Show("The server is not operational.", MessageClass.strAppTitle,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (err.Message.Contains("Logon failure: unknown user name or bad password."))
                {
                    MessageBox.Show(err.Message, MessageClass.strAppTitle,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                return;
            }
        }

        private void serialize()
        {

            try
            {
                Application.DoEvents();

                //storing the details in a serializable object
                m_objWriteSrzStore = new SerializationImport();
                m_objWriteSrzStore.StrSrzServerName = m_strServerName;
                m_objWriteSrzStore.StrSrzUserName = m_strExchUserName;
                m_objWriteSrzStore.StrSrzDomainName = m_strFullDomainName;
                string FilePath = Application.StartupPath + "\\" + strSrzFilename;
                // FileMode.Create replaces any earlier file; the three strings are written
                // length-prefixed in the order server, user, domain, the same order
                // txtServerName_KeyUp reads them back.
                FileStream writerFileStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write);
                BinaryWriter binarywriter = new BinaryWriter(writerFileStream);
                //write the details to the stream
                binarywriter.Write(m_objWriteSrzStore.StrSrzServerName ?? string.Empty);
                binarywriter.Write(m_objWriteSrzStore.StrSrzUserName ?? string.Empty);
                binarywriter.Write(m_objWriteSrzStore.StrSrzDomainName ?? string.Empty);
                binarywriter.Flush();
                writerFileStream.Close();
                Application.DoEvents();
                m_objLogFile.Error("filepath:" + FilePath);
            }
            catch (Exception err)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class serialize() : " + err.Message);
                m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
            }
        }

        private void executeOnServerQuery()
        {
            //Used for Server Query
            try
            {
                Application.DoEvents();
                // Unlike queryUserFolder, this searches the whole tree under the server for person
                // users and adds a node only when both mail and mailnickname are present.
                DirectoryEntry objDomainEntry = new DirectoryEntry("LDAP://" + m_strServerName, m_strExchUserName,
                m_strExchPwd, AuthenticationTypes.Secure);
                DirectorySearcher ds = new DirectorySearcher(objDomainEntry);

                ds.Filter = "(&(objectClass=user)(objectcategory=person))";
                SearchResultCollection src = ds.FindAll();
                Application.DoEvents();
                foreach (SearchResult sr in src)
                {
                    DirectoryEntry mb = sr.GetDirectoryEntry();

                    if (mb.Properties["mail"].Value != null && mb.Properties["mailnickname"].Value != null)
                    {
                        Application.DoEvents();
                        TreeNode objNode = new TreeNode(mb.Properties["mailnickname"].Value.ToString());
                        objNode.SelectedImageIndex = 1;
                        objNode.ImageIndex = 1;
                        m_objRootNode.Nodes.Add(objNode);
                        m_objRootNode.ExpandAll();
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception err)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class executeOnServerQuery() : " + err.Message);
                m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
                MessageBox.Show("Unable to connect, Please try again.", MessageClass.strAppTitle,
                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// creates DC string from FQDN
        /// </summary>
        private void createDCString(string p_strFullDomainName, out string p_strDCString, out string p_strDomainDN)
        {
            p_strDCString = null;
            p_strDomainDN = null;
            StringBuilder sb = new StringBuilder();
            try
            {
                Application.DoEvents();
                string[] tempDCString;
                // For sales.corp.local the labels are sales, corp and local, giving p_strDomainDN
                // sales.corp and p_strDCString DC=sales,DC=corp,DC=local after the trailing comma
                // is trimmed.
                tempDCString = p_strFullDomainName.Split(new char[] { '.' });
                p_strDomainDN = p_strFullDomainName.Replace("." + tempDCString[tempDCString.Length - 1] + "", "");
                foreach (string str in tempDCString)
                {
                    sb.Append("DC=" + str + ",");
                }
                
                p_strDCString = sb.ToString();
                Application.DoEvents();
                p_strDCString = p_strDCString.TrimEnd(new char[] { ',' });

            }
            catch(Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class createDCString() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                m_objLogFile.Debug("p_strDCString : " + p_strDCString);
            }
        }

        /// <summary>
        /// Get all the domain currently available
        /// </summary>
        private void accessActiveDir()
        {
            try
            {
                arrDomainLst = new ArrayList();
                Application.DoEvents();
                // GetDomainList returns a list even on failure, so the field then holds whatever
                // was collected before the error, possibly nothing.
                arrDomainLst = GetDomainList(m_strServerName);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class accessActiveDir() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method enumrates all the domain names 
        /// on the server if successfull connection, else show MsgBox
        /// </summary>
        /// <param name="p_strServerName"></param>
        /// <returns></returns>
        private ArrayList GetDomainList(string p_strServerName)
        {
            ArrayList arrDomainLst = new ArrayList();
            try
            {
                Application.DoEvents();
                DirectoryEntry objLDAP = new DirectoryEntry("LDAP://" + p_strServerName, m_strExchUserName, m_strExchPwd);
                DirectorySearcher objSearcher = new DirectorySearcher(objLDAP);

                objSearcher.Filter = "objectCategory=Domain";
                SearchResultCollection objResults = objSearcher.FindAll();
                foreach (SearchResult objResult in objResults)
                {
                    ResultPropertyCollection objResultProperties = objResult.Properties;
                    // A result may hold several name values; each one is added as a separate
                    // domain.
                    foreach (object strDomain in objResultProperties["name"])
                    {
                        Application.DoEvents();
                        arrDomainLst.Add(strDomain.ToString());
                    }

                }

                m_objLogFile.Debug(" ------- Get the domainname ------");
            }
            catch(Exception ex)
            {
                MessageBox.Show("Unable to connect, Please try again.", MessageClass.strAppTitle,
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objLogFile.Error("ExportToPstUsrCntrl class GetDomainList() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }

            return arrDomainLst;
        }

        //Thread 
        public void checkThreadPool()
        {
            try
            {
                int MaxThreads;
                int AvailableThreads;
                int minThreads_CTP;
                // GetAvailableThreads reports the free worker threads first and the free
                // completion port threads second.
                ThreadPool.GetAvailableThreads(out MaxThreads, out minThreads_CTP);
                do
                {
                    ThreadPool.GetAvailableThreads(out AvailableThreads, out minThreads_CTP);
                    Application.DoEvents();
                    // The loop pumps window messages and exits only when exactly 4 worker threads
                    // are reported free, or on an exception.
                    if (AvailableThreads == 4)
                        break;
                    if (MaxThreads > AvailableThreads)
                        MaxThreads = AvailableThreads;
                }
                while (true);
            }
            catch (Exception err)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class checkThreadPool() : " + err.Message);
                m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
            }
        }

        /// <summary>
        /// Creates PST file
        /// </summary>
        /// <param name="p_strMailBoxName"></param>
        private void createPst(string p_strMailBoxName)
        {
            try
            {
                // The PST is written as the mailbox name plus .pst inside the chosen folder, with
                // the mailbox name as its display name, and becomes m_objDestinationStore.
                m_objDestinationStore = m_objRdoSession.Stores.AddPSTStore(System.IO.Path.Combine(m_strPathToSave,p_strMailBoxName + ".pst"), 1, p_strMailBoxName);
                Application.DoEvents();
                // Every top-level folder under the new store's IPM root is deleted, so the PST
                // starts with no folders before items are copied in.
                foreach (RDOFolder item in m_objDestinationStore.IPMRootFolder.Folders)
                {
                    item.Delete();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class createPst() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }


        private void tvwExchDomain_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Unchecking the root here raises AfterCheck again for the root; that nested call
                // finds it unchecked and returns too.
                if (m_bIsDemoVersion)
                {
                    if (e.Node.Text == tvwExchDomain.Nodes[0].Text)
                    {
                        if (e.Node.Checked)
                        {
                            e.Node.Checked = false;
                        }
                        return;
                    }
                    Application.DoEvents();
                    // Only a check is refused once one mailbox is held; an uncheck goes on to the
                    // common logic below so the mailbox can be removed and another chosen.
                    if ((arrMailBoxes.Count > 0) && (e.Node.Checked))
                    {
                        MessageBox.Show("Demo version allows only 1 mailbox to select.", MessageClass.strAppTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Node.Checked = false;
                        return;
                    }
                }
                if (m_bIsRootUnchecked)
                {
                    m_bIsRootUnchecked = false;
                    return;
                }
                // Setting each child's Checked below raises AfterCheck for that child too, which
                // is why the adds test Contains first and ArrayList.Remove of an absent name does
                // nothing.
                if (e.Node.Text == tvwExchDomain.Nodes[0].Text)
                {
                    if (e.Node.Checked == true)
                    {
                        foreach (TreeNode nd in tvwExchDomain.Nodes[0].Nodes)
                        {
                            nd.Checked = true;
                            if (!arrMailBoxes.Contains(nd.Text))
                                arrMailBoxes.Add(nd.Text);
                        }
                    }
                    else if (e.Node.Checked == false)
                    {
                        foreach (TreeNode nd in tvwExchDomain.Nodes[0].Nodes)
                        {
                            nd.Checked = false;
                            arrMailBoxes.Remove(nd.Text);
                        }
                    }
                }
                else
                {
                    if (e.Node.Checked == true)
                    {
                        if (!arrMailBoxes.Contains(e.Node.Text))
                            arrMailBoxes.Add(e.Node.Text);
                    }
                    else if (e.Node.Checked == false)
                    {
                        // Unchecking one child while the root is checked clears the root's check
                        // box, and m_bIsRootUnchecked stops that nested root event from unchecking
                        // the remaining children.
                        if (e.Node.Parent.Checked == true)
                        {
                            m_bIsRootUnchecked = true;
                            e.Node.Parent.Checked = false;
                        }
                        arrMailBoxes.Remove(e.Node.Text);
                    }
                }
            }
            catch (Exception err)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class tvwExchDomain_AfterCheck() : " + err.Message);
                m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
            }
        }

        /// <summary>
        /// Shows the item count for the mailbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwExchDomain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selecting the root does nothing; for a user node all totals and count labels go
                // back to 0 before readMailbox counts the selected mailbox.
                if (e.Node.Text != tvwExchDomain.Nodes[0].Text)
                {

                    makeLabelsVisible();
                    string strUserName = e.Node.Text;
                    lblNameofMailbox.Text = strUserName;
                    m_iFolderCnt = 0;
                    m_iMailCnt = 0;
                    m_iCalendarCnt = 0;
                    m_iContactsCnt = 0;
                    m_iTasksCnt = 0;
                    m_iNotesCnt = 0;
                    m_iJournalCnt = 0;
                    lblNumOfFolders.Text = lblNumOfMails.Text = lblNumOfContacts.Text = lblNumOfCalendars.Text = lblNumofJournals.Text = lblNumOfTasks.Text = lblNumOfNotes.Text = "0";

                    readMailbox(strUserName);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class tvwExchDomain_AfterSelect() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Gets the item count for the selected mailbox
        /// </summary>
        /// <param name="p_strUserName"></param>
        private void readMailbox(string p_strUserName)
        {
            try
            {
                if (m_objExchSession == null)
                    m_objExchSession = new Redemption.RDOSession();
                // First LogOff
                if (m_objExchSession.LoggedOn)
                {
                    m_objExchSession.Logoff();
                }
                m_objExchSession.LogonExchangeMailbox(p_strUserName, m_strServerName);
                Application.DoEvents();
                //iterate through the Folders
                RDOExchangeMailboxStore objMailboxStore;
                foreach (RDOExchangeStore exchStore in m_objExchSession.Stores)
                {
                    Application.DoEvents();
                    // Every store except the one named Public Folders is treated as a mailbox
                    // store, and its IPM subtree is counted.
                    if (exchStore.Name != "Public Folders")
                    {
                        objMailboxStore = (RDOExchangeMailboxStore)exchStore;
                        iterateMailboxFolders(objMailboxStore.IPMRootFolder);
                    }
                }
                // Finaly Logoff
                m_objExchSession.Logoff();
                // Clearing the field makes the next readMailbox create a fresh session.
                m_objExchSession = null;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class readMailbox() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }

        }

        /// <summary>
        /// method to iterate through the mailbox folders
        /// </summary>
        /// <param name="p_objRootFolder"></param>
        private void iterateMailboxFolders(RDOFolder p_objRootFolder)
        {
            try
            {
                // Walks the folder tree depth first: each folder at any depth adds 1 to the folder
                // count and, by its item type, its direct item count to one total. A root with
                // Inbox (12 mails, one subfolder of 3 mails) and Contacts (5) gives 3 folders, 15
                // mails and 5 contacts.
                foreach (RDOFolder rootFolder in p_objRootFolder.Folders)
                {
                    Application.DoEvents();
                    m_iFolderCnt++;
                    lblNumOfFolders.Text = m_iFolderCnt.ToString();
                    // Check Default Item Type to identify the folder
                    switch (rootFolder.DefaultItemType)
                    {
                        case ITEM_TYPE_MAIL:
                            m_iMailCnt += rootFolder.Items.Count;
                            lblNumOfMails.Text = m_iMailCnt.ToString();
                            Application.DoEvents();
                            break;
                        case ITEM_TYPE_CALENDAR:
                            m_iCalendarCnt += rootFolder.Items.Count;
                            lblNumOfCalendars.Text = m_iCalendarCnt.ToString();
                            Application.DoEvents();
                            break;
                        case ITEM_TYPE_CONTACT:
                            m_iContactsCnt += rootFolder.Items.Count;
                            lblNumOfContacts.Text = m_iContactsCnt.ToString();
                            Application.DoEvents();
                            break;
                        case ITEM_TYPE_TASK:
                            m_iTasksCnt += rootFolder.Items.Count;
                            lblNumOfTasks.Text = m_iTasksCnt.ToString();
                            Application.DoEvents();
                            break;
                        case ITEM_TYPE_JOURNAL:
                            m_iJournalCnt += rootFolder.Items.Count;
                            lblNumofJournals.Text = m_iJournalCnt.ToString();
                            Application.DoEvents();
                            break;
                        case ITEM_TYPE_NOTE:
                            m_iNotesCnt += rootFolder.Items.Count;
                            lblNumOfNotes.Text = m_iNotesCnt.ToString();
                            Application.DoEvents();
                            break;
                    }
                    Application.DoEvents();
                    if (rootFolder.Folders.Count > 0)
                    {
                        // An exception inside a subfolder is caught and logged by that recursive
                        // call, so the caller keeps going with the next sibling folder.
                        iterateMailboxFolders(rootFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class iterateMailboxFolders() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds the mailbox name as initial row for each mailbox
        /// to the datagrid
        /// </summary>
        /// <param name="strMailBoxName"></param>
        private void addInitialRow(string strMailBoxName)
        {
            try
            {
                // One row per mailbox: its name followed by six pending images, loaded from
                // Images/pending.gif under the startup folder; if a file cannot be loaded, no row
                // is added.
                m_objStatusReport.grdvwCurrent.Rows.Add(new object[]
                {strMailBoxName,
                    Image.FromFile(Application.StartupPath+ "/Images/pending.gif"),
                     Image.FromFile(Application.StartupPath+ "/Images/pending.gif"),
                     Image.FromFile(Application.StartupPath+ "/Images/pending.gif"),
                      Image.FromFile(Application.StartupPath+ "/Images/pending.gif"),
                       Image.FromFile(Application.StartupPath+ "/Images/pending.gif"),
                       Image.FromFile(Application.StartupPath+ "/Images/pending.gif")
                });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class addInitialRow() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void enableParentForm()
        {
            try
            {
                // Reached through StatusReport.Invoke from finishExport, so the control is
                // re-enabled on the UI thread.
                this.Enabled = true;
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class enableParentForm() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);

            }
        }


        private void enableStatusOkBtn()
        {
            try
            {
                // Called on the UI thread through Invoke once every export has returned.
                m_objStatusReport.btnOk.Enabled = true;
                m_objStatusReport.toolStripStatusLabel1.Text = "Completed Successfully.";
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class enableStatusOkBtn() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }
        private int checkDataGridStatus()
        {
            int iPendingRowCnt = 0;
            try
            {
                // Any row still left in the current grid after all exports have returned counts as
                // unfinished; on an exception 0 is returned, so no rows are marked as errors.
                iPendingRowCnt = m_objStatusReport.grdvwCurrent.Rows.Count;
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class checkDataGridStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
            return iPendingRowCnt;
        }

        private void addErrorRowsToFinalGridView()
        {
            try
            {
                foreach (DataGridViewRow item in m_objStatusReport.grdvwCurrent.Rows)
                {
                    // Each row left over is copied into the completed grid with its mailbox name
                    // and Error in six columns, one for each pending image of addInitialRow, then
                    // the current grid is emptied.
                    m_objStatusReport.grdvwComplete.Rows.Add(new object[] { item.Cells[0].Value.ToString(),
                                            "Error",
                                            "Error",
                                            "Error",
                                            "Error",
                                            "Error",
                                            "Error",
                    });
                }
                m_objStatusReport.grdvwCurrent.Rows.Clear();
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class addErrorRowsToFinalGridView() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void makeLabelsVisible()
        {
            // Only the caption labels are shown here; tvwExchDomain_AfterSelect sets the value
            // labels.
            lblFolderCnt.Visible = true;
            lblMailboxName.Visible = true;
            lblContactCnt.Visible = true;
            lblMailCnt.Visible = true;
            lblNotesCnt.Visible = true;
            lblTasksCnt.Visible = true;
            lblCalendarCnt.Visible = true;
            lblJournalCnt.Visible = true;
        }
        #endregion Private Methods

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            m_objMainForm.Close();
        }

        public void btn_Next_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is done without at least one checked mailbox; otherwise the panel is
                // emptied and the date filter page is shown in its place.
                if (arrMailBoxes.Count >0)
                {
                    m_objMainForm.MainPanel.Controls.Clear();
                    // The constructor set the flag to 0, so the first Next after this page is
                    // built makes a fresh date filter page from the current list; with any other
                    // value the page kept on MainForm is shown again.
                    if (m_objMainForm.m_flagDateFilter == 0)
                    {
                        m_objMainForm.m_DatefilterUC = new UsrCntl_DateFilter(arrMailBoxes, m_objMainForm, m_bIsDemoVersion,m_strServerName);
                        m_objMainForm.m_DatefilterUC.Dock = DockStyle.Fill;
                        m_objMainForm.MainPanel.Controls.Add(m_objMainForm.m_DatefilterUC);
                        Application.DoEvents();
                    }
                    else
                    {                                        
                        m_objMainForm.m_DatefilterUC.Dock = DockStyle.Fill;
                        m_objMainForm.MainPanel.Controls.Add(m_objMainForm.m_DatefilterUC);
                        m_objMainForm.m_flagDateFilter = 1;
                    }
                }
                else
                {
                    MessageBox.Show("Please select the mailboxes to proceed further.", MessageClass.strAppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class btn_Next_Click() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void btn_Previous_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                m_objMainForm.MainPanel.Controls.Clear();
                // A new option page replaces this one, so the tree, the selection and the sessions
                // held here are left behind with this control.
                MigrationOptionUsrControl objmigopt = new MigrationOptionUsrControl(m_objMainForm, m_bIsDemoVersion);
                objmigopt.Dock = DockStyle.Fill;
                m_objMainForm.MainPanel.Controls.Add(objmigopt);
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class btn_Previous_Click() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void txtServerName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Application.DoEvents();
                    // Enter with an empty box does nothing; otherwise it runs the same logon as
                    // the button.
                    if (txtServerName.Text != string.Empty)
                    {
                        btnLogOn_Click(sender, e);
                    }
                    else
                    { return; }

                }
            }
            catch (Exception ex)
            {

                m_objLogFile.Error("ExportToPstUsrCntrl class txtServerName_KeyDown() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void txtServerName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                Application.DoEvents();
                string FilePath = Application.StartupPath + "\\" + strSrzFilename;
                //check for file
                if (System.IO.File.Exists(FilePath))
                {
                    m_objLogFile.Error("file exists:" + FilePath);

                    this.txtServerName.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    this.txtServerName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    AutoCompleteStringCollection autotxtBxServer = new AutoCompleteStringCollection();
                    m_objReadSrzStore = new SerializationImport();
                    FileStream readerFileStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                    BinaryReader binaryreader = new BinaryReader(readerFileStream);
                    try
                    {
                        m_objReadSrzStore.StrSrzServerName = binaryreader.ReadString();
                        m_objReadSrzStore.StrSrzUserName = binaryreader.ReadString();
                        m_objReadSrzStore.StrSrzDomainName = binaryreader.ReadString();
                    }
                    finally
                    {
                        readerFileStream.Close();
                    }
                        // The stored server is offered as an autocomplete entry only once the
                        // typed text already equals it exactly.
                        if (this.txtServerName.Text == m_objReadSrzStore.StrSrzServerName)
                        {
                            m_strReadSrzServerName = m_objReadSrzStore.StrSrzServerName;
                            Application.DoEvents();
                            autotxtBxServer.Add(m_strReadSrzServerName);
                            this.txtServerName.AutoCompleteCustomSource = autotxtBxServer;
                            iflgdeserialize = 1;
                        }

                }
                else
                {
                    Application.DoEvents();
                    m_objLogFile.Error("filedoesnot exists");
                }
            }
            catch (Exception err)
            {
                // An exception with this exact message is passed over without logging; every other
                // error is logged.
                if (err.Message == "Attempting to deserialize an empty stream.")
                {
                    Application.DoEvents();
                }
                else
                {
                    m_objLogFile.Error("ExportToPstUsrCntrl class txtServerName_KeyUp() : " + err.Message);
                    m_objLogFile.Error("Stack Strace ::" + err.StackTrace);
                }
            }
        
        }

        /// <summary>
        /// Asks for the folder of the PST files, shows the status report with a row per mailbox and
        /// exports each mailbox with its own ExportToPst off the UI thread.
        /// </summary>
        /// <param name="p_objDateFilter">The date filter page that holds the choices</param>
        public void exportMailboxes(UsrCntl_DateFilter p_objDateFilter)
        {
            try
            {
                // Cancelling the folder dialog returns before anything is shown or disabled.
                if (folderBrowserdlg.ShowDialog() != DialogResult.OK)
                    return;
                m_strPathToSave = folderBrowserdlg.SelectedPath;
                m_objStatusReport = new StatusReport();
                m_objStatusReport.Show();
                // The control stays disabled while the exports run; finishExport enables it again
                // through Invoke.
                this.Enabled = false;
                // The counter is set to the full count before any work item is queued, so an
                // export that finishes early cannot bring it to 0 while others are still being
                // queued.
                m_iNumBusy = arrMailBoxes.Count;
                doneEvent = new ManualResetEvent(false);
                foreach (string strMailBox in arrMailBoxes)
                {
                    addInitialRow(strMailBox);
                    // objExportToPst and bAllowDumpsterItems are declared inside the loop, so each
                    // queued delegate captures its own exporter and flag; setChoices passes the
                    // date filter page's choices to the exporter before it is queued.
                    ExportToPst objExportToPst = new ExportToPst(m_objStatusReport);
                    p_objDateFilter.setChoices(objExportToPst);
                    bool bAllowDumpsterItems = p_objDateFilter.AllowDumpsterItems;
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        objExportToPst.convertMailboxToPst(strMailBox, m_strPathToSave, m_strServerName, bAllowDumpsterItems);
                        if (Interlocked.Decrement(ref m_iNumBusy) == 0)
                            doneEvent.Set();
                    });
                }
                // The wait for all exports runs on a pool thread too, so the UI thread is not
                // blocked and keeps the status report updating.
                ThreadPool.QueueUserWorkItem(delegate { finishExport(); });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class exportMailboxes() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// When all exports are done, the rows still pending become Error rows and OK is enabled
        /// </summary>
        private void finishExport()
        {
            try
            {
                // Blocks until the last export has lowered m_iNumBusy to 0 and set the event.
                doneEvent.WaitOne();
                // This runs on a pool thread, so every grid and button access goes through
                // m_objStatusReport.Invoke onto the UI thread; Invoke returns object, hence the
                // cast of the row count.
                if ((int)m_objStatusReport.Invoke(new CheckDataGridStatus(checkDataGridStatus)) > 0)
                    m_objStatusReport.Invoke(new AddPendingRowsToFinalReport(addErrorRowsToFinalGridView));
                m_objStatusReport.Invoke(new EnableOkBtn(enableStatusOkBtn));
                m_objStatusReport.Invoke(new EnableForm(enableParentForm));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPstUsrCntrl class finishExport() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Used to handle the delegates
        /// </summary>
        /// <param name="AddInitialRow"></param>
        public delegate void AddInitialRowDelegate(string AddInitialRow);
        /// <summary>
        /// Each delegate type matches one parameterless method above so finishExport can pass it to
        /// Invoke; CheckDataGridStatus also returns the row count through Invoke.
        /// </summary>
        public delegate void EnableForm();
        public delegate void AddPendingRowsToFinalReport();
        public delegate void EnableOkBtn();
        public delegate int CheckDataGridStatus();

    }
}

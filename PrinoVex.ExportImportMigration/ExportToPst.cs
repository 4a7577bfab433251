/*
 * Exports one Exchange mailbox into a new Unicode PST file and shows progress in a status window.
 * convertMailboxToPst drives the run: createPst opens a default-profile RDO session and adds the
 * PST, createDumpsterFolder optionally adds a Dumpster folder, and logonToExchangeMailbox opens a
 * second session on the mailbox, copies mail folders (whole, or through a search folder when a
 * received-date interval is chosen) and then the contacts, calendar, journal, tasks and notes
 * default folders. Per-type counter fields are shared by the export methods and the recursive
 * counting method, and their totals are shown when the mailbox row moves to the completed grid.
 * Grid updates run through the status report's Invoke using the delegates declared here, and the
 * option flags must be set through the public properties before convertMailboxToPst is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices;
using System.IO;
using Redemption;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Configuration;
using System.Collections;
using System.Drawing;
using log4net;

namespace PrinoVex.ExportImportMigration
{
    /// <summary>
    /// This class is responsible for converting all Mail to Pst
    /// And it defines the delegates used to update the status report
    /// </summary>
    class ExportToPst
    {
        #region Member Declarations

        /// <summary>
        /// delegate for updating details in StatusReport window
        /// </summary>
        /// <param name="strStatus">Status</param>
        /// <param name="strMailboxName">Mailbox to be updated</param>
        public delegate void UpdateContactDelegate(string strStatus, string strMailboxName);
        /// <summary>
        /// The calendar, journal, tasks, notes and mail delegates share the contacts delegate's
        /// signature; each is bound to the matching update method and passed to
        /// m_objStatusReport.Invoke together with a status word and the mailbox name.
        /// </summary>
        public delegate void UpdateCalenderDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateJournalDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateTasksDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateNotesDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateMailDelegate(string strStatus, string strMailboxName);
        /// <summary>
        /// Bound to removeRowStatus, which takes only the mailbox name because it reads the final
        /// counts straight from the counter fields.
        /// </summary>
        public delegate void RemoveRowDelegate(string strMailboxName);
        /// <summary>
        /// Set to 1 by ExportMails and never set back within this class; once it is 1,
        /// getSubFolderItemCount stops adding mail subfolder item counts, because ExportMails has
        /// already set the mail total from the search folder results.
        /// </summary>
        int m_flagMailsSearched;

        // Unicode format of the created pst file
        internal const Int32 c_iPstFormatUnicode = 2;

        /// <summary>
        /// Per-type item totals shown in the completed grid. They start at zero for each instance
        /// and nothing here resets them, so they are running totals for the instance; the mail
        /// total is the exception, since ExportMails overwrites it with the search result count.
        /// </summary>
        private Int32 m_iMailCnt;
        private Int32 m_iCalenderCnt;
        private Int32 m_iContactCnt;
        private Int32 m_iJournalCnt;
        private Int32 m_iTasksCnt;
        private Int32 m_iNotesCnt;
        /// <summary>
        /// 1 when the delete-emails option was chosen, otherwise 0; set at the start of every
        /// logonToExchangeMailbox call and read by ExportMailFolder and ExportMails to decide
        /// whether source mail is hard-deleted after being copied.
        /// </summary>
        int m_iFlgDeleteAftrExport;
        // Var to capture and prevent generating dumpster folder if no dumpster items are available - APT2701/Nov2011
        private bool m_bAllowDumpsterItems;
        /// <summary>
        /// Copied from the convertMailboxToPst arguments; the mailbox name keys the status grid
        /// rows, the server name feeds the Exchange logon, and the path is the folder where the PST
        /// is created.
        /// </summary>
        private String m_strMailboxName, m_strServerName, m_strPathToSave;
        /// <summary>
        /// Status window that owns the current and completed grids; every grid change in this class
        /// goes through its Invoke.
        /// </summary>
        private StatusReport m_objStatusReport;
        /// <summary>
        /// One static logger shared by all instances; every catch block writes the message and
        /// stack trace to it.
        /// </summary>
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("ExportToPst class");

        /// <summary>
        /// Session logged on to the default profile; it owns the PST store, and convertMailboxToPst
        /// logs it off and releases it in its finally block.
        /// </summary>
        private RDOSession m_objRdoSession;
        /// <summary>
        /// The PST created by createPst; its IPM root folder is the copy target for whole folders,
        /// and its Name is stripped from folder paths in getFolderInstance.
        /// </summary>
        private RDOPstStore m_objDestinationStore;
        /// <summary>
        /// The mailbox store of the store being exported, set inside the loop in
        /// logonToExchangeMailbox and later read by ExportMails.
        /// </summary>
        private RDOExchangeMailboxStore m_objExchMailBoxStore;
        /// <summary>
        /// Stays null unless createDumpsterFolder ran and succeeded; every use is inside an
        /// m_bAllowDumpsterItems branch.
        /// </summary>
        private RDOFolder m_objDumpsterFolder;
        /// <summary>
        /// Output slot for getFolderInstance: createFolders clears it before each search and reads
        /// it afterwards, and null means no matching folder was found.
        /// </summary>
        private RDOFolder m_objDestPSTFolder;
        /// <summary>
        /// Second session, logged on directly to the Exchange mailbox; it is the source side of the
        /// export.
        /// </summary>
        private RDOSession m_objExchSession;
        /// <summary>
        /// The "Mail Migration" search folder created for each mailbox store; ExportMails fills its
        /// containers and criteria and reads its results.
        /// </summary>
        private RDOSearchFolder m_newSearchFolder;
        /// <summary>
        /// Last Dumpster subfolder created by an export method. logonToExchangeMailbox passes it to
        /// getSubFolderItemCount as the parent folder for the deleted mail found in subfolders.
        /// </summary>
        private RDOFolder m_objFirstLevelDestFolder;
        /// <summary>
        /// Scratch reference to the deleted-items collection of whichever folder is being
        /// processed; each export method overwrites it.
        /// </summary>
        private RDODeletedItems m_objDeletedItems;
        /// <summary>
        /// Source mailbox IPM root folder, kept so that ExportMails can add a folder there when it
        /// cannot resolve a destination folder.
        /// </summary>
        private RDOFolder m_objMailboxRootFolder;
        /// <summary>
        /// Option flags such as this one are public fields with matching properties; the caller
        /// sets them before the export, and each export method checks its own flag before copying
        /// the live items of its folder.
        /// </summary>
        public bool m_boolNotesChkBx;
        public bool BoolNotesChkBx
        {
            get { return m_boolNotesChkBx; }
            set { m_boolNotesChkBx = value; }
        }
        /// <summary>
        /// When true, mail is exported through the search folder with a ReceivedTime range built
        /// from StrDateFrom and StrDateTo instead of copying whole folders.
        /// </summary>
        public bool m_blchkbxRecvdIntrvl;
        public bool BlchkbxRecvdIntrvl
        {
            get { return m_blchkbxRecvdIntrvl; }
            set { m_blchkbxRecvdIntrvl = value; }
        }
        public string m_ServrNm;
        public string ServrNm
        {
            get { return m_ServrNm; }
            set { m_ServrNm = value; }
        }

        /// <summary>
        /// Date bounds are placed as strings inside the search SQL; ExportMails doubles any single
        /// quote in them and sets both to null when no interval is chosen.
        /// </summary>
        public string m_strDateFrom;
        public string StrDateFrom
        {
            get { return m_strDateFrom; }
            set { m_strDateFrom = value; }
        }
        public string m_strDateTo;
        public string StrDateTo
        {
            get { return m_strDateTo; }
            set { m_strDateTo = value; }
        }


        /// <summary>
        /// Checked by ExportMailFolder and ExportMails; when false, no live mail is copied, though
        /// dumpster mail can still be exported.
        /// </summary>
        public bool m_boolMailsChkBx;
        public bool BoolMailsChkBx
        {
            get { return m_boolMailsChkBx; }
            set { m_boolMailsChkBx = value; }
        }


        public bool m_boolContactsChkBx;
        public bool BoolContactsChkBx
        {
            get { return m_boolContactsChkBx; }
            set { m_boolContactsChkBx = value; }
        }

        public bool m_boolJournalsChkBx;
        public bool BoolJournalsChkBx
        {
            get { return m_boolJournalsChkBx; }
            set { m_boolJournalsChkBx = value; }
        }

        public bool m_boolCalendarsChkBx;
        public bool BoolCalendarsChkBx
        {
            get { return m_boolCalendarsChkBx; }
            set { m_boolCalendarsChkBx = value; }
        }

        public bool m_boolTasksChkBx;
        public bool BoolTasksChkBx
        {
            get { return m_boolTasksChkBx; }
            set { m_boolTasksChkBx = value; }
        }

        /// <summary>
        /// Chosen to hard-delete exported mail from the source mailbox; logonToExchangeMailbox
        /// turns it into m_iFlgDeleteAftrExport.
        /// </summary>
        public bool m_boolDeleteEmailsChkBx;
        public bool BoolDeleteEmailsChkBx
        {
            get { return m_boolDeleteEmailsChkBx; }
            set { m_boolDeleteEmailsChkBx = value; }
        }

        /// <summary>
        /// Filled from the CompactMessageClass app setting in ExportMails; a comma-separated list
        /// of message classes left out of the search.
        /// </summary>
        private string m_messageClassFilter;
        // Message Class Filter in appconfig.exe.config - APT-2596 Changes
        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// instantiate status report window form instance
        /// </summary>
        /// <param name="p_objStatusReport">StatusReport object from calling class</param>
        public ExportToPst(StatusReport p_objStatusReport)
        {
            // Configures log4net from the application config each time an instance is built.
            log4net.Config.XmlConfigurator.Configure();

            // Kept for every later Invoke and grid access; a null report makes each status update
            // throw inside its try block, where it is only logged.
            m_objStatusReport = p_objStatusReport;
        }

        #endregion

        #region methods

        /// <summary>
        /// method to create pst
        /// then to export the mailbox into it
        /// </summary>
        public void convertMailboxToPst(String p_strMailboxName, String p_strPathToSave, String p_strServerName, bool p_bAllowDumpsterItems)
        {
            // The outer catch only logs, so a failure in createPst or the logon ends the export
            // quietly while the finally block still cleans up.
            try
            {
                // If dumpster items available set local var with same value - APT2701/Nov2011
                m_bAllowDumpsterItems = p_bAllowDumpsterItems;
                // Stored in fields before anything else because createPst, the export methods and
                // the status updates read these values from the fields rather than from
                // parameters.
                m_strMailboxName = p_strMailboxName;
                m_strServerName = p_strServerName;
                m_strPathToSave = p_strPathToSave;

                // Must come first: it creates the session and destination store that
                // createDumpsterFolder and every export method write into. It rethrows on failure,
                // which skips everything up to the outer catch.
                createPst(p_strMailboxName);

                // Dumpster folder creation limitied to when dumpser items available - APT2701/Nov2011
                if (m_bAllowDumpsterItems)
                {
                    // Done before logging on to the mailbox, since the export methods add their
                    // deleted-item subfolders under m_objDumpsterFolder.
                    createDumpsterFolder();
                }

                // Performs the whole copy and all status updates, and catches its own errors, so
                // control always returns here to save the PST.
                logonToExchangeMailbox(p_strMailboxName, m_bAllowDumpsterItems);

                try
                {
                    // Save commits the store, and Remove then detaches it from the session
                    // profile; a failure here is logged separately so the outer catch is not
                    // reached and cleanup still runs.
                    m_objDestinationStore.Save();
                    m_objDestinationStore.Remove();
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("ExportToPst Class convertMailboxToPst()[RemovePstFromOutlook] : " + ex.Message);
                    m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class convertMailboxToPst() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
            finally
            {
                // Both sessions are logged off even after a failure; logoff skips a null session,
                // which covers the case where createPst threw before the Exchange session was
                // made.
                logoff(m_objExchSession);
                logoff(m_objRdoSession);
                //Release all Resourses
                releaseResources();
            }
        }


        /// <summary>
        /// Method to log off a session, if one was made; a failure is only logged
        /// </summary>
        private void logoff(RDOSession p_objSession)
        {
            try
            {
                // A null session means that step was never reached, and nothing is done.
                if (p_objSession != null)
                    p_objSession.Logoff();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class logoff() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }




        /// <summary>
        /// Method to realease resources 
        /// </summary>
        private void releaseResources()
        {
            try
            {
                // Each COM wrapper is released only if it was created, so this can run after a
                // partial failure. Releasing a session after logoff is the order
                // convertMailboxToPst uses.
                if (m_objExchMailBoxStore != null)
                {
                    Marshal.ReleaseComObject(m_objExchMailBoxStore);
                }

                if (m_objDestinationStore != null)
                {
                    Marshal.ReleaseComObject(m_objDestinationStore);
                }

                if (m_objRdoSession != null)
                {
                    Marshal.ReleaseComObject(m_objRdoSession);
                }

                if (m_objExchSession != null)
                {
                    Marshal.ReleaseComObject(m_objExchSession);
                }

                // Only the two store fields are set back to null here; any error is logged, not
                // thrown, so the finally block in convertMailboxToPst always completes.
                m_objExchMailBoxStore = null;
                m_objDestinationStore = null;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class releaseResources() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }




        /// <summary>
        /// create pst based on mailbox name, and attach this to current profile
        /// </summary>
        /// <param name="p_strMailBoxName"></param>
        private void createPst(string p_strMailBoxName)
        {
            string strNewPstName = null;

            try
            {
                // A new RDO session, logged on below with all-null arguments, which opens the
                // default profile to host the PST.
                m_objRdoSession = new RDOSessionClass();
                // The PST file and its display name both start as the mailbox name; for example,
                // mailbox "box" with a save path of D:\out gives D:\out\box.pst.
                strNewPstName = p_strMailBoxName;
                string strPstPath = System.IO.Path.Combine(m_strPathToSave, strNewPstName + ".pst");

                //Pst Name Changes
                //Renamed Pst name if its alreay created in the path
                if (System.IO.File.Exists(strPstPath))
                {
                    // getNewPstName picks a numbered name such as "box(1)" so an existing file is
                    // never reused; the display name changes too, which matters because
                    // getFolderInstance strips m_objDestinationStore.Name from folder paths.
                    strNewPstName = getNewPstName(m_strPathToSave, strNewPstName);
                    strPstPath = System.IO.Path.Combine(m_strPathToSave, strNewPstName + ".pst");
                }

                // Must happen before AddPSTStore, since stores can only be added to a logged-on
                // session.
                m_objRdoSession.Logon(null, null, null, null, null, null);

                // Adds the PST to the profile in the format given by c_iPstFormatUnicode, shown
                // under the chosen name.
                m_objDestinationStore = m_objRdoSession.Stores.AddPSTStore(strPstPath, c_iPstFormatUnicode, strNewPstName);
                // Builds the standard IPM folder tree in the new store so that IPMRootFolder is
                // available to the later copy steps.
                m_objDestinationStore.ValidateIPMTree();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class createPst() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                // Rethrown after logging so convertMailboxToPst does not go on to export into a
                // store that does not exist.
                throw;
            }
        }




        /// <summary>
        /// Method to create the Dumpster folder in the Pst File
        /// </summary>
        private void createDumpsterFolder()
        {
            try
            {
                // Created once under the PST's IPM root as a mail-type folder; each export method
                // adds one subfolder to it per source folder with deleted items.
                m_objDumpsterFolder = m_objDestinationStore.IPMRootFolder.Folders.Add("Dumpster", rdoDefaultFolders.olFolderInbox);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class createDumpsterFolder() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }



        /// <summary>
        /// Method to Rename the PstName
        /// </summary>
        /// <param name="p_strDestPath">Destination Path where Pstfile to be created</param>
        /// <param name="p_strPstName">Original Pst Name</param>
        /// <returns></returns>
        private string getNewPstName(string p_strDestPath, string p_strPstName)
        {
            string strNewPstName = null;
            try
            {
                // Tries suffixes 1 to 99 in order and stops at the first free name. For example,
                // with box.pst and box(1).pst already present it returns "box(2)"; if all 99
                // exist, the last tried, "box(99)", is returned anyway.
                for (int i = 1; i < 100; i++)
                {
                    strNewPstName = null;
                    strNewPstName = p_strPstName + "(" + i + ")";
                    // Only the file system is checked, so a store already open under that name in
                    // the profile is not detected.
                    if (!System.IO.File.Exists(System.IO.Path.Combine(p_strDestPath, strNewPstName + ".pst")))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst class -> getNewPstName():  On " + ex.StackTrace + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
            // Null only if the loop never ran or the first check threw before a name was built.
            return strNewPstName;

        }

        /// <summary>
        /// Method to create folders in the Destination store
        /// based on the source folder path
        /// </summary>
        /// <param name="p_objRootFolder">Destination RootFolder</param>
        /// <param name="p_strFolderPath">Source Folder Path</param>
        /// <param name="p_iFolderType">Folder Type (Mailbox default folders)</param>
        private RDOFolder createFolders(RDOFolder p_objRootFolder, string p_strFolderPath, int p_iFolderType)
        {
            RDOFolder objFolder = null;
            string[] strArrayFolderPath = null;
            // Two backslashes to start, so the built path matches the destination FolderPath once
            // the store name is removed from it in getFolderInstance.
            string strFullPath = @"\\";
            try
            {
                objFolder = p_objRootFolder;
                // A source FolderPath such as \\Mailbox\Inbox\Sub splits into "", "", "Mailbox",
                // "Inbox", "Sub"; starting at index 3 skips the two empty parts and the store
                // name, so only Inbox and Sub are walked.
                strArrayFolderPath = p_strFolderPath.Split('\\');
                // Walks the path one level at a time, each level becoming the parent of the next;
                // a path with three or fewer parts leaves the loop empty and returns the root
                // folder.
                for (int i = 3; i < strArrayFolderPath.Length; i++)
                {
                    m_objDestPSTFolder = null;
                    string strNextFolder = strArrayFolderPath[i];
                    // For Inbox this gives three backslashes followed by Inbox, the same text as
                    // \\StoreName\Inbox after getFolderInstance removes StoreName.
                    strFullPath = strFullPath + "\\" + strNextFolder;
                    // Searches from the PST root, not from the current parent, and relies on the
                    // full path to pick the right folder when several share a name.
                    getFolderInstance(p_objRootFolder, strNextFolder, strFullPath);

                    if (m_objDestPSTFolder == null)
                    {
                        // No match, so the level is created under the parent reached so far, with
                        // the folder type the caller gave.
                        m_objDestPSTFolder = objFolder.Folders.Add(strNextFolder, p_iFolderType);
                    }
                    // The found or new folder becomes the parent for the next level and, after the
                    // last level, the return value.
                    objFolder = m_objDestPSTFolder;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst class -> createFolders() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // On an exception this is the deepest folder reached before the error, so the caller
            // may get a parent rather than the exact folder.
            return objFolder;
        }


        /// <summary>
        /// Method to check whether the input folder exists or not
        /// </summary>
        /// <param name="p_objFolder">folder to check</param>
        /// <param name="p_strFolderToSearch">strName of the folder to check</param>
        /// <param name="p_strFolderPath">strPath of the folder to check</param>
        public void getFolderInstance(RDOFolder p_objFolder, string p_strFolderToSearch, string p_strFolderPath)
        {
            try
            {
                // The RDO folders collection is 1-based, so the loop runs from 1 to Count
                // inclusive.
                int iFolderCnt = p_objFolder.Folders.Count;
                for (int i = 1; i <= iFolderCnt; i++)
                {
                    // Cast to RDOFolder2 to read FolderPath, which holds the full path including
                    // the store's display name.
                    RDOFolder2 objExchangeFolder = (RDOFolder2)p_objFolder.Folders[i];
                    string strFolderPath = objExchangeFolder.FolderPath;
                    // Removing the store name leaves a path in the form createFolders builds; for
                    // a PST named "box", \\box\Inbox\Sub becomes three backslashes, Inbox, a
                    // backslash and Sub.
                    strFolderPath = strFolderPath.Replace(m_objDestinationStore.Name, "");
                    // Turns "%2F" in the path back into "/" before the comparison.
                    strFolderPath = strFolderPath.Replace("%2F", "/");

                    // Both the name and the full path must match, case-insensitively; a same-named
                    // folder at another depth is ignored and the search continues.
                    if (objExchangeFolder.Name.Equals(p_strFolderToSearch, StringComparison.OrdinalIgnoreCase))
                    {
                        if (strFolderPath.Equals(p_strFolderPath, StringComparison.OrdinalIgnoreCase))
                        {
                            m_objDestPSTFolder = objExchangeFolder;
                            break;
                        }
                    }
                    // Depth-first: each child's subtree is searched before its next sibling. The
                    // break above only leaves the current level, so outer levels keep scanning
                    // after a match and a later match would overwrite m_objDestPSTFolder.
                    if (objExchangeFolder.Folders.Count > 0)
                    {
                        getFolderInstance(objExchangeFolder, p_strFolderToSearch, p_strFolderPath);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> getFolderInstance() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }





        /// <summary>
        /// To export Contacts
        /// </summary>
        /// <param name="objFolder">Source: Contacts default folder</param>
        private void ExportContacts(RDOFolder p_objFolder)
        {
            try
            {
                // Export only when export contacts chkbox selected - APT2701/Nov2011
                if (m_boolContactsChkBx)
                {

                    // Invoke hands the update to the status report, which changes the contacts
                    // cell of this mailbox's row.
                    m_objStatusReport.Invoke(new UpdateContactDelegate(updateContactsStatus), new object[] { "Processing", m_strMailboxName });

                    // Copies the whole contacts default folder under the PST IPM root; the count
                    // added next is only the items directly in that folder.
                    p_objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    // Contacts in subfolders are added separately by getSubFolderItemCount, which
                    // logonToExchangeMailbox calls for the top-level folders.
                    m_iContactCnt += p_objFolder.Items.Count;
                }

                // Export Dumpster items only if availble - APT2701/Nov2011
                if (m_bAllowDumpsterItems)
                {
                    // Runs even when the contacts option is off, so deleted contacts can be
                    // exported on their own. They go to Dumpster\<folder name> as a contacts
                    // folder, and their number joins the contacts total.
                    m_objDeletedItems = (RDODeletedItems)p_objFolder.DeletedItems;
                    m_iContactCnt += m_objDeletedItems.Count;
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(p_objFolder.Name, rdoDefaultFolders.olFolderContacts);

                    // The foreach casts each deleted item to a contact; an item of another type
                    // throws, and the catch below then skips the Completed update.
                    foreach (RDOContactItem objItem in m_objDeletedItems)
                    {
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                    }
                }

                // Display 'Completed' status also when no contacts, no dumpster items and no options selected from UI - APT2808/Nov2011
                m_objStatusReport.Invoke(new UpdateContactDelegate(updateContactsStatus), new object[] { "Completed", m_strMailboxName });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> ExportContacts() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }



        /// <summary>
        /// To export Calendar
        /// </summary>
        /// <param name="objFolder">Source: Calendar default folder</param>
        private void ExportCalendar(RDOFolder p_objFolder)
        {
            try
            {
                // Same pattern as ExportContacts: optional copy of the live calendar folder,
                // optional dumpster copy, then Completed, which the UI receives even when neither
                // option applies.
                if (m_boolCalendarsChkBx == true)
                {
                    m_objStatusReport.Invoke(new UpdateCalenderDelegate(updateCalenderStatus), new object[] { "Processing", m_strMailboxName });

                    p_objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    m_iCalenderCnt += p_objFolder.Items.Count;
                }

                // Deleted calendar items go to a new calendar-type subfolder of the Dumpster
                // folder named after the source folder.
                if (m_bAllowDumpsterItems)
                {
                    m_objDeletedItems = (RDODeletedItems)p_objFolder.DeletedItems;
                    m_iCalenderCnt += m_objDeletedItems.Count;
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(p_objFolder.Name, rdoDefaultFolders.olFolderCalendar);

                    // Each deleted item is cast to an appointment; a failure ends the method in
                    // the catch without reporting Completed.
                    foreach (RDOAppointmentItem objItem in m_objDeletedItems)
                    {
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                    }
                }
                m_objStatusReport.Invoke(new UpdateCalenderDelegate(updateCalenderStatus), new object[] { "Completed", m_strMailboxName });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> ExportCalendar() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }





        /// <summary>
        /// Method to export journal items
        /// </summary>
        /// <param name="objFolder">Source: Journal default Folder</param>
        private void ExportJournal(RDOFolder p_objFolder)
        {
            try
            {

                // Same pattern as the other default folders: the live journal folder is copied
                // under the PST root only when its option is on.
                if (m_boolJournalsChkBx == true)
                {
                    m_objStatusReport.Invoke(new UpdateJournalDelegate(updateJournalStatus), new object[] { "Processing", m_strMailboxName });
                    p_objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    m_iJournalCnt += p_objFolder.Items.Count;
                }

                // Deleted journal items are counted and copied to a journal-type Dumpster
                // subfolder whether or not the live copy was made.
                if (m_bAllowDumpsterItems)
                {
                    m_objDeletedItems = (RDODeletedItems)p_objFolder.DeletedItems;
                    m_iJournalCnt += m_objDeletedItems.Count;
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(p_objFolder.Name, rdoDefaultFolders.olFolderJournal);

                    foreach (RDOJournalItem objItem in m_objDeletedItems)
                    {
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                    }
                }
                m_objStatusReport.Invoke(new UpdateJournalDelegate(updateJournalStatus), new object[] { "Completed", m_strMailboxName });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> ExportJournal() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }



        /// <summary>
        /// To export Tasks with default tasks folder
        /// </summary>
        /// <param name="objFolder">Source: tasks folder</param>
        private void ExportTasks(RDOFolder p_objFolder)
        {
            try
            {
                // Same pattern for tasks; the count covers only items directly in the default
                // tasks folder.
                if (m_boolTasksChkBx == true)
                {
                    m_objStatusReport.Invoke(new UpdateTasksDelegate(updateTasksStatus), new object[] { "Processing", m_strMailboxName });

                    p_objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    m_iTasksCnt += p_objFolder.Items.Count;
                }

                // Deleted tasks go to a tasks-type Dumpster subfolder named after the source
                // folder.
                if (m_bAllowDumpsterItems)
                {
                    m_objDeletedItems = (RDODeletedItems)p_objFolder.DeletedItems;
                    m_iTasksCnt += m_objDeletedItems.Count;
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(p_objFolder.Name, rdoDefaultFolders.olFolderTasks);

                    foreach (RDOTaskItem objItem in m_objDeletedItems)
                    {
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                    }
                }
                m_objStatusReport.Invoke(new UpdateTasksDelegate(updateTasksStatus), new object[] { "Completed", m_strMailboxName });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> ExportTasks() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }




        /// <summary>
        /// To Export Notes with default notes folder
        /// </summary>
        /// <param name="objFolder">Source: notes folder</param>
        private void ExportNotes(RDOFolder p_objFolder)
        {
            try
            {
                // Same pattern for notes; it is the last default folder processed before the mail
                // column is marked Completed.
                if (m_boolNotesChkBx == true)
                {
                    m_objStatusReport.Invoke(new UpdateNotesDelegate(updateNotesStatus), new object[] { "Processing", m_strMailboxName });
                    p_objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    m_iNotesCnt += p_objFolder.Items.Count;
                }

                // Deleted notes go to a notes-type Dumpster subfolder, and their number is added
                // to the notes total.
                if (m_bAllowDumpsterItems)
                {
                    m_objDeletedItems = (RDODeletedItems)p_objFolder.DeletedItems;
                    m_iNotesCnt += m_objDeletedItems.Count;
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(p_objFolder.Name, rdoDefaultFolders.olFolderNotes);

                    foreach (RDONoteItem objItem in m_objDeletedItems)
                    {
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                    }
                }
                m_objStatusReport.Invoke(new UpdateNotesDelegate(updateNotesStatus), new object[] { "Completed", m_strMailboxName });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> ExportNotes() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }




        /// <summary>
        /// To calculate count of items in sub folders of different types
        /// </summary>
        /// <param name="p_objParentFolder">Source: Current folder</param>
        /// <param name="p_DestParentFolder">Destnation: current folder</param>
        /// <param name="p_bAllowDumpsterItems">Status, to export dumpster or not</param>
        private void getSubFolderItemCount(RDOFolder p_objParentFolder, RDOFolder p_DestParentFolder, bool p_bAllowDumpsterItems)
        {
            try
            {
                // Declared outside the loop, so it keeps the Dumpster folder made for an earlier
                // sibling, or null, when the current folder adds none; that value is what the
                // recursive call receives as its parent.
                RDOFolder objDestFolder = null;
                foreach (RDOFolder objFolder in p_objParentFolder.Folders)
                {
                    // Sorts each subfolder by its default item type; only counting and dumpster
                    // copying happen here, not a copy of the live items.
                    switch (objFolder.DefaultItemType)
                    {
                        // For Contacts, iterate through deletedItems only - APT2701/Nov2011
                        case (int)rdoItemType.olContactItem:
                            // Live items are always counted, whatever the options; the folder's
                            // deleted items are added on top only when dumpster export is on.
                            m_iContactCnt += objFolder.Items.Count;
                            if (p_bAllowDumpsterItems)
                            {
                                m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                                m_iContactCnt += m_objDeletedItems.Count;
                                // Each subfolder with deleted contacts gets its own folder
                                // directly under Dumpster, not nested under its parent's Dumpster
                                // folder.
                                objDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderContacts);

                                foreach (RDOContactItem objItem in m_objDeletedItems)
                                {
                                    objItem.CopyTo(objDestFolder);
                                }
                            }
                            break;


                        // For Calendar, iterate through deletedItems only - APT2701/Nov2011
                        case (int)rdoItemType.olAppointmentItem:
                            // Counting and dumpster handling for calendar subfolders, with the
                            // same rules as the contacts case.
                            m_iCalenderCnt += objFolder.Items.Count;
                            if (p_bAllowDumpsterItems)
                            {
                                m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                                m_iCalenderCnt += m_objDeletedItems.Count;
                                objDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderCalendar);

                                foreach (RDOAppointmentItem objItem in m_objDeletedItems)
                                {
                                    objItem.CopyTo(objDestFolder);
                                }
                            }
                            break;


                        // For Journal, iterate through deletedItems only - APT2701/Nov2011
                        case (int)rdoItemType.olJournalItem:
                            // Journal subfolders follow the same rules, using a journal-type
                            // Dumpster folder.
                            m_iJournalCnt += objFolder.Items.Count;
                            if (p_bAllowDumpsterItems)
                            {
                                m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                                m_iJournalCnt += m_objDeletedItems.Count;
                                objDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderJournal);

                                foreach (RDOJournalItem objItem in m_objDeletedItems)
                                {
                                    objItem.CopyTo(objDestFolder);
                                }
                            }
                            break;




                        // For Tasks, iterate through deletedItems only - APT2701/Nov2011
                        case (int)rdoItemType.olTaskItem:
                            // Tasks subfolders follow the same rules, using a tasks-type Dumpster
                            // folder.
                            m_iTasksCnt += objFolder.Items.Count;
                            if (p_bAllowDumpsterItems)
                            {
                                m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                                m_iTasksCnt += m_objDeletedItems.Count;
                                objDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderTasks);

                                foreach (RDOTaskItem objItem in m_objDeletedItems)
                                {
                                    objItem.CopyTo(objDestFolder);
                                }
                            }
                            break;




                        // For Notes, iterate through deletedItems only - APT2701/Nov2011
                        case (int)rdoItemType.olNoteItem:
                            // Notes subfolders follow the same rules, using a notes-type Dumpster
                            // folder.
                            m_iNotesCnt += objFolder.Items.Count;
                            if (p_bAllowDumpsterItems)
                            {
                                m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                                m_iNotesCnt += m_objDeletedItems.Count;
                                objDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderNotes);

                                foreach (RDONoteItem objItem in m_objDeletedItems)
                                {
                                    objItem.CopyTo(objDestFolder);
                                }
                            }
                            break;




                        // For Mails, iterate through deletedItems only - APT2701/Nov2011
                        case (int)rdoItemType.olMailItem:
                            // After ExportMails has run, the mail total already holds the search
                            // result count and is left unchanged here; otherwise each mail
                            // subfolder's live items are added.
                            if (m_flagMailsSearched == 1)
                                m_iMailCnt = m_iMailCnt;
                            else
                                m_iMailCnt += objFolder.Items.Count;

                            if (p_bAllowDumpsterItems)
                            {
                                m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                                m_iMailCnt += m_objDeletedItems.Count;
                                // Unlike the other types, deleted mail goes under the passed
                                // destination parent, so a mail subfolder's dumpster copy nests
                                // below the Dumpster folder made for its parent folder.
                                objDestFolder = p_DestParentFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderInbox);
                                foreach (RDOMail objItem in m_objDeletedItems)
                                {
                                    objItem.CopyTo(objDestFolder);
                                }
                            }
                            break;


                        default:
                            break;
                    }
                    // Recurses into every subfolder with children, of any type, so the whole tree
                    // below the top-level folder is counted.
                    if (objFolder.Folders.Count > 0)
                    {
                        getSubFolderItemCount(objFolder, objDestFolder, p_bAllowDumpsterItems);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class getSubFolderItemCount() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }






        /// <summary>
        /// To add mailbox at initial run
        /// </summary>
        /// <param name="strMailBoxName">Mailbox name to add as row, displayed in window</param>
        private void addInitialRow(string strMailBoxName)
        {
            try
            {
                // Adds a row with the mailbox name followed by five pending images; each
                // Image.FromFile reads the GIF from the Images folder under the startup path, and
                // a missing file throws and is logged.
                m_objStatusReport.grdvwCurrent.Rows.Add(strMailBoxName,
                    Image.FromFile(Application.StartupPath + "/Images/pending.gif"),
                    Image.FromFile(Application.StartupPath + "/Images/pending.gif"),
                    Image.FromFile(Application.StartupPath + "/Images/pending.gif"),
                    Image.FromFile(Application.StartupPath + "/Images/pending.gif"),
                    Image.FromFile(Application.StartupPath + "/Images/pending.gif"));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class addInitialRow() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// To change processing image to completed image
        /// </summary>
        /// <param name="p_strStatus">Status</param>
        /// <param name="p_strMailboxName">Mailbox name to update it's status</param>
        private void updateMailsStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                // Every row whose first cell equals the mailbox name is updated, so duplicate rows
                // for one mailbox all change.
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    // A row with a null first cell makes ToString throw; the catch logs it and the
                    // remaining rows are not checked.
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        // Only "Processing" and "Completed" change the cell; any other status text
                        // leaves the row as it is.
                        switch (p_strStatus)
                        {
                            case "Processing":
                                // Column 1 is the mail status column; the contacts, calendar,
                                // journal, tasks and notes updaters use columns 2 to 6 in that
                                // order.
                                objRow.Cells[1].Value = Image.FromFile(Application.StartupPath + "/Images/Processing_bar.gif");
                                break;

                            case "Completed":
                                objRow.Cells[1].Value = Image.FromFile(Application.StartupPath + "/Images/Complete.gif");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class updateMailsStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }


        /// <summary>
        /// To change processing image to completed image
        /// </summary>
        /// <param name="p_strStatus">Status</param>
        /// <param name="p_strMailboxName">Mailbox name to update it's status</param>
        private void updateContactsStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        switch (p_strStatus)
                        {
                            case "Processing":
                                // Column 2 holds the contacts status image.
                                objRow.Cells[2].Value = Image.FromFile(Application.StartupPath + "/Images/Processing_bar.gif");
                                break;

                            case "Completed":
                                objRow.Cells[2].Value = Image.FromFile(Application.StartupPath + "/Images/Complete.gif");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class updateContactsStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same matching rules as updateMailsStatus, applied to column 3, the calendar status
        /// image.
        /// </summary>
        private void updateCalenderStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        switch (p_strStatus)
                        {
                            case "Processing":
                                // Column 3 holds the calendar status image.
                                objRow.Cells[3].Value = Image.FromFile(Application.StartupPath + "/Images/Processing_bar.gif");
                                break;

                            case "Completed":
                                objRow.Cells[3].Value = Image.FromFile(Application.StartupPath + "/Images/Complete.gif");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class updateCalenderStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }


        /// <summary>
        /// To change processing image to completed image
        /// </summary>
        /// <param name="p_strStatus">Status</param>
        /// <param name="p_strMailboxName">Mailbox name to update it's status</param>
        private void updateJournalStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        switch (p_strStatus)
                        {
                            case "Processing":
                                // Column 4 holds the journal status image.
                                objRow.Cells[4].Value = Image.FromFile(Application.StartupPath + "/Images/Processing_bar.gif");
                                break;

                            case "Completed":
                                objRow.Cells[4].Value = Image.FromFile(Application.StartupPath + "/Images/Complete.gif");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class updateJournalStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }



        /// <summary>
        /// To change processing image to completed image
        /// </summary>
        /// <param name="p_strStatus">Status</param>
        /// <param name="p_strMailboxName">Mailbox name to update it's status</param>
        private void updateTasksStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        switch (p_strStatus)
                        {
                            case "Processing":
                                // Column 5 holds the tasks status image.
                                objRow.Cells[5].Value = Image.FromFile(Application.StartupPath + "/Images/Processing_bar.gif");
                                break;

                            case "Completed":
                                objRow.Cells[5].Value = Image.FromFile(Application.StartupPath + "/Images/Complete.gif");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class updateTasksStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }


        /// <summary>
        /// To change processing image to completed image
        /// </summary>
        /// <param name="p_strStatus">Status</param>
        /// <param name="p_strMailboxName">Mailbox name to update it's status</param>
        private void updateNotesStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        switch (p_strStatus)
                        {
                            case "Processing":
                                // Column 6 holds the notes status image.
                                objRow.Cells[6].Value = Image.FromFile(Application.StartupPath + "/Images/Processing_bar.gif");
                                break;

                            case "Completed":
                                objRow.Cells[6].Value = Image.FromFile(Application.StartupPath + "/Images/Complete.gif");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class updateNotesStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }




        /// <summary>
        /// after completion of migration of all items of mailboxes to pst files
        /// current rows are moved to another gridview completed
        /// </summary>
        /// <param name="strMailboxName">Mailbox name</param>
        private void removeRowStatus(string p_strMailboxName)
        {
            try
            {
                // Runs after every export step, so the counters read below are the final totals
                // for the mailbox.
                foreach (DataGridViewRow objRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (objRow.Cells[0].Value.ToString() == p_strMailboxName)
                    {
                        // The completed row lists mail, contacts, calendar, journal, tasks and
                        // notes totals in that order after the mailbox name.
                        m_objStatusReport.grdvwComplete.Rows.Add(p_strMailboxName,
                           m_iMailCnt.ToString(),
                           m_iContactCnt.ToString(),
                           m_iCalenderCnt.ToString(),
                           m_iJournalCnt.ToString(),
                           m_iTasksCnt.ToString(),
                           m_iNotesCnt.ToString());

                        // The row is removed while the Rows collection is being enumerated; any
                        // exception is logged by the catch below.
                        m_objStatusReport.grdvwCurrent.Rows.Remove(objRow);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class removeRowStatus() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }



        /// <summary>
        /// Method to connect to mailbox and export all items available in all folders
        /// </summary>
        /// <param name="p_strMailboxName">Mailbox name to export for</param>
        /// <param name="p_bAllowDumpsterItems">Status true to export dumpster items</param>
        private void logonToExchangeMailbox(string p_strMailboxName, bool p_bAllowDumpsterItems)
        {
            // Reset before the try so a failed run does not carry the delete flag into the next
            // call.
            m_iFlgDeleteAftrExport = 0;
            try
            {
                int iFlgMailsExported = 0;


                // Delete-after-export is decided once here and then read by ExportMailFolder,
                // iterateMailboxFolderDeleteMails and ExportMails.
                if (m_boolDeleteEmailsChkBx)
                {
                    m_iFlgDeleteAftrExport = 1;
                }

                m_objExchSession = new RDOSessionClass();
                // Opens the named mailbox on the given server without a profile; every store in
                // this session is a source for the export.
                m_objExchSession.LogonExchangeMailbox(p_strMailboxName, m_strServerName);

                // iFlgMailsExported is declared outside this loop, so the search-folder export
                // runs at most once for the whole call, even across several stores.
                foreach (RDOExchangeStore objStore in m_objExchSession.Stores)
                {
                    // Any store whose name is not exactly "Public Folders" is treated as a mailbox
                    // store; if the cast fails, the outer catch ends the export for the remaining
                    // stores.
                    if (objStore.Name != "Public Folders")
                    {
                        m_objExchMailBoxStore = (RDOExchangeMailboxStore)objStore;

                        // Marks the mail column as processing before any folder work starts.
                        m_objStatusReport.Invoke(new UpdateMailDelegate(updateMailsStatus), new object[] { "Processing", p_strMailboxName });

                        RDOFolder objSearchRootFolder = m_objExchMailBoxStore.SearchRootFolder;

                        // Deletes every folder under the search root whose name contains "Mail
                        // Migration" before a new one with that name is created below.
                        foreach (RDOFolder objFolder in m_objExchMailBoxStore.SearchRootFolder.Folders)
                        {
                            if (objFolder.Name.Contains("Mail Migration"))
                            {
                                objFolder.Delete();
                            }
                        }

                        // Created with no criteria; ExportMails adds the search containers and SQL
                        // later, and only when the received-interval option is on.
                        m_newSearchFolder = objSearchRootFolder.Folders.AddSearchFolder("Mail Migration", null);
                        // Stored for the fallback in ExportMails that adds folders to the source
                        // mailbox root.
                        m_objMailboxRootFolder = m_objExchMailBoxStore.IPMRootFolder;

                        // Only the top-level IPM folders are visited here; their subtrees are
                        // handled through getSubFolderItemCount below.
                        foreach (RDOFolder objFolder in m_objExchMailBoxStore.IPMRootFolder.Folders)
                        {
                            switch (objFolder.DefaultItemType)
                            {
                                // Mail folders are the only type exported in this loop; the other
                                // types are exported afterwards through their default folders.
                                case (int)rdoItemType.olMailItem:
                                    // Without an interval, each top-level mail folder is copied
                                    // whole. Setting iFlgMailsExported keeps the search path below
                                    // from running.
                                    if (m_blchkbxRecvdIntrvl == false)
                                    {
                                        ExportMailFolder(objFolder);
                                        iFlgMailsExported = 1;
                                    }

                                    // Reached with 0 only when an interval is set, and only for
                                    // the first mail folder; ExportMails then searches the whole
                                    // IPM tree, so later mail folders are skipped.
                                    if (iFlgMailsExported == 0)
                                    {
                                        ExportMails(objFolder);
                                        iFlgMailsExported = 1;
                                    }
                                    break;

                                default:
                                    break;
                            }
                            // Called for top-level folders of every type that have children, and
                            // after the mail export so dumpster mail can nest under
                            // m_objFirstLevelDestFolder.
                            if (objFolder.Folders.Count > 0)
                            {
                                // When dumpster export is off, m_objFirstLevelDestFolder may be
                                // null or stale, but it is read only inside the dumpster branches.
                                getSubFolderItemCount(objFolder, m_objFirstLevelDestFolder, p_bAllowDumpsterItems);
                            }
                        }

                        // Each default folder is passed to its export method whatever the options;
                        // the method checks its own flag and always tries to report Completed.
                        RDOFolder objContactsSource = m_objExchMailBoxStore.GetDefaultFolder(rdoDefaultFolders.olFolderContacts);
                        ExportContacts(objContactsSource);


                        RDOFolder objCalSource = m_objExchMailBoxStore.GetDefaultFolder(rdoDefaultFolders.olFolderCalendar);
                        ExportCalendar(objCalSource);


                        RDOFolder objJnlSource = m_objExchMailBoxStore.GetDefaultFolder(rdoDefaultFolders.olFolderJournal);
                        ExportJournal(objJnlSource);


                        RDOFolder objTasksSource = m_objExchMailBoxStore.GetDefaultFolder(rdoDefaultFolders.olFolderTasks);
                        ExportTasks(objTasksSource);


                        RDOFolder objNotesSource = m_objExchMailBoxStore.GetDefaultFolder(rdoDefaultFolders.olFolderNotes);
                        ExportNotes(objNotesSource);

                        // Mail is marked Completed only after all default folders, and the row
                        // then moves to the completed grid with the final counts.
                        m_objStatusReport.Invoke(new UpdateMailDelegate(updateMailsStatus), new object[] { "Completed", p_strMailboxName });
                        m_objStatusReport.Invoke(new RemoveRowDelegate(removeRowStatus), new object[] { p_strMailboxName });
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class logonToExchangeMailbox() : " + ex.Message);
                m_objLogFile.Error("Stack Strace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies a whole mail folder into the PST; when delete-after-export is on, the source mail
        /// is then hard-deleted.
        /// </summary>
        private void ExportMailFolder(RDOFolder objFolder)
        {
            try
            {
                // Without deletion, the count covers only items directly in this folder; subfolder
                // mail is added later by getSubFolderItemCount.
                if (m_boolMailsChkBx && m_iFlgDeleteAftrExport == 0)
                {
                    objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    m_iMailCnt += objFolder.Items.Count;

                }
                // With deletion, the copy must finish before iterateMailboxFolderDeleteMails
                // removes the source items, which also does the counting.
                if (m_boolMailsChkBx && m_iFlgDeleteAftrExport == 1)
                {
                    objFolder.CopyTo(m_objDestinationStore.IPMRootFolder);
                    iterateMailboxFolderDeleteMails(objFolder);
                }

                // Deleted items go to Dumpster\<folder name> as a mail folder, and that folder
                // becomes m_objFirstLevelDestFolder for the subfolder pass.
                if (m_bAllowDumpsterItems)
                {
                    m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                    m_iMailCnt += m_objDeletedItems.Count;
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderInbox);

                    // Walks from Count down to 1 so that hard-deleting an item does not shift the
                    // positions of items not yet visited; for 3 items the order is 3, 2, 1.
                    for (int iItem = m_objDeletedItems.Count; iItem > 0; iItem--)
                    {
                        RDOMail objItem = m_objDeletedItems[iItem];
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                        // Each item is copied before it is deleted, so a copy failure throws
                        // before the delete runs.
                        if (m_iFlgDeleteAftrExport == 1)
                        {
                            objItem.Delete(rdoDeleteFlags.dfHardDelete);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst Class ExportMailFolder() : " + ex.Message);
                m_objLogFile.Error("Stack Strace : " + ex.StackTrace);
            }

        }


        /// <summary>
        /// Counts and hard-deletes every mail item in a folder and then in each of its subfolders,
        /// depth first.
        /// </summary>
        private void iterateMailboxFolderDeleteMails(RDOFolder p_objFolder)
        {
            try
            {
                // Counted before deleting, since the count drops as items are removed.
                m_iMailCnt += p_objFolder.Items.Count;
                // Reverse order keeps the 1-based indexes of the items still to be deleted valid.
                for (int iItem = p_objFolder.Items.Count; iItem > 0; iItem--)
                {
                    RDOMail objMailItem = p_objFolder.Items[iItem];
                    objMailItem.Delete(rdoDeleteFlags.dfHardDelete);
                }
                // An exception in one folder is logged and stops that folder and its remaining
                // subfolders only; sibling folders in the caller's loop continue.
                foreach (RDOFolder objFolder in p_objFolder.Folders)
                    iterateMailboxFolderDeleteMails(objFolder);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst class iterateMailboxFolderDeleteMails() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method to export mails found by the search folder criteria
        /// </summary>
        /// <param name="objFolder">Source: mail folder for dumpster items</param>
        private void ExportMails(RDOFolder objFolder)
        {
            try
            {
                // Set even when the mail option is off, which stops getSubFolderItemCount from
                // adding mail subfolder counts for the rest of this instance's life.
                m_flagMailsSearched = 1;
                string strSearchCriteria = null;
                if (m_boolMailsChkBx)
                {
                    m_objExchMailBoxStore.GetDefaultFolder(rdoDefaultFolders.olFolderNotes);
                    RDOFolder objRootMailFolder = m_objExchMailBoxStore.IPMRootFolder;
                    // Adds every mail-type folder in the IPM tree as a search container, so the
                    // search covers folders at every depth.
                    iterateMailboxFolders(objRootMailFolder);

                    string strMessageClass = null;
                    string[] lstMessageClasses = null;
                    string strDateCriteria = null;

                    // Received Interval
                    if (m_blchkbxRecvdIntrvl == true)
                    {
                        // Single quotes are doubled so a date string cannot close the literal
                        // early; with bounds A and B the text is ((ReceivedTime>= 'A')   and  (
                        // ReceivedTime <= 'B')).
                        strDateCriteria = "((ReceivedTime>= '" + m_strDateFrom.Replace("'", "''") + "')   and  ( ReceivedTime <= '" + m_strDateTo.Replace("'", "''") + "'))";
                    }
                    else
                    {
                        // Without an interval the date bounds are cleared, and the search filters
                        // on message class only.
                        strDateCriteria = null;
                        m_strDateFrom = null;
                        m_strDateTo = null;
                    }


                    // Getting Default Message Class APT-2596 Changes
                    m_messageClassFilter = ConfigurationManager.AppSettings["CompactMessageClass"];

                    // Splitting the archived stubs' classes, such as 'IPM.Note.Compact', by Comma
                    lstMessageClasses = m_messageClassFilter.Split(',');

                    // A missing CompactMessageClass setting makes the Split above throw; the outer
                    // catch then ends the method, so neither mail nor dumpster items are exported.
                    foreach (string strItem in lstMessageClasses)
                    {
                        // Each class is added unquoted; for a setting "X,Y" the text becomes
                        // "[MessageClass] <>X AND [MessageClass] <>Y AND ".
                        strMessageClass = strMessageClass + "[MessageClass] <>" + strItem + " AND ";
                    }

                    // Cutting the last four characters removes "AND ", leaving "[MessageClass] <>X
                    // AND [MessageClass] <>Y " with a trailing space.
                    strMessageClass = strMessageClass.Substring(0, strMessageClass.Length - 4);

                    strSearchCriteria = strMessageClass;

                    // The date range is appended with AND only when an interval was chosen, so
                    // matches must pass both the class and the date filters.
                    if (strDateCriteria != null)
                    {
                        strSearchCriteria = strMessageClass + " AND " + strDateCriteria;
                    }

                    ((RDOFolderSearchCriteria)m_newSearchFolder.SearchCriteria).AsSQL = strSearchCriteria;
                    // The criteria are set first; the search is then started in the foreground,
                    // and IsRecursiveSearch is set after Start.
                    m_newSearchFolder.IsForegroundSearch = true;
                    m_newSearchFolder.Start();
                    m_newSearchFolder.IsRecursiveSearch = true;

                    // Busy-waits with no delay until the search folder stops rebuilding, so the
                    // item count below reflects the finished search.
                    do
                    { } while (m_newSearchFolder.IsRebuild);


                    // Replaces, not adds to, the mail total with the number of search hits;
                    // dumpster items are added on top afterwards.
                    m_iMailCnt = m_newSearchFolder.Items.Count;

                    // Sender Address Empty Email's Have Been Skipped - APT1931
                    for (int j = m_newSearchFolder.Items.Count; j > 0; j--)
                    {
                        // Each item has its own try, so one failing message is logged and the loop
                        // moves on; the reverse order keeps indexes valid when deletion is on.
                        try
                        {
                            RDOMail objMailItem = m_newSearchFolder.Items[j];
                            // The item's source folder path, for example \\Mailbox\Inbox\Sub, is
                            // rebuilt inside the PST by createFolders.
                            RDOFolder2 objSource = (RDOFolder2)objMailItem.Parent;
                            string folderPath = objSource.FolderPath;
                            RDOFolder objDestFolder = createFolders(m_objDestinationStore.IPMRootFolder, folderPath, (int)rdoDefaultFolders.olFolderInbox);

                            // createFolders returns at least the PST root unless it fails
                            // outright; when it returns null, a folder named after the source
                            // folder is added to the source mailbox root, and the item is copied
                            // there.
                            if (objDestFolder == null)
                            {
                                // The source item is marked sent and saved in the mailbox before
                                // the copy, so the change is made on the source item as well.
                                objMailItem.Sent = true;
                                objMailItem.Save();
                                RDOFolder objfolderNew = m_objMailboxRootFolder.Folders.Add(objSource.Name, rdoDefaultFolders.olFolderInbox);
                                objMailItem.CopyTo(objfolderNew);
                            }

                            // With deletion on, the item is copied to the rebuilt folder and then
                            // hard-deleted from the mailbox; otherwise it is only copied.
                            if (m_iFlgDeleteAftrExport == 1)
                            {
                                objMailItem.Sent = true;
                                objMailItem.Save();
                                objMailItem.CopyTo(objDestFolder);
                                objMailItem.Delete(rdoDeleteFlags.dfHardDelete);
                            }
                            else
                            {
                                objMailItem.Sent = true;
                                objMailItem.Save();
                                objMailItem.CopyTo(objDestFolder);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ExportToPst class ITERATING THROUGH THE MAILITEMS() in ExportMails: " + ex.Message);
                            m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                        }
                    }

                }

                // Dumpster changes only when option selected and dumpsteritems available - APT2701/Nov2011
                if (m_bAllowDumpsterItems)
                {
                    // Runs for the top-level folder handed in by logonToExchangeMailbox, whether
                    // or not the mail option is on.
                    m_objDeletedItems = (RDODeletedItems)objFolder.DeletedItems;
                    m_iMailCnt += m_objDeletedItems.Count;
                    // The new Dumpster subfolder becomes m_objFirstLevelDestFolder, which the
                    // subfolder pass uses as the parent for deeper deleted mail.
                    m_objFirstLevelDestFolder = m_objDumpsterFolder.Folders.Add(objFolder.Name, rdoDefaultFolders.olFolderInbox);

                    // Unlike ExportMailFolder, deleted items are copied here but never
                    // hard-deleted.
                    foreach (RDOMail objItem in m_objDeletedItems)
                    {
                        objItem.CopyTo(m_objFirstLevelDestFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" ExportToPst -> ExportMails() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }

        }




        /// <summary>
        /// Method to check folder default types
        /// If Found mails, add the folder to the search containers
        /// </summary>
        /// <param name="p_objRootFolder">Mailbox folder to check for default types</param>
        private void iterateMailboxFolders(RDOFolder p_objRootFolder)
        {
            try
            {
                // Visits the tree depth first from the given folder; the folder passed in is not
                // added itself, only its descendants.
                foreach (RDOFolder objFolder in p_objRootFolder.Folders)
                {
                    // Only folders whose default item type is mail become search containers;
                    // contacts, calendar and the other types are left out.
                    if (objFolder.DefaultItemType == (int)rdoItemType.olMailItem)
                    {
                        // Adds to m_newSearchFolder, so logonToExchangeMailbox must have created
                        // the search folder before ExportMails calls this.
                        m_newSearchFolder.SearchContainers.Add(objFolder);
                    }

                    // Subfolders of non-mail folders are still searched, so a mail folder nested
                    // under, say, a tasks folder is still included.
                    if (objFolder.Folders.Count > 0)
                    {
                        iterateMailboxFolders(objFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ExportToPst class iterateMailboxFolders() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }

        }

        #endregion

    }
}

// Stand-in for the Redemption COM library (see README): sessions and stores.
// A mailbox is the file <REDEMPTION_MAILBOX_FOLDER>/<server>/<alias>.xml; a PST is a file of the same
// XML form at the path given to AddPSTStore (this stand-in's own format, not Outlook's).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Redemption
{
    public class RDOSession
    {
        private readonly RDOStores m_objStores = new RDOStores();

        public bool LoggedOn { get; private set; }

        public RDOStores Stores
        {
            get { return m_objStores; }
        }

        public void Logon(object ProfileName, object Password, object ShowDialog, object NewSession, object ParentWindowHandle, object NoMail)
        {
            LoggedOn = true;
        }

        /// <summary>
        /// Opens the mailbox file of User on ServerName; a missing file is a missing mailbox.
        /// </summary>
        public void LogonExchangeMailbox(string User, string ServerName)
        {
            string strFolder = Environment.GetEnvironmentVariable("REDEMPTION_MAILBOX_FOLDER");
            if (string.IsNullOrEmpty(strFolder))
                throw new COMException("REDEMPTION_MAILBOX_FOLDER names no mailbox folder.");
            string strPath = Path.Combine(strFolder, ServerName, User + ".xml");
            if (!File.Exists(strPath))
                throw new COMException("The mailbox " + User + " was not found on the server " + ServerName + ".");
            m_objStores.List.Add(new RDOExchangeMailboxStore(strPath, "Mailbox - " + User));
            LoggedOn = true;
        }

        /// <summary>
        /// Writes what was changed in the mailboxes back to their files.
        /// </summary>
        public void Logoff()
        {
            foreach (RDOExchangeMailboxStore objStore in m_objStores.List.OfType<RDOExchangeMailboxStore>())
                objStore.Write();
            m_objStores.List.Clear();
            LoggedOn = false;
        }
    }

    public class RDOSessionClass : RDOSession
    {
    }

    public class RDOStores : IEnumerable
    {
        internal readonly List<RDOStore> List = new List<RDOStore>();

        /// <summary>
        /// Opens the PST file where it exists, else starts an empty one that Save writes.
        /// </summary>
        public RDOPstStore AddPSTStore(string Path, object Format, object DisplayName)
        {
            RDOPstStore objStore = new RDOPstStore(Path, (string)DisplayName, this);
            List.Add(objStore);
            return objStore;
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }
    }

    public class RDOStore
    {
        private readonly string m_strPath;
        internal readonly XElement Root;

        internal RDOStore(string p_strPath, string p_strName)
        {
            m_strPath = p_strPath;
            Root = File.Exists(p_strPath) ? XElement.Load(p_strPath) : new XElement("store");
            Name = p_strName;
        }

        public string Name { get; private set; }

        public RDOFolder IPMRootFolder
        {
            get { return new RDOFolder2(this, Root); }
        }

        /// <summary>
        /// The top folder of the given kind, or null.
        /// </summary>
        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
        {
            return IPMRootFolder.Folders.Cast<RDOFolder>().FirstOrDefault(f => f.Kind == FolderType);
        }

        internal void Write()
        {
            Root.Save(m_strPath);
        }
    }

    public class RDOExchangeStore : RDOStore
    {
        internal RDOExchangeStore(string p_strPath, string p_strName) : base(p_strPath, p_strName)
        {
        }
    }

    public class RDOExchangeMailboxStore : RDOExchangeStore
    {
        private readonly XElement m_objSearchRoot = new XElement("folder", new XAttribute("Name", "Finder"));

        internal RDOExchangeMailboxStore(string p_strPath, string p_strName) : base(p_strPath, p_strName)
        {
        }

        /// <summary>
        /// Search folders live in memory only, for the session.
        /// </summary>
        public RDOFolder SearchRootFolder
        {
            get { return new RDOFolder2(this, m_objSearchRoot); }
        }
    }

    public class RDOPstStore : RDOStore
    {
        private readonly RDOStores m_objStores;

        internal RDOPstStore(string p_strPath, string p_strName, RDOStores p_objStores) : base(p_strPath, p_strName)
        {
            m_objStores = p_objStores;
        }

        private static readonly string[][] s_arrIPMTree =
        {
            new[] { "Inbox", "Inbox" }, new[] { "Sent Items", "SentMail" }, new[] { "Deleted Items", "DeletedItems" },
            new[] { "Calendar", "Calendar" }, new[] { "Contacts", "Contacts" }, new[] { "Journal", "Journal" },
            new[] { "Notes", "Notes" }, new[] { "Tasks", "Tasks" }
        };

        /// <summary>
        /// Makes the default folders that the store lacks.
        /// </summary>
        public void ValidateIPMTree()
        {
            foreach (string[] arrFolder in s_arrIPMTree)
            {
                if (GetDefaultFolder(RDOFolder.ParseKind(arrFolder[1])) == null)
                    IPMRootFolder.Folders.Add(arrFolder[0], RDOFolder.ParseKind(arrFolder[1]));
            }
        }

        public void Save()
        {
            Write();
        }

        public void Remove()
        {
            m_objStores.List.Remove(this);
        }
    }
}

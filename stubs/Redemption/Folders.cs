// Stand-in for the Redemption COM library (see README): folders and search folders, each over an
// XML element of its store's file. <folder Name=".." Kind="Inbox"> holds <item>s, <folder>s and
// <deleted> (the dumpster).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Redemption
{
    public class RDOFolder
    {
        internal readonly RDOStore Store;
        internal readonly XElement Element;

        internal RDOFolder(RDOStore p_objStore, XElement p_objElement)
        {
            Store = p_objStore;
            Element = p_objElement;
        }

        internal static rdoDefaultFolders ParseKind(string p_strKind)
        {
            return (rdoDefaultFolders)Enum.Parse(typeof(rdoDefaultFolders), "olFolder" + p_strKind);
        }

        internal rdoDefaultFolders Kind
        {
            get { return ParseKind((string)Element.Attribute("Kind") ?? "Inbox"); }
        }

        public string Name
        {
            get { return (string)Element.Attribute("Name"); }
        }

        public int DefaultItemType
        {
            get
            {
                switch (Kind)
                {
                    case rdoDefaultFolders.olFolderCalendar: return (int)rdoItemType.olAppointmentItem;
                    case rdoDefaultFolders.olFolderContacts: return (int)rdoItemType.olContactItem;
                    case rdoDefaultFolders.olFolderTasks: return (int)rdoItemType.olTaskItem;
                    case rdoDefaultFolders.olFolderJournal: return (int)rdoItemType.olJournalItem;
                    case rdoDefaultFolders.olFolderNotes: return (int)rdoItemType.olNoteItem;
                    default: return (int)rdoItemType.olMailItem;
                }
            }
        }

        public RDOFolders Folders
        {
            get { return new RDOFolders(this); }
        }

        public virtual RDOItems Items
        {
            get { return new RDOItems(Store, Element.Elements("item")); }
        }

        public RDODeletedItems DeletedItems
        {
            get { return new RDODeletedItems(Store, Element.Elements("deleted").Elements("item")); }
        }

        /// <summary>
        /// Copies this folder with its items and subfolders into p_objDestination, merged into a
        /// folder of the same name where one stands there.
        /// </summary>
        public void CopyTo(RDOFolder DestinationFolder)
        {
            RDOFolder objTarget = DestinationFolder.Folders.Cast<RDOFolder>().FirstOrDefault(f => f.Name == Name)
                ?? DestinationFolder.Folders.Add(Name, Kind);
            foreach (XElement objItem in Element.Elements("item"))
                objTarget.Element.Add(new XElement(objItem));
            foreach (RDOFolder objSubFolder in Folders)
                objSubFolder.CopyTo(objTarget);
        }

        public void Delete()
        {
            Element.Remove();
        }
    }

    public class RDOFolder2 : RDOFolder
    {
        internal RDOFolder2(RDOStore p_objStore, XElement p_objElement) : base(p_objStore, p_objElement)
        {
        }

        /// <summary>
        /// \\store name\folder\subfolder
        /// </summary>
        public string FolderPath
        {
            get
            {
                string strPath = "";
                for (XElement objElement = Element; objElement != Store.Root && objElement != null; objElement = objElement.Parent)
                    strPath = "\\" + (string)objElement.Attribute("Name") + strPath;
                return "\\\\" + Store.Name + strPath;
            }
        }
    }

    public class RDOFolders : IEnumerable
    {
        private readonly RDOFolder m_objParent;

        internal RDOFolders(RDOFolder p_objParent)
        {
            m_objParent = p_objParent;
        }

        private List<XElement> Elements
        {
            get { return m_objParent.Element.Elements("folder").ToList(); }
        }

        public int Count
        {
            get { return Elements.Count; }
        }

        /// <summary>
        /// 1-based, as in the COM library.
        /// </summary>
        public RDOFolder this[int Index]
        {
            get { return new RDOFolder2(m_objParent.Store, Elements[Index - 1]); }
        }

        /// <summary>
        /// Adds a folder; Type is a rdoDefaultFolders value, boxed or not, or its number.
        /// </summary>
        public RDOFolder Add(string Name, object Type)
        {
            XElement objElement = new XElement("folder", new XAttribute("Name", Name),
                new XAttribute("Kind", ((rdoDefaultFolders)Convert.ToInt32(Type)).ToString().Substring("olFolder".Length)));
            m_objParent.Element.Add(objElement);
            return new RDOFolder2(m_objParent.Store, objElement);
        }

        public RDOSearchFolder AddSearchFolder(string Name, object Type)
        {
            XElement objElement = new XElement("folder", new XAttribute("Name", Name));
            m_objParent.Element.Add(objElement);
            return new RDOSearchFolder(m_objParent.Store, objElement);
        }

        public IEnumerator GetEnumerator()
        {
            return Elements.Select(e => new RDOFolder2(m_objParent.Store, e)).ToArray().GetEnumerator();
        }
    }

    public class RDOFolderSearchCriteria
    {
        public string AsSQL { get; set; }
    }

    /// <summary>
    /// Its Items are the mail items of its containers (and their subfolders when recursive) that
    /// match AsSQL: conditions joined by AND, brackets, a property compared with =, &lt;&gt;, &lt;,
    /// &gt;, &lt;= or &gt;= to a value quoted or bare; dates read in the invariant culture.
    /// </summary>
    public class RDOSearchFolder : RDOFolder2
    {
        private readonly RDOFolderSearchCriteria m_objCriteria = new RDOFolderSearchCriteria();
        public readonly List<RDOFolder> SearchContainers = new List<RDOFolder>();

        internal RDOSearchFolder(RDOStore p_objStore, XElement p_objElement) : base(p_objStore, p_objElement)
        {
        }

        public RDOFolderSearchCriteria SearchCriteria
        {
            get { return m_objCriteria; }
        }

        public bool IsForegroundSearch { get; set; }
        public bool IsRecursiveSearch { get; set; }

        public bool IsRebuild
        {
            get { return false; }
        }

        public void Start()
        {
        }

        public override RDOItems Items
        {
            get
            {
                IEnumerable<XElement> objFolders = SearchContainers.Select(f => f.Element);
                if (IsRecursiveSearch)
                    objFolders = objFolders.SelectMany(f => f.DescendantsAndSelf("folder"));
                List<string> arrTokens = Regex.Matches(m_objCriteria.AsSQL ?? "",
                    @"\(|\)|\[[^\]]*\]|<>|<=|>=|=|<|>|'(?:[^']|'')*'|[^\s()=<>']+").Cast<Match>().Select(m => m.Value).ToList();
                return new RDOItems(Store, objFolders.Distinct()
                    .Where(f => new RDOFolder(Store, f).DefaultItemType == (int)rdoItemType.olMailItem)
                    .SelectMany(f => f.Elements("item"))
                    .Where(i => arrTokens.Count == 0 || new Condition(arrTokens, i).Matches()));
            }
        }

        /// <summary>
        /// Reads the tokens of AsSQL against one item.
        /// </summary>
        private class Condition
        {
            private readonly List<string> m_arrTokens;
            private readonly XElement m_objItem;
            private int m_iPos;

            public Condition(List<string> p_arrTokens, XElement p_objItem)
            {
                m_arrTokens = p_arrTokens;
                m_objItem = p_objItem;
            }

            public bool Matches()
            {
                bool bResult = Expression();
                if (m_iPos != m_arrTokens.Count)
                    throw new ArgumentException("Unexpected '" + m_arrTokens[m_iPos] + "' in the search criteria.");
                return bResult;
            }

            private string Next()
            {
                if (m_iPos >= m_arrTokens.Count)
                    throw new ArgumentException("The search criteria end too early.");
                return m_arrTokens[m_iPos++];
            }

            private bool Expression()
            {
                bool bResult = Term();
                while (m_iPos < m_arrTokens.Count && m_arrTokens[m_iPos].Equals("AND", StringComparison.OrdinalIgnoreCase))
                {
                    m_iPos++;
                    bResult = Term() & bResult;
                }
                return bResult;
            }

            private bool Term()
            {
                string strToken = Next();
                if (strToken == "(")
                {
                    bool bResult = Expression();
                    if (Next() != ")")
                        throw new ArgumentException("A bracket is not closed in the search criteria.");
                    return bResult;
                }
                string strValue = (string)m_objItem.Attribute(strToken.Trim('[', ']')) ?? "";
                string strOperator = Next();
                string strOperand = Next();
                if (strOperand.StartsWith("'"))
                    strOperand = strOperand.Substring(1, strOperand.Length - 2).Replace("''", "'");
                DateTime dtValue, dtOperand;
                int iCompare = DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue)
                    && DateTime.TryParse(strOperand, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtOperand)
                    ? dtValue.CompareTo(dtOperand)
                    : string.Compare(strValue, strOperand, StringComparison.OrdinalIgnoreCase);
                switch (strOperator)
                {
                    case "=": return iCompare == 0;
                    case "<>": return iCompare != 0;
                    case "<": return iCompare < 0;
                    case ">": return iCompare > 0;
                    case "<=": return iCompare <= 0;
                    case ">=": return iCompare >= 0;
                    default: throw new ArgumentException("Unknown operator '" + strOperator + "' in the search criteria.");
                }
            }
        }
    }
}

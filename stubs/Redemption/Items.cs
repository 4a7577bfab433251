// Stand-in for the Redemption COM library (see README): items, each over an <item> element of its
// store's file, with the attributes MessageClass, Subject, ReceivedTime and Sent.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Redemption
{
    public class RDOItems : IEnumerable
    {
        private readonly RDOStore m_objStore;
        private readonly IEnumerable<XElement> m_arrItems;

        /// <summary>
        /// p_arrItems is read anew at each use: the collection is live, as in the COM library.
        /// </summary>
        internal RDOItems(RDOStore p_objStore, IEnumerable<XElement> p_arrItems)
        {
            m_objStore = p_objStore;
            m_arrItems = p_arrItems;
        }

        public int Count
        {
            get { return m_arrItems.Count(); }
        }

        /// <summary>
        /// 1-based, as in the COM library.
        /// </summary>
        public RDOMail this[int Index]
        {
            get { return Wrap(m_arrItems.ElementAt(Index - 1)); }
        }

        /// <summary>
        /// The item's class follows its message class, as Outlook's items do.
        /// </summary>
        private RDOMail Wrap(XElement p_objItem)
        {
            string strClass = (string)p_objItem.Attribute("MessageClass") ?? "";
            if (strClass.StartsWith("IPM.Contact")) return new RDOContactItem(m_objStore, p_objItem);
            if (strClass.StartsWith("IPM.Appointment")) return new RDOAppointmentItem(m_objStore, p_objItem);
            if (strClass.StartsWith("IPM.Activity")) return new RDOJournalItem(m_objStore, p_objItem);
            if (strClass.StartsWith("IPM.Task")) return new RDOTaskItem(m_objStore, p_objItem);
            if (strClass.StartsWith("IPM.StickyNote")) return new RDONoteItem(m_objStore, p_objItem);
            return new RDOMail(m_objStore, p_objItem);
        }

        /// <summary>
        /// Goes by position, as the COM enumerator does: deleting the current item moves the next
        /// one into its place, and the enumerator passes over it.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
                yield return this[i];
        }
    }

    public class RDODeletedItems : RDOItems
    {
        internal RDODeletedItems(RDOStore p_objStore, IEnumerable<XElement> p_arrItems) : base(p_objStore, p_arrItems)
        {
        }
    }

    public class RDOMail
    {
        private readonly RDOStore m_objStore;
        private readonly XElement m_objItem;

        internal RDOMail(RDOStore p_objStore, XElement p_objItem)
        {
            m_objStore = p_objStore;
            m_objItem = p_objItem;
        }

        /// <summary>
        /// The folder that holds the item (for a deleted item, the folder whose dumpster holds it).
        /// </summary>
        public RDOFolder Parent
        {
            get { return new RDOFolder2(m_objStore, m_objItem.Ancestors("folder").First()); }
        }

        public bool Sent
        {
            get { return (bool?)m_objItem.Attribute("Sent") ?? false; }
            set { m_objItem.SetAttributeValue("Sent", value); }
        }

        /// <summary>
        /// Changes are kept in the element; the mailbox file is written at Logoff.
        /// </summary>
        public void Save()
        {
        }

        public void CopyTo(RDOFolder DestinationFolder)
        {
            DestinationFolder.Element.Add(new XElement(m_objItem));
        }

        public void Delete(rdoDeleteFlags DeleteFlags)
        {
            m_objItem.Remove();
        }
    }

    public class RDOContactItem : RDOMail
    {
        internal RDOContactItem(RDOStore p_objStore, XElement p_objItem) : base(p_objStore, p_objItem) { }
    }

    public class RDOAppointmentItem : RDOMail
    {
        internal RDOAppointmentItem(RDOStore p_objStore, XElement p_objItem) : base(p_objStore, p_objItem) { }
    }

    public class RDOJournalItem : RDOMail
    {
        internal RDOJournalItem(RDOStore p_objStore, XElement p_objItem) : base(p_objStore, p_objItem) { }
    }

    public class RDOTaskItem : RDOMail
    {
        internal RDOTaskItem(RDOStore p_objStore, XElement p_objItem) : base(p_objStore, p_objItem) { }
    }

    public class RDONoteItem : RDOMail
    {
        internal RDONoteItem(RDOStore p_objStore, XElement p_objItem) : base(p_objStore, p_objItem) { }
    }
}

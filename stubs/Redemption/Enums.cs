// Stand-in for the Redemption COM library (see README): the enums that the program uses.
namespace Redemption
{
    public enum rdoDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderJournal = 11,
        olFolderNotes = 12,
        olFolderTasks = 13
    }

    public enum rdoItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5
    }

    public enum rdoDeleteFlags
    {
        dfHardDelete = 2
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PrinoVex.ExportImportMigration;
using Xunit;

/// <summary>
/// The export page and the export run, from the start page on, against the directory and Exchange
/// stand-ins.
/// </summary>
public class ExportTests : IDisposable
{
    private readonly MainForm m_objMain = TestHost.Start();

    public void Dispose()
    {
        foreach (Form objForm in Application.OpenForms.Cast<Form>().ToList())
            objForm.Dispose();
    }

    internal ExportToPstUsrCntrl OpenExportPage()
    {
        TestHost.Click(m_objMain.MainPanel.Controls[0], "btnNext");
        return m_objMain.m_ExportToPstUC;
    }

    internal static List<string> LogOn(ExportToPstUsrCntrl p_objPage, string p_strPassword = "secret")
    {
        TestHost.Field<TextBox>(p_objPage, "txtServerName").Text = "localhost";
        return TestHost.Modal(() => TestHost.Click(p_objPage, "btnLogOn"), f =>
        {
            TestHost.Field<TextBox>(f, "txtUserName").Text = "cn=admin,dc=localhost";
            TestHost.Field<TextBox>(f, "txtPassword").Text = p_strPassword;
            TestHost.Field<TextBox>(f, "txtFullDomainName").Text = "localhost";
            TestHost.Click(f, "btnOk");
        });
    }

    internal static TreeNodeCollection Mailboxes(ExportToPstUsrCntrl p_objPage)
    {
        return TestHost.Field<TreeView>(p_objPage, "tvwExchDomain").Nodes[0].Nodes;
    }

    internal static TreeNode Mailbox(ExportToPstUsrCntrl p_objPage, string p_strAlias)
    {
        return Mailboxes(p_objPage).Cast<TreeNode>().Single(n => n.Text == p_strAlias);
    }

    /// <summary>
    /// Checks the mailbox, goes on to the date filter, lets p_objChoose set it, exports into a new
    /// folder and waits for the status report's OK.
    /// </summary>
    internal StatusReport Export(string p_strAlias, string p_strFolder, Action<UsrCntl_DateFilter> p_objChoose = null)
    {
        ExportToPstUsrCntrl objPage = m_objMain.m_ExportToPstUC;
        if (objPage.Parent == null)
            TestHost.Click(m_objMain.m_DatefilterUC, "btnPrevious");
        LogOn(objPage);
        Mailbox(objPage, p_strAlias).Checked = true;
        TestHost.Click(objPage, "btn_Next");
        UsrCntl_DateFilter objFilter = m_objMain.m_DatefilterUC;
        if (p_objChoose != null)
            p_objChoose(objFilter);
        TestHost.Field<FolderBrowserDialog>(objPage, "folderBrowserdlg").SelectedPath = p_strFolder;
        TestHost.Modal(() => TestHost.Click(objFilter, "btnExport"), f => ((Button)f.AcceptButton).PerformClick());
        StatusReport objReport = Application.OpenForms.OfType<StatusReport>().Last();
        TestHost.PumpUntil(() => objReport.btnOk.Enabled);
        return objReport;
    }

    private static string[] Row(StatusReport p_objReport)
    {
        return p_objReport.grdvwComplete.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();
    }

    private static List<string> Subjects(XElement p_objStore, string p_strPath)
    {
        XElement objFolder = p_objStore;
        foreach (string strName in p_strPath.Split('\\'))
            objFolder = objFolder.Elements("folder").Single(f => (string)f.Attribute("Name") == strName);
        return objFolder.Elements("item").Select(i => (string)i.Attribute("Subject")).OrderBy(s => s).ToList();
    }

    [Fact]
    public void LogOnListsTheMailUsersOfTheDirectory()
    {
        ExportToPstUsrCntrl objPage = OpenExportPage();
        Assert.Empty(LogOn(objPage));
        Assert.Equal(new[] { "alice", "bob", "carol", "dave" }, Mailboxes(objPage).Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
        Assert.True(File.Exists(Path.Combine(Application.StartupPath, "SerializationExport.txt")));
    }

    [Fact]
    public void LogOnIsRefusedWithoutServerNameOrWithWrongPassword()
    {
        ExportToPstUsrCntrl objPage = OpenExportPage();
        Assert.Equal(new[] { "Please enter the server name !!" }, TestHost.Modal(() => TestHost.Click(objPage, "btnLogOn")));
        Assert.Equal(new[] { "Unable to connect, please provide appropriate credentials." }, LogOn(objPage, "wrong"));
        Assert.Empty(Mailboxes(objPage));
    }

    [Fact]
    public void SelectingAMailboxShowsItsCounts()
    {
        ExportToPstUsrCntrl objPage = OpenExportPage();
        LogOn(objPage);
        TreeView objTree = TestHost.Field<TreeView>(objPage, "tvwExchDomain");
        Func<string[]> objCounts = () => new[] { "lblNumOfFolders", "lblNumOfMails", "lblNumOfContacts", "lblNumOfCalendars", "lblNumofJournals", "lblNumOfTasks", "lblNumOfNotes" }
            .Select(l => TestHost.Field<Label>(objPage, l).Text).ToArray();
        objTree.SelectedNode = Mailbox(objPage, "alice");
        Assert.Equal(new[] { "9", "9", "2", "2", "1", "1", "1" }, objCounts());
        Assert.True(TestHost.Field<Label>(objPage, "lblMailCnt").Visible);
        objTree.SelectedNode = Mailbox(objPage, "dave");
        Assert.Equal(Enumerable.Repeat("0", 7), objCounts());
    }

    [Fact]
    public void DemoVersionChecksOneMailboxAndNotTheDomain()
    {
        ExportToPstUsrCntrl objPage = OpenExportPage();
        LogOn(objPage);
        TreeView objTree = TestHost.Field<TreeView>(objPage, "tvwExchDomain");
        objTree.Nodes[0].Checked = true;
        Assert.False(objTree.Nodes[0].Checked);
        Mailbox(objPage, "alice").Checked = true;
        List<string> arrMessages = TestHost.Modal(() => Mailbox(objPage, "bob").Checked = true);
        Assert.Equal(new[] { "Demo version allows only 1 mailbox to select." }, arrMessages);
        Assert.False(Mailbox(objPage, "bob").Checked);
    }

    [Fact]
    public void NextNeedsAMailboxAndANewExportPageCarriesItsOwnMailboxes()
    {
        ExportToPstUsrCntrl objPage = OpenExportPage();
        Assert.Equal(new[] { "Please select the mailboxes to proceed further." }, TestHost.Modal(() => TestHost.Click(objPage, "btn_Next")));
        LogOn(objPage);
        Mailbox(objPage, "alice").Checked = true;
        TestHost.Click(objPage, "btn_Next");
        TestHost.Click(m_objMain.m_DatefilterUC, "btnPrevious");
        TestHost.Click(objPage, "btn_Previous");
        Assert.True(m_objMain.viewLogToolStripMenuItem.Enabled);
        ExportToPstUsrCntrl objNewPage = OpenExportPage();
        LogOn(objNewPage);
        Mailbox(objNewPage, "bob").Checked = true;
        TestHost.Click(objNewPage, "btn_Next");
        Assert.Equal(new[] { "bob" }, TestHost.Field<System.Collections.ArrayList>(objNewPage, "arrMailBoxes").Cast<string>());
        Assert.Same(m_objMain.m_DatefilterUC, m_objMain.MainPanel.Controls.Cast<Control>().Single());
        Assert.NotSame(objPage, m_objMain.m_ExportToPstUC);
    }

    [Fact]
    public void ExportWritesThePstOfTheMailboxAndItsCounts()
    {
        OpenExportPage();
        string strFolder = TestHost.NewFolder();
        StatusReport objReport = Export("alice", strFolder);
        Assert.Equal(new[] { "alice", "9", "2", "2", "1", "1", "1" }, Row(objReport));
        Assert.Equal("Completed Successfully.", objReport.toolStripStatusLabel1.Text);
        XElement objPst = XElement.Load(Path.Combine(strFolder, "alice.pst"));
        Assert.Equal(new[] { "Kick-off", "Milestone review" }, Subjects(objPst, "Inbox\\Projects"));
        Assert.Equal(new[] { "Bob", "Carol" }, Subjects(objPst, "Contacts"));
        Assert.Equal(16, objPst.Descendants("item").Count());
    }

    [Fact]
    public void ReceivedIntervalExportsOnlyTheMailsReceivedInIt()
    {
        OpenExportPage();
        string strFolder = TestHost.NewFolder();
        Export("alice", strFolder, f =>
        {
            TestHost.Field<CheckBox>(f, "chkbxRecvdIntrvl").Checked = true;
            TestHost.Field<DateTimePicker>(f, "dtpFrom").Value = new DateTime(2026, 3, 3);
            TestHost.Field<DateTimePicker>(f, "dtpTo").Value = new DateTime(2026, 4, 14);
        });
        XElement objPst = XElement.Load(Path.Combine(strFolder, "alice.pst"));
        Assert.Equal(new[] { "Quarterly figures" }, Subjects(objPst, "Inbox"));
        Assert.Equal(new[] { "Milestone review" }, Subjects(objPst, "Inbox\\Projects"));
        Assert.Equal(new[] { "Old reminder" }, Subjects(objPst, "Deleted Items"));
        Assert.Empty(Subjects(objPst, "Sent Items"));
    }

    [Fact]
    public void DumpsterItemsGoIntoADumpsterFolder()
    {
        OpenExportPage();
        string strFolder = TestHost.NewFolder();
        StatusReport objReport = Export("alice", strFolder, f => TestHost.Field<CheckBox>(f, "chkBxDumpster").Checked = true);
        XElement objPst = XElement.Load(Path.Combine(strFolder, "alice.pst"));
        Assert.Equal(new[] { "Newsletter", "Spam" }, Subjects(objPst, "Dumpster\\Inbox"));
        Assert.Equal(new[] { "Mallory" }, Subjects(objPst, "Dumpster\\Contacts"));
        Assert.Equal(new[] { "Old task" }, Subjects(objPst, "Dumpster\\Tasks"));
        Assert.Equal(new[] { "alice", "11", "3", "2", "1", "2", "1" }, Row(objReport));
    }

    [Fact]
    public void DeleteMailsAfterExportEmptiesTheMailFolders()
    {
        OpenExportPage();
        string strFolder = TestHost.NewFolder();
        string strMailbox = Path.Combine(TestHost.Mailboxes, "localhost", "alice.xml");
        Export("alice", strFolder, f =>
        {
            TestHost.Field<CheckBox>(f, "chkBxMails").Checked = false;
            TestHost.Field<CheckBox>(f, "chkBxDeleteEmails").Checked = true;
        });
        Assert.Equal(4, Subjects(XElement.Load(strMailbox), "Inbox").Count);
        Assert.Empty(Subjects(XElement.Load(Path.Combine(strFolder, "alice.pst")), "Inbox"));
        Export("alice", strFolder, f =>
        {
            TestHost.Field<CheckBox>(f, "chkBxMails").Checked = true;
            TestHost.Field<CheckBox>(f, "chkBxDumpster").Checked = true;
        });
        XElement objMailbox = XElement.Load(strMailbox);
        Assert.Empty(objMailbox.Elements("folder").Single(e => (string)e.Attribute("Name") == "Inbox").Descendants("item"));
        Assert.Empty(Subjects(objMailbox, "Sent Items"));
        Assert.Equal(new[] { "Bob", "Carol" }, Subjects(objMailbox, "Contacts"));
        XElement objPst = XElement.Load(Path.Combine(strFolder, "alice(1).pst"));
        Assert.Contains("Kick-off", Subjects(objPst, "Inbox\\Projects"));
        Assert.Equal(new[] { "Newsletter", "Spam" }, Subjects(objPst, "Dumpster\\Inbox"));
    }

    [Fact]
    public void ExportingTheSameMailboxAgainRenamesThePst()
    {
        OpenExportPage();
        string strFolder = TestHost.NewFolder();
        Export("alice", strFolder);
        Export("alice", strFolder);
        Assert.True(File.Exists(Path.Combine(strFolder, "alice(1).pst")));
    }

    [Fact]
    public void MailUserWithoutMailboxEndsAsErrorRow()
    {
        OpenExportPage();
        StatusReport objReport = Export("dave", TestHost.NewFolder());
        Assert.Equal(new[] { "dave", "Error", "Error", "Error", "Error", "Error", "Error" }, Row(objReport));
        Assert.Equal(0, objReport.grdvwCurrent.Rows.Count);
    }
}

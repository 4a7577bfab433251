using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PrinoVex.ExportImportMigration;
using Xunit;

public class ImportTests
{
    private static ImportToMailBoxUsrCntrl OpenImportPage(MainForm p_objMain)
    {
        Control objStart = p_objMain.MainPanel.Controls[0];
        TestHost.Field<RadioButton>(objStart, "rbtnImportToExch").Checked = true;
        TestHost.Click(objStart, "btnNext");
        return (ImportToMailBoxUsrCntrl)p_objMain.MainPanel.Controls[0];
    }

    private static List<string> Import(ImportToMailBoxUsrCntrl p_objPage, string p_strServer, params string[] p_arrPstFiles)
    {
        TestHost.Field<TextBox>(p_objPage, "txtServerName").Text = p_strServer;
        ListView objList = TestHost.Field<ListView>(p_objPage, "lvwPstFiles");
        objList.Items.Clear();
        foreach (string strPst in p_arrPstFiles)
            objList.Items.Add(new ListViewItem(new[] { strPst, "" }));
        return TestHost.Modal(() => TestHost.Click(p_objPage, "btnImport"));
    }

    private static string Result(ImportToMailBoxUsrCntrl p_objPage)
    {
        return TestHost.Field<ListView>(p_objPage, "lvwPstFiles").Items[0].SubItems[1].Text;
    }

    [Fact]
    public void PstExportedFromOneMailboxGoesIntoTheMailboxItIsNamedAfter()
    {
        string strFolder = TestHost.NewFolder();
        using (ExportTests objExport = new ExportTests())
        {
            objExport.OpenExportPage();
            objExport.Export("alice", strFolder);
        }
        string strPst = Path.Combine(strFolder, "bob.pst");
        File.Move(Path.Combine(strFolder, "alice.pst"), strPst);

        MainForm objMain = TestHost.Start();
        ImportToMailBoxUsrCntrl objPage = OpenImportPage(objMain);
        Assert.Empty(Import(objPage, "localhost", strPst));
        Assert.Equal("16 items imported", Result(objPage));
        XElement objInbox = XElement.Load(Path.Combine(TestHost.Mailboxes, "localhost", "bob.xml")).Elements("folder").Single(f => (string)f.Attribute("Name") == "Inbox");
        Assert.Equal(new[] { "Projects", "Suppliers" }, objInbox.Elements("folder").Select(f => (string)f.Attribute("Name")).OrderBy(s => s));
        Assert.Equal(6, objInbox.Elements("item").Count());

        TestHost.Click(objPage, "btnPrevious");
        Assert.Equal("localhost", TestHost.Field<TextBox>(OpenImportPage(objMain), "txtServerName").Text);
        objMain.Dispose();
    }

    [Fact]
    public void ImportSaysWhatItLacksAndTheErrorOfAMailboxThatDoesNotExist()
    {
        MainForm objMain = TestHost.Start();
        ImportToMailBoxUsrCntrl objPage = OpenImportPage(objMain);
        string strPst = Path.Combine(TestHost.NewFolder(), "nobody.pst");
        File.Copy(Path.Combine(TestHost.Mailboxes, "localhost", "alice.xml"), strPst);
        Assert.Equal(new[] { "Please enter the server name !!" }, Import(objPage, "", strPst));
        Assert.Equal(new[] { "Please select the PST files to proceed further." }, Import(objPage, "localhost"));
        Assert.Equal(new[] { "Demo version allows only 1 PST file to import." }, Import(objPage, "localhost", strPst, strPst));
        Assert.Equal("", Result(objPage));
        Assert.Empty(Import(objPage, "localhost", strPst));
        Assert.Equal("Error: The mailbox nobody was not found on the server localhost.", Result(objPage));
        objMain.Dispose();
    }
}

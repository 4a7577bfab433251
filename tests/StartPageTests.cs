using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net.Appender;
using PrinoVex.ExportImportMigration;
using Xunit;

public class StartPageTests
{
    [Fact]
    public void NextPutsTheChosenPageAloneInMainPanel()
    {
        MainForm objMain = TestHost.Start();
        Control objStart = objMain.MainPanel.Controls[0];
        Assert.True(TestHost.Field<RadioButton>(objStart, "rbtnExportToPst").Checked);
        Assert.StartsWith(" Export to PST", TestHost.Field<Label>(objStart, "lblMigrationHelp").Text);
        TestHost.Click(objStart, "btnNext");
        Assert.IsType<ExportToPstUsrCntrl>(objMain.MainPanel.Controls.Cast<Control>().Single());
        Assert.False(objMain.productActivateToolStripMenuItem.Enabled);

        TestHost.Click(objMain.m_ExportToPstUC, "btn_Previous");
        objStart = objMain.MainPanel.Controls.Cast<Control>().Single();
        TestHost.Field<RadioButton>(objStart, "rbtnImportToExch").Checked = true;
        Assert.StartsWith(" Import to Exchange server", TestHost.Field<Label>(objStart, "lblMigrationHelp").Text);
        TestHost.Click(objStart, "btnNext");
        Assert.IsType<ImportToMailBoxUsrCntrl>(objMain.MainPanel.Controls.Cast<Control>().Single());
        objMain.Dispose();
    }

    [Fact]
    public void ViewLogHandsTheLogFileToTheProgramThatOpensIt()
    {
        MainForm objMain = TestHost.Start();
        string strBin = TestHost.NewFolder();
        string strSeen = Path.Combine(strBin, "seen");
        File.WriteAllText(Path.Combine(strBin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + strSeen + ".part && mv " + strSeen + ".part " + strSeen + "\n");
        Process.Start("chmod", "+x " + Path.Combine(strBin, "xdg-open")).WaitForExit();
        string strPath = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", strBin + ":" + strPath);
        try
        {
            objMain.viewLogToolStripMenuItem.PerformClick();
            TestHost.PumpUntil(() => File.Exists(strSeen));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", strPath);
            objMain.Dispose();
        }
        string strLog = log4net.LogManager.GetRepository().GetAppenders().OfType<FileAppender>().Single().File;
        Assert.Equal(strLog, File.ReadAllText(strSeen).Trim());
    }
}

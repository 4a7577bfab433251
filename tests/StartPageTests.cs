using System.Linq;
using System.Windows.Forms;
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

        TestHost.Click(objMain.m_ExprttopstUC, "btn_Previous");
        objStart = objMain.MainPanel.Controls.Cast<Control>().Single();
        TestHost.Field<RadioButton>(objStart, "rbtnImportToExch").Checked = true;
        Assert.StartsWith(" Import to Exchange server", TestHost.Field<Label>(objStart, "lblMigrationHelp").Text);
        TestHost.Click(objStart, "btnNext");
        Assert.IsType<ImportToMailBoxUsrCntrl>(objMain.MainPanel.Controls.Cast<Control>().Single());
        objMain.Dispose();
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net.Appender;
using Microsoft.Win32;
using PrinoVex.Gadgets;
using Xunit;

public class GadgetTests
{
    private static string[] Answer(Form p_objAlert, string p_strButton)
    {
        string[] arrButtons = TestHost.Field<FlowLayoutPanel>(p_objAlert, "pnlButtons").Controls.Cast<Button>().Where(b => b.Visible).Select(b => b.Text).ToArray();
        TestHost.Click(p_objAlert, p_strButton);
        return arrButtons;
    }

    [Fact]
    public void AlertShowsTheButtonsOfItsChoiceAndReturnsTheOneClicked()
    {
        string[] arrButtons = null;
        DialogResult enResult = DialogResult.None;
        TestHost.Modal(() => enResult = Util.ShowAlert("Title", "Go on?", Choice.YESNO), f => arrButtons = Answer(f, "btnNo"));
        Assert.Equal(new[] { "No", "Yes" }, arrButtons);
        Assert.Equal(DialogResult.No, enResult);
        TestHost.Modal(() => enResult = Util.ShowAlert("Title", "Done."), f => arrButtons = Answer(f, "btnOk"));
        Assert.Equal(new[] { "OK" }, arrButtons);
        Assert.Equal(DialogResult.OK, enResult);
    }

    [Fact]
    public void AboutShowsTheNameVersionAndSiteItIsGiven()
    {
        string[] arrShown = null;
        TestHost.Modal(() => Util.ShowAboutUs("Backup", "2.5.1", "http://www.example.org"), f =>
        {
            arrShown = new[] { "lblProductName", "lblVersion", "lblLink" }.Select(l => TestHost.Field<Label>(f, l).Text).ToArray();
            f.Close();
        });
        Assert.Equal(new[] { "Backup", "2.5.1", "http://www.example.org" }, arrShown);
    }

    [Fact]
    public void ActivationRefusesAnEmptyEmailAddressAndAWrongKey()
    {
        List<string> arrAlerts = new List<string>();
        TestHost.Modal(() => Util.ActivateProduct("PrinoVex Exchange Export/Import Wizard"), f =>
        {
            if (f is AlertMessage)
            {
                arrAlerts.Add(((AlertMessage)f).Message.Text);
                f.Close();
                return;
            }
            TestHost.Field<TextBox>(f, "txtProductKey").Text = "0123456789abcdef0123456789abcdef";
            TestHost.Click(f, "btnActivate");
            TestHost.Field<TextBox>(f, "txtEmail").Text = "user@example.org";
            TestHost.Click(f, "btnActivate");
            f.Close();
        });
        Assert.Equal(new[] { "Please enter the e-mail address.", "The product key is not valid." }, arrAlerts);
        Assert.False(Util.IsFullVersion());
    }

    [Fact]
    public void ProfileChosenBecomesTheDefaultProfile()
    {
        const string c_strProfiles = @"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles";
        using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(c_strProfiles))
        {
            objKey.CreateSubKey("Outlook").Close();
            objKey.CreateSubKey("Archive").Close();
            objKey.SetValue("DefaultProfile", "Outlook");
        }
        string strTitle = null;
        object objShown = null;
        TestHost.Modal(() => Util.SelectProfile("Mail profile"), f =>
        {
            strTitle = f.Text;
            ListBox objList = TestHost.Field<ListBox>(f, "lstProfiles");
            objShown = objList.SelectedItem;
            objList.SelectedIndex = objList.FindStringExact("Archive");
            TestHost.Click(f, "btnOk");
        });
        TestHost.Modal(() => Util.SelectProfile("Mail profile"), f =>
        {
            TestHost.Field<ListBox>(f, "lstProfiles").SelectedIndex = 0;
            TestHost.Click(f, "btnCancel");
        });
        using (RegistryKey objKey = Registry.CurrentUser.OpenSubKey(c_strProfiles))
            Assert.Equal("archive", objKey.GetValue("DefaultProfile").ToString().ToLower());
        Registry.CurrentUser.DeleteSubKeyTree(c_strProfiles);
        Assert.Equal("Mail profile", strTitle);
        Assert.Equal("outlook", objShown.ToString().ToLower());
    }

    [Fact]
    public void DumpLogWritesTheExceptionToTheLogFile()
    {
        log4net.Config.XmlConfigurator.Configure();
        string strMessage = "dumped " + Guid.NewGuid();
        try
        {
            throw new InvalidOperationException(strMessage);
        }
        catch (Exception ex)
        {
            Util.DumpLog(ex, null);
        }
        string strFile = log4net.LogManager.GetRepository().GetAppenders().OfType<FileAppender>().Single().File;
        using (StreamReader objReader = new StreamReader(new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
        {
            string strLog = objReader.ReadToEnd();
            Assert.Contains("Util DumpLog() : " + strMessage, strLog);
            Assert.Contains("at GadgetTests.DumpLogWritesTheExceptionToTheLogFile", strLog);
        }
    }
}

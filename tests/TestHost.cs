using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrinoVex.ExportImportMigration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's windows in the test: the sample mailboxes copied afresh, the files that the
/// program keeps beside itself put beside the test host, and modal dialogs answered.
/// </summary>
static class TestHost
{
    public static string Mailboxes;

    public static MainForm Start()
    {
        log4net.Config.XmlConfigurator.Configure();
        Mailboxes = NewFolder();
        string strSample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailboxes");
        foreach (string strFile in Directory.GetFiles(strSample, "*", SearchOption.AllDirectories))
        {
            string strCopy = Mailboxes + strFile.Substring(strSample.Length);
            Directory.CreateDirectory(Path.GetDirectoryName(strCopy));
            File.Copy(strFile, strCopy);
        }
        Environment.SetEnvironmentVariable("REDEMPTION_MAILBOX_FOLDER", Mailboxes);
        Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Images"));
        foreach (string strImage in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images")))
            File.Copy(strImage, Path.Combine(Application.StartupPath, "Images", Path.GetFileName(strImage)), true);
        foreach (string strSaved in Directory.GetFiles(Application.StartupPath, "Serialization*.txt"))
            File.Delete(strSaved);
        MainForm objMain = new MainForm();
        objMain.Show();
        Application.DoEvents();
        return objMain;
    }

    public static string NewFolder()
    {
        string strFolder = Path.Combine(Path.GetTempPath(), "prinovex-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strFolder);
        return strFolder;
    }

    public static T Field<T>(object p_objOwner, string p_strName)
    {
        return (T)p_objOwner.GetType().GetField(p_strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(p_objOwner);
    }

    public static void Click(object p_objOwner, string p_strButton)
    {
        Field<Button>(p_objOwner, p_strButton).PerformClick();
    }

    /// <summary>
    /// Runs p_objAction; message boxes that it opens are closed and their texts returned, other
    /// modal dialogs are handed to p_objAnswer from their own message loop, or closed and their
    /// titles returned.
    /// </summary>
    public static List<string> Modal(Action p_objAction, Action<Form> p_objAnswer = null)
    {
        List<Form> arrSeen = new List<Form>();
        List<string> arrMessages = new List<string>();
        System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 50 };
        objTimer.Tick += delegate
        {
            foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !arrSeen.Contains(f)).ToList())
            {
                arrSeen.Add(objForm);
                FieldInfo objText = objForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (objText != null || p_objAnswer == null)
                {
                    arrMessages.Add(objText == null ? objForm.Text : (string)objText.GetValue(objForm));
                    objForm.Close();
                }
                else
                    objForm.BeginInvoke(new Action(() => p_objAnswer(objForm)));
            }
        };
        objTimer.Start();
        try
        {
            p_objAction();
        }
        finally
        {
            objTimer.Dispose();
        }
        return arrMessages;
    }

    public static void PumpUntil(Func<bool> p_objDone)
    {
        Stopwatch objWatch = Stopwatch.StartNew();
        while (!p_objDone())
        {
            if (objWatch.Elapsed > TimeSpan.FromSeconds(60))
                throw new TimeoutException();
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}

using Microsoft.Win32;
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using PrinoVex.ExportImportMigration;

namespace PrinoVex.Gadgets
{
    public static class Util
    {
        public static DialogResult ShowAlert(string caption, string message, Choice type)
        {
            var frmAlert = new AlertMessage(type);
            frmAlert.Text = caption;
            frmAlert.Message.Text = message;
            return frmAlert.ShowDialog();
        }

        public static DialogResult ShowAlert(string caption, string message)
        {
            var frmAlert = new AlertMessage(Choice.OK);
            frmAlert.Text = caption;
            frmAlert.SetMessage(message);
            return frmAlert.ShowDialog();
        }

        public static void ActivateProduct(string productName)
        {
            var frmActivation = new FrmActivation();
            frmActivation.ProductName.Text = productName;
            frmActivation.ShowDialog();
        }

        public static void SelectProfile(string caption)
        {
            var frmProfile = new ProfileForm();
            frmProfile.Text = caption;
            frmProfile.ShowDialog();

        }
        public static bool IsFullVersion()
        {
            string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Release.Txt";
            if (File.Exists(appPath))
            {
                string getKey = File.ReadAllText(appPath);
                string setKey = ActivateProductClass.GetMD5Hash(getKey);
                string activationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + setKey + ".Txt";
                if (File.Exists(activationPath))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public static bool IsOutlookInstalled()
        {
            try
            {
                Type objappclass;

                objappclass = Type.GetTypeFromProgID("Outlook.Application");
                if (objappclass == null)
                {
                    RegistryKey regKey = null;
                    try
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office");
                        if (regKey != null)
                        {
                            double dblVersion = 0;
                            double dblVersionTemp = 0;
                            String[] saVersion = regKey.GetSubKeyNames();
                            for (int i = 0; i < saVersion.Length; i++)
                            {
                                dblVersionTemp = 0;
                                try
                                {
                                    dblVersionTemp = Convert.ToDouble(saVersion[i], CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                                }
                                catch { }
                                if (dblVersionTemp > dblVersion)
                                    dblVersion = dblVersionTemp;
                            }
                            regKey.Close();
                            if (dblVersion != 0)
                            {
                                objappclass = Type.GetTypeFromProgID("Outlook.Application." + dblVersion.ToString().Replace(",", "."));
                                return objappclass != null;
                            }
                        }
                    }
                    catch
                    {
                        if (regKey != null)
                            regKey.Close();
                    }
                }
                return objappclass != null;
            }
            catch (Exception)
            {
                return false;
            }

        }
        internal static void SendMailForActivation(string emailAddress, string message)
        {
            MailAddress recEmailAddress = new MailAddress("sales@vendor.example");
            MailAddress from = new MailAddress("activation@vendor.example", "PrinoVex Software");
            MailAddress bcc = new MailAddress("support@vendor.example");
            MailMessage mail = new MailMessage(from, recEmailAddress);
            mail.Bcc.Add(bcc);
            mail.Subject = "Activation:" + emailAddress + " Done.";
            mail.IsBodyHtml = false;
            mail.Body = message;
            mail.BodyEncoding = System.Text.Encoding.UTF8;

            string smtpServer = ConfigurationManager.AppSettings["ActivationMailServer"];
            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
            smtpClient.Port = 587;
            smtpClient.EnableSsl = true;
            smtpClient.UseDefaultCredentials = false;
            smtpClient.Credentials = new NetworkCredential("activation@vendor.example", "<SMTP_PASSWORD>");
            smtpClient.Host = smtpServer;
            smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            smtpClient.Timeout = int.MaxValue;
            smtpClient.Send(mail);
        }

        internal static void SendFailedActivation(string emailAddress, string productKey, string password)
        {
            MailAddress recEmailAddress = new MailAddress("sales@vendor.example");
            MailAddress from = new MailAddress("activation@vendor.example", "PrinoVex Software");
            MailAddress bcc = new MailAddress("support@vendor.example");
            MailMessage mail = new MailMessage(from, recEmailAddress);
            mail.Bcc.Add(bcc);
            mail.Subject = "Activation:" + emailAddress + " Failed.";
            mail.IsBodyHtml = false;
            mail.Body = emailAddress + Environment.NewLine + productKey + Environment.NewLine + password;
            mail.BodyEncoding = System.Text.Encoding.UTF8;

            string smtpServer = ConfigurationManager.AppSettings["ActivationMailServer"];
            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
            smtpClient.Port = 587;
            smtpClient.EnableSsl = true;
            smtpClient.UseDefaultCredentials = false;
            smtpClient.Credentials = new NetworkCredential("activation@vendor.example", "<SMTP_PASSWORD>");
            smtpClient.Host = smtpServer;
            smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            smtpClient.Timeout = int.MaxValue;
            smtpClient.Send(mail);
        }

        public static void ShowAboutUs(string productName, string productVersion, string productWebsite)
        {
            var frmAboutUs = new AboutUs();
            frmAboutUs.lblProductName.Text = productName;
            frmAboutUs.lblVersion.Text = productVersion;
            if (!string.IsNullOrEmpty(productWebsite))
                frmAboutUs.lblLink.Text = productWebsite;
            frmAboutUs.ShowDialog();
        }

        /// <summary>
        /// Hands a file or an address to the system's default program. Mono's shell execute does
        /// not reach it on Unix, where xdg-open does.
        /// </summary>
        internal static void OpenWithDefaultProgram(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
            else
                System.Diagnostics.Process.Start(target);
        }

        public static void DumpLog(Exception ex, log4net.LogManager lmMgr)
        {
            log4net.ILog objLogFile = log4net.LogManager.GetLogger(typeof(Util));
            objLogFile.Error("Util DumpLog() : " + ex.Message);
            objLogFile.Error("Stack Strace ::" + ex.StackTrace);
        }
    }
}

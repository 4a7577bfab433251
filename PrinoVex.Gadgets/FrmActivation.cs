using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Activates the full version with the product key that belongs to the e-mail address.
    /// </summary>
    public partial class FrmActivation : Form
    {
        private System.ComponentModel.IContainer components;
        public new System.Windows.Forms.Label ProductName;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblProductKey;
        private System.Windows.Forms.TextBox txtProductKey;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnCancel;
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("FrmActivation class");

        public FrmActivation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A valid key leaves Release.Txt and the file that Util.IsFullVersion looks for beside the
        /// program. Either way the vendor is mailed; a mail that can't be sent is only logged.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (txtEmail.Text.Trim() == "")
            {
                Util.ShowAlert(ProductName.Text, "Please enter the e-mail address.");
                return;
            }
            if (txtProductKey.Text.Trim() == "")
            {
                Util.ShowAlert(ProductName.Text, "Please enter the product key.");
                return;
            }
            if (ActivateProductClass.IsLicenseValid(ProductName.Text, txtEmail.Text, txtProductKey.Text))
            {
                string strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                File.WriteAllText(strAppPath + "\\Release.Txt", txtProductKey.Text);
                File.WriteAllText(strAppPath + "\\" + ActivateProductClass.GetMD5Hash(txtProductKey.Text) + ".Txt", txtEmail.Text);
                sendMail(() => Util.SendMailForActivation(txtEmail.Text, ProductName.Text + " activated for " + txtEmail.Text + "."));
                Util.ShowAlert(ProductName.Text, "The product is activated. Thank you.");
                this.Close();
            }
            else
            {
                sendMail(() => Util.SendFailedActivation(txtEmail.Text, txtProductKey.Text, txtPassword.Text));
                Util.ShowAlert(ProductName.Text, "The product key is not valid.");
            }
        }

        private void sendMail(Action p_objSend)
        {
            try
            {
                p_objSend();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("FrmActivation class sendMail() : " + ex.Message);
                m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

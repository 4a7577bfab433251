using System;
using System.Windows.Forms;

namespace PrinoVex.ExportImportMigration
{
    /// <summary>
    /// Asks for the credentials and the domain of the Log On. The public fields stay null until OK.
    /// </summary>
    public partial class LogonForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblFullDomainName;
        private System.Windows.Forms.TextBox txtFullDomainName;
        private System.Windows.Forms.Label lblUserFolderName;
        private System.Windows.Forms.TextBox txtUserFolderName;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public string m_strExchangeUserName;
        public string m_strExchangePwd;
        public string m_strFullDomainName;
        public string m_strUserFolderName;

        public LogonForm()
        {
            InitializeComponent();
            this.Text = MessageClass.strAppTitle;
        }

        /// <summary>
        /// Filled with the user and the domain saved from the last listing of the same server.
        /// </summary>
        public LogonForm(string p_strUserName, string p_strDomainName) : this()
        {
            txtUserName.Text = p_strUserName;
            txtFullDomainName.Text = p_strDomainName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (TextBox objBox in new[] { txtUserName, txtPassword, txtFullDomainName })
            {
                if (objBox.Text == "")
                {
                    MessageBox.Show("Please enter the " + objBox.Tag + ".", MessageClass.strAppTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    objBox.Focus();
                    return;
                }
            }
            m_strExchangeUserName = txtUserName.Text;
            m_strExchangePwd = txtPassword.Text;
            m_strFullDomainName = txtFullDomainName.Text;
            m_strUserFolderName = txtUserFolderName.Text;
            this.Close();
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

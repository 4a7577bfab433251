using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Chooses the current user's default mail profile, the one that a logon without a profile
    /// name uses (where Outlook 2000 to 2007 keep them).
    /// </summary>
    public partial class ProfileForm : Form
    {
        private const string c_strProfilesKey = @"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblProfiles;
        private System.Windows.Forms.ListBox lstProfiles;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public ProfileForm()
        {
            InitializeComponent();
            using (RegistryKey objKey = Registry.CurrentUser.OpenSubKey(c_strProfilesKey))
            {
                if (objKey == null)
                    return;
                lstProfiles.Items.AddRange(objKey.GetSubKeyNames());
                // Key names are not case-sensitive
                lstProfiles.SelectedIndex = lstProfiles.FindStringExact(Convert.ToString(objKey.GetValue("DefaultProfile")));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstProfiles.SelectedItem != null)
            {
                using (RegistryKey objKey = Registry.CurrentUser.OpenSubKey(c_strProfilesKey, true))
                {
                    objKey.SetValue("DefaultProfile", lstProfiles.SelectedItem);
                }
            }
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

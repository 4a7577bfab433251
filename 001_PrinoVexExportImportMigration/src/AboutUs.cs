using System;
using System.Windows.Forms;

namespace PrinoVex.ExportImportMigration
{
    public partial class AboutUs : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.LinkLabel lblLink;
        private System.Windows.Forms.Label lblVerison;

        public AboutUs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only closes this dialog; the main window stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts iexplore.exe by name instead of the default browser. Process.Start throws if that
        /// program cannot be found, and nothing here catches it.
        /// </summary>
        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor-site.example");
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

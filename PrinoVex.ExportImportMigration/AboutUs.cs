/*
 * An About box form: InitializeComponent builds its controls, the OK button closes it, and
 * clicking the link label hands a fixed web address to a helper that opens it in the default
 * program. Dispose releases the component container, when there is one, before the base form's own
 * cleanup.
 */
using System;
using System.Windows.Forms;

namespace PrinoVex.ExportImportMigration
{
    public partial class AboutUs : Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnOk;
        internal System.Windows.Forms.LinkLabel lblLink;
        internal System.Windows.Forms.Label lblVersion;

        public AboutUs()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the product's site with the default browser.
        /// </summary>
        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrinoVex.Gadgets.Util.OpenWithDefaultProgram("http://www.vendor-site.example");
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something created the container, hence the check;
            // base.Dispose runs either way, so the form's own resources are still released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}

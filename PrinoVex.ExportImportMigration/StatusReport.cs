using System;
using System.Windows.Forms;

namespace PrinoVex.ExportImportMigration
{
    /// <summary>
    /// The export's progress: a row in grdvwCurrent per mailbox still exporting (an image for each
    /// kind of item), moved to grdvwComplete with its counts when done.
    /// </summary>
    public partial class StatusReport : Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.DataGridView grdvwCurrent;
        public System.Windows.Forms.DataGridView grdvwComplete;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblComplete;

        public StatusReport()
        {
            InitializeComponent();
            this.Text = MessageClass.strAppTitle;
        }

        private void btnOk_Click(object sender, EventArgs e)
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

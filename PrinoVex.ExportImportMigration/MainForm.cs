using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net.Appender;
using PrinoVex.Gadgets;

namespace PrinoVex.ExportImportMigration
{
    /// <summary>
    /// The main window: the menu, and MainPanel in which the pages replace each other.
    /// </summary>
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mnuMain;
        public System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem productActivateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        public System.Windows.Forms.Panel MainPanel;

        // The pages that are kept while the export goes on
        public ExportToPstUsrCntrl m_ExportToPstUC;
        public UsrCntl_DateFilter m_DatefilterUC;
        public int m_flagDateFilter;

        public MainForm()
        {
            InitializeComponent();
            this.Text = MessageClass.strAppTitle;
            showStartPage();
        }

        /// <summary>
        /// Shows the start page, in the demo version unless the product is activated.
        /// </summary>
        private void showStartPage()
        {
            MainPanel.Controls.Clear();
            MigrationOptionUsrControl objMigOpt = new MigrationOptionUsrControl(this, !Util.IsFullVersion());
            objMigOpt.Dock = DockStyle.Fill;
            MainPanel.Controls.Add(objMigOpt);
        }

        /// <summary>
        /// Opens the file that log4net's file appender writes with the system's default program.
        /// </summary>
        private void viewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileAppender objAppender = log4net.LogManager.GetRepository().GetAppenders().OfType<FileAppender>().FirstOrDefault();
            if (objAppender == null || !File.Exists(objAppender.File))
            {
                MessageBox.Show("No log has been written yet.", MessageClass.strAppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Util.OpenWithDefaultProgram(objAppender.File);
        }

        private void productActivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.ActivateProduct(MessageClass.strAppTitle);
            showStartPage();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.ShowAboutUs(MessageClass.strAppTitle, Application.ProductVersion, "http://www.vendor-site.example");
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

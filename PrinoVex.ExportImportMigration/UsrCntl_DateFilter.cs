using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace PrinoVex.ExportImportMigration
{
    /// <summary>
    /// The page after the export page: what to export of the checked mailboxes.
    /// </summary>
    public partial class UsrCntl_DateFilter : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxItems;
        private System.Windows.Forms.CheckBox chkBxMails;
        private System.Windows.Forms.CheckBox chkBxContacts;
        private System.Windows.Forms.CheckBox chkBxCalendars;
        private System.Windows.Forms.CheckBox chkBxJournals;
        private System.Windows.Forms.CheckBox chkBxTasks;
        private System.Windows.Forms.CheckBox chkBxNotes;
        private System.Windows.Forms.CheckBox chkBxDeleteEmails;
        private System.Windows.Forms.CheckBox chkbxRecvdIntrvl;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.CheckBox chkBxDumpster;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnCancel;

        MainForm m_objMainForm;
        private string m_strServerName;

        public UsrCntl_DateFilter(ArrayList p_arrMailBoxes, MainForm p_objMainForm, bool p_bIsDemoVersion, string p_strServerName)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_strServerName = p_strServerName;
        }

        /// <summary>
        /// Hands the choices to the export of one mailbox: the received interval runs from the
        /// start of From's day to the end of To's, as text in the invariant culture.
        /// </summary>
        internal void setChoices(ExportToPst p_objExport)
        {
            p_objExport.BoolMailsChkBx = chkBxMails.Checked;
            p_objExport.BoolContactsChkBx = chkBxContacts.Checked;
            p_objExport.BoolCalendarsChkBx = chkBxCalendars.Checked;
            p_objExport.BoolJournalsChkBx = chkBxJournals.Checked;
            p_objExport.BoolTasksChkBx = chkBxTasks.Checked;
            p_objExport.BoolNotesChkBx = chkBxNotes.Checked;
            p_objExport.BoolDeleteEmailsChkBx = chkBxDeleteEmails.Checked;
            p_objExport.BlchkbxRecvdIntrvl = chkbxRecvdIntrvl.Checked;
            p_objExport.StrDateFrom = dtpFrom.Value.Date.ToString(CultureInfo.InvariantCulture);
            p_objExport.StrDateTo = dtpTo.Value.Date.AddDays(1).AddSeconds(-1).ToString(CultureInfo.InvariantCulture);
            p_objExport.ServrNm = m_strServerName;
        }

        internal bool AllowDumpsterItems
        {
            get { return chkBxDumpster.Checked; }
        }

        private void chkbxRecvdIntrvl_CheckedChanged(object sender, EventArgs e)
        {
            dtpFrom.Enabled = chkbxRecvdIntrvl.Checked;
            dtpTo.Enabled = chkbxRecvdIntrvl.Checked;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            m_objMainForm.m_ExportToPstUC.exportMailboxes(this);
        }

        /// <summary>
        /// Shows the export page again; its Next then shows this page as it was left.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            m_objMainForm.MainPanel.Controls.Clear();
            m_objMainForm.m_ExportToPstUC.Dock = DockStyle.Fill;
            m_objMainForm.MainPanel.Controls.Add(m_objMainForm.m_ExportToPstUC);
            m_objMainForm.m_flagDateFilter = 1;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objMainForm.Close();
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

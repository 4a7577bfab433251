namespace PrinoVex.ExportImportMigration
{
    partial class UsrCntl_DateFilter
    {
        private void InitializeComponent()
        {
            this.gbxItems = new System.Windows.Forms.GroupBox();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.chkBxMails = new System.Windows.Forms.CheckBox();
            this.chkBxContacts = new System.Windows.Forms.CheckBox();
            this.chkBxCalendars = new System.Windows.Forms.CheckBox();
            this.chkBxJournals = new System.Windows.Forms.CheckBox();
            this.chkBxTasks = new System.Windows.Forms.CheckBox();
            this.chkBxNotes = new System.Windows.Forms.CheckBox();
            this.chkBxDeleteEmails = new System.Windows.Forms.CheckBox();
            this.chkbxRecvdIntrvl = new System.Windows.Forms.CheckBox();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.chkBxDumpster = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxItems.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(720, 480);
            // 
            // gbxItems
            // 
            this.gbxItems.Controls.Add(this.chkBxMails);
            this.gbxItems.Controls.Add(this.chkBxContacts);
            this.gbxItems.Controls.Add(this.chkBxCalendars);
            this.gbxItems.Controls.Add(this.chkBxJournals);
            this.gbxItems.Controls.Add(this.chkBxTasks);
            this.gbxItems.Controls.Add(this.chkBxNotes);
            this.gbxItems.Location = new System.Drawing.Point(16, 16);
            this.gbxItems.Name = "gbxItems";
            this.gbxItems.Size = new System.Drawing.Size(640, 90);
            this.gbxItems.Text = "Items to export";
            // 
            // chkBxMails
            // 
            this.chkBxMails.Checked = true;
            this.chkBxMails.Location = new System.Drawing.Point(20, 24);
            this.chkBxMails.Name = "chkBxMails";
            this.chkBxMails.Text = "Mails";
            // 
            // chkBxContacts
            // 
            this.chkBxContacts.Checked = true;
            this.chkBxContacts.Location = new System.Drawing.Point(220, 24);
            this.chkBxContacts.Name = "chkBxContacts";
            this.chkBxContacts.Text = "Contacts";
            // 
            // chkBxCalendars
            // 
            this.chkBxCalendars.Checked = true;
            this.chkBxCalendars.Location = new System.Drawing.Point(420, 24);
            this.chkBxCalendars.Name = "chkBxCalendars";
            this.chkBxCalendars.Text = "Calendars";
            // 
            // chkBxJournals
            // 
            this.chkBxJournals.Checked = true;
            this.chkBxJournals.Location = new System.Drawing.Point(20, 52);
            this.chkBxJournals.Name = "chkBxJournals";
            this.chkBxJournals.Text = "Journals";
            // 
            // chkBxTasks
            // 
            this.chkBxTasks.Checked = true;
            this.chkBxTasks.Location = new System.Drawing.Point(220, 52);
            this.chkBxTasks.Name = "chkBxTasks";
            this.chkBxTasks.Text = "Tasks";
            // 
            // chkBxNotes
            // 
            this.chkBxNotes.Checked = true;
            this.chkBxNotes.Location = new System.Drawing.Point(420, 52);
            this.chkBxNotes.Name = "chkBxNotes";
            this.chkBxNotes.Text = "Notes";
            // 
            // chkBxDeleteEmails
            // 
            this.chkBxDeleteEmails.AutoSize = true;
            this.chkBxDeleteEmails.Location = new System.Drawing.Point(20, 120);
            this.chkBxDeleteEmails.Name = "chkBxDeleteEmails";
            this.chkBxDeleteEmails.Text = "Delete mails after export";
            // 
            // chkbxRecvdIntrvl
            // 
            this.chkbxRecvdIntrvl.AutoSize = true;
            this.chkbxRecvdIntrvl.Location = new System.Drawing.Point(20, 152);
            this.chkbxRecvdIntrvl.Name = "chkbxRecvdIntrvl";
            this.chkbxRecvdIntrvl.Text = "Received interval";
            this.chkbxRecvdIntrvl.CheckedChanged += new System.EventHandler(this.chkbxRecvdIntrvl_CheckedChanged);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(40, 184);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Text = "From :";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(100, 180);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(140, 22);
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(40, 214);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Text = "To :";
            // 
            // dtpTo
            // 
            this.dtpTo.Enabled = false;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(100, 210);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(140, 22);
            // 
            // chkBxDumpster
            // 
            this.chkBxDumpster.AutoSize = true;
            this.chkBxDumpster.Location = new System.Drawing.Point(20, 246);
            this.chkBxDumpster.Name = "chkBxDumpster";
            this.chkBxDumpster.Text = "Include dumpster items";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.btnPrevious);
            this.pnlAction.Controls.Add(this.btnExport);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(720, 44);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrevious.Location = new System.Drawing.Point(420, 8);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 26);
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.Location = new System.Drawing.Point(515, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 26);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(615, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UsrCntl_DateFilter
            // 
            this.Controls.Add(this.chkBxDeleteEmails);
            this.Controls.Add(this.chkbxRecvdIntrvl);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.chkBxDumpster);
            this.Controls.Add(this.gbxItems);
            this.Controls.Add(this.pnlAction);
            this.Name = "UsrCntl_DateFilter";
            this.gbxItems.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

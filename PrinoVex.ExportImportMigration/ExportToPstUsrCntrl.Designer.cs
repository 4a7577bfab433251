namespace PrinoVex.ExportImportMigration
{
    partial class ExportToPstUsrCntrl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelOut = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.btnLogOn = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tvwExchDomain = new System.Windows.Forms.TreeView();
            this.appImages = new System.Windows.Forms.ImageList(this.components);
            this.pnlForMailboxInfo = new System.Windows.Forms.Panel();
            this.lblMailboxName = new System.Windows.Forms.Label();
            this.lblNameofMailbox = new System.Windows.Forms.Label();
            this.lblFolderCnt = new System.Windows.Forms.Label();
            this.lblNumOfFolders = new System.Windows.Forms.Label();
            this.lblMailCnt = new System.Windows.Forms.Label();
            this.lblNumOfMails = new System.Windows.Forms.Label();
            this.lblContactCnt = new System.Windows.Forms.Label();
            this.lblNumOfContacts = new System.Windows.Forms.Label();
            this.lblCalendarCnt = new System.Windows.Forms.Label();
            this.lblNumOfCalendars = new System.Windows.Forms.Label();
            this.lblJournalCnt = new System.Windows.Forms.Label();
            this.lblNumofJournals = new System.Windows.Forms.Label();
            this.lblTasksCnt = new System.Windows.Forms.Label();
            this.lblNumOfTasks = new System.Windows.Forms.Label();
            this.lblNotesCnt = new System.Windows.Forms.Label();
            this.lblNumOfNotes = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.lnklblBack = new System.Windows.Forms.LinkLabel();
            this.btn_Previous = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.folderBrowserdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanelOut.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlForMailboxInfo.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(720, 480);
            // 
            // tableLayoutPanelOut
            // 
            this.tableLayoutPanelOut.ColumnCount = 1;
            this.tableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOut.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanelOut.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanelOut.Controls.Add(this.pnlAction, 0, 2);
            this.tableLayoutPanelOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOut.Name = "tableLayoutPanelOut";
            this.tableLayoutPanelOut.RowCount = 3;
            this.tableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblServerName);
            this.panel1.Controls.Add(this.txtServerName);
            this.panel1.Controls.Add(this.btnLogOn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(8, 14);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Text = "Server name :";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(120, 10);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(240, 22);
            this.txtServerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtServerName_KeyDown);
            this.txtServerName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtServerName_KeyUp);
            // 
            // btnLogOn
            // 
            this.btnLogOn.Location = new System.Drawing.Point(370, 8);
            this.btnLogOn.Name = "btnLogOn";
            this.btnLogOn.Size = new System.Drawing.Size(90, 26);
            this.btnLogOn.Text = "Log On";
            this.btnLogOn.Click += new System.EventHandler(this.btnLogOn_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tvwExchDomain, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlForMailboxInfo, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // appImages: blank placeholders for the domain's and the mailboxes' icons
            // 
            this.appImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.appImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // tvwExchDomain
            // 
            this.tvwExchDomain.CheckBoxes = true;
            this.tvwExchDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwExchDomain.ImageList = this.appImages;
            this.tvwExchDomain.Name = "tvwExchDomain";
            this.tvwExchDomain.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwExchDomain_AfterCheck);
            this.tvwExchDomain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwExchDomain_AfterSelect);
            // 
            // pnlForMailboxInfo
            // 
            this.pnlForMailboxInfo.Controls.Add(this.lblMailboxName);
            this.pnlForMailboxInfo.Controls.Add(this.lblNameofMailbox);
            this.pnlForMailboxInfo.Controls.Add(this.lblFolderCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumOfFolders);
            this.pnlForMailboxInfo.Controls.Add(this.lblMailCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumOfMails);
            this.pnlForMailboxInfo.Controls.Add(this.lblContactCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumOfContacts);
            this.pnlForMailboxInfo.Controls.Add(this.lblCalendarCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumOfCalendars);
            this.pnlForMailboxInfo.Controls.Add(this.lblJournalCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumofJournals);
            this.pnlForMailboxInfo.Controls.Add(this.lblTasksCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumOfTasks);
            this.pnlForMailboxInfo.Controls.Add(this.lblNotesCnt);
            this.pnlForMailboxInfo.Controls.Add(this.lblNumOfNotes);
            this.pnlForMailboxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForMailboxInfo.Name = "pnlForMailboxInfo";
            // 
            // lblMailboxName
            // 
            this.lblMailboxName.AutoSize = true;
            this.lblMailboxName.Location = new System.Drawing.Point(16, 20);
            this.lblMailboxName.Name = "lblMailboxName";
            this.lblMailboxName.Text = "Mailbox :";
            this.lblMailboxName.Visible = false;
            // 
            // lblNameofMailbox
            // 
            this.lblNameofMailbox.AutoSize = true;
            this.lblNameofMailbox.Location = new System.Drawing.Point(120, 20);
            this.lblNameofMailbox.Name = "lblNameofMailbox";
            // 
            // lblFolderCnt
            // 
            this.lblFolderCnt.AutoSize = true;
            this.lblFolderCnt.Location = new System.Drawing.Point(16, 48);
            this.lblFolderCnt.Name = "lblFolderCnt";
            this.lblFolderCnt.Text = "Folders :";
            this.lblFolderCnt.Visible = false;
            // 
            // lblNumOfFolders
            // 
            this.lblNumOfFolders.AutoSize = true;
            this.lblNumOfFolders.Location = new System.Drawing.Point(120, 48);
            this.lblNumOfFolders.Name = "lblNumOfFolders";
            // 
            // lblMailCnt
            // 
            this.lblMailCnt.AutoSize = true;
            this.lblMailCnt.Location = new System.Drawing.Point(16, 76);
            this.lblMailCnt.Name = "lblMailCnt";
            this.lblMailCnt.Text = "Mails :";
            this.lblMailCnt.Visible = false;
            // 
            // lblNumOfMails
            // 
            this.lblNumOfMails.AutoSize = true;
            this.lblNumOfMails.Location = new System.Drawing.Point(120, 76);
            this.lblNumOfMails.Name = "lblNumOfMails";
            // 
            // lblContactCnt
            // 
            this.lblContactCnt.AutoSize = true;
            this.lblContactCnt.Location = new System.Drawing.Point(16, 104);
            this.lblContactCnt.Name = "lblContactCnt";
            this.lblContactCnt.Text = "Contacts :";
            this.lblContactCnt.Visible = false;
            // 
            // lblNumOfContacts
            // 
            this.lblNumOfContacts.AutoSize = true;
            this.lblNumOfContacts.Location = new System.Drawing.Point(120, 104);
            this.lblNumOfContacts.Name = "lblNumOfContacts";
            // 
            // lblCalendarCnt
            // 
            this.lblCalendarCnt.AutoSize = true;
            this.lblCalendarCnt.Location = new System.Drawing.Point(16, 132);
            this.lblCalendarCnt.Name = "lblCalendarCnt";
            this.lblCalendarCnt.Text = "Calendars :";
            this.lblCalendarCnt.Visible = false;
            // 
            // lblNumOfCalendars
            // 
            this.lblNumOfCalendars.AutoSize = true;
            this.lblNumOfCalendars.Location = new System.Drawing.Point(120, 132);
            this.lblNumOfCalendars.Name = "lblNumOfCalendars";
            // 
            // lblJournalCnt
            // 
            this.lblJournalCnt.AutoSize = true;
            this.lblJournalCnt.Location = new System.Drawing.Point(16, 160);
            this.lblJournalCnt.Name = "lblJournalCnt";
            this.lblJournalCnt.Text = "Journals :";
            this.lblJournalCnt.Visible = false;
            // 
            // lblNumofJournals
            // 
            this.lblNumofJournals.AutoSize = true;
            this.lblNumofJournals.Location = new System.Drawing.Point(120, 160);
            this.lblNumofJournals.Name = "lblNumofJournals";
            // 
            // lblTasksCnt
            // 
            this.lblTasksCnt.AutoSize = true;
            this.lblTasksCnt.Location = new System.Drawing.Point(16, 188);
            this.lblTasksCnt.Name = "lblTasksCnt";
            this.lblTasksCnt.Text = "Tasks :";
            this.lblTasksCnt.Visible = false;
            // 
            // lblNumOfTasks
            // 
            this.lblNumOfTasks.AutoSize = true;
            this.lblNumOfTasks.Location = new System.Drawing.Point(120, 188);
            this.lblNumOfTasks.Name = "lblNumOfTasks";
            // 
            // lblNotesCnt
            // 
            this.lblNotesCnt.AutoSize = true;
            this.lblNotesCnt.Location = new System.Drawing.Point(16, 216);
            this.lblNotesCnt.Name = "lblNotesCnt";
            this.lblNotesCnt.Text = "Notes :";
            this.lblNotesCnt.Visible = false;
            // 
            // lblNumOfNotes
            // 
            this.lblNumOfNotes.AutoSize = true;
            this.lblNumOfNotes.Location = new System.Drawing.Point(120, 216);
            this.lblNumOfNotes.Name = "lblNumOfNotes";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.lnklblBack);
            this.pnlAction.Controls.Add(this.btn_Previous);
            this.pnlAction.Controls.Add(this.btn_Next);
            this.pnlAction.Controls.Add(this.btn_Cancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(714, 38);
            // 
            // lnklblBack
            // 
            this.lnklblBack.Location = new System.Drawing.Point(8, 12);
            this.lnklblBack.Name = "lnklblBack";
            this.lnklblBack.Visible = false;
            // 
            // btn_Previous
            // 
            this.btn_Previous.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Previous.Location = new System.Drawing.Point(420, 8);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new System.Drawing.Size(90, 26);
            this.btn_Previous.Text = "< Previous";
            this.btn_Previous.Click += new System.EventHandler(this.btn_Previous_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Next.Location = new System.Drawing.Point(515, 8);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(90, 26);
            this.btn_Next.Text = "Next >";
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Cancel.Location = new System.Drawing.Point(615, 8);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 26);
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // folderBrowserdlg
            // 
            this.folderBrowserdlg.Description = "Select the folder in which the PST files are saved.";
            // 
            // ExportToPstUsrCntrl
            // 
            this.Controls.Add(this.tableLayoutPanelOut);
            this.Name = "ExportToPstUsrCntrl";
            this.Load += new System.EventHandler(this.ExportToPstUsrCntrl_Load);
            this.tableLayoutPanelOut.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlForMailboxInfo.ResumeLayout(false);
            this.pnlForMailboxInfo.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

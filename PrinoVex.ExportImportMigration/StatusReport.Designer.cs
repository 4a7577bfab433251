namespace PrinoVex.ExportImportMigration
{
    partial class StatusReport
    {
        private void InitializeComponent()
        {
            this.lblCurrent = new System.Windows.Forms.Label();
            this.grdvwCurrent = new System.Windows.Forms.DataGridView();
            this.lblComplete = new System.Windows.Forms.Label();
            this.grdvwComplete = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwComplete)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(12, 10);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Text = "Exporting";
            // 
            // grdvwCurrent
            // 
            this.grdvwCurrent.AllowUserToAddRows = false;
            this.grdvwCurrent.AllowUserToDeleteRows = false;
            this.grdvwCurrent.ReadOnly = true;
            this.grdvwCurrent.RowHeadersVisible = false;
            this.grdvwCurrent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwCurrent.Location = new System.Drawing.Point(12, 30);
            this.grdvwCurrent.Name = "grdvwCurrent";
            this.grdvwCurrent.Size = new System.Drawing.Size(660, 150);
            this.grdvwCurrent.Columns.Add("grdvwCurrentMailbox", "Mailbox");
            this.grdvwCurrent.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "grdvwCurrentMails", HeaderText = "Mails" });
            this.grdvwCurrent.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "grdvwCurrentContacts", HeaderText = "Contacts" });
            this.grdvwCurrent.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "grdvwCurrentCalendar", HeaderText = "Calendar" });
            this.grdvwCurrent.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "grdvwCurrentJournal", HeaderText = "Journal" });
            this.grdvwCurrent.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "grdvwCurrentTasks", HeaderText = "Tasks" });
            this.grdvwCurrent.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "grdvwCurrentNotes", HeaderText = "Notes" });
            // 
            // lblComplete
            // 
            this.lblComplete.AutoSize = true;
            this.lblComplete.Location = new System.Drawing.Point(12, 190);
            this.lblComplete.Name = "lblComplete";
            this.lblComplete.Text = "Completed";
            // 
            // grdvwComplete
            // 
            this.grdvwComplete.AllowUserToAddRows = false;
            this.grdvwComplete.AllowUserToDeleteRows = false;
            this.grdvwComplete.ReadOnly = true;
            this.grdvwComplete.RowHeadersVisible = false;
            this.grdvwComplete.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwComplete.Location = new System.Drawing.Point(12, 210);
            this.grdvwComplete.Name = "grdvwComplete";
            this.grdvwComplete.Size = new System.Drawing.Size(660, 150);
            this.grdvwComplete.Columns.Add("grdvwCompleteMailbox", "Mailbox");
            this.grdvwComplete.Columns.Add("grdvwCompleteMails", "Mails");
            this.grdvwComplete.Columns.Add("grdvwCompleteContacts", "Contacts");
            this.grdvwComplete.Columns.Add("grdvwCompleteCalendar", "Calendar");
            this.grdvwComplete.Columns.Add("grdvwCompleteJournal", "Journal");
            this.grdvwComplete.Columns.Add("grdvwCompleteTasks", "Tasks");
            this.grdvwComplete.Columns.Add("grdvwCompleteNotes", "Notes");
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(582, 370);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Exporting...";
            // 
            // StatusReport
            // 
            this.ClientSize = new System.Drawing.Size(684, 430);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.grdvwCurrent);
            this.Controls.Add(this.lblComplete);
            this.Controls.Add(this.grdvwComplete);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.statusStrip1);
            this.Name = "StatusReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grdvwCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwComplete)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

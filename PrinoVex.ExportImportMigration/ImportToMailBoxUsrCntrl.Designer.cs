namespace PrinoVex.ExportImportMigration
{
    partial class ImportToMailBoxUsrCntrl
    {
        private void InitializeComponent()
        {
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblPstFiles = new System.Windows.Forms.Label();
            this.lvwPstFiles = new System.Windows.Forms.ListView();
            this.colPstFile = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(720, 480);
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
            // 
            // lblPstFiles
            // 
            this.lblPstFiles.AutoSize = true;
            this.lblPstFiles.Location = new System.Drawing.Point(8, 48);
            this.lblPstFiles.Name = "lblPstFiles";
            this.lblPstFiles.Text = "PST files :";
            // 
            // lvwPstFiles
            // 
            this.lvwPstFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwPstFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPstFile,
            this.colResult});
            this.lvwPstFiles.Location = new System.Drawing.Point(8, 70);
            this.lvwPstFiles.Name = "lvwPstFiles";
            this.lvwPstFiles.Size = new System.Drawing.Size(600, 360);
            this.lvwPstFiles.View = System.Windows.Forms.View.Details;
            // 
            // colPstFile
            // 
            this.colPstFile.Text = "PST file";
            this.colPstFile.Width = 360;
            // 
            // colResult
            // 
            this.colResult.Text = "Result";
            this.colResult.Width = 230;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowse.Location = new System.Drawing.Point(618, 70);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(90, 26);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "PST files (*.pst)|*.pst";
            this.openFileDlg.Multiselect = true;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.btnPrevious);
            this.pnlAction.Controls.Add(this.btnImport);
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
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnImport.Location = new System.Drawing.Point(515, 8);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 26);
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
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
            // ImportToMailBoxUsrCntrl
            // 
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.lblPstFiles);
            this.Controls.Add(this.lvwPstFiles);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.pnlAction);
            this.Name = "ImportToMailBoxUsrCntrl";
            this.Load += new System.EventHandler(this.ImportToMailBoxUsrCntrl_Load);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace PrinoVex.ExportImportMigration
{
    partial class MigrationOptionUsrControl
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.gbxMigrationOption = new System.Windows.Forms.GroupBox();
            this.rbtnExportToPst = new System.Windows.Forms.RadioButton();
            this.rbtnImportToExch = new System.Windows.Forms.RadioButton();
            this.pnlMigrationHelp = new System.Windows.Forms.Panel();
            this.lblMigrationHelp = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxMigrationOption.SuspendLayout();
            this.pnlMigrationHelp.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(720, 480);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(720, 40);
            this.label1.Text = "Select the migration option";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxMigrationOption
            // 
            this.gbxMigrationOption.Controls.Add(this.rbtnImportToExch);
            this.gbxMigrationOption.Controls.Add(this.rbtnExportToPst);
            this.gbxMigrationOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxMigrationOption.Name = "gbxMigrationOption";
            this.gbxMigrationOption.Size = new System.Drawing.Size(720, 80);
            this.gbxMigrationOption.Text = "Migration option";
            // 
            // rbtnExportToPst
            // 
            this.rbtnExportToPst.Location = new System.Drawing.Point(20, 22);
            this.rbtnExportToPst.Name = "rbtnExportToPst";
            this.rbtnExportToPst.Size = new System.Drawing.Size(300, 24);
            this.rbtnExportToPst.Text = "Export to PST";
            this.rbtnExportToPst.CheckedChanged += new System.EventHandler(this.rbtnExportToPst_CheckedChanged);
            // 
            // rbtnImportToExch
            // 
            this.rbtnImportToExch.Location = new System.Drawing.Point(20, 48);
            this.rbtnImportToExch.Name = "rbtnImportToExch";
            this.rbtnImportToExch.Size = new System.Drawing.Size(300, 24);
            this.rbtnImportToExch.Text = "Import to Exchange server";
            this.rbtnImportToExch.CheckedChanged += new System.EventHandler(this.rbtnImportToExch_CheckedChanged);
            // 
            // pnlMigrationHelp
            // 
            this.pnlMigrationHelp.Controls.Add(this.lblMigrationHelp);
            this.pnlMigrationHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMigrationHelp.Name = "pnlMigrationHelp";
            // 
            // lblMigrationHelp
            // 
            this.lblMigrationHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMigrationHelp.Name = "lblMigrationHelp";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.btnNext);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(720, 44);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.Location = new System.Drawing.Point(520, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 26);
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(620, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MigrationOptionUsrControl
            // 
            this.Controls.Add(this.pnlMigrationHelp);
            this.Controls.Add(this.gbxMigrationOption);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlAction);
            this.Name = "MigrationOptionUsrControl";
            this.Load += new System.EventHandler(this.MigrationOptionUsrControl_Load);
            this.gbxMigrationOption.ResumeLayout(false);
            this.pnlMigrationHelp.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

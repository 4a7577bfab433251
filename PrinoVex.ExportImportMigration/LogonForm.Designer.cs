namespace PrinoVex.ExportImportMigration
{
    partial class LogonForm
    {
        private void InitializeComponent()
        {
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblFullDomainName = new System.Windows.Forms.Label();
            this.txtFullDomainName = new System.Windows.Forms.TextBox();
            this.lblUserFolderName = new System.Windows.Forms.Label();
            this.txtUserFolderName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(12, 19);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name :";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(140, 16);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(220, 22);
            this.txtUserName.Tag = "user name";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 51);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password :";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(140, 48);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(220, 22);
            this.txtPassword.Tag = "password";
            this.txtPassword.PasswordChar = '*';
            // 
            // lblFullDomainName
            // 
            this.lblFullDomainName.AutoSize = true;
            this.lblFullDomainName.Location = new System.Drawing.Point(12, 83);
            this.lblFullDomainName.Name = "lblFullDomainName";
            this.lblFullDomainName.Text = "Full domain name :";
            // 
            // txtFullDomainName
            // 
            this.txtFullDomainName.Location = new System.Drawing.Point(140, 80);
            this.txtFullDomainName.Name = "txtFullDomainName";
            this.txtFullDomainName.Size = new System.Drawing.Size(220, 22);
            this.txtFullDomainName.Tag = "full domain name";
            // 
            // lblUserFolderName
            // 
            this.lblUserFolderName.AutoSize = true;
            this.lblUserFolderName.Location = new System.Drawing.Point(12, 115);
            this.lblUserFolderName.Name = "lblUserFolderName";
            this.lblUserFolderName.Text = "User folder :";
            // 
            // txtUserFolderName
            // 
            this.txtUserFolderName.Location = new System.Drawing.Point(140, 112);
            this.txtUserFolderName.Name = "txtUserFolderName";
            this.txtUserFolderName.Size = new System.Drawing.Size(220, 22);
            this.txtUserFolderName.Tag = "user folder";
            this.txtUserFolderName.Text = "Users";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(170, 150);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LogonForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 190);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblFullDomainName);
            this.Controls.Add(this.txtFullDomainName);
            this.Controls.Add(this.lblUserFolderName);
            this.Controls.Add(this.txtUserFolderName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// A message with the buttons that its Choice names; each closes it with its DialogResult.
    /// </summary>
    public partial class AlertMessage : Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label Message;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnOk;

        public AlertMessage(Choice type)
        {
            InitializeComponent();
            btnYes.Visible = type == Choice.YESNO || type == Choice.YES;
            btnNo.Visible = type == Choice.YESNO || type == Choice.NO;
            btnOk.Visible = type == Choice.OK;
        }

        public void SetMessage(string message)
        {
            Message.Text = message;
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

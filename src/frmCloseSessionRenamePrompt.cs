/*
 * Shows a three-way prompt with an editable name. Yes closes only when the trimmed name is not
 * empty, while No and Cancel close at once through their DialogResult. Enter runs the same check
 * as Yes, and Escape cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Asked when a lab session is closed: save it (Yes, under the name in the box, which the
    /// user may change), close without saving (No) or keep it open (Cancel). SessionName gives
    /// the name after Yes.
    /// </summary>
    public class frmCloseSessionRenamePrompt : XtraForm
    {
        #region Fields
        private PictureBox picIcon;
        private Label lblMessage;
        private Label lblName;
        private TextBox txtName;
        private Panel pnlButtons;
        private Button btnYes;
        private Button btnNo;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// Null arguments become empty strings, so the caption, message and name box never receive
        /// null.
        /// </summary>
        public frmCloseSessionRenamePrompt(string aCaption, string aMessage, string aSessionName)
        {
            InitializeComponent();
            Text = aCaption ?? string.Empty;
            lblMessage.Text = aMessage ?? string.Empty;
            txtName.Text = aSessionName ?? string.Empty;
        }

        #region Properties
        /// <summary>
        /// The name to save the session under (trimmed).
        /// </summary>
        public string SessionName
        {
            get { return txtName.Text.Trim(); }
        }
        #endregion

        private void btnYes_Click(object sender, EventArgs e)
        {
            // A name of only spaces trims to empty and is rejected too; the box gets focus back
            // and the dialog stays open.
            if (SessionName.Length == 0)
            {
                ZenmeMex.MessageBox.ShowMessage.Warning("Enter a name for the session.", MessageBoxButtons.OK);
                txtName.Focus();
                return;
            }
            DialogResult = DialogResult.Yes;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Selecting the suggested name means typing replaces it; this runs after base.OnShown,
            // once the form is visible.
            txtName.SelectAll();
            txtName.Focus();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblMessage = new Label();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.pnlButtons = new Panel();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(12, 12);
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.Image = SystemIcons.Question.ToBitmap();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(54, 12);
            this.lblMessage.Size = new Size(330, 44);
            // 
            // lblName
            // 
            this.lblName.Location = new Point(54, 64);
            this.lblName.Size = new Size(90, 20);
            this.lblName.Text = "Session name:";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(146, 64);
            this.txtName.Size = new Size(238, 20);
            this.txtName.Name = "txtName";
            // 
            // buttons
            // 
            this.btnYes.Dock = DockStyle.Right;
            this.btnYes.Text = "&Yes";
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Dock = DockStyle.Right;
            this.btnNo.Text = "&No";
            this.btnNo.DialogResult = DialogResult.No;
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnYes);
            this.pnlButtons.Controls.Add(this.btnNo);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmCloseSessionRenamePrompt
            // 
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 130);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmCloseSessionRenamePrompt";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

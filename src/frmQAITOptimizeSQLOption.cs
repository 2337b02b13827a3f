/*
 * Two radio buttons choose between LabMode.Optimize, checked by default, and
 * LabMode.OptimizeAndIndex. btnOK_Click reads SelectedMode once and stores it in
 * TParaComm.Instance only when the check box is ticked. It then raises OnSelectOpenMode and closes
 * with OK; Cancel closes without either step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Asked when another tool sends a SQL to optimize and no module is stored: open it to
    /// rewrite the SQL only (LabMode.Optimize) or to rewrite it and find indexes
    /// (LabMode.OptimizeAndIndex). OK reports the choice through OnSelectOpenMode; with
    /// "Do not ask again" it is also stored as TParaComm.SelectedOptimizationModule.
    /// </summary>
    public class frmQAITOptimizeSQLOption : XtraForm
    {
        public delegate void delegate_SelectOpenMode(LabMode aMode);

        /// <summary>
        /// Raised on OK with the chosen module, before the dialog closes.
        /// </summary>
        public event delegate_SelectOpenMode OnSelectOpenMode;

        #region Fields
        private Label lblQuestion;
        private RadioButton radOptimize;
        private RadioButton radOptimizeAndIndex;
        private CheckBox chkRemember;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        public frmQAITOptimizeSQLOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen module.
        /// </summary>
        public LabMode SelectedMode
        {
            // Optimize is returned whenever radOptimizeAndIndex is not checked.
            get { return radOptimizeAndIndex.Checked ? LabMode.OptimizeAndIndex : LabMode.Optimize; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LabMode lMode = SelectedMode;
            if (chkRemember.Checked)
            {
                TParaComm.Instance.SelectedOptimizationModule = lMode;
            }
            // With no subscriber the event is skipped, but the dialog still closes with OK, so the
            // caller can read SelectedMode.
            if (OnSelectOpenMode != null)
            {
                OnSelectOpenMode(lMode);
            }
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblQuestion = new Label();
            this.radOptimize = new RadioButton();
            this.radOptimizeAndIndex = new RadioButton();
            this.chkRemember = new CheckBox();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new Point(12, 12);
            this.lblQuestion.Size = new Size(340, 20);
            this.lblQuestion.Text = "How do you want to optimize the SQL?";
            // 
            // radOptimize
            // 
            this.radOptimize.Location = new Point(24, 38);
            this.radOptimize.Size = new Size(320, 20);
            this.radOptimize.Text = "Optimize SQL (rewrite the SQL)";
            this.radOptimize.Checked = true;
            // 
            // radOptimizeAndIndex
            // 
            this.radOptimizeAndIndex.Location = new Point(24, 62);
            this.radOptimizeAndIndex.Size = new Size(320, 20);
            this.radOptimizeAndIndex.Text = "Optimize SQL and indexes (rewrite and find indexes)";
            // 
            // chkRemember
            // 
            this.chkRemember.Location = new Point(12, 94);
            this.chkRemember.Size = new Size(320, 20);
            this.chkRemember.Text = "Do not ask again (change it in the preferences)";
            // 
            // buttons
            // 
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmQAITOptimizeSQLOption
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(370, 156);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.radOptimize);
            this.Controls.Add(this.radOptimizeAndIndex);
            this.Controls.Add(this.chkRemember);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmQAITOptimizeSQLOption";
            this.Text = "Optimize SQL";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

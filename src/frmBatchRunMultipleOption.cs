/*
 * Edits a copy of a TBatchRunMultipleOption. The setter stores the result of Clone, or a new
 * option for null, and shows its run count in a spin limited to 3 to 99. OK replaces that copy
 * with a new option built from the spin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Asks how many times each alternative runs in a multiple batch execution. The caller sets
    /// BatchRunMultipleOption before ShowDialog and reads it back after OK; the form works on a
    /// copy, so Cancel leaves the caller's option unchanged.
    /// </summary>
    public class frmBatchRunMultipleOption : XtraForm
    {
        #region Fields
        private TBatchRunMultipleOption FOption = new TBatchRunMultipleOption();

        private Label lblNumberOfRun;
        private NumericUpDown speNumberOfRun;
        private Label lblHint;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        public frmBatchRunMultipleOption()
        {
            InitializeComponent();
        }

        #region Properties
        public TBatchRunMultipleOption BatchRunMultipleOption
        {
            get { return FOption; }
            set
            {
                FOption = value == null ? new TBatchRunMultipleOption() : value.Clone();
                // Clamped so an out-of-range Value does not throw, e.g. a stored count of 1 shows
                // as 3 and 150 as 99.
                speNumberOfRun.Value = Math.Min(speNumberOfRun.Maximum, Math.Max(speNumberOfRun.Minimum, FOption.NumberOfRun));
            }
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Built only on OK; after Cancel the getter still returns the copy made by the setter.
            FOption = new TBatchRunMultipleOption((int)speNumberOfRun.Value);
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblNumberOfRun = new Label();
            this.speNumberOfRun = new NumericUpDown();
            this.lblHint = new Label();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblNumberOfRun
            // 
            this.lblNumberOfRun.Location = new Point(12, 16);
            this.lblNumberOfRun.Size = new Size(230, 20);
            this.lblNumberOfRun.Text = "Number of runs for each alternative:";
            // 
            // speNumberOfRun
            // 
            this.speNumberOfRun.Location = new Point(246, 14);
            this.speNumberOfRun.Size = new Size(60, 20);
            this.speNumberOfRun.Minimum = 3;
            this.speNumberOfRun.Maximum = 99;
            this.speNumberOfRun.Value = 5;
            this.speNumberOfRun.Name = "speNumberOfRun";
            // 
            // lblHint
            // 
            this.lblHint.Location = new Point(12, 42);
            this.lblHint.Size = new Size(300, 34);
            this.lblHint.ForeColor = SystemColors.GrayText;
            this.lblHint.Text = "Each alternative is run this many times (3 to 99); the run times are averaged.";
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
            // frmBatchRunMultipleOption
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 120);
            this.Controls.Add(this.lblNumberOfRun);
            this.Controls.Add(this.speNumberOfRun);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmBatchRunMultipleOption";
            this.Text = "Multiple Execution";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Collects the scalability test choices into a TBMFOptionRec and remembers them across dialogs
 * through the static FLastOptions, which every instance shares. The constructor builds the
 * controls and then, if an earlier dialog was accepted, loads that record through the Options
 * setter. OK validates the check boxes and the user load range, stores Options in FLastOptions and
 * closes. Cancel closes without touching it. Counts and loads round-trip as text: the getter turns
 * spin values into strings, and SetSpin parses and clamps them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The options of a scalability (load) test of the lab's SQL: which alternatives are sent
    /// (original, user defined, the N best by elapsed or by response time, or all that ran
    /// faster than the original) and the user load range (minimum, maximum, step). Options
    /// gives the choice after OK, and LastOptions keeps it once the dialog is gone.
    /// </summary>
    public class frmBMFOptions : XtraForm
    {
        #region Fields
        private CheckBox chkOriginal;
        private CheckBox chkUserDefined;
        private CheckBox chkBestElapsed;
        private NumericUpDown speBestElapsed;
        private CheckBox chkBestResponse;
        private NumericUpDown speBestResponse;
        private CheckBox chkAllFastElapsed;
        private CheckBox chkAllFastResponse;
        private Label lblUserLoad;
        private NumericUpDown speMinUsers;
        private NumericUpDown speMaxUsers;
        private NumericUpDown speStepUsers;
        private Label lblMin;
        private Label lblMax;
        private Label lblStep;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Null until a dialog is accepted; being static, it outlives each form and is what the
        /// next constructor restores.
        /// </summary>
        private static TBMFOptionRec? FLastOptions;
        #endregion

        public frmBMFOptions()
        {
            InitializeComponent();
            // Skipped on first use, so the controls keep the InitializeComponent defaults:
            // original and best by elapsed checked, 3 best, 1 to 10 users, step 1.
            if (FLastOptions.HasValue)
            {
                Options = FLastOptions.Value;
            }
        }

        #region Properties
        /// <summary>
        /// The options of the last dialog closed with OK; the next dialog opens with them.
        /// </summary>
        public static TBMFOptionRec LastOptions
        {
            // Before any dialog was accepted this returns the default TBMFOptionRec instead of
            // failing on the empty nullable.
            get { return FLastOptions.GetValueOrDefault(); }
        }

        /// <summary>
        /// The getter builds a fresh record on each call, so it reflects the current control state,
        /// accepted or not.
        /// </summary>
        public TBMFOptionRec Options
        {
            get
            {
                TBMFOptionRec lRec = new TBMFOptionRec();
                lRec.OriginalSQLIncluded = chkOriginal.Checked;
                lRec.UserDefindSQLIncluded = chkUserDefined.Checked;
                lRec.BestElapsedTimeSQLIncluded = chkBestElapsed.Checked;
                lRec.NumberOfBestElapsedTimeSQL = (int)speBestElapsed.Value;
                lRec.BestResponseTimeSQLIncluded = chkBestResponse.Checked;
                lRec.NumberOfBestResponseTimeSQL = (int)speBestResponse.Value;
                lRec.AllFastElapsedSQLIncluded = chkAllFastElapsed.Checked;
                lRec.AllFastResponseSQLIncluded = chkAllFastResponse.Checked;
                lRec.MinUserloadValue = speMinUsers.Value.ToString();
                lRec.MaxUserloadValue = speMaxUsers.Value.ToString();
                lRec.StepUserloadValue = speStepUsers.Value.ToString();
                return lRec;
            }
            set
            {
                chkOriginal.Checked = value.OriginalSQLIncluded;
                chkUserDefined.Checked = value.UserDefindSQLIncluded;
                chkBestElapsed.Checked = value.BestElapsedTimeSQLIncluded;
                // Counts go through SetSpin rather than straight to Value, so an out-of-range
                // count is clamped instead of throwing.
                SetSpin(speBestElapsed, value.NumberOfBestElapsedTimeSQL.ToString());
                chkBestResponse.Checked = value.BestResponseTimeSQLIncluded;
                SetSpin(speBestResponse, value.NumberOfBestResponseTimeSQL.ToString());
                chkAllFastElapsed.Checked = value.AllFastElapsedSQLIncluded;
                chkAllFastResponse.Checked = value.AllFastResponseSQLIncluded;
                SetSpin(speMinUsers, value.MinUserloadValue);
                SetSpin(speMaxUsers, value.MaxUserloadValue);
                SetSpin(speStepUsers, value.StepUserloadValue);
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Parses aText with the current culture and clamps it to the spin's range, e.g. "150" on a
        /// 1 to 100 spin gives 100 and "0" gives 1; text that does not parse, null included, leaves
        /// the spin as it was.
        /// </summary>
        private static void SetSpin(NumericUpDown aSpin, string aText)
        {
            decimal lValue;
            if (decimal.TryParse(aText, out lValue))
            {
                aSpin.Value = Math.Min(aSpin.Maximum, Math.Max(aSpin.Minimum, lValue));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With every check box cleared there is nothing to test, so the dialog stays open.
            if (!chkOriginal.Checked && !chkUserDefined.Checked && !chkBestElapsed.Checked && !chkBestResponse.Checked
                && !chkAllFastElapsed.Checked && !chkAllFastResponse.Checked)
            {
                ZenmeMex.MessageBox.ShowMessage.Warning("Choose at least one kind of SQL to test.", MessageBoxButtons.OK);
                return;
            }
            // Equal values pass, so a single load level such as 5 to 5 is allowed.
            if (speMinUsers.Value > speMaxUsers.Value)
            {
                ZenmeMex.MessageBox.ShowMessage.Warning("The minimum user load must not exceed the maximum.", MessageBoxButtons.OK);
                return;
            }
            // Stored before DialogResult is set, so the remembered options are exactly those
            // accepted and the next dialog opens with them.
            FLastOptions = Options;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each count spin is enabled only while its check box is checked; every box from NewCheck
        /// calls this, and InitializeComponent calls it once at the end to set the starting state.
        /// </summary>
        private void UpdateEnabled(object sender, EventArgs e)
        {
            speBestElapsed.Enabled = chkBestElapsed.Checked;
            speBestResponse.Enabled = chkBestResponse.Checked;
        }

        /// <summary>
        /// Checked is set before the handler is attached, so creating the boxes does not call
        /// UpdateEnabled while the spins are still unassigned.
        /// </summary>
        private CheckBox NewCheck(string aText, int aTop, bool aChecked)
        {
            CheckBox lCheck = new CheckBox();
            lCheck.Text = aText;
            lCheck.Location = new Point(12, aTop);
            lCheck.Size = new Size(250, 20);
            lCheck.Checked = aChecked;
            lCheck.CheckedChanged += new EventHandler(this.UpdateEnabled);
            Controls.Add(lCheck);
            return lCheck;
        }

        private NumericUpDown NewSpin(int aLeft, int aTop, int aMin, int aMax, int aValue)
        {
            NumericUpDown lSpin = new NumericUpDown();
            lSpin.Location = new Point(aLeft, aTop);
            lSpin.Size = new Size(60, 20);
            lSpin.Minimum = aMin;
            lSpin.Maximum = aMax;
            lSpin.Value = aValue;
            Controls.Add(lSpin);
            return lSpin;
        }

        /// <summary>
        /// The label is placed 2 pixels lower than a spin given the same aTop.
        /// </summary>
        private Label NewLabel(string aText, int aLeft, int aTop, int aWidth)
        {
            Label lLabel = new Label();
            lLabel.Text = aText;
            lLabel.Location = new Point(aLeft, aTop + 2);
            lLabel.Size = new Size(aWidth, 18);
            Controls.Add(lLabel);
            return lLabel;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// NewCheck, NewSpin and NewLabel add each control to the form themselves; OK and Cancel
        /// are the Enter and Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.chkOriginal = NewCheck("Original SQL", 12, true);
            this.chkUserDefined = NewCheck("User defined SQL", 36, false);
            this.chkBestElapsed = NewCheck("Best SQL by elapsed time, number:", 60, true);
            this.speBestElapsed = NewSpin(270, 60, 1, 100, 3);
            this.chkBestResponse = NewCheck("Best SQL by response time, number:", 84, false);
            this.speBestResponse = NewSpin(270, 84, 1, 100, 3);
            this.chkAllFastElapsed = NewCheck("All SQL faster than the original (elapsed time)", 108, false);
            this.chkAllFastElapsed.Width = 320;
            this.chkAllFastResponse = NewCheck("All SQL faster than the original (response time)", 132, false);
            this.chkAllFastResponse.Width = 320;
            this.lblUserLoad = NewLabel("User load (concurrent users):", 12, 164, 320);
            this.lblMin = NewLabel("Minimum", 12, 188, 60);
            this.speMinUsers = NewSpin(72, 188, 1, 10000, 1);
            this.lblMax = NewLabel("Maximum", 140, 188, 60);
            this.speMaxUsers = NewSpin(200, 188, 1, 10000, 10);
            this.lblStep = NewLabel("Step", 268, 188, 40);
            this.speStepUsers = NewSpin(308, 188, 1, 1000, 1);
            UpdateEnabled(this, EventArgs.Empty);
            // 
            // buttons
            // 
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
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
            this.Controls.Add(this.pnlButtons);
            // 
            // frmBMFOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(390, 256);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmBMFOptions";
            this.Text = "Scalability Test Options";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

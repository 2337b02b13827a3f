/*
 * Edits a copy of a TCursorInfo through two radio buttons, two check boxes and three drop-down
 * lists. ShowCursorInfo writes the copy's flags into the controls while FLoading blocks
 * Control_Changed, then calls ReadControls, which reads the controls back into the flags, enables
 * the group for the chosen syntax and rebuilds the DECLARE preview. Every later control change
 * runs ReadControls again, so the flags always match what the controls show. OK reads once more
 * and keeps the dialog open on a rejected combination.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The cursor a SQL is run through: SQL-92 syntax (INSENSITIVE, SCROLL) or Transact-SQL
    /// extended syntax (FORWARD_ONLY or SCROLL; STATIC, KEYSET, DYNAMIC or FAST_FORWARD;
    /// READ_ONLY, SCROLL_LOCKS or OPTIMISTIC). The caller sets CursorInfo before ShowDialog and
    /// reads it after OK; the form edits a copy.
    /// </summary>
    public class frmCursorSetting : XtraForm
    {
        #region Fields
        private TCursorInfo FCursorInfo = new TCursorInfo();
        /// <summary>
        /// True while ShowCursorInfo writes controls. Without it, setting radTransact would fire
        /// Control_Changed, and ReadControls would copy the still-old chkInsensitive value into
        /// bolInsensitive before the next line reads it.
        /// </summary>
        private bool FLoading;

        private RadioButton radSQL92;
        private RadioButton radTransact;
        private GroupBox grpSQL92;
        private CheckBox chkInsensitive;
        private CheckBox chkScroll92;
        private GroupBox grpTransact;
        private ComboBox cboScroll;
        private ComboBox cboType;
        private ComboBox cboConcurrency;
        private Label lblPreview;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        public frmCursorSetting()
        {
            InitializeComponent();
            // Shows a default TCursorInfo, so the controls and preview are consistent even when
            // the caller never sets CursorInfo.
            ShowCursorInfo();
        }

        #region Properties
        public TCursorInfo CursorInfo
        {
            // Returns the form's own instance, which holds what ReadControls last wrote.
            get { return FCursorInfo; }
            set
            {
                // Null becomes a fresh TCursorInfo. Copying leaves the caller's object untouched
                // when the dialog is cancelled.
                FCursorInfo = Copy(value ?? new TCursorInfo());
                ShowCursorInfo();
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Copies the fourteen bol flags one by one; any other member of TCursorInfo keeps the
        /// default of a new instance.
        /// </summary>
        private static TCursorInfo Copy(TCursorInfo aSource)
        {
            TCursorInfo lCopy = new TCursorInfo();
            lCopy.bolCursor = aSource.bolCursor;
            lCopy.bolSQL92 = aSource.bolSQL92;
            lCopy.bolInsensitive = aSource.bolInsensitive;
            lCopy.bolScroll92 = aSource.bolScroll92;
            lCopy.bolTransact = aSource.bolTransact;
            lCopy.bolFastForward = aSource.bolFastForward;
            lCopy.bolForwardOnly = aSource.bolForwardOnly;
            lCopy.bolScroll = aSource.bolScroll;
            lCopy.bolStatic = aSource.bolStatic;
            lCopy.bolKeyset = aSource.bolKeyset;
            lCopy.bolDynamic = aSource.bolDynamic;
            lCopy.bolReadOnly = aSource.bolReadOnly;
            lCopy.bolScrollLocks = aSource.bolScrollLocks;
            lCopy.bolOptimiztic = aSource.bolOptimiztic;
            return lCopy;
        }

        private void ShowCursorInfo()
        {
            FLoading = true;
            try
            {
                radTransact.Checked = FCursorInfo.bolTransact;
                // The syntax is taken from bolTransact alone: a source with both bolTransact and
                // bolSQL92 false shows SQL-92.
                radSQL92.Checked = !FCursorInfo.bolTransact;
                chkInsensitive.Checked = FCursorInfo.bolInsensitive;
                chkScroll92.Checked = FCursorInfo.bolScroll92;
                // Index 0 is "(default)". When both flags are set, FORWARD_ONLY wins because it is
                // tested first, and the ReadControls call below then clears bolScroll.
                cboScroll.SelectedIndex = FCursorInfo.bolForwardOnly ? 1 : FCursorInfo.bolScroll ? 2 : 0;
                // The indexes must match the item order given to NewCombo in InitializeComponent;
                // the tests run in that order, so the first set flag wins.
                cboType.SelectedIndex = FCursorInfo.bolStatic ? 1 : FCursorInfo.bolKeyset ? 2 : FCursorInfo.bolDynamic ? 3 : FCursorInfo.bolFastForward ? 4 : 0;
                cboConcurrency.SelectedIndex = FCursorInfo.bolReadOnly ? 1 : FCursorInfo.bolScrollLocks ? 2 : FCursorInfo.bolOptimiztic ? 3 : 0;
            }
            finally
            {
                FLoading = false;
            }
            // Normalizes the copy: at most one flag per list survives, bolSQL92 becomes the
            // opposite of bolTransact, and the enable state and preview are refreshed.
            ReadControls();
        }

        private void ReadControls()
        {
            FCursorInfo.bolTransact = radTransact.Checked;
            FCursorInfo.bolSQL92 = !radTransact.Checked;
            FCursorInfo.bolInsensitive = chkInsensitive.Checked;
            FCursorInfo.bolScroll92 = chkScroll92.Checked;
            // Each flag is true only for its own index, so choosing "(default)" clears every flag
            // of that list.
            FCursorInfo.bolForwardOnly = cboScroll.SelectedIndex == 1;
            FCursorInfo.bolScroll = cboScroll.SelectedIndex == 2;
            FCursorInfo.bolStatic = cboType.SelectedIndex == 1;
            FCursorInfo.bolKeyset = cboType.SelectedIndex == 2;
            FCursorInfo.bolDynamic = cboType.SelectedIndex == 3;
            FCursorInfo.bolFastForward = cboType.SelectedIndex == 4;
            FCursorInfo.bolReadOnly = cboConcurrency.SelectedIndex == 1;
            FCursorInfo.bolScrollLocks = cboConcurrency.SelectedIndex == 2;
            FCursorInfo.bolOptimiztic = cboConcurrency.SelectedIndex == 3;
            // A disabled group keeps its values, and they are still stored in the flags above.
            grpSQL92.Enabled = FCursorInfo.bolSQL92;
            grpTransact.Enabled = FCursorInfo.bolTransact;
            string lArgs = FCursorInfo.ToArgumentsString();
            // With an empty argument string the extra space is dropped, so the text ends "CURSOR
            // FOR ...".
            lblPreview.Text = FCursorInfo.ToTypeString() + ": DECLARE cursor_name CURSOR " + (lArgs.Length == 0 ? string.Empty : lArgs + " ") + "FOR ...";
        }

        /// <summary>
        /// Shared handler for every radio button, check box and list.
        /// </summary>
        private void Control_Changed(object sender, EventArgs e)
        {
            if (!FLoading)
            {
                ReadControls();
            }
        }

        /// <summary>
        /// FAST_FORWARD cannot be combined with SCROLL or SCROLL_LOCKS / OPTIMISTIC.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reads again so the check sees the controls' current state.
            ReadControls();
            if (FCursorInfo.bolTransact && FCursorInfo.bolFastForward && (FCursorInfo.bolScroll || FCursorInfo.bolScrollLocks || FCursorInfo.bolOptimiztic))
            {
                ZenmeMex.MessageBox.ShowMessage.Warning("FAST FORWARD cannot be used with SCROLL, SCROLL LOCKS or OPTIMISTIC.", MessageBoxButtons.OK);
                // Leaving DialogResult unset keeps the modal dialog open for correction.
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private ComboBox NewCombo(GroupBox aGroup, string aCaption, int aTop, string[] aItems)
        {
            Label lLabel = new Label();
            lLabel.Text = aCaption;
            lLabel.Location = new Point(10, aTop + 3);
            lLabel.Size = new Size(90, 18);
            ComboBox lCombo = new ComboBox();
            lCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            lCombo.Location = new Point(104, aTop);
            lCombo.Size = new Size(150, 21);
            lCombo.Items.AddRange(aItems);
            // Set before the handler is attached: a change event here would run ReadControls while
            // the other lists are still null.
            lCombo.SelectedIndex = 0;
            lCombo.SelectedIndexChanged += new EventHandler(this.Control_Changed);
            aGroup.Controls.Add(lLabel);
            aGroup.Controls.Add(lCombo);
            return lCombo;
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.radSQL92 = new RadioButton();
            this.radTransact = new RadioButton();
            this.grpSQL92 = new GroupBox();
            this.chkInsensitive = new CheckBox();
            this.chkScroll92 = new CheckBox();
            this.grpTransact = new GroupBox();
            this.lblPreview = new Label();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // SQL-92
            // 
            this.radSQL92.Text = TCursorInfo.C_SQL92;
            this.radSQL92.Location = new Point(12, 10);
            this.radSQL92.Size = new Size(250, 20);
            this.radSQL92.CheckedChanged += new EventHandler(this.Control_Changed);
            this.chkInsensitive.Text = TCursorInfo.C_INSENSITIVE;
            this.chkInsensitive.Location = new Point(10, 18);
            this.chkInsensitive.Size = new Size(120, 20);
            this.chkInsensitive.CheckedChanged += new EventHandler(this.Control_Changed);
            this.chkScroll92.Text = TCursorInfo.C_SCROLL;
            this.chkScroll92.Location = new Point(140, 18);
            this.chkScroll92.Size = new Size(110, 20);
            this.chkScroll92.CheckedChanged += new EventHandler(this.Control_Changed);
            this.grpSQL92.Controls.Add(this.chkInsensitive);
            this.grpSQL92.Controls.Add(this.chkScroll92);
            this.grpSQL92.Location = new Point(28, 32);
            this.grpSQL92.Size = new Size(270, 46);
            this.grpSQL92.Text = "Arguments";
            // 
            // Transact-SQL
            // 
            this.radTransact.Text = TCursorInfo.C_TRANSACT;
            this.radTransact.Location = new Point(12, 84);
            this.radTransact.Size = new Size(250, 20);
            this.radTransact.CheckedChanged += new EventHandler(this.Control_Changed);
            this.grpTransact.Location = new Point(28, 106);
            this.grpTransact.Size = new Size(270, 100);
            this.grpTransact.Text = "Arguments";
            this.cboScroll = NewCombo(this.grpTransact, "Scrolling:", 18, new string[] { "(default)", TCursorInfo.C_FROWARD_ONLY, TCursorInfo.C_SCROLL });
            this.cboType = NewCombo(this.grpTransact, "Type:", 44, new string[] { "(default)", TCursorInfo.C_STATIC, TCursorInfo.C_KEYSET, "DYNAMIC", TCursorInfo.C_FAST_FROWARD });
            this.cboConcurrency = NewCombo(this.grpTransact, "Concurrency:", 70, new string[] { "(default)", TCursorInfo.C_READONLY, TCursorInfo.C_SCROLL_LOCKS, TCursorInfo.C_OPTIMISTIC });
            // 
            // lblPreview
            // 
            this.lblPreview.Location = new Point(12, 214);
            this.lblPreview.Size = new Size(300, 34);
            this.lblPreview.ForeColor = SystemColors.GrayText;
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
            // frmCursorSetting
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 290);
            this.Controls.Add(this.radSQL92);
            this.Controls.Add(this.grpSQL92);
            this.Controls.Add(this.radTransact);
            this.Controls.Add(this.grpTransact);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmCursorSetting";
            this.Text = "Cursor Setting";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

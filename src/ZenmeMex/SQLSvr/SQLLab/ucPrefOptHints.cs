/*
 * Builds a preferences page of optimizer hint check boxes, each paired in FHints with a TParaOpt
 * hint property, plus a FAST row-count spin box. LoadSetting copies the stored values into the
 * controls and then applies the current level, while SaveSetting copies them back and persists
 * them through TParaOpt. The FLoading flag suppresses change notifications while values are set in
 * bulk, so listeners get one UpdateEdtEvent per load or level change rather than one per box.
 * InitializeComponent must run first, because it fills FHints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Preferences page for the optimizer hints the rewrite may try; reads from and writes to the
    /// TParaOpt singleton. At a preset intelligence level (SetLevel with a level from 1 to 5) the
    /// boxes show that level's presets and are locked; level -1 (Custom) unlocks them. Every
    /// change reports the parallelism hint and the number of chosen hints through UpdateEdtEvent,
    /// which the quota page uses for its totals.
    /// </summary>
    public class ucPrefOptHints : ucPrefBase
    {
        public event ucPrefOptQuota.UpdateEdtEventHandler UpdateEdtEvent;

        /// <summary>
        /// The current level: -1 for Custom, otherwise the stored intelligence level.
        /// </summary>
        private int FLevel;
        /// <summary>
        /// While true, box changes do not raise UpdateEdtEvent.
        /// </summary>
        private bool FLoading;
        /// <summary>
        /// Pairs each box with the TParaOpt property it edits, in the order the boxes were added.
        /// </summary>
        private readonly List<KeyValuePair<CheckEdit, TParaBase.ChkProp>> FHints = new List<KeyValuePair<CheckEdit, TParaBase.ChkProp>>();
        private CheckEdit chkMaxdop;
        private SpinEdit speFastNumber;
        private LabelControl lblFastNumber;
        private LabelControl lblRedMsg;
        private TableLayoutPanel tblHints;

        public ucPrefOptHints()
        {
            InitializeComponent();
            TParaOpt lParaOpt = TParaOpt.Instance;
            FLevel = lParaOpt.OptIntLevel;
            // A stored "Custom" choice overrides the numeric level, so the boxes open unlocked.
            if (lParaOpt.OptInt.Value == "Custom")
            {
                FLevel = -1;
            }
        }

        #region ucPrefBase
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                // Suppresses one notification per box while they are filled; a single
                // RaiseUpdateEdt follows once FLoading is cleared.
                FLoading = true;
                foreach (KeyValuePair<CheckEdit, TParaBase.ChkProp> lHint in FHints)
                {
                    SetCheckBox(lHint.Key, lHint.Value);
                }
                SetSpinEdit(speFastNumber, TParaOpt.Instance.HintFastNumber);
                SetLevel(FLevel);
                FLoading = false;
                RaiseUpdateEdt();
                aErrMsg = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                // Cleared here too, so a failed load does not leave later clicks silenced.
                FLoading = false;
                aErrMsg = e.ToString();
                return false;
            }
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            try
            {
                TParaOpt lParaOpt = TParaOpt.Instance;
                foreach (KeyValuePair<CheckEdit, TParaBase.ChkProp> lHint in FHints)
                {
                    // Writes into the same property objects TParaOpt holds, because AddHint stored
                    // those references.
                    lHint.Value.Value = lHint.Key.Checked;
                }
                lParaOpt.HintFastNumber.Value = speFastNumber.Value;
                // The count is stored alongside the flags so it can be read without recounting the
                // boxes.
                lParaOpt.SelectedHints = SelectedCount();
                lParaOpt.HntSaveValuestoReg();
                aErrMsg = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                aErrMsg = e.ToString();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// -1 unlocks the boxes; a level from 1 to 5 shows its presets (the preset lists hold two
        /// entries a level) and locks them.
        /// </summary>
        public void SetLevel(int aLevel)
        {
            FLevel = aLevel;
            bool lCustom = aLevel == -1;
            tblHints.Enabled = lCustom;
            lblRedMsg.Visible = !lCustom;
            if (!lCustom)
            {
                // For example, level 3 gives position 6 in each preset list.
                int lPosition = aLevel * 2;
                // Restoring the previous flag keeps the suppression in place when LoadSetting
                // calls this, and LoadSetting then raises the event itself.
                bool lWasLoading = FLoading;
                FLoading = true;
                foreach (KeyValuePair<CheckEdit, TParaBase.ChkProp> lHint in FHints)
                {
                    UpdateCheckBox(lHint.Key, lHint.Value, lPosition);
                }
                UpdateSpinEdit(speFastNumber, TParaOpt.Instance.HintFastNumber, lPosition);
                FLoading = lWasLoading;
            }
            if (!FLoading)
            {
                RaiseUpdateEdt();
            }
        }

        private int SelectedCount()
        {
            int lCount = 0;
            foreach (KeyValuePair<CheckEdit, TParaBase.ChkProp> lHint in FHints)
            {
                if (lHint.Key.Checked)
                {
                    lCount++;
                }
            }
            return lCount;
        }

        private void RaiseUpdateEdt()
        {
            // The row-count box is usable only while the FAST n hint is checked.
            speFastNumber.Enabled = FindBox(TParaOpt.Instance.HintFast).Checked;
            if (UpdateEdtEvent != null)
            {
                UpdateEdtEvent(chkMaxdop.Checked, SelectedCount());
            }
        }

        private CheckEdit FindBox(TParaBase.ChkProp aProp)
        {
            foreach (KeyValuePair<CheckEdit, TParaBase.ChkProp> lHint in FHints)
            {
                if (lHint.Value == aProp)
                {
                    return lHint.Key;
                }
            }
            return chkMaxdop;
        }

        private void chkHint_CheckedChanged(object sender, EventArgs e)
        {
            if (!FLoading)
            {
                RaiseUpdateEdt();
            }
        }

        #region Designer
        private CheckEdit AddHint(string aCaption, TParaBase.ChkProp aProp)
        {
            CheckEdit lBox = new CheckEdit();
            lBox.Text = aCaption;
            lBox.Dock = DockStyle.Fill;
            lBox.CheckedChanged += new EventHandler(this.chkHint_CheckedChanged);
            // The order of the AddHint calls sets both the FHints order and the cell order in the
            // two-column grid.
            FHints.Add(new KeyValuePair<CheckEdit, TParaBase.ChkProp>(lBox, aProp));
            tblHints.Controls.Add(lBox);
            return lBox;
        }

        private void InitializeComponent()
        {
            TParaOpt lParaOpt = TParaOpt.Instance;
            this.tblHints = new TableLayoutPanel();
            this.lblRedMsg = new LabelControl();
            this.lblFastNumber = new LabelControl();
            this.speFastNumber = new SpinEdit();
            this.SuspendLayout();
            this.grpContent.Text = "Hints";
            this.grpContent.Height = 24;
            // 
            // lblRedMsg
            // 
            this.lblRedMsg.Dock = DockStyle.Top;
            this.lblRedMsg.ForeColor = Color.Red;
            this.lblRedMsg.Text = "The hints of a predefined intelligence level cannot be modified.";
            this.lblRedMsg.Visible = false;
            // 
            // tblHints
            // 
            this.tblHints.ColumnCount = 2;
            this.tblHints.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblHints.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblHints.Dock = DockStyle.Fill;
            this.tblHints.Name = "tblHints";
            AddHint("HASH GROUP", lParaOpt.HintHashGroup);
            AddHint("ORDER GROUP", lParaOpt.HintOrderGroup);
            AddHint("LOOP JOIN", lParaOpt.HintLoopJoin);
            AddHint("HASH JOIN", lParaOpt.HintHashJoin);
            AddHint("MERGE JOIN", lParaOpt.HintMergeJoin);
            AddHint("FAST n", lParaOpt.HintFast);
            AddHint("FORCE ORDER", lParaOpt.HintForceOrder);
            AddHint("ROBUST PLAN", lParaOpt.HintRobustPlan);
            AddHint("OPTIMIZE FOR", lParaOpt.HintOptimizeFor);
            AddHint("CONCAT UNION", lParaOpt.HintConcatUnion);
            AddHint("HASH UNION", lParaOpt.HintHashUnion);
            AddHint("MERGE UNION", lParaOpt.HintMergeUnion);
            this.chkMaxdop = AddHint("MAXDOP", lParaOpt.HintMaxdop);
            AddHint("INDEX", lParaOpt.HintIndex);
            AddHint("FORCESCAN", lParaOpt.HintForceScan);
            AddHint("FORCESEEK", lParaOpt.HintForceSeek);
            AddHint("EXPAND VIEWS", lParaOpt.HintExpandViews);
            AddHint("NOEXPAND", lParaOpt.HintNoExpand);
            AddHint("IGNORE_NONCLUSTERED_COLUMNSTORE_INDEX", lParaOpt.HintIgnoreNonClusteded);
            this.lblFastNumber.Text = "FAST number of rows:";
            this.tblHints.Controls.Add(this.lblFastNumber);
            this.speFastNumber.Dock = DockStyle.Left;
            this.tblHints.Controls.Add(this.speFastNumber);
            // 
            // ucPrefOptHints
            // 
            this.Controls.Add(this.tblHints);
            this.Controls.Add(this.lblRedMsg);
            this.Controls.SetChildIndex(this.tblHints, 0);
            this.Name = "ucPrefOptHints";
            this.Size = new Size(480, 420);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

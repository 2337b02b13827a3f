/*
 * Preference page for three quota values kept in the TParaOpt singleton, with a read-only
 * breakdown of the total quota that is recomputed as they change. The constructor caches the
 * optimization level, the maxdop flag and the hint count from TParaOpt. LoadSetting fills the spin
 * editors, applies the level, then sets IsUpdateEdtReady so that UpdateEdt starts computing, and
 * runs it once. SaveSetting copies the editor values back to TParaOpt and persists them with
 * QtaSaveValuestoReg.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// Summary description for ucPrefOptQuota.
	/// </summary>
    public class ucPrefOptQuota : ucPrefBase
    {
        /// <summary>
        /// Any exception is caught and returned as false, with the full exception text in aErrMsg.
        /// The steps run in order: editors are filled first, the level is applied next, and only
        /// then is recalculation enabled.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TParaOpt aParaOpt = TParaOpt.Instance;
                SetSpinEdit(speSeachingQuota, aParaOpt.TransformationQuota);
                SetSpinEdit(speParallelQuota, aParaOpt.MaxdopQuota);
                SetSpinEdit(speQuotaRatio, aParaOpt.HintsQuotaRatio);
                SetLevel(FLevel);
                // Any EditValueChanged raised while the editors were filled above returned early
                // in UpdateEdt, because this flag was still false; the explicit call below fills
                // the breakdown once.
                IsUpdateEdtReady = true;
                UpdateEdt(FMaxDop_Checked, FHinsts);
                aErrMsg = "";
                initHelp();
                return true;
            }
            catch (Exception ex)
            {
                aErrMsg = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes all three editor values before the single persist call, so a failure in
        /// QtaSaveValuestoReg leaves TParaOpt updated in memory but returns false.
        /// </summary>
        public override bool SaveSetting(out string aErrMsg)
        {
            try
            {
                TParaOpt aParaOpt = TParaOpt.Instance;
                aParaOpt.TransformationQuota.Value = speSeachingQuota.Value;
                aParaOpt.MaxdopQuota.Value = speParallelQuota.Value;
                aParaOpt.HintsQuotaRatio.Value = speQuotaRatio.Value;
                aParaOpt.QtaSaveValuestoReg();

                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                aErrMsg = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Holds -1 for a custom level; any other value is passed to SetLevel.
        /// </summary>
        private int FLevel;
        private int FHinsts;
        private bool FMaxDop_Checked;
        private bool IsUpdateEdtReady;
        /// <summary>
        /// Has the same signature as the public UpdateEdt overload.
        /// </summary>
        public delegate void UpdateEdtEventHandler(bool aMaxDop_Checked, int aHints);

        public ucPrefOptQuota()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            IsUpdateEdtReady = false;
            TParaOpt aParaOpt = TParaOpt.Instance;
            FLevel = aParaOpt.OptIntLevel;
            // Mapping "Custom" to -1 makes SetLevel keep the editors editable instead of
            // overwriting them.
            if (aParaOpt.OptInt.Value == "Custom") // 如果不是标准的，就变custom
                FLevel = -1;

            FMaxDop_Checked = aParaOpt.HintMaxdop.Value;
            FHinsts = aParaOpt.SelectedHints;
		}

        /// <summary>
        /// Handler for EditValueChanged of all three spin editors; reuses the cached maxdop flag
        /// and hint count.
        /// </summary>
        private void UpdateEdt(object sender, EventArgs e)
        {
            UpdateEdt(FMaxDop_Checked, FHinsts);
        }

        private void initHelp()
        {
            string helpfileName = TSqlsvrCommon.GetSqlHelpFile();
            hpQuota.HelpNamespace = helpfileName;
            THelpFile.AssignHelpTopic(hpQuota, this, HelpTopics.SQLLabPrefOptgenQuota);
        }
        #region UpdateEdt               ==================================================
        /// <summary>
        /// Stores its arguments so later editor events reuse them. Example: search 100, parallel 50
        /// checked, ratio 10, hints 3 gives sum 150, hint quota 150*10/100*3 = 45, total 195;
        /// unchecked, the parallel part counts as 0, giving 100, 30, 130.
        /// </summary>
        public void UpdateEdt(bool aMaxDop_Checked, int aHints)
        {
            if (!IsUpdateEdtReady)
            { return; }
            decimal aSearchingQuota    = speSeachingQuota.Value;
            decimal aMaxQuo           = speParallelQuota.Value;
            decimal aHintsQuotaRatio   = speQuotaRatio.Value;
            decimal aHintsSelected     = aHints;
            FMaxDop_Checked = aMaxDop_Checked;
            FHinsts = aHints;
            // When unchecked, the parallel editor keeps its value but is disabled and counted as 0
            // below.
            speParallelQuota.Enabled = FMaxDop_Checked;

            #region 没什么算法
            edtSynTra.Text = speSeachingQuota.Text;
            if (!aMaxDop_Checked)
                aMaxQuo = 0;
            edtMaxQuo.Text  = aMaxQuo.ToString();
            edtSum.Text     = (aSearchingQuota + aMaxQuo).ToString();
            edtHinSel.Text = aHints.ToString();
            // The int cast drops any fraction: sum 155, ratio 10, one hint gives 15.5, shown as
            // 15.
            decimal aHintsQuota
                = (int)((aSearchingQuota + aMaxQuo)
                    * aHintsQuotaRatio / 100 * aHintsSelected);
            edtHinSelSet.Text = aHintsQuota.ToString();
            decimal aResult 
                = aSearchingQuota
                + aMaxQuo
                + aHintsQuota;
            edtTotQuo.Text  = aResult.ToString();
            #endregion
        }
        #endregion                      ==================================================

        #region SetSpinEdit             ==================================================
        /// <summary>
        /// -1 enables the quota group and hides the red label. Any other level disables the group,
        /// shows the label and doubles the level before UpdateSpinEdit, so level 2 is passed as 4.
        /// </summary>
        public void SetLevel(int aLevel)
        {
            if (aLevel == -1)
            {
                grpQuoPanl.Enabled = true;
                lblRedMsg1.Visible = false;
                return;
            }
            aLevel = aLevel * 2;
            grpQuoPanl.Enabled = false;
            lblRedMsg1.Visible = true;
            TParaOpt aParaOpt = TParaOpt.Instance;

            UpdateSpinEdit(speSeachingQuota, aParaOpt.TransformationQuota, aLevel);
            UpdateSpinEdit(speParallelQuota, aParaOpt.MaxdopQuota, aLevel);
            UpdateSpinEdit(speQuotaRatio, aParaOpt.HintsQuotaRatio, aLevel);
        }
        #endregion                      ==================================================
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Form Designer generated code
        private System.ComponentModel.IContainer components;

        #region InitializeComponent ==================================================
        /// <summary>
        /// Besides layout, this hooks EditValueChanged of the three spin editors to the UpdateEdt
        /// handler and sets IsFloatValue to false on each of them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefOptQuota));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.grpQuo = new DevExpress.XtraEditors.GroupControl();
            this.grpQuoPanl = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.speSeachingQuota = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.edtSynTra = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.edtTotQuo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.speParallelQuota = new DevExpress.XtraEditors.SpinEdit();
            this.edtHinSelSet = new DevExpress.XtraEditors.TextEdit();
            this.edtHinSel = new DevExpress.XtraEditors.TextEdit();
            this.edtMaxQuo = new DevExpress.XtraEditors.TextEdit();
            this.edtSum = new DevExpress.XtraEditors.TextEdit();
            this.speQuotaRatio = new DevExpress.XtraEditors.SpinEdit();
            this.lblRedMsg1 = new DevExpress.XtraEditors.LabelControl();
            this.hpQuota = new System.Windows.Forms.HelpProvider();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuo)).BeginInit();
            this.grpQuo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuoPanl)).BeginInit();
            this.grpQuoPanl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speSeachingQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSynTra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTotQuo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speParallelQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHinSelSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHinSel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxQuo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speQuotaRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpContent.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.grpContent, "grpContent");
            this.hpQuota.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            // 
            // grpQuo
            // 
            this.grpQuo.Appearance.Options.UseFont = true;
            this.grpQuo.Controls.Add(this.grpQuoPanl);
            resources.ApplyResources(this.grpQuo, "grpQuo");
            this.grpQuo.Name = "grpQuo";
            // 
            // grpQuoPanl
            // 
            this.grpQuoPanl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpQuoPanl.Appearance.BackColor")));
            this.grpQuoPanl.Appearance.Options.UseBackColor = true;
            this.grpQuoPanl.Appearance.Options.UseFont = true;
            this.grpQuoPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpQuoPanl.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grpQuoPanl, "grpQuoPanl");
            this.grpQuoPanl.Name = "grpQuoPanl";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.speSeachingQuota, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.edtSynTra, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtTotQuo, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.speParallelQuota, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtHinSelSet, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtHinSel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtMaxQuo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtSum, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.speQuotaRatio, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // speSeachingQuota
            // 
            resources.ApplyResources(this.speSeachingQuota, "speSeachingQuota");
            this.speSeachingQuota.Name = "speSeachingQuota";
            this.speSeachingQuota.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speSeachingQuota.Properties.AppearanceDisabled.Font")));
            this.speSeachingQuota.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speSeachingQuota.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speSeachingQuota.Properties.AppearanceFocused.Font")));
            this.speSeachingQuota.Properties.AppearanceFocused.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseFont = true;
            this.speSeachingQuota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speSeachingQuota.Properties.Buttons"))), resources.GetString("speSeachingQuota.Properties.Buttons1"), ((int)(resources.GetObject("speSeachingQuota.Properties.Buttons2"))), ((bool)(resources.GetObject("speSeachingQuota.Properties.Buttons3"))), ((bool)(resources.GetObject("speSeachingQuota.Properties.Buttons4"))), ((bool)(resources.GetObject("speSeachingQuota.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("speSeachingQuota.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("speSeachingQuota.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("speSeachingQuota.Properties.Buttons8"), resources.GetObject("speSeachingQuota.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("speSeachingQuota.Properties.Buttons10"))), ((bool)(resources.GetObject("speSeachingQuota.Properties.Buttons11"))))});
            this.speSeachingQuota.Properties.IsFloatValue = false;
            this.speSeachingQuota.Properties.Mask.EditMask = resources.GetString("speSeachingQuota.Properties.Mask.EditMask");
            this.speSeachingQuota.EditValueChanged += new System.EventHandler(this.UpdateEdt);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // edtSynTra
            // 
            resources.ApplyResources(this.edtSynTra, "edtSynTra");
            this.edtSynTra.Name = "edtSynTra";
            this.edtSynTra.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtSynTra.Properties.AppearanceDisabled.Font")));
            this.edtSynTra.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtSynTra.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtSynTra.Properties.AppearanceFocused.Font")));
            this.edtSynTra.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // edtTotQuo
            // 
            resources.ApplyResources(this.edtTotQuo, "edtTotQuo");
            this.edtTotQuo.Name = "edtTotQuo";
            this.edtTotQuo.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtTotQuo.Properties.AppearanceDisabled.Font")));
            this.edtTotQuo.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtTotQuo.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtTotQuo.Properties.AppearanceFocused.Font")));
            this.edtTotQuo.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // speParallelQuota
            // 
            resources.ApplyResources(this.speParallelQuota, "speParallelQuota");
            this.speParallelQuota.Name = "speParallelQuota";
            this.speParallelQuota.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speParallelQuota.Properties.AppearanceDisabled.Font")));
            this.speParallelQuota.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speParallelQuota.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speParallelQuota.Properties.AppearanceFocused.Font")));
            this.speParallelQuota.Properties.AppearanceFocused.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Options.UseFont = true;
            this.speParallelQuota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speParallelQuota.Properties.Buttons"))), resources.GetString("speParallelQuota.Properties.Buttons1"), ((int)(resources.GetObject("speParallelQuota.Properties.Buttons2"))), ((bool)(resources.GetObject("speParallelQuota.Properties.Buttons3"))), ((bool)(resources.GetObject("speParallelQuota.Properties.Buttons4"))), ((bool)(resources.GetObject("speParallelQuota.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("speParallelQuota.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("speParallelQuota.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("speParallelQuota.Properties.Buttons8"), resources.GetObject("speParallelQuota.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("speParallelQuota.Properties.Buttons10"))), ((bool)(resources.GetObject("speParallelQuota.Properties.Buttons11"))))});
            this.speParallelQuota.Properties.IsFloatValue = false;
            this.speParallelQuota.Properties.Mask.EditMask = resources.GetString("speParallelQuota.Properties.Mask.EditMask");
            this.speParallelQuota.EditValueChanged += new System.EventHandler(this.UpdateEdt);
            // 
            // edtHinSelSet
            // 
            resources.ApplyResources(this.edtHinSelSet, "edtHinSelSet");
            this.edtHinSelSet.Name = "edtHinSelSet";
            this.edtHinSelSet.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtHinSelSet.Properties.AppearanceDisabled.Font")));
            this.edtHinSelSet.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtHinSelSet.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtHinSelSet.Properties.AppearanceFocused.Font")));
            this.edtHinSelSet.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // edtHinSel
            // 
            resources.ApplyResources(this.edtHinSel, "edtHinSel");
            this.edtHinSel.Name = "edtHinSel";
            this.edtHinSel.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtHinSel.Properties.AppearanceDisabled.Font")));
            this.edtHinSel.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtHinSel.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtHinSel.Properties.AppearanceFocused.Font")));
            this.edtHinSel.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // edtMaxQuo
            // 
            resources.ApplyResources(this.edtMaxQuo, "edtMaxQuo");
            this.edtMaxQuo.Name = "edtMaxQuo";
            this.edtMaxQuo.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtMaxQuo.Properties.AppearanceDisabled.Font")));
            this.edtMaxQuo.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtMaxQuo.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtMaxQuo.Properties.AppearanceFocused.Font")));
            this.edtMaxQuo.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // edtSum
            // 
            resources.ApplyResources(this.edtSum, "edtSum");
            this.edtSum.Name = "edtSum";
            this.edtSum.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtSum.Properties.AppearanceDisabled.Font")));
            this.edtSum.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtSum.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtSum.Properties.AppearanceFocused.Font")));
            this.edtSum.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // speQuotaRatio
            // 
            resources.ApplyResources(this.speQuotaRatio, "speQuotaRatio");
            this.speQuotaRatio.Name = "speQuotaRatio";
            this.speQuotaRatio.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speQuotaRatio.Properties.AppearanceDisabled.Font")));
            this.speQuotaRatio.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speQuotaRatio.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speQuotaRatio.Properties.AppearanceFocused.Font")));
            this.speQuotaRatio.Properties.AppearanceFocused.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Options.UseFont = true;
            this.speQuotaRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speQuotaRatio.Properties.Buttons"))), resources.GetString("speQuotaRatio.Properties.Buttons1"), ((int)(resources.GetObject("speQuotaRatio.Properties.Buttons2"))), ((bool)(resources.GetObject("speQuotaRatio.Properties.Buttons3"))), ((bool)(resources.GetObject("speQuotaRatio.Properties.Buttons4"))), ((bool)(resources.GetObject("speQuotaRatio.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("speQuotaRatio.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("speQuotaRatio.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("speQuotaRatio.Properties.Buttons8"), resources.GetObject("speQuotaRatio.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("speQuotaRatio.Properties.Buttons10"))), ((bool)(resources.GetObject("speQuotaRatio.Properties.Buttons11"))))});
            this.speQuotaRatio.Properties.IsFloatValue = false;
            this.speQuotaRatio.Properties.Mask.EditMask = resources.GetString("speQuotaRatio.Properties.Mask.EditMask");
            this.speQuotaRatio.EditValueChanged += new System.EventHandler(this.UpdateEdt);
            // 
            // lblRedMsg1
            // 
            resources.ApplyResources(this.lblRedMsg1, "lblRedMsg1");
            this.lblRedMsg1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg1.Appearance.BackColor")));
            this.lblRedMsg1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg1.Appearance.ForeColor")));
            this.lblRedMsg1.Name = "lblRedMsg1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblRedMsg1);
            this.panelControl1.Controls.Add(this.grpQuo);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // ucPrefOptQuota
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefOptQuota.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ucPrefOptQuota";
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuo)).EndInit();
            this.grpQuo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpQuoPanl)).EndInit();
            this.grpQuoPanl.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speSeachingQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSynTra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTotQuo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speParallelQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHinSelSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHinSel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxQuo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speQuotaRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region designer variables
        private DevExpress.XtraEditors.GroupControl grpQuo;
        private DevExpress.XtraEditors.TextEdit edtTotQuo;
        private DevExpress.XtraEditors.TextEdit edtHinSel;
        private DevExpress.XtraEditors.TextEdit edtHinSelSet;
        private DevExpress.XtraEditors.TextEdit edtSum;
        private DevExpress.XtraEditors.TextEdit edtMaxQuo;
        private DevExpress.XtraEditors.TextEdit edtSynTra;
        private DevExpress.XtraEditors.SpinEdit speQuotaRatio;
        private DevExpress.XtraEditors.SpinEdit speParallelQuota;
        private DevExpress.XtraEditors.SpinEdit speSeachingQuota;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Its HelpNamespace and topic are set in initHelp, which runs on each successful
        /// LoadSetting.
        /// </summary>
        private System.Windows.Forms.HelpProvider hpQuota;
        private DevExpress.XtraEditors.LabelControl lblRedMsg1;
        private DevExpress.XtraEditors.PanelControl grpQuoPanl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        #endregion
    }
}

/*
 * Shows the optimizer options from the TParaOpt singleton as editable controls and writes them
 * back. The constructor reads a level from TParaOpt once, and an OptInt value of "Custom" turns it
 * into -1. LoadSetting fills the controls from TParaOpt, then calls SetLevel with that level.
 * SetLevel either unlocks all four option groups or locks them and passes each control to a
 * level-based Update helper. SaveSetting copies the controls back into TParaOpt and saves them
 * with OptSaveValuestoReg, while two CheckedChanged handlers keep dependent controls enabled only
 * while their parent box is ticked.
 */
using System;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class ucPrefOptOpt
        : ucPrefBase
    {
        #region Private Fields -----------------------------------------------
        /// <summary>
        /// Level read in the constructor and assigned nowhere else; -1 means custom, so every group
        /// stays editable.
        /// </summary>
        private int FLevel;
        #endregion Private Fields --------------------------------------------

        #region Windows Form Designer generated code -------------------------
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl grpJTab;
        /// <summary>
        /// The four red labels are hidden for level -1 and shown whenever a fixed level locks the
        /// groups.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblRedMsg4;
        private DevExpress.XtraEditors.GroupControl grpQTab;
        private DevExpress.XtraEditors.LabelControl lblRedMsg3;
        private DevExpress.XtraEditors.GroupControl grpVTab;
        private DevExpress.XtraEditors.LabelControl lblRedMsg2;
        private DevExpress.XtraEditors.GroupControl grpTTab;
        private DevExpress.XtraEditors.LabelControl lblRedMsg1;
        private DevExpress.XtraEditors.CheckEdit chkAllHintsToTable;
        private DevExpress.XtraEditors.CheckEdit chkTempTableGen;
        private DevExpress.XtraEditors.SpinEdit speMergeLevel;
        private DevExpress.XtraEditors.CheckEdit chkTransformView;
        private DevExpress.XtraEditors.CheckEdit chkTransformQuery;
        private DevExpress.XtraEditors.RadioGroup rgpGenerateSQL;
        private DevExpress.XtraEditors.LabelControl lblTransLevel;
        private System.Windows.Forms.HelpProvider hpOptOption;
        private DevExpress.XtraEditors.PanelControl pnlTTab;
        private DevExpress.XtraEditors.PanelControl pnlVTab;
        private DevExpress.XtraEditors.PanelControl pnlJTab;
        private DevExpress.XtraEditors.PanelControl pnlQTab;
        /// <summary>
        /// These inner panels, not the outer group controls, are what SetLevel enables and
        /// disables.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl grpTTabPanl;
        private DevExpress.XtraEditors.PanelControl grpJTabPanl;
        private DevExpress.XtraEditors.PanelControl grpQTabPanl;
        private DevExpress.XtraEditors.PanelControl grpVTabPanl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        #region Public Methods -----------------------------------------------
        /// <summary>
        /// Fills each control with the Set helpers, then applies FLevel; for any level other than
        /// -1, SetLevel passes the same controls to the Update helpers afterwards. On any exception
        /// it returns false, and controls set before the failure keep their new values.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TParaOpt lParaOpt = TParaOpt.Instance;

                this.SetCheckBox(this.chkTempTableGen, lParaOpt.TempTableGen);
                this.SetCheckBox(this.chkAllHintsToTable, lParaOpt.SelectedHintsToTable);
                this.SetCheckBox(this.chkTransformView, lParaOpt.TransformView);
                this.SetSpinEdit(this.speMergeLevel, lParaOpt.TransformLevel);
                this.SetCheckBox(this.chkTransformQuery, lParaOpt.TransformQuery);
                this.SetRadioGroup(this.rgpGenerateSQL, lParaOpt.GenerateSQL);

                SetLevel(FLevel);
                //Must put in at end -- based on property set for chkTempTable above.
                chkAllHintsToTable.Enabled = chkTempTableGen.Checked;

                // Set here as well as in the CheckedChanged handler, because that handler only
                // runs when the checked state actually changes.
                speMergeLevel.Enabled = chkTransformView.Checked;
                aErrMsg = "";
                // Runs on every load, so the help file and topic are assigned again each time.
                initHelp();
                return true;
            }
            catch (System.Exception ex)
            {
                // ToString gives the exception type, message and stack trace, not just the
                // message.
                aErrMsg = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes every control into TParaOpt before one registry save. If an assignment throws,
        /// the earlier fields are already changed in memory, but OptSaveValuestoReg is never
        /// reached.
        /// </summary>
        public override bool SaveSetting(out string aErrMsg)
        {
            try
            {
                TParaOpt lParaOpt = TParaOpt.Instance;

                lParaOpt.TempTableGen.Value = this.chkTempTableGen.Checked;
                lParaOpt.SelectedHintsToTable.Value = this.chkAllHintsToTable.Checked;
                lParaOpt.TransformView.Value = this.chkTransformView.Checked;
                lParaOpt.TransformLevel.Value = this.speMergeLevel.Value;
                lParaOpt.TransformQuery.Value = this.chkTransformQuery.Checked;
                // Stores the radio group's displayed Text, not its EditValue.
                lParaOpt.GenerateSQL.Value = this.rgpGenerateSQL.Text;

                lParaOpt.OptSaveValuestoReg();

                aErrMsg = "";
                return true;
            }
            catch (System.Exception ex)
            {
                aErrMsg = ex.ToString();
                return false;
            }
        }

        #endregion Public Methods --------------------------------------------

        /// <summary>
        /// InitializeComponent must run first so the controls exist before LoadSetting fills them.
        /// </summary>
        public ucPrefOptOpt()
        {
            InitializeComponent();

            TParaOpt lParaOpt = TParaOpt.Instance;
            FLevel = lParaOpt.OptIntLevel;
            if (lParaOpt.OptInt.Value == "Custom")
                FLevel = -1;
        }


        /// <summary>
        /// Mirrors the rule at the end of LoadSetting: the merge level is editable only while view
        /// transformation is ticked.
        /// </summary>
        private void chkTransformView_CheckedChanged(object sender, System.EventArgs e)
        {
            speMergeLevel.Enabled = chkTransformView.Checked;
        }

        /// <summary>
        /// With -1 it enables the four inner panels, hides the red labels and leaves control values
        /// untouched. Any other level locks the panels, shows the labels and runs each control
        /// through an Update helper.
        /// </summary>
        public void SetLevel(int aLevel)
        {
            if (aLevel == -1)
            {
                this.grpTTabPanl.Enabled = true;
                this.grpVTabPanl.Enabled = true;
                this.grpQTabPanl.Enabled = true;
                this.grpJTabPanl.Enabled = true;
                this.lblRedMsg1.Visible = false;
                this.lblRedMsg2.Visible = false;
                this.lblRedMsg3.Visible = false;
                this.lblRedMsg4.Visible = false;
                return;
            }

            // The helpers receive twice the level, e.g. level 2 passes 4 and level 0 passes 0.
            aLevel *= 2;
            this.grpTTabPanl.Enabled = false;
            this.grpVTabPanl.Enabled = false;
            this.grpQTabPanl.Enabled = false;
            this.grpJTabPanl.Enabled = false;
            this.lblRedMsg1.Visible = true;
            this.lblRedMsg2.Visible = true;
            this.lblRedMsg3.Visible = true;
            this.lblRedMsg4.Visible = true;

            TParaOpt lParaOpt = TParaOpt.Instance;
            UpdateCheckBox(this.chkTempTableGen, lParaOpt.TempTableGen, aLevel);
            UpdateCheckBox(this.chkAllHintsToTable, lParaOpt.SelectedHintsToTable, aLevel);
            UpdateCheckBox(this.chkTransformView, lParaOpt.TransformView, aLevel);
            UpdateSpinEdit(this.speMergeLevel, lParaOpt.TransformLevel, aLevel);
            UpdateCheckBox(this.chkTransformQuery, lParaOpt.TransformQuery, aLevel);
            UpdateRadioGroup(this.rgpGenerateSQL, lParaOpt.GenerateSQL, aLevel);
        }

        /// <summary>
        /// The hints option is usable only while temp table generation is ticked.
        /// </summary>
        private void chkTempTableGen_CheckedChanged(object sender, System.EventArgs e)
        {
            chkAllHintsToTable.Enabled = chkTempTableGen.Checked;
        }

        /// <summary>
        /// Points the help provider at the shared SQL help file and binds this control to its
        /// topic.
        /// </summary>
        private void initHelp()
        {
            hpOptOption.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hpOptOption, this, HelpTopics.Common_ucPrefOptOpt);
        }

        /// <summary>
        /// Frees the component container, when there is one, before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each pnl panel holds a red label and a group control. Each group holds an inner panel
        /// (grpTTabPanl, grpVTabPanl, grpQTabPanl, grpJTabPanl), so locking a group leaves its
        /// label outside the disabled area. Captions, fonts, colours and radio items come from
        /// resources, and only chkTransformView and chkTempTableGen get CheckedChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefOptOpt));
            this.grpJTab = new DevExpress.XtraEditors.GroupControl();
            this.grpJTabPanl = new DevExpress.XtraEditors.PanelControl();
            this.rgpGenerateSQL = new DevExpress.XtraEditors.RadioGroup();
            this.lblRedMsg4 = new DevExpress.XtraEditors.LabelControl();
            this.grpQTab = new DevExpress.XtraEditors.GroupControl();
            this.grpQTabPanl = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkTransformQuery = new DevExpress.XtraEditors.CheckEdit();
            this.lblRedMsg3 = new DevExpress.XtraEditors.LabelControl();
            this.grpVTab = new DevExpress.XtraEditors.GroupControl();
            this.grpVTabPanl = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkTransformView = new DevExpress.XtraEditors.CheckEdit();
            this.speMergeLevel = new DevExpress.XtraEditors.SpinEdit();
            this.lblTransLevel = new DevExpress.XtraEditors.LabelControl();
            this.lblRedMsg2 = new DevExpress.XtraEditors.LabelControl();
            this.grpTTab = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkAllHintsToTable = new DevExpress.XtraEditors.CheckEdit();
            this.chkTempTableGen = new DevExpress.XtraEditors.CheckEdit();
            this.grpTTabPanl = new DevExpress.XtraEditors.PanelControl();
            this.lblRedMsg1 = new DevExpress.XtraEditors.LabelControl();
            this.hpOptOption = new System.Windows.Forms.HelpProvider();
            this.pnlTTab = new DevExpress.XtraEditors.PanelControl();
            this.pnlVTab = new DevExpress.XtraEditors.PanelControl();
            this.pnlQTab = new DevExpress.XtraEditors.PanelControl();
            this.pnlJTab = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpJTab)).BeginInit();
            this.grpJTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpJTabPanl)).BeginInit();
            this.grpJTabPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgpGenerateSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQTab)).BeginInit();
            this.grpQTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQTabPanl)).BeginInit();
            this.grpQTabPanl.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransformQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpVTab)).BeginInit();
            this.grpVTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpVTabPanl)).BeginInit();
            this.grpVTabPanl.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransformView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMergeLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTTab)).BeginInit();
            this.grpTTab.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllHintsToTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTempTableGen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTTabPanl)).BeginInit();
            this.grpTTabPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTTab)).BeginInit();
            this.pnlTTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVTab)).BeginInit();
            this.pnlVTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQTab)).BeginInit();
            this.pnlQTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlJTab)).BeginInit();
            this.pnlJTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpContent.Appearance.BackColor")));
            this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseBackColor = true;
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpContent.Controls.Add(this.pnlJTab);
            this.grpContent.Controls.Add(this.pnlQTab);
            this.grpContent.Controls.Add(this.pnlVTab);
            this.grpContent.Controls.Add(this.pnlTTab);
            resources.ApplyResources(this.grpContent, "grpContent");
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            this.pnlSpace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            // 
            // grpJTab
            // 
            this.grpJTab.Appearance.Options.UseFont = true;
            this.grpJTab.Controls.Add(this.grpJTabPanl);
            resources.ApplyResources(this.grpJTab, "grpJTab");
            this.grpJTab.Name = "grpJTab";
            // 
            // grpJTabPanl
            // 
            this.grpJTabPanl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpJTabPanl.Appearance.BackColor")));
            this.grpJTabPanl.Appearance.Options.UseBackColor = true;
            this.grpJTabPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpJTabPanl.Controls.Add(this.rgpGenerateSQL);
            resources.ApplyResources(this.grpJTabPanl, "grpJTabPanl");
            this.grpJTabPanl.Name = "grpJTabPanl";
            // 
            // rgpGenerateSQL
            // 
            resources.ApplyResources(this.rgpGenerateSQL, "rgpGenerateSQL");
            this.rgpGenerateSQL.Name = "rgpGenerateSQL";
            this.rgpGenerateSQL.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgpGenerateSQL.Properties.Appearance.BackColor")));
            this.rgpGenerateSQL.Properties.Appearance.Options.UseBackColor = true;
            this.rgpGenerateSQL.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgpGenerateSQL.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpGenerateSQL.Properties.Items"), resources.GetString("rgpGenerateSQL.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpGenerateSQL.Properties.Items2"), resources.GetString("rgpGenerateSQL.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpGenerateSQL.Properties.Items4"), resources.GetString("rgpGenerateSQL.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpGenerateSQL.Properties.Items6"), resources.GetString("rgpGenerateSQL.Properties.Items7"))});
            // 
            // lblRedMsg4
            // 
            resources.ApplyResources(this.lblRedMsg4, "lblRedMsg4");
            this.lblRedMsg4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg4.Appearance.BackColor")));
            this.lblRedMsg4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg4.Appearance.ForeColor")));
            this.lblRedMsg4.Name = "lblRedMsg4";
            // 
            // grpQTab
            // 
            this.grpQTab.Appearance.Options.UseFont = true;
            this.grpQTab.Controls.Add(this.grpQTabPanl);
            resources.ApplyResources(this.grpQTab, "grpQTab");
            this.grpQTab.Name = "grpQTab";
            // 
            // grpQTabPanl
            // 
            this.grpQTabPanl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpQTabPanl.Appearance.BackColor")));
            this.grpQTabPanl.Appearance.Options.UseBackColor = true;
            this.grpQTabPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpQTabPanl.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.grpQTabPanl, "grpQTabPanl");
            this.grpQTabPanl.Name = "grpQTabPanl";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.chkTransformQuery, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // chkTransformQuery
            // 
            resources.ApplyResources(this.chkTransformQuery, "chkTransformQuery");
            this.chkTransformQuery.Name = "chkTransformQuery";
            this.chkTransformQuery.Properties.Caption = resources.GetString("chkTransformQuery.Properties.Caption");
            // 
            // lblRedMsg3
            // 
            resources.ApplyResources(this.lblRedMsg3, "lblRedMsg3");
            this.lblRedMsg3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg3.Appearance.BackColor")));
            this.lblRedMsg3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg3.Appearance.ForeColor")));
            this.lblRedMsg3.Name = "lblRedMsg3";
            // 
            // grpVTab
            // 
            this.grpVTab.Appearance.Options.UseFont = true;
            this.grpVTab.Controls.Add(this.grpVTabPanl);
            resources.ApplyResources(this.grpVTab, "grpVTab");
            this.grpVTab.Name = "grpVTab";
            // 
            // grpVTabPanl
            // 
            this.grpVTabPanl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpVTabPanl.Appearance.BackColor")));
            this.grpVTabPanl.Appearance.Options.UseBackColor = true;
            this.grpVTabPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpVTabPanl.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.grpVTabPanl, "grpVTabPanl");
            this.grpVTabPanl.Name = "grpVTabPanl";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chkTransformView, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.speMergeLevel, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTransLevel, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // chkTransformView
            // 
            resources.ApplyResources(this.chkTransformView, "chkTransformView");
            this.chkTransformView.Name = "chkTransformView";
            this.chkTransformView.Properties.Caption = resources.GetString("chkTransformView.Properties.Caption");
            this.chkTransformView.CheckedChanged += new System.EventHandler(this.chkTransformView_CheckedChanged);
            // 
            // speMergeLevel
            // 
            resources.ApplyResources(this.speMergeLevel, "speMergeLevel");
            this.speMergeLevel.Name = "speMergeLevel";
            this.speMergeLevel.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speMergeLevel.Properties.AppearanceDisabled.Font")));
            this.speMergeLevel.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speMergeLevel.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speMergeLevel.Properties.AppearanceFocused.Font")));
            this.speMergeLevel.Properties.AppearanceFocused.Options.UseFont = true;
            this.speMergeLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speMergeLevel.Properties.IsFloatValue = false;
            this.speMergeLevel.Properties.Mask.EditMask = resources.GetString("speMergeLevel.Properties.Mask.EditMask");
            // 
            // lblTransLevel
            // 
            resources.ApplyResources(this.lblTransLevel, "lblTransLevel");
            this.lblTransLevel.Name = "lblTransLevel";
            // 
            // lblRedMsg2
            // 
            resources.ApplyResources(this.lblRedMsg2, "lblRedMsg2");
            this.lblRedMsg2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg2.Appearance.BackColor")));
            this.lblRedMsg2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg2.Appearance.ForeColor")));
            this.lblRedMsg2.Name = "lblRedMsg2";
            // 
            // grpTTab
            // 
            this.grpTTab.Appearance.Options.UseFont = true;
            this.grpTTab.Controls.Add(this.grpTTabPanl);
            resources.ApplyResources(this.grpTTab, "grpTTab");
            this.grpTTab.Name = "grpTTab";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkAllHintsToTable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkTempTableGen, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // chkAllHintsToTable
            // 
            resources.ApplyResources(this.chkAllHintsToTable, "chkAllHintsToTable");
            this.chkAllHintsToTable.Name = "chkAllHintsToTable";
            this.chkAllHintsToTable.Properties.Caption = resources.GetString("chkAllHintsToTable.Properties.Caption");
            // 
            // chkTempTableGen
            // 
            resources.ApplyResources(this.chkTempTableGen, "chkTempTableGen");
            this.chkTempTableGen.Name = "chkTempTableGen";
            this.chkTempTableGen.Properties.Caption = resources.GetString("chkTempTableGen.Properties.Caption");
            this.chkTempTableGen.CheckedChanged += new System.EventHandler(this.chkTempTableGen_CheckedChanged);
            // 
            // grpTTabPanl
            // 
            this.grpTTabPanl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpTTabPanl.Appearance.BackColor")));
            this.grpTTabPanl.Appearance.Options.UseBackColor = true;
            this.grpTTabPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpTTabPanl.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grpTTabPanl, "grpTTabPanl");
            this.grpTTabPanl.Name = "grpTTabPanl";
            // 
            // lblRedMsg1
            // 
            resources.ApplyResources(this.lblRedMsg1, "lblRedMsg1");
            this.lblRedMsg1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg1.Appearance.BackColor")));
            this.lblRedMsg1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg1.Appearance.ForeColor")));
            this.lblRedMsg1.Name = "lblRedMsg1";
            // 
            // pnlTTab
            // 
            this.pnlTTab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTTab.Controls.Add(this.lblRedMsg1);
            this.pnlTTab.Controls.Add(this.grpTTab);
            resources.ApplyResources(this.pnlTTab, "pnlTTab");
            this.pnlTTab.Name = "pnlTTab";
            // 
            // pnlVTab
            // 
            this.pnlVTab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVTab.Controls.Add(this.lblRedMsg2);
            this.pnlVTab.Controls.Add(this.grpVTab);
            resources.ApplyResources(this.pnlVTab, "pnlVTab");
            this.pnlVTab.Name = "pnlVTab";
            // 
            // pnlQTab
            // 
            this.pnlQTab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQTab.Controls.Add(this.lblRedMsg3);
            this.pnlQTab.Controls.Add(this.grpQTab);
            resources.ApplyResources(this.pnlQTab, "pnlQTab");
            this.pnlQTab.Name = "pnlQTab";
            // 
            // pnlJTab
            // 
            this.pnlJTab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlJTab.Controls.Add(this.lblRedMsg4);
            this.pnlJTab.Controls.Add(this.grpJTab);
            resources.ApplyResources(this.pnlJTab, "pnlJTab");
            this.pnlJTab.Name = "pnlJTab";
            // 
            // ucPrefOptOpt
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefOptOpt.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ucPrefOptOpt";
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpJTab)).EndInit();
            this.grpJTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpJTabPanl)).EndInit();
            this.grpJTabPanl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgpGenerateSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQTab)).EndInit();
            this.grpQTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpQTabPanl)).EndInit();
            this.grpQTabPanl.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTransformQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpVTab)).EndInit();
            this.grpVTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpVTabPanl)).EndInit();
            this.grpVTabPanl.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransformView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMergeLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTTab)).EndInit();
            this.grpTTab.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAllHintsToTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTempTableGen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTTabPanl)).EndInit();
            this.grpTTabPanl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTTab)).EndInit();
            this.pnlTTab.ResumeLayout(false);
            this.pnlTTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVTab)).EndInit();
            this.pnlVTab.ResumeLayout(false);
            this.pnlVTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQTab)).EndInit();
            this.pnlQTab.ResumeLayout(false);
            this.pnlQTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlJTab)).EndInit();
            this.pnlJTab.ResumeLayout(false);
            this.pnlJTab.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    } /* class */
}

namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucPrefIdexOpt
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region TParaIdx dependent GUI item
        private DevExpress.XtraEditors.GroupControl grpOpt;
        private DevExpress.XtraEditors.GroupControl grpIndexPrefix;
        private DevExpress.XtraEditors.GroupControl grpQuo;
        private DevExpress.XtraEditors.TextEdit edtIndexNamePrefix;
        private DevExpress.XtraEditors.SpinEdit speIdxQuotedIdOptionta;
        private DevExpress.XtraEditors.SpinEdit speIdxQuota;
        private DevExpress.XtraEditors.SpinEdit speAdviseIndex;
        private DevExpress.XtraEditors.SpinEdit speCompositeIndex;
        private DevExpress.XtraEditors.SpinEdit speMaxRows;
        private DevExpress.XtraEditors.SpinEdit speMinRows;
        private DevExpress.XtraEditors.SpinEdit speTopPercent;
        private DevExpress.XtraEditors.CheckEdit chkEvaluateColumn;
        #endregion 
        private DevExpress.XtraEditors.LabelControl lblIndexPrefix;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.HelpProvider hpIndexOption;
        private DevExpress.XtraEditors.LabelControl lblRedMsg1;
        private DevExpress.XtraEditors.LabelControl lblRedMsg2;

        private DevExpress.XtraEditors.PanelControl pnlIndexPrefix;
        private DevExpress.XtraEditors.PanelControl pnlQuo;
        private DevExpress.XtraEditors.PanelControl pnlOpt;

        private DevExpress.XtraEditors.PanelControl grpQuoPanl;
        private DevExpress.XtraEditors.PanelControl grpOptPanl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefIdexOpt));
            this.grpOpt = new DevExpress.XtraEditors.GroupControl();
            this.grpOptPanl = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.speAdviseIndex = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.speCompositeIndex = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.speMaxRows = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.speMinRows = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.speTopPercent = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.chkEvaluateColumn = new DevExpress.XtraEditors.CheckEdit();
            this.lblRedMsg1 = new DevExpress.XtraEditors.LabelControl();
            this.grpQuo = new DevExpress.XtraEditors.GroupControl();
            this.grpQuoPanl = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.speIdxQuotedIdOptionta = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.speIdxQuota = new DevExpress.XtraEditors.SpinEdit();
            this.lblRedMsg2 = new DevExpress.XtraEditors.LabelControl();
            this.grpIndexPrefix = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIndexPrefix = new DevExpress.XtraEditors.LabelControl();
            this.edtIndexNamePrefix = new DevExpress.XtraEditors.TextEdit();
            this.hpIndexOption = new System.Windows.Forms.HelpProvider();
            this.pnlOpt = new DevExpress.XtraEditors.PanelControl();
            this.pnlQuo = new DevExpress.XtraEditors.PanelControl();
            this.pnlIndexPrefix = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOpt)).BeginInit();
            this.grpOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptPanl)).BeginInit();
            this.grpOptPanl.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speAdviseIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCompositeIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMaxRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMinRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTopPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEvaluateColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuo)).BeginInit();
            this.grpQuo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuoPanl)).BeginInit();
            this.grpQuoPanl.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speIdxQuotedIdOptionta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speIdxQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexPrefix)).BeginInit();
            this.grpIndexPrefix.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtIndexNamePrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOpt)).BeginInit();
            this.pnlOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuo)).BeginInit();
            this.pnlQuo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexPrefix)).BeginInit();
            this.pnlIndexPrefix.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpContent.Controls.Add(this.pnlIndexPrefix);
            this.grpContent.Controls.Add(this.pnlQuo);
            this.grpContent.Controls.Add(this.pnlOpt);
            resources.ApplyResources(this.grpContent, "grpContent");
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            this.pnlSpace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            // 
            // grpOpt
            // 
            this.grpOpt.Controls.Add(this.grpOptPanl);
            resources.ApplyResources(this.grpOpt, "grpOpt");
            this.grpOpt.Name = "grpOpt";
            // 
            // grpOptPanl
            // 
            this.grpOptPanl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpOptPanl.Appearance.BackColor")));
            this.grpOptPanl.Appearance.Options.UseBackColor = true;
            this.grpOptPanl.Appearance.Options.UseFont = true;
            this.grpOptPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpOptPanl.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.grpOptPanl, "grpOptPanl");
            this.grpOptPanl.Name = "grpOptPanl";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.speAdviseIndex, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.speCompositeIndex, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.speMaxRows, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.speMinRows, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.speTopPercent, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkEvaluateColumn, 0, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // speAdviseIndex
            // 
            resources.ApplyResources(this.speAdviseIndex, "speAdviseIndex");
            this.speAdviseIndex.Name = "speAdviseIndex";
            this.speAdviseIndex.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speAdviseIndex.Properties.AppearanceDisabled.Font")));
            this.speAdviseIndex.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speAdviseIndex.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speAdviseIndex.Properties.AppearanceFocused.Font")));
            this.speAdviseIndex.Properties.AppearanceFocused.Options.UseFont = true;
            this.speAdviseIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speAdviseIndex.Properties.IsFloatValue = false;
            this.speAdviseIndex.Properties.Mask.EditMask = resources.GetString("speAdviseIndex.Properties.Mask.EditMask");
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // speCompositeIndex
            // 
            resources.ApplyResources(this.speCompositeIndex, "speCompositeIndex");
            this.speCompositeIndex.Name = "speCompositeIndex";
            this.speCompositeIndex.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speCompositeIndex.Properties.AppearanceDisabled.Font")));
            this.speCompositeIndex.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speCompositeIndex.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speCompositeIndex.Properties.AppearanceFocused.Font")));
            this.speCompositeIndex.Properties.AppearanceFocused.Options.UseFont = true;
            this.speCompositeIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCompositeIndex.Properties.IsFloatValue = false;
            this.speCompositeIndex.Properties.Mask.EditMask = resources.GetString("speCompositeIndex.Properties.Mask.EditMask");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // speMaxRows
            // 
            resources.ApplyResources(this.speMaxRows, "speMaxRows");
            this.speMaxRows.Name = "speMaxRows";
            this.speMaxRows.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speMaxRows.Properties.AppearanceDisabled.Font")));
            this.speMaxRows.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speMaxRows.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speMaxRows.Properties.AppearanceFocused.Font")));
            this.speMaxRows.Properties.AppearanceFocused.Options.UseFont = true;
            this.speMaxRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speMaxRows.Properties.IsFloatValue = false;
            this.speMaxRows.Properties.Mask.EditMask = resources.GetString("speMaxRows.Properties.Mask.EditMask");
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // speMinRows
            // 
            resources.ApplyResources(this.speMinRows, "speMinRows");
            this.speMinRows.Name = "speMinRows";
            this.speMinRows.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speMinRows.Properties.AppearanceDisabled.Font")));
            this.speMinRows.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speMinRows.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speMinRows.Properties.AppearanceFocused.Font")));
            this.speMinRows.Properties.AppearanceFocused.Options.UseFont = true;
            this.speMinRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speMinRows.Properties.IsFloatValue = false;
            this.speMinRows.Properties.Mask.EditMask = resources.GetString("speMinRows.Properties.Mask.EditMask");
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // speTopPercent
            // 
            resources.ApplyResources(this.speTopPercent, "speTopPercent");
            this.speTopPercent.Name = "speTopPercent";
            this.speTopPercent.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speTopPercent.Properties.AppearanceDisabled.Font")));
            this.speTopPercent.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speTopPercent.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speTopPercent.Properties.AppearanceFocused.Font")));
            this.speTopPercent.Properties.AppearanceFocused.Options.UseFont = true;
            this.speTopPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speTopPercent.Properties.IsFloatValue = false;
            this.speTopPercent.Properties.Mask.EditMask = resources.GetString("speTopPercent.Properties.Mask.EditMask");
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // chkEvaluateColumn
            // 
            resources.ApplyResources(this.chkEvaluateColumn, "chkEvaluateColumn");
            this.chkEvaluateColumn.Name = "chkEvaluateColumn";
            this.chkEvaluateColumn.Properties.Caption = resources.GetString("chkEvaluateColumn.Properties.Caption");
            // 
            // lblRedMsg1
            // 
            resources.ApplyResources(this.lblRedMsg1, "lblRedMsg1");
            this.lblRedMsg1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg1.Appearance.BackColor")));
            this.lblRedMsg1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg1.Appearance.ForeColor")));
            this.lblRedMsg1.Name = "lblRedMsg1";
            // 
            // grpQuo
            // 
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
            this.grpQuoPanl.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.grpQuoPanl, "grpQuoPanl");
            this.grpQuoPanl.Name = "grpQuoPanl";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.speIdxQuotedIdOptionta, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.speIdxQuota, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // speIdxQuotedIdOptionta
            // 
            resources.ApplyResources(this.speIdxQuotedIdOptionta, "speIdxQuotedIdOptionta");
            this.speIdxQuotedIdOptionta.Name = "speIdxQuotedIdOptionta";
            this.speIdxQuotedIdOptionta.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speIdxQuotedIdOptionta.Properties.AppearanceDisabled.Font")));
            this.speIdxQuotedIdOptionta.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speIdxQuotedIdOptionta.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speIdxQuotedIdOptionta.Properties.AppearanceFocused.Font")));
            this.speIdxQuotedIdOptionta.Properties.AppearanceFocused.Options.UseFont = true;
            this.speIdxQuotedIdOptionta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speIdxQuotedIdOptionta.Properties.IsFloatValue = false;
            this.speIdxQuotedIdOptionta.Properties.Mask.EditMask = resources.GetString("speIdxQuotedIdOptionta.Properties.Mask.EditMask");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // speIdxQuota
            // 
            resources.ApplyResources(this.speIdxQuota, "speIdxQuota");
            this.speIdxQuota.Name = "speIdxQuota";
            this.speIdxQuota.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speIdxQuota.Properties.AppearanceDisabled.Font")));
            this.speIdxQuota.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speIdxQuota.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speIdxQuota.Properties.AppearanceFocused.Font")));
            this.speIdxQuota.Properties.AppearanceFocused.Options.UseFont = true;
            this.speIdxQuota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speIdxQuota.Properties.IsFloatValue = false;
            this.speIdxQuota.Properties.Mask.EditMask = resources.GetString("speIdxQuota.Properties.Mask.EditMask");
            // 
            // lblRedMsg2
            // 
            resources.ApplyResources(this.lblRedMsg2, "lblRedMsg2");
            this.lblRedMsg2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg2.Appearance.BackColor")));
            this.lblRedMsg2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRedMsg2.Appearance.ForeColor")));
            this.lblRedMsg2.Name = "lblRedMsg2";
            // 
            // grpIndexPrefix
            // 
            this.grpIndexPrefix.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grpIndexPrefix, "grpIndexPrefix");
            this.grpIndexPrefix.Name = "grpIndexPrefix";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblIndexPrefix, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtIndexNamePrefix, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblIndexPrefix
            // 
            resources.ApplyResources(this.lblIndexPrefix, "lblIndexPrefix");
            this.lblIndexPrefix.Name = "lblIndexPrefix";
            // 
            // edtIndexNamePrefix
            // 
            resources.ApplyResources(this.edtIndexNamePrefix, "edtIndexNamePrefix");
            this.edtIndexNamePrefix.Name = "edtIndexNamePrefix";
            this.edtIndexNamePrefix.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtIndexNamePrefix.Properties.Appearance.Font")));
            this.edtIndexNamePrefix.Properties.Appearance.Options.UseFont = true;
            this.edtIndexNamePrefix.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("edtIndexNamePrefix.Properties.AppearanceDisabled.Font")));
            this.edtIndexNamePrefix.Properties.AppearanceDisabled.Options.UseFont = true;
            this.edtIndexNamePrefix.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("edtIndexNamePrefix.Properties.AppearanceFocused.Font")));
            this.edtIndexNamePrefix.Properties.AppearanceFocused.Options.UseFont = true;
            // 
            // pnlOpt
            // 
            this.pnlOpt.Appearance.Options.UseFont = true;
            this.pnlOpt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOpt.Controls.Add(this.lblRedMsg1);
            this.pnlOpt.Controls.Add(this.grpOpt);
            resources.ApplyResources(this.pnlOpt, "pnlOpt");
            this.pnlOpt.Name = "pnlOpt";
            // 
            // pnlQuo
            // 
            this.pnlQuo.Appearance.Options.UseFont = true;
            this.pnlQuo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuo.Controls.Add(this.lblRedMsg2);
            this.pnlQuo.Controls.Add(this.grpQuo);
            resources.ApplyResources(this.pnlQuo, "pnlQuo");
            this.pnlQuo.Name = "pnlQuo";
            // 
            // pnlIndexPrefix
            // 
            this.pnlIndexPrefix.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlIndexPrefix.Appearance.Font")));
            this.pnlIndexPrefix.Appearance.Options.UseFont = true;
            this.pnlIndexPrefix.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlIndexPrefix.Controls.Add(this.grpIndexPrefix);
            resources.ApplyResources(this.pnlIndexPrefix, "pnlIndexPrefix");
            this.pnlIndexPrefix.Name = "pnlIndexPrefix";
            // 
            // ucPrefIdexOpt
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefIdexOpt.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ucPrefIdexOpt";
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOpt)).EndInit();
            this.grpOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOptPanl)).EndInit();
            this.grpOptPanl.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speAdviseIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCompositeIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMaxRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMinRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTopPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEvaluateColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuo)).EndInit();
            this.grpQuo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpQuoPanl)).EndInit();
            this.grpQuoPanl.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speIdxQuotedIdOptionta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speIdxQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexPrefix)).EndInit();
            this.grpIndexPrefix.ResumeLayout(false);
            this.grpIndexPrefix.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtIndexNamePrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOpt)).EndInit();
            this.pnlOpt.ResumeLayout(false);
            this.pnlOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuo)).EndInit();
            this.pnlQuo.ResumeLayout(false);
            this.pnlQuo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexPrefix)).EndInit();
            this.pnlIndexPrefix.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

using System;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucSQLLabDesc
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.CheckEdit chkSetRewriteAsDefault;
        private DevExpress.XtraEditors.CheckEdit chkSetBaselineAsDefault;
        private DevExpress.XtraEditors.LabelControl lblGuide;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.CheckEdit chkNotShowDescPage;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.HyperLinkEdit lnkOpenASavedSession;
        private DevExpress.XtraEditors.SimpleButton btnCreateSQLRewrite;
        private DevExpress.XtraEditors.SimpleButton btnCreatePlanControl;
        private DevExpress.XtraEditors.GroupControl grpSQLLabDescIntro;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.HyperLinkEdit lnkRewriteInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblRewriteDesc;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private DevExpress.XtraEditors.HyperLinkEdit lnkBaselineInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lblBaselineDesc;
        private System.Windows.Forms.HelpProvider hpDesc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        #region delegate functions & events...
        public event ZenmeMex.Common.delegate_General Desc_CreateNewLab_Rewrite;
        public event ZenmeMex.Common.delegate_General Desc_CreateNewLab_PlanGuide;
        public event ZenmeMex.Common.delegate_General Desc_LoadSavedSessions;

        public ucSQLLabDesc()
        {
            this.InitializeComponent();
            if(!this.DesignMode)
                this.SetUIDefault();
        }
        private void OnCreateNewRewriteSession()
        {
            if(null != Desc_CreateNewLab_Rewrite)
                Desc_CreateNewLab_Rewrite();
        }
        private void OnCreateNewPlanGuideSession()
        {
            if(null != Desc_CreateNewLab_PlanGuide)
                Desc_CreateNewLab_PlanGuide();
        }
        private void OnOpenSessionsList()
        {
            if(null != Desc_LoadSavedSessions)
                Desc_LoadSavedSessions();
        }
        #endregion

        internal void SetUIDefault()
        {
            chkNotShowDescPage.Checked = !TParaSQLab.Instance.ShowCreateSessionDesc;
            switch(TParaSQLab.Instance.DefaultCreateTuningSessionMode)
            {
                case ZenmeMex.SQLSvr.Business.Common.LabMode.PlanControl:
                    this.chkSetBaselineAsDefault.Checked = true;
                    break;
                case ZenmeMex.SQLSvr.Business.Common.LabMode.SQLRewrite:
                    this.chkSetRewriteAsDefault.Checked = true;
                    break;
            }
        }

        private void lnkBaselineInfo_Click(object sender, EventArgs e)
        {
            ZenmeMex.SQLSvr.Common.TSqlsvrCommon.ShowSqlHelpTopic(this,(int)ZenmeMex.SQLSvr.Common.HelpTopics.PlanControlDesc );
        }//lnkBaselineInfo_Click

        private void lnkRewriteInfo_Click(object sender, EventArgs e)
        {
            ZenmeMex.SQLSvr.Common.TSqlsvrCommon.ShowSqlHelpTopic(this,(int)ZenmeMex.SQLSvr.Common.HelpTopics.SQLRewriteDesc );
        }

        private void chkSetBaselineAsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if(chkSetBaselineAsDefault.Checked)
            {
                TParaSQLab.Instance.DefaultCreateTuningSessionMode = ZenmeMex.SQLSvr.Business.Common.LabMode.PlanControl;
                this.pictureEdit1.EditValue = ZenmeMex.SQLSvr.SQLLab.Properties.Resources.Welcome_DefaultSession_planControl;
                this.pictureEdit1.Refresh();
            }
        }//chkSetBaselineAsDefault_CheckedChanged

        private void chkSetRewriteAsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if(chkSetRewriteAsDefault.Checked)
            {
                TParaSQLab.Instance.DefaultCreateTuningSessionMode = ZenmeMex.SQLSvr.Business.Common.LabMode.SQLRewrite;
                this.pictureEdit1.EditValue = ZenmeMex.SQLSvr.SQLLab.Properties.Resources.Welcome_DefaultSession;
                this.pictureEdit1.Refresh();
            }
        }//chkSetRewriteAsDefault_CheckedChanged

        private void chkNotShowDescPage_CheckedChanged(object sender, EventArgs e)
        {
            TParaSQLab.Instance.ShowCreateSessionDesc  = !(chkNotShowDescPage.Checked);
        }

        private void lnkNewRewrite_Click(object sender, EventArgs e)
        {
            this.OnCreateNewRewriteSession();
        }

        private void lnkNewBaseline_Click(object sender, EventArgs e)
        {
            this.OnCreateNewPlanGuideSession();
        }

        private void lnkOpenASavedSession_Click(object sender, EventArgs e)
        {
            this.OnOpenSessionsList();
        }

        private void ucSQLLabDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ZenmeMex.SQLSvr.Common.TSqlsvrCommon.ShowSqlHelpTopic(this,(int)ZenmeMex.SQLSvr.Common.HelpTopics.OptimizationDesc);
            }
        }

        private void btnCreatePlanControl_Click(object sender, EventArgs e)
        {
            this.OnCreateNewPlanGuideSession();
        }

        private void btnCreateSQLRewrite_Click(object sender, EventArgs e)
        {
            this.OnCreateNewRewriteSession();
        }

        private void initHelp()
        {
            hpDesc.HelpNamespace = ZenmeMex.SQLSvr.Common.TSqlsvrCommon.GetSqlHelpFile();
            ZenmeMex.SQLSvr.Common.THelpFile.AssignHelpTopic(hpDesc, (Control)this, ZenmeMex.SQLSvr.Common.HelpTopics.TuningSessionOverview);
        }

        private void ucSQLLabDesc_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
                initHelp();
        }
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabDesc));
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.chkSetRewriteAsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.chkSetBaselineAsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.lblGuide = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.chkNotShowDescPage = new DevExpress.XtraEditors.CheckEdit();
            this.lnkOpenASavedSession = new DevExpress.XtraEditors.HyperLinkEdit();
            this.btnCreateSQLRewrite = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreatePlanControl = new DevExpress.XtraEditors.SimpleButton();
            this.grpSQLLabDescIntro = new DevExpress.XtraEditors.GroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lnkBaselineInfo = new DevExpress.XtraEditors.HyperLinkEdit();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBaselineDesc = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lnkRewriteInfo = new DevExpress.XtraEditors.HyperLinkEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRewriteDesc = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.hpDesc = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetRewriteAsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetBaselineAsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotShowDescPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkOpenASavedSession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLLabDescIntro)).BeginInit();
            this.grpSQLLabDescIntro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkBaselineInfo.Properties)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRewriteInfo.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "qso_open.png");
            // 
            // chkSetRewriteAsDefault
            // 
            this.chkSetRewriteAsDefault.EditValue = true;
            this.chkSetRewriteAsDefault.Location = new System.Drawing.Point(24, 55);
            this.chkSetRewriteAsDefault.Margin = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.chkSetRewriteAsDefault.Name = "chkSetRewriteAsDefault";
            this.chkSetRewriteAsDefault.Properties.Caption = "Set &SQL Rewrite as default session type";
            this.chkSetRewriteAsDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSetRewriteAsDefault.Properties.RadioGroupIndex = 0;
            this.chkSetRewriteAsDefault.Size = new System.Drawing.Size(221, 19);
            this.chkSetRewriteAsDefault.TabIndex = 10;
            this.chkSetRewriteAsDefault.CheckedChanged += new System.EventHandler(this.chkSetRewriteAsDefault_CheckedChanged);
            // 
            // chkSetBaselineAsDefault
            // 
            this.chkSetBaselineAsDefault.Location = new System.Drawing.Point(24, 80);
            this.chkSetBaselineAsDefault.Margin = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.chkSetBaselineAsDefault.Name = "chkSetBaselineAsDefault";
            this.chkSetBaselineAsDefault.Properties.Caption = "Set &Plan Control as default session type";
            this.chkSetBaselineAsDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSetBaselineAsDefault.Properties.RadioGroupIndex = 0;
            this.chkSetBaselineAsDefault.Size = new System.Drawing.Size(240, 19);
            this.chkSetBaselineAsDefault.TabIndex = 15;
            this.chkSetBaselineAsDefault.TabStop = false;
            this.chkSetBaselineAsDefault.CheckedChanged += new System.EventHandler(this.chkSetBaselineAsDefault_CheckedChanged);
            // 
            // lblGuide
            // 
            this.lblGuide.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblGuide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGuide.Location = new System.Drawing.Point(3, 3);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(309, 46);
            this.lblGuide.TabIndex = 16;
            this.lblGuide.Text = "Click the arrow beside Create Session and select a session type to create a new optimization session.";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.Welcome_DefaultSession;
            this.pictureEdit1.Location = new System.Drawing.Point(371, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.tableLayoutPanel2.SetRowSpan(this.pictureEdit1, 4);
            this.pictureEdit1.Size = new System.Drawing.Size(294, 143);
            this.pictureEdit1.TabIndex = 17;
            // 
            // chkNotShowDescPage
            // 
            this.chkNotShowDescPage.Location = new System.Drawing.Point(3, 117);
            this.chkNotShowDescPage.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.chkNotShowDescPage.Name = "chkNotShowDescPage";
            this.chkNotShowDescPage.Properties.Caption = "&Create a new default session instead of showing this page.";
            this.chkNotShowDescPage.Size = new System.Drawing.Size(362, 19);
            this.chkNotShowDescPage.TabIndex = 18;
            this.chkNotShowDescPage.CheckedChanged += new System.EventHandler(this.chkNotShowDescPage_CheckedChanged);
            // 
            // lnkOpenASavedSession
            // 
            this.lnkOpenASavedSession.EditValue = "Open a saved session";
            this.lnkOpenASavedSession.Location = new System.Drawing.Point(45, 282);
            this.lnkOpenASavedSession.Name = "lnkOpenASavedSession";
            this.lnkOpenASavedSession.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkOpenASavedSession.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lnkOpenASavedSession.Properties.Appearance.Options.UseBackColor = true;
            this.lnkOpenASavedSession.Properties.Appearance.Options.UseForeColor = true;
            this.lnkOpenASavedSession.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkOpenASavedSession.Size = new System.Drawing.Size(116, 18);
            this.lnkOpenASavedSession.TabIndex = 23;
            this.lnkOpenASavedSession.Click += new System.EventHandler(this.lnkOpenASavedSession_Click);
            // 
            // btnCreateSQLRewrite
            // 
            this.btnCreateSQLRewrite.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCreateSQLRewrite.Appearance.Options.UseFont = true;
            this.btnCreateSQLRewrite.Location = new System.Drawing.Point(23, 54);
            this.btnCreateSQLRewrite.LookAndFeel.SkinName = "Blue";
            this.btnCreateSQLRewrite.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCreateSQLRewrite.Name = "btnCreateSQLRewrite";
            this.btnCreateSQLRewrite.Size = new System.Drawing.Size(94, 49);
            this.btnCreateSQLRewrite.TabIndex = 24;
            this.btnCreateSQLRewrite.Text = "SQL Rewrite";
            this.btnCreateSQLRewrite.ToolTip = "Open New SQL Rewrite Session";
            this.btnCreateSQLRewrite.Click += new System.EventHandler(this.btnCreateSQLRewrite_Click);
            // 
            // btnCreatePlanControl
            // 
            this.btnCreatePlanControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCreatePlanControl.Appearance.Options.UseFont = true;
            this.btnCreatePlanControl.Location = new System.Drawing.Point(23, 165);
            this.btnCreatePlanControl.LookAndFeel.SkinName = "Blue";
            this.btnCreatePlanControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCreatePlanControl.Name = "btnCreatePlanControl";
            this.btnCreatePlanControl.Size = new System.Drawing.Size(94, 49);
            this.btnCreatePlanControl.TabIndex = 25;
            this.btnCreatePlanControl.Text = "Plan Control";
            this.btnCreatePlanControl.ToolTip = "Open New Plan Control Session";
            this.btnCreatePlanControl.Click += new System.EventHandler(this.btnCreatePlanControl_Click);
            // 
            // grpSQLLabDescIntro
            // 
            this.grpSQLLabDescIntro.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSQLLabDescIntro.AppearanceCaption.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpSQLLabDescIntro.AppearanceCaption.Options.UseFont = true;
            this.grpSQLLabDescIntro.AppearanceCaption.Options.UseForeColor = true;
            this.grpSQLLabDescIntro.Controls.Add(this.panelControl2);
            this.grpSQLLabDescIntro.Controls.Add(this.panelControl1);
            this.grpSQLLabDescIntro.Controls.Add(this.btnCreatePlanControl);
            this.grpSQLLabDescIntro.Controls.Add(this.btnCreateSQLRewrite);
            this.grpSQLLabDescIntro.Controls.Add(this.lnkOpenASavedSession);
            this.grpSQLLabDescIntro.Controls.Add(this.pictureEdit2);
            this.grpSQLLabDescIntro.Location = new System.Drawing.Point(38, 28);
            this.grpSQLLabDescIntro.LookAndFeel.SkinName = "SO_Blue";
            this.grpSQLLabDescIntro.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpSQLLabDescIntro.MinimumSize = new System.Drawing.Size(851, 0);
            this.grpSQLLabDescIntro.Name = "grpSQLLabDescIntro";
            this.grpSQLLabDescIntro.Size = new System.Drawing.Size(851, 312);
            this.grpSQLLabDescIntro.TabIndex = 24;
            this.grpSQLLabDescIntro.Text = "Select an Optimization Type to Get Started";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.flowLayoutPanel3);
            this.panelControl2.Controls.Add(this.flowLayoutPanel4);
            this.panelControl2.Location = new System.Drawing.Point(129, 161);
            this.panelControl2.LookAndFeel.SkinName = "SO_Blue";
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(699, 109);
            this.panelControl2.TabIndex = 27;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel3.Controls.Add(this.lnkBaselineInfo);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 48);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(699, 61);
            this.flowLayoutPanel3.TabIndex = 26;
            // 
            // lnkBaselineInfo
            // 
            this.lnkBaselineInfo.EditValue = "Click here for more information";
            this.lnkBaselineInfo.Location = new System.Drawing.Point(3, 3);
            this.lnkBaselineInfo.Name = "lnkBaselineInfo";
            this.lnkBaselineInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkBaselineInfo.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lnkBaselineInfo.Properties.Appearance.Options.UseBackColor = true;
            this.lnkBaselineInfo.Properties.Appearance.Options.UseForeColor = true;
            this.lnkBaselineInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkBaselineInfo.Size = new System.Drawing.Size(151, 18);
            this.lnkBaselineInfo.TabIndex = 15;
            this.lnkBaselineInfo.Click += new System.EventHandler(this.lnkBaselineInfo_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel4.Controls.Add(this.lblBaselineDesc);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(699, 109);
            this.flowLayoutPanel4.TabIndex = 25;
            // 
            // lblBaselineDesc
            // 
            this.lblBaselineDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblBaselineDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBaselineDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.SetFlowBreak(this.lblBaselineDesc, true);
            this.lblBaselineDesc.Location = new System.Drawing.Point(3, 3);
            this.lblBaselineDesc.Name = "lblBaselineDesc";
            this.lblBaselineDesc.Size = new System.Drawing.Size(696, 39);
            this.lblBaselineDesc.TabIndex = 13;
            this.lblBaselineDesc.Text = resources.GetString("lblBaselineDesc.Text");
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.flowLayoutPanel2);
            this.panelControl1.Controls.Add(this.flowLayoutPanel1);
            this.panelControl1.Location = new System.Drawing.Point(129, 50);
            this.panelControl1.LookAndFeel.SkinName = "SO_Blue";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(699, 96);
            this.panelControl1.TabIndex = 26;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.lnkRewriteInfo);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 48);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(699, 48);
            this.flowLayoutPanel2.TabIndex = 26;
            // 
            // lnkRewriteInfo
            // 
            this.lnkRewriteInfo.EditValue = "Click here for more information";
            this.lnkRewriteInfo.Location = new System.Drawing.Point(3, 3);
            this.lnkRewriteInfo.Name = "lnkRewriteInfo";
            this.lnkRewriteInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkRewriteInfo.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lnkRewriteInfo.Properties.Appearance.Options.UseBackColor = true;
            this.lnkRewriteInfo.Properties.Appearance.Options.UseForeColor = true;
            this.lnkRewriteInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkRewriteInfo.Size = new System.Drawing.Size(151, 18);
            this.lnkRewriteInfo.TabIndex = 14;
            this.lnkRewriteInfo.Click += new System.EventHandler(this.lnkRewriteInfo_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lblRewriteDesc);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(699, 96);
            this.flowLayoutPanel1.TabIndex = 25;
            // 
            // lblRewriteDesc
            // 
            this.lblRewriteDesc.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblRewriteDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblRewriteDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRewriteDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.SetFlowBreak(this.lblRewriteDesc, true);
            this.lblRewriteDesc.Location = new System.Drawing.Point(3, 3);
            this.lblRewriteDesc.Name = "lblRewriteDesc";
            this.lblRewriteDesc.Size = new System.Drawing.Size(680, 39);
            this.lblRewriteDesc.TabIndex = 12;
            this.lblRewriteDesc.Text = resources.GetString("lblRewriteDesc.Text");
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = rcImages.qso_OpenSession;
            this.pictureEdit2.Location = new System.Drawing.Point(28, 280);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ReadOnly = true;
            this.pictureEdit2.Size = new System.Drawing.Size(19, 20);
            this.pictureEdit2.TabIndex = 22;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grpSQLLabDescIntro, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(35, 25, 35, 25);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(930, 578);
            this.tableLayoutPanel1.TabIndex = 26;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblGuide, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureEdit1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkSetBaselineAsDefault, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkSetRewriteAsDefault, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkNotShowDescPage, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(38, 399);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(854, 151);
            this.tableLayoutPanel2.TabIndex = 19;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(927, 528);
            this.xtraScrollableControl1.Controls.Add(this.tableLayoutPanel1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(930, 578);
            this.xtraScrollableControl1.TabIndex = 16;
            // 
            // ucSQLLabDesc
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(223)))), ((int)(((byte)(242)))));
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "ucSQLLabDesc";
            this.Size = new System.Drawing.Size(930, 578);
            this.Load += new System.EventHandler(this.ucSQLLabDesc_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucSQLLabDesc_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.chkSetRewriteAsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetBaselineAsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotShowDescPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkOpenASavedSession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLLabDescIntro)).EndInit();
            this.grpSQLLabDescIntro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lnkBaselineInfo.Properties)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lnkRewriteInfo.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

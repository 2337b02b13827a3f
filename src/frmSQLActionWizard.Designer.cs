namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class frmSQLActionWizard
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQLActionWizard));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lcButtons = new DevExpress.XtraLayout.LayoutControl();
            this.tlpProgressMessage = new System.Windows.Forms.TableLayoutPanel();
            this.pgbProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblBarMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNext = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgressMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSimpleMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection16 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection32 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlExtraction = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblExtractionTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblExtractionContent = new DevExpress.XtraEditors.LabelControl();
            this.btnExtractionOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblExtractionIcon = new DevExpress.XtraEditors.LabelControl();
            this.tblExtractionProgress = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarExtration = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblExtrationMsg = new DevExpress.XtraEditors.LabelControl();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcButtons)).BeginInit();
            this.lcButtons.SuspendLayout();
            this.tlpProgressMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgressMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSimpleMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExtraction)).BeginInit();
            this.pnlExtraction.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblExtractionProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarExtration.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lcButtons, 0, 2);
            this.tlpMain.Controls.Add(this.pnlContent, 0, 1);
            this.tlpMain.Controls.Add(this.lblCaption, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(382, 166);
            this.tlpMain.TabIndex = 11;
            // 
            // lcButtons
            // 
            this.lcButtons.AllowCustomizationMenu = false;
            this.lcButtons.Controls.Add(this.tlpProgressMessage);
            this.lcButtons.Controls.Add(this.btnCancel);
            this.lcButtons.Controls.Add(this.lblMessage);
            this.lcButtons.Controls.Add(this.btnNext);
            this.lcButtons.Controls.Add(this.btnBack);
            this.lcButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcButtons.Location = new System.Drawing.Point(3, 106);
            this.lcButtons.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lcButtons.Name = "lcButtons";
            this.lcButtons.Root = this.lcgMain;
            this.lcButtons.Size = new System.Drawing.Size(376, 60);
            this.lcButtons.TabIndex = 3;
            this.lcButtons.Text = "layoutControl1";
            // 
            // tlpProgressMessage
            // 
            this.tlpProgressMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tlpProgressMessage.ColumnCount = 3;
            this.tlpProgressMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpProgressMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpProgressMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgressMessage.Controls.Add(this.pgbProgress, 1, 0);
            this.tlpProgressMessage.Controls.Add(this.lblBarMessage, 0, 0);
            this.tlpProgressMessage.Location = new System.Drawing.Point(403, 5);
            this.tlpProgressMessage.Name = "tlpProgressMessage";
            this.tlpProgressMessage.RowCount = 1;
            this.tlpProgressMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgressMessage.Size = new System.Drawing.Size(100, 33);
            this.tlpProgressMessage.TabIndex = 0;
            // 
            // pgbProgress
            // 
            this.pgbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbProgress.EditValue = 0;
            this.pgbProgress.Location = new System.Drawing.Point(96, 7);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Properties.LookAndFeel.SkinName = "Caramel";
            this.pgbProgress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pgbProgress.Size = new System.Drawing.Size(134, 18);
            this.pgbProgress.TabIndex = 0;
            // 
            // lblBarMessage
            // 
            this.lblBarMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarMessage.Location = new System.Drawing.Point(3, 10);
            this.lblBarMessage.Name = "lblBarMessage";
            this.lblBarMessage.Size = new System.Drawing.Size(87, 13);
            this.lblBarMessage.TabIndex = 1;
            this.lblBarMessage.Text = "Progress message";
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidthInLayoutControl = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(576, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 22);
            this.btnCancel.StyleController = this.lcButtons;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "   Cancel   ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(115, 15);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(284, 13);
            this.lblMessage.StyleController = this.lcButtons;
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Tag = "Design time test message when it is so long. Blah blah blah.";
            this.lblMessage.Text = "Design time test message when it is so long. Blah blah blah.";
            // 
            // btnNext
            // 
            this.btnNext.AutoWidthInLayoutControl = true;
            this.btnNext.Location = new System.Drawing.Point(507, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(61, 22);
            this.btnNext.StyleController = this.lcButtons;
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "      OK      ";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.AutoWidthInLayoutControl = true;
            this.btnBack.Location = new System.Drawing.Point(5, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(106, 22);
            this.btnBack.StyleController = this.lcButtons;
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Select another SQL ";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lcgMain
            // 
            this.lcgMain.CustomizationFormText = "layoutControlGroup1";
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBack,
            this.lciNext,
            this.lciCancel,
            this.lciProgressMessage,
            this.lciSimpleMessage});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "lcgMain";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lcgMain.Size = new System.Drawing.Size(642, 43);
            this.lcgMain.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgMain.Text = "lcgMain";
            this.lcgMain.TextVisible = false;
            // 
            // lciBack
            // 
            this.lciBack.Control = this.btnBack;
            this.lciBack.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciBack.CustomizationFormText = "layoutControlItem1";
            this.lciBack.Location = new System.Drawing.Point(0, 0);
            this.lciBack.Name = "lciBack";
            this.lciBack.Size = new System.Drawing.Size(110, 37);
            this.lciBack.Text = "lciBack";
            this.lciBack.TextSize = new System.Drawing.Size(0, 0);
            this.lciBack.TextToControlDistance = 0;
            this.lciBack.TextVisible = false;
            this.lciBack.TrimClientAreaToControl = false;
            // 
            // lciNext
            // 
            this.lciNext.Control = this.btnNext;
            this.lciNext.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciNext.CustomizationFormText = "layoutControlItem2";
            this.lciNext.Location = new System.Drawing.Point(502, 0);
            this.lciNext.Name = "lciNext";
            this.lciNext.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 4, 2, 2);
            this.lciNext.Size = new System.Drawing.Size(67, 37);
            this.lciNext.Text = "lciNext";
            this.lciNext.TextSize = new System.Drawing.Size(0, 0);
            this.lciNext.TextToControlDistance = 0;
            this.lciNext.TextVisible = false;
            this.lciNext.TrimClientAreaToControl = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.btnCancel;
            this.lciCancel.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciCancel.CustomizationFormText = "lciCancel";
            this.lciCancel.Location = new System.Drawing.Point(569, 0);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.lciCancel.Size = new System.Drawing.Size(67, 37);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            this.lciCancel.TrimClientAreaToControl = false;
            // 
            // lciProgressMessage
            // 
            this.lciProgressMessage.Control = this.tlpProgressMessage;
            this.lciProgressMessage.CustomizationFormText = "layoutControlItem3";
            this.lciProgressMessage.Location = new System.Drawing.Point(398, 0);
            this.lciProgressMessage.Name = "lciProgressMessage";
            this.lciProgressMessage.Size = new System.Drawing.Size(104, 37);
            this.lciProgressMessage.Text = "lciProgressMessage";
            this.lciProgressMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgressMessage.TextToControlDistance = 0;
            this.lciProgressMessage.TextVisible = false;
            // 
            // lciSimpleMessage
            // 
            this.lciSimpleMessage.Control = this.lblMessage;
            this.lciSimpleMessage.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciSimpleMessage.CustomizationFormText = "layoutControlItem1";
            this.lciSimpleMessage.Location = new System.Drawing.Point(110, 0);
            this.lciSimpleMessage.Name = "lciSimpleMessage";
            this.lciSimpleMessage.Size = new System.Drawing.Size(288, 37);
            this.lciSimpleMessage.Text = "lciSimpleMessage";
            this.lciSimpleMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciSimpleMessage.TextToControlDistance = 0;
            this.lciSimpleMessage.TextVisible = false;
            this.lciSimpleMessage.TrimClientAreaToControl = false;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(9, 28);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(364, 75);
            this.pnlContent.TabIndex = 5;
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCaption.Appearance.ImageList = this.imageCollection16;
            this.lblCaption.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblCaption.Location = new System.Drawing.Point(6, 6);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(215, 13);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "Multiple SQL found. Select a SQL to optimize.";
            // 
            // imageCollection16
            // 
            this.imageCollection16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection16.ImageStream")));
            this.imageCollection16.Images.SetKeyName(0, "qso_warning_16.png");
            // 
            // imageCollection32
            // 
            this.imageCollection32.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection32.ImageStream")));
            this.imageCollection32.Images.SetKeyName(0, "qso_warning_33.png");
            this.imageCollection32.Images.SetKeyName(1, "qso_WebBrowser_Search.png");
            // 
            // pnlExtraction
            // 
            this.pnlExtraction.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlExtraction.Controls.Add(this.tableLayoutPanel1);
            this.pnlExtraction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExtraction.Location = new System.Drawing.Point(0, 0);
            this.pnlExtraction.Name = "pnlExtraction";
            this.pnlExtraction.Size = new System.Drawing.Size(382, 166);
            this.pnlExtraction.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblExtractionTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExtractionContent, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnExtractionOk, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblExtractionIcon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tblExtractionProgress, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 166);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblExtractionTitle
            // 
            this.lblExtractionTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtractionTitle.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblExtractionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExtractionTitle.Location = new System.Drawing.Point(67, 12);
            this.lblExtractionTitle.Margin = new System.Windows.Forms.Padding(6, 12, 6, 6);
            this.lblExtractionTitle.Name = "lblExtractionTitle";
            this.lblExtractionTitle.Size = new System.Drawing.Size(122, 23);
            this.lblExtractionTitle.TabIndex = 2;
            this.lblExtractionTitle.Text = "SQL Extraction";
            // 
            // lblExtractionContent
            // 
            this.lblExtractionContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblExtractionContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExtractionContent.Location = new System.Drawing.Point(67, 47);
            this.lblExtractionContent.Margin = new System.Windows.Forms.Padding(6);
            this.lblExtractionContent.Name = "lblExtractionContent";
            this.lblExtractionContent.Size = new System.Drawing.Size(309, 26);
            this.lblExtractionContent.TabIndex = 3;
            this.lblExtractionContent.Text = "Optimize SQL supports only one SQL statement for optimization. ..";
            // 
            // btnExtractionOk
            // 
            this.btnExtractionOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtractionOk.Location = new System.Drawing.Point(298, 134);
            this.btnExtractionOk.Margin = new System.Windows.Forms.Padding(9);
            this.btnExtractionOk.Name = "btnExtractionOk";
            this.btnExtractionOk.Size = new System.Drawing.Size(75, 23);
            this.btnExtractionOk.TabIndex = 4;
            this.btnExtractionOk.Text = "OK";
            this.btnExtractionOk.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblExtractionIcon
            // 
            this.lblExtractionIcon.Appearance.ImageIndex = 1;
            this.lblExtractionIcon.Appearance.ImageList = this.imageCollection32;
            this.lblExtractionIcon.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblExtractionIcon.Location = new System.Drawing.Point(18, 18);
            this.lblExtractionIcon.Margin = new System.Windows.Forms.Padding(18, 18, 6, 18);
            this.lblExtractionIcon.Name = "lblExtractionIcon";
            this.tableLayoutPanel1.SetRowSpan(this.lblExtractionIcon, 2);
            this.lblExtractionIcon.Size = new System.Drawing.Size(37, 36);
            this.lblExtractionIcon.TabIndex = 5;
            // 
            // tblExtractionProgress
            // 
            this.tblExtractionProgress.AutoSize = true;
            this.tblExtractionProgress.ColumnCount = 2;
            this.tblExtractionProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblExtractionProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblExtractionProgress.Controls.Add(this.progressBarExtration, 1, 0);
            this.tblExtractionProgress.Controls.Add(this.lblExtrationMsg, 0, 0);
            this.tblExtractionProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblExtractionProgress.Location = new System.Drawing.Point(64, 82);
            this.tblExtractionProgress.Name = "tblExtractionProgress";
            this.tblExtractionProgress.RowCount = 1;
            this.tblExtractionProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblExtractionProgress.Size = new System.Drawing.Size(315, 40);
            this.tblExtractionProgress.TabIndex = 6;
            // 
            // progressBarExtration
            // 
            this.progressBarExtration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarExtration.EditValue = 0;
            this.progressBarExtration.Location = new System.Drawing.Point(143, 11);
            this.progressBarExtration.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.progressBarExtration.Name = "progressBarExtration";
            this.progressBarExtration.Properties.LookAndFeel.SkinName = "Caramel";
            this.progressBarExtration.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBarExtration.Size = new System.Drawing.Size(163, 18);
            this.progressBarExtration.TabIndex = 1;
            // 
            // lblExtrationMsg
            // 
            this.lblExtrationMsg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExtrationMsg.Location = new System.Drawing.Point(3, 14);
            this.lblExtrationMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.lblExtrationMsg.Name = "lblExtrationMsg";
            this.lblExtrationMsg.Size = new System.Drawing.Size(134, 13);
            this.lblExtrationMsg.TabIndex = 0;
            this.lblExtrationMsg.Text = "Scanning SQL - 0 SQL found";
            // 
            // frmSQLActionWizard
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(382, 166);
            this.Controls.Add(this.pnlExtraction);
            this.Controls.Add(this.tlpMain);
            this.Name = "frmSQLActionWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Selector";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSQLActionWizard_FormClosed);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcButtons)).EndInit();
            this.lcButtons.ResumeLayout(false);
            this.tlpProgressMessage.ResumeLayout(false);
            this.tlpProgressMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgressMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSimpleMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExtraction)).EndInit();
            this.pnlExtraction.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tblExtractionProgress.ResumeLayout(false);
            this.tblExtractionProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarExtration.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private DevExpress.XtraEditors.PanelControl pnlExtraction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.Utils.ImageCollection imageCollection32;
        private DevExpress.XtraEditors.LabelControl lblExtractionTitle;
        private DevExpress.XtraEditors.LabelControl lblExtractionContent;
        private DevExpress.XtraEditors.LabelControl lblExtrationMsg;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarExtration;
        private DevExpress.XtraEditors.SimpleButton btnExtractionOk;
        private DevExpress.XtraLayout.LayoutControl lcButtons;
        private System.Windows.Forms.TableLayoutPanel tlpProgressMessage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl pgbProgress;
        private DevExpress.XtraEditors.LabelControl lblBarMessage;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraLayout.LayoutControlItem lciBack;
        private DevExpress.XtraLayout.LayoutControlItem lciNext;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciProgressMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciSimpleMessage;
        private System.Windows.Forms.Panel pnlContent;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.LabelControl lblExtractionIcon;
        private DevExpress.Utils.ImageCollection imageCollection16;
        private System.Windows.Forms.TableLayoutPanel tblExtractionProgress;
    }
}

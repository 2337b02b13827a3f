using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
namespace ZenmeMex.SQLSvr.SQLLab
{
	partial class ucPrefOptResult
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefOptResult));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.cmbAnsiSQLLevel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.chkAnsiSQL = new DevExpress.XtraEditors.CheckEdit();
			this.rgpAnsiSQLType = new DevExpress.XtraEditors.RadioGroup();
			this.hpResult = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
			this.grpContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbAnsiSQLLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAnsiSQL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgpAnsiSQLType.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpContent
			// 
			resources.ApplyResources(this.grpContent, "grpContent");
			this.grpContent.Controls.Add(this.tableLayoutPanel1);
			// 
			// pnlSpace
			// 
			this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
			this.pnlSpace.Appearance.Options.UseFont = true;
			// 
			// cmbAnsiSQLLevel
			// 
			resources.ApplyResources(this.cmbAnsiSQLLevel, "cmbAnsiSQLLevel");
			this.cmbAnsiSQLLevel.Name = "cmbAnsiSQLLevel";
			this.cmbAnsiSQLLevel.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("cmbAnsiSQLLevel.Properties.AppearanceDisabled.Font")));
			this.cmbAnsiSQLLevel.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cmbAnsiSQLLevel.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbAnsiSQLLevel.Properties.AppearanceDropDown.Font")));
			this.cmbAnsiSQLLevel.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cmbAnsiSQLLevel.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("cmbAnsiSQLLevel.Properties.AppearanceFocused.Font")));
			this.cmbAnsiSQLLevel.Properties.AppearanceFocused.Options.UseFont = true;
			resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
			serializableAppearanceObject1.Options.UseFont = true;
			this.cmbAnsiSQLLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons"))), resources.GetString("cmbAnsiSQLLevel.Properties.Buttons1"), ((int)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons2"))), ((bool)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons3"))), ((bool)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons4"))), ((bool)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("cmbAnsiSQLLevel.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("cmbAnsiSQLLevel.Properties.Buttons8"))))});
			this.cmbAnsiSQLLevel.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbAnsiSQLLevel.Properties.Items"),
            resources.GetString("cmbAnsiSQLLevel.Properties.Items1"),
            resources.GetString("cmbAnsiSQLLevel.Properties.Items2")});
			this.cmbAnsiSQLLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// chkAnsiSQL
			// 
			resources.ApplyResources(this.chkAnsiSQL, "chkAnsiSQL");
			this.chkAnsiSQL.Name = "chkAnsiSQL";
			this.chkAnsiSQL.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("chkAnsiSQL.Properties.AppearanceDisabled.Font")));
			this.chkAnsiSQL.Properties.AppearanceDisabled.Options.UseFont = true;
			this.chkAnsiSQL.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("chkAnsiSQL.Properties.AppearanceFocused.Font")));
			this.chkAnsiSQL.Properties.AppearanceFocused.Options.UseFont = true;
			this.chkAnsiSQL.Properties.Caption = resources.GetString("chkAnsiSQL.Properties.Caption");
			this.chkAnsiSQL.CheckedChanged += new System.EventHandler(this.chkComTo_CheckedChanged);
			// 
			// rgpAnsiSQLType
			// 
			resources.ApplyResources(this.rgpAnsiSQLType, "rgpAnsiSQLType");
			this.rgpAnsiSQLType.Name = "rgpAnsiSQLType";
			this.rgpAnsiSQLType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgpAnsiSQLType.Properties.Appearance.BackColor")));
			this.rgpAnsiSQLType.Properties.Appearance.Options.UseBackColor = true;
			this.rgpAnsiSQLType.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("rgpAnsiSQLType.Properties.AppearanceDisabled.Font")));
			this.rgpAnsiSQLType.Properties.AppearanceDisabled.Options.UseFont = true;
			this.rgpAnsiSQLType.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("rgpAnsiSQLType.Properties.AppearanceFocused.Font")));
			this.rgpAnsiSQLType.Properties.AppearanceFocused.Options.UseFont = true;
			this.rgpAnsiSQLType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgpAnsiSQLType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpAnsiSQLType.Properties.Items"), resources.GetString("rgpAnsiSQLType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpAnsiSQLType.Properties.Items2"), resources.GetString("rgpAnsiSQLType.Properties.Items3"))});
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.chkAnsiSQL, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.rgpAnsiSQLType, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.cmbAnsiSQLLevel, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// ucPrefOptResult
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefOptResult.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.Name = "ucPrefOptResult";
			((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
			this.grpContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbAnsiSQLLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAnsiSQL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgpAnsiSQLType.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private ComboBoxEdit cmbAnsiSQLLevel;
		private Label label1;
		private CheckEdit chkAnsiSQL;
		private RadioGroup rgpAnsiSQLType;
        private HelpProvider hpResult;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
    }
}

/*
 * Preference page that copies the ANSI SQL result options between the shared TParaOpt instance and
 * a check box, a level combo box and a radio group. LoadSetting fills the editors and SaveSetting
 * writes them back and persists them. Both catch any exception, return false and put its text in
 * aErrMsg. The check box enables or disables the other two editors.
 */
using System;

using DevExpress.XtraEditors;

using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucPrefOptResult : ZenmeMex.Preferences.ucPrefBase
    {
		public override bool LoadSetting(out string aErrMsg)
		{
			try
			{
				TParaOpt optSaveResult = TParaOpt.Instance;
                this.SetCheckBox(this.chkAnsiSQL, optSaveResult.AnsiSQL);
                this.SetComboBoxEdit(this.cmbAnsiSQLLevel, optSaveResult.AnsiSQLLevel);
                this.SetRadioGroup(this.rgpAnsiSQLType, optSaveResult.BackUp);
                // Called after the check box is set, so the level and type editors' enabled state
                // follows the loaded value.
                checkComTo();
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

		public override bool SaveSetting(out string aErrMsg)
		{
			try
			{
				TParaOpt optSaveResult = TParaOpt.Instance;
                optSaveResult.AnsiSQL.Value         = chkAnsiSQL.Checked;
                optSaveResult.BackUp.Value        = rgpAnsiSQLType.Text;
                optSaveResult.AnsiSQLLevel.Value = cmbAnsiSQLLevel.Text;
                optSaveResult.AnsiSQLType.Value  = rgpAnsiSQLType.Text;
                // If this throws, the values assigned above stay on the shared instance, but false
                // is returned.
                optSaveResult.ResSaveValuestoReg();
				aErrMsg = "";
				return true;

			}
			catch (Exception ex)
			{
				aErrMsg = ex.ToString();
				return false;
			}
		}
		public ucPrefOptResult()
		{
			InitializeComponent();
		}

		private void chkComTo_CheckedChanged(object sender, EventArgs e)
		{
			checkComTo();
		}
		private void checkComTo()
		{
			// Level and type stay editable only while the ANSI SQL box is checked.
			cmbAnsiSQLLevel.Enabled = chkAnsiSQL.Checked;
			rgpAnsiSQLType.Enabled  = chkAnsiSQL.Checked;
		}

        /// <summary>
        /// Init help
        /// </summary>
        private void initHelp()
        {
            this.hpResult.HelpNamespace = ZenmeMex.SQLSvr.Common.TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hpResult, this, HelpTopics.SQLLabOptions_Result);
        }

	}
}

/*
 * Shows the index tuning preferences held by the TParaIdx singleton and writes edits back to it.
 * The constructor fixes a level once, and -1 stands for the "Custom" setting. LoadSetting copies
 * the stored values into the editors and then calls SetLevel. For any level other than -1,
 * SetLevel disables both option panels, shows the red notices and passes each editor to
 * UpdateSpinEdit or UpdateCheckBox. SaveSetting copies every editor back, disabled ones included,
 * and then calls OpnSaveValuestoReg.
 */
using System;
using System.Windows.Forms;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// SQL Server Specific index options tuning Preferences
    /// </summary>
    public partial class ucPrefIdexOpt : ZenmeMex.Preferences.ucPrefBase
    {
        /// <summary>
        /// Level read at construction; -1 leaves the editors open for editing. Later LoadSetting
        /// calls reuse this value, so a change to IdxInt after construction is not picked up by
        /// this control.
        /// </summary>
        private int FLevel;

        /// <summary>
        /// Constructor
        /// </summary>
        public ucPrefIdexOpt() : base()
        {
            InitializeComponent();

            TParaIdx Aobj = TParaIdx.Instance;
            FLevel = Aobj.IdxIntLevel;
            if (Aobj.IdxInt.Value == "Custom") FLevel = -1;   //Custom not shown in IdxIntLevel
        }

        /// <summary>
        /// Load initial values from tuning preferences
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TParaIdx Aobj = TParaIdx.Instance;
                SetSpinEdit(speTopPercent, Aobj.TopPercent);
                SetSpinEdit(speMinRows, Aobj.MinRows);
                SetSpinEdit(speMaxRows, Aobj.MaxRows);
                SetSpinEdit(speCompositeIndex, Aobj.MaxNumCompositeIndex);
                SetSpinEdit(speAdviseIndex, Aobj.MaxNumIndexes);
                SetCheckBox(chkEvaluateColumn, Aobj.EvaluateColumn);
                SetSpinEdit(speIdxQuota, Aobj.IdxGenQuota);
                SetSpinEdit(speIdxQuotedIdOptionta, Aobj.IdxSetGenQuota);
                edtIndexNamePrefix.Text = Aobj.IndexNamePrefix;

                // Runs after the SetSpinEdit and SetCheckBox calls, so anything the Update helpers
                // apply to the editors replaces the values just loaded.
                SetLevel(FLevel);

                aErrMsg = "";
                // Help is bound only when loading succeeds; an exception in any earlier step skips
                // it.
                initHelp();
                return true;
            }
            catch (Exception el) //Capture all exceptions
            {
                // The full exception text, stack trace included, goes back to the caller as the
                // error message.
                aErrMsg = el.ToString();
                return false;
            }
        }

        /// <summary>
        /// Save preference setting
        /// </summary>
        public override bool SaveSetting(out String aErrMsg)
        {
            try
            {
                TParaIdx Aobj = TParaIdx.Instance;

                Aobj.TopPercent.Value = speTopPercent.Value;
                Aobj.MinRows.Value = speMinRows.Value;
                Aobj.MaxRows.Value = speMaxRows.Value;

                Aobj.MaxNumCompositeIndex.Value = speCompositeIndex.Value;
                Aobj.MaxNumIndexes.Value = speAdviseIndex.Value;
                Aobj.EvaluateColumn.Value = chkEvaluateColumn.Checked;
                Aobj.IdxGenQuota.Value = speIdxQuota.Value;
                Aobj.IdxSetGenQuota.Value = speIdxQuotedIdOptionta.Value;
                Aobj.IndexNamePrefix = edtIndexNamePrefix.Text;

                // All singleton values are assigned before this call. If an earlier assignment
                // throws, the values assigned before it stay changed in memory, and this call is
                // never reached.
                Aobj.OpnSaveValuestoReg();
                
                aErrMsg = "";
                return true; //Always successful
            }
            catch (Exception el) //Capture all exceptions
            {
                //We should never get an exception that is not handled, but just in case...
                aErrMsg = el.ToString();
                return false;
            }
        }

        public void SetLevel(int aLevel)
        {
            if (aLevel == -1)
            {
                grpOptPanl.Enabled = true;
                grpQuoPanl.Enabled = true;

                lblRedMsg1.Visible = false;
                lblRedMsg2.Visible = false;
            }
            else
            {
                // Example: level 3 becomes 6 before it is passed to each Update helper.
                aLevel = aLevel * 2;//because it compare the same byte not bit
                grpOptPanl.Enabled = false;
                grpQuoPanl.Enabled = false;

                lblRedMsg1.Visible = true;
                lblRedMsg2.Visible = true;

                TParaIdx lobj = TParaIdx.Instance;
                UpdateSpinEdit(speTopPercent, lobj.TopPercent, aLevel);
                UpdateSpinEdit(speMinRows, lobj.MinRows, aLevel);
                UpdateSpinEdit(speMaxRows, lobj.MaxRows, aLevel);
                UpdateSpinEdit(speCompositeIndex, lobj.MaxNumCompositeIndex, aLevel);
                UpdateSpinEdit(speAdviseIndex, lobj.MaxNumIndexes, aLevel);
                UpdateCheckBox(chkEvaluateColumn, lobj.EvaluateColumn, aLevel);
                UpdateSpinEdit(speIdxQuota, lobj.IdxGenQuota, aLevel);
                UpdateSpinEdit(speIdxQuotedIdOptionta, lobj.IdxSetGenQuota, aLevel);
            }
        }
        #region helper methods
        private void initHelp()
        {
            // The help file is set on the provider first; AssignHelpTopic then ties the tuning
            // topic to this control through that provider.
            hpIndexOption.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hpIndexOption, this, HelpTopics.idtuning);
        }        
        #endregion
    }
}

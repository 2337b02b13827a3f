/*
 * A drop-down panel of report options that mirrors the stored values in TParaSQLab.Instance. On
 * Load it wires editor events, copies the stored values into check boxes, a radio pair, a spin
 * edit and a combo, and sets which editors are enabled. When the popup closes, it commits the spin
 * edit's typed text, then compares editors with stored values. Only if something differs does it
 * write every value back, call SaveResolutionReportToReg and raise OnRegChange.
 */
using System;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using System.Windows.Forms;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.Common.Business;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucTuningPrintControl : ZenmeMex.SQLSvr.Common.ucPrintControl
    {

        #region Event
        public delegate void delegate_ResolutionReportRegChange(object sender, System.EventArgs e);

        /// <summary>
        /// Raised only at the end of SaveSetting, after a difference was found and the values were
        /// persisted.
        /// </summary>
        public event delegate_ResolutionReportRegChange OnRegChange;
        #endregion

        #region Property
        /// <summary>
        /// True if any of the nine stored values differs from its editor. The spin value is
        /// compared as a decimal, but it is saved through Convert.ToInt32. For example, stored 5
        /// and spin 5 count as unchanged.
        /// </summary>
        private bool SettingChanged
        {
            get
            {
                return TParaSQLab.Instance.ResolutionReportSummary.Value != chkSummary.Checked
                    || TParaSQLab.Instance.ResolutionReportComparisonGraph.Value != chkComparisonGraph.Checked
                    || TParaSQLab.Instance.ResolutionReportOriSQL.Value != chkOriSQL.Checked
                    || TParaSQLab.Instance.ResolutionReportBestSQL.Value != chkBestSQL.Checked
                    || TParaSQLab.Instance.ResolutionReportSessionInfo.Value != chkSessionInfo.Checked
                    || TParaSQLab.Instance.ResolutionReportScenarioList.Value != chkScenarioList.Checked
                    || TParaSQLab.Instance.ResolutionReportScenariosMode.Value != this.ScenarioListMode
                    || TParaSQLab.Instance.ResolutionReportTopScenariosNumber.Value != Convert.ToDecimal(spnTop.EditValue)
                    || TParaSQLab.Instance.ResolutionReportImageModeSelectedValue.Value != GetImageMode();
            }
        }

        /// <summary>
        /// The getter reads only radAll, so any state with radAll unchecked reports Top. The two
        /// radios share RadioGroupIndex 2, so checking one in the setter clears the other. A value
        /// other than Top or All leaves both radios unchanged.
        /// </summary>
        private TReportSecnarioListMode ScenarioListMode
        {
            get
            {
                if (radAll.Checked)
                {
                    return TReportSecnarioListMode.All;
                }
                return TReportSecnarioListMode.Top;
            }
            set
            {
                switch (value)
                {
                    case TReportSecnarioListMode.Top:
                        radTopN.Checked = true;
                        break;
                    case TReportSecnarioListMode.All:
                        radAll.Checked = true;
                        break;
                }
            }
        }
        #endregion

        #region init
        public ucTuningPrintControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Setting
        /// <summary>
        /// Copies stored values into the editors. On any exception it logs and returns false, and
        /// editors assigned before the failure keep their new values.
        /// </summary>
        private bool LoadSetting()
        {
            try
            {
                TBaseLogMessage.SendLog(LogCategory.Debug, "Loading Batch Optimizer Job Report settings");
                chkSummary.Checked = TParaSQLab.Instance.ResolutionReportSummary.Value;
                chkComparisonGraph.Checked = TParaSQLab.Instance.ResolutionReportComparisonGraph.Value;
                chkOriSQL.Checked = TParaSQLab.Instance.ResolutionReportOriSQL.Value;
                chkBestSQL.Checked = TParaSQLab.Instance.ResolutionReportBestSQL.Value;
                chkSessionInfo.Checked = TParaSQLab.Instance.ResolutionReportSessionInfo.Value;
                chkScenarioList.Checked = TParaSQLab.Instance.ResolutionReportScenarioList.Value;

                this.ScenarioListMode = TParaSQLab.Instance.ResolutionReportScenariosMode.Value;
                // The designer limits the spin edit to whole numbers from 1 to 32767.
                spnTop.EditValue = TParaSQLab.Instance.ResolutionReportTopScenariosNumber.Value;

                // A stored mode matching none of the three branches leaves the combo at its
                // current text, which the designer sets to "Text Only Mode".
                SetImageModeDisplayText();

                return true;
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.Debug, e);
                return false;
            }
        }

        /// <summary>
        /// Writes nothing unless SettingChanged is true, so closing an unchanged popup neither
        /// persists nor raises OnRegChange. If an exception occurs, it is logged and false is
        /// returned, and values assigned before the failure stay assigned.
        /// </summary>
        private bool SaveSetting()
        {
            TBaseLogMessage.SendLog(LogCategory.Debug, "Batch Optimizer - Job Report Options : Save setting.");            
            try
            {
                if (SettingChanged)
                {
                    TParaSQLab.Instance.ResolutionReportSummary.Value = chkSummary.Checked;
                    TParaSQLab.Instance.ResolutionReportComparisonGraph.Value = chkComparisonGraph.Checked;
                    TParaSQLab.Instance.ResolutionReportOriSQL.Value = chkOriSQL.Checked;
                    TParaSQLab.Instance.ResolutionReportBestSQL.Value = chkBestSQL.Checked;
                    TParaSQLab.Instance.ResolutionReportSessionInfo.Value = chkSessionInfo.Checked;
                    TParaSQLab.Instance.ResolutionReportScenarioList.Value = chkScenarioList.Checked;

                    TParaSQLab.Instance.ResolutionReportScenariosMode.Value = this.ScenarioListMode;
                    TParaSQLab.Instance.ResolutionReportTopScenariosNumber.Value = Convert.ToInt32(spnTop.EditValue);

                    TParaSQLab.Instance.ResolutionReportImageModeSelectedValue.Value = GetImageMode();

                    // Persisting before raising the event lets handlers read the saved values.
                    TParaSQLab.Instance.SaveResolutionReportToReg();
                    
                    if (OnRegChange != null)
                    {
                        OnRegChange(this, EventArgs.Empty);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.Debug, e);
                return false;
            }
        }

        /// <summary>
        /// The captions here must match GetImageMode and the designer's item list exactly.
        /// </summary>
        private void SetImageModeDisplayText()
        {            

            if (TParaSQLab.Instance.ResolutionReportImageModeSelectedValue.Value == TPlanImageMode.Greyscale)
            {
                cmbImageMode.EditValue = "Graphic Mode (Greyscale)";
            }
            else if (TParaSQLab.Instance.ResolutionReportImageModeSelectedValue.Value == TPlanImageMode.Color)
            {
                cmbImageMode.EditValue = "Graphic Mode (Full-range Color)";
            }
            else if (TParaSQLab.Instance.ResolutionReportImageModeSelectedValue.Value == TPlanImageMode.TextOnly)
            {
                cmbImageMode.EditValue = "Text Only Mode";
            }
            
        }

        /// <summary>
        /// Maps the combo text back to a mode by exact caption match and returns None for any other
        /// text. A stored mode differing from None would then make SettingChanged true.
        /// </summary>
        private TPlanImageMode GetImageMode()
        {
            if (cmbImageMode.Text.Equals("Graphic Mode (Greyscale)"))
            {
                return TPlanImageMode.Greyscale;
            }
            else if (cmbImageMode.Text.Equals("Graphic Mode (Full-range Color)"))
            {
                return TPlanImageMode.Color;
            }
            else if (cmbImageMode.Text.Equals("Text Only Mode"))
            {
                return TPlanImageMode.TextOnly;
            }
            
            return TPlanImageMode.None;

        }
        
        #endregion

        #region Event
        /// <summary>
        /// Called once from the Load handler; a second call would attach each handler twice.
        /// chkSummary, chkComparisonGraph and chkSessionInfo are not wired because ControlEnable
        /// does not read them.
        /// </summary>
        private void RegEvent()
        {
            btnClose.Click += new EventHandler(btnClose_Click);
            spnTop.EditValueChanged += new EventHandler(chkEditor_CheckedChanged);
            cmbImageMode.EditValueChanged += new EventHandler(chkEditor_CheckedChanged);
            radTopN.CheckedChanged += new EventHandler(chkEditor_CheckedChanged);
            radAll.CheckedChanged += new EventHandler(chkEditor_CheckedChanged);
            pccPrintOption.CloseUp += new EventHandler(pccPrintOption_CloseUp);
            chkScenarioList.EditValueChanged += new EventHandler(chkEditor_CheckedChanged);
            chkBestSQL.EditValueChanged += new EventHandler(chkEditor_CheckedChanged);
            chkOriSQL.EditValueChanged += new EventHandler(chkEditor_CheckedChanged);
        }

        private void chkEditor_CheckedChanged(object sender, EventArgs e)
        {
            ControlEnable();
        }

        private void ControlEnable()
        {
            // The radios are enabled only while the scenario list is checked. The spin edit
            // additionally needs Top selected. Example: list checked with All selected gives
            // enabled radios and a disabled spin edit.
            radTopN.Enabled = this.radAll.Enabled = this.chkScenarioList.Checked;
            spnTop.Enabled = this.radTopN.Enabled && this.radTopN.Checked;

            // The display-mode combo is enabled when at least one of the scenario list, original
            // SQL or best scenario boxes is checked.
            cmbImageMode.Enabled = chkScenarioList.Checked || chkOriSQL.Checked || chkBestSQL.Checked;

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            pccPrintOption.HidePopup();
        }

        /// <summary>
        /// Sending Return first makes the spin edit, which validates on Enter, commit typed but
        /// unconfirmed text, so SaveSetting sees it in EditValue.
        /// </summary>
        void pccPrintOption_CloseUp(object sender, EventArgs e)
        {
            spnTop.SendKey(new KeyEventArgs(Keys.Return));
            SaveSetting();
        }
        #endregion

        #region Help function

        /// <summary>
        /// Returns early at design time so no events are wired and no stored settings are read
        /// inside the designer.
        /// </summary>
        private void ucTuningPrintControl_Load(object sender, EventArgs e)
        {
            //ignore the design mode
            if (DesignMode || (GetService(typeof(IDesignerHost)) != null)
            || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

           
            RegEvent();

            // Hands the popup container to the base class property.
            this.PrintOptionDropDownControl = this.pccPrintOption;
            this.pccPrintOption.CloseOnOuterMouseClick = false; // retain dropdown on mouse clicks

            // Events are already wired, so loading may trigger ControlEnable. It is still called
            // afterwards, because editors whose values did not change raise no event.
            LoadSetting();
            ControlEnable();

        }
        #endregion

    }
}

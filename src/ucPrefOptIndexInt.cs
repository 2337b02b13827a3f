/*
 * Binds the predictive optimization preference page to the shared TParaOpt instance: LoadSetting
 * copies the stored mode and level into the radio group and track bar, and SaveSetting writes them
 * back only when they differ. Choosing the radio item at index 1 turns the level chart and track
 * bar on; index 0 grays them out. IsSetLevelEventReady stays false until LoadSetting finishes, so
 * the control changes made while loading do not raise SetLevelEvent early. Listeners get
 * SetLevelEvent with the level, or -1 when the mode is off, and OptzIntChange with the selected
 * item's value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.Preferences;
using DevExpress.XtraCharts;


namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Preferences page for specifying predictive optimization intelligence options.
    /// </summary>
    public partial class ucPrefOptIndexInt : ucPrefBase
    {

        public delegate void SetLevelEventHandler(int aLevel);
        public delegate void OptzIntChangeHandler(String aOptzInt);
        public const string C_CUSTOM = "Custom";
        /// <summary>
        /// Suppresses SetLevelEvent from the event handlers until LoadSetting has filled the
        /// controls. The field starts false, so the designer's Value = 5 fires no level event
        /// either.
        /// </summary>
        private bool IsSetLevelEventReady;
        /// <summary>
        /// Holds the result of the most recent SettingChanged call. It is only refreshed when
        /// SaveSetting runs.
        /// </summary>
        private bool FSettingChanged;
        public bool ILChanged 
        {
            get { return FSettingChanged; }
        }

        /// <summary>
        /// Receives the track bar level, 1 to 5, or -1 when the radio group is not on index 1.
        /// </summary>
        public event SetLevelEventHandler SetLevelEvent;
        public event OptzIntChangeHandler OptzIntChange;

        
        /// <summary>
        /// Load optimization settings from Registry.
        /// </summary>
        override public bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TParaOpt lParaOpt = TParaOpt.Instance;
                // Setting the radio group and track bar here fires their change handlers. With the
                // flag still false, those handlers raise OptzIntChange but not SetLevelEvent.
                SetRadioGroup(rgpOptInt, lParaOpt.OptInt);
                trbOptIntLevel.Value = lParaOpt.OptIntLevel;
                trbOptIntLevel.Enabled = (rgpOptInt.SelectedIndex == 1);
                aErrMsg = "";
                IsSetLevelEventReady = true;
                // Raises the single level event for the loaded state now that the flag is set. For
                // example, a loaded level of 3 with index 1 selected sends 3.
                TrackBarStepChange();
                initHelp();
                
                return true;
            }
            catch (Exception e)
            {
                aErrMsg = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Save optimization settings to Registry.
        /// </summary>
        override public bool SaveSetting(out string aErrMsg)
        {
            try
            {
                // Leaves the store untouched when neither the mode nor the level differs from
                // TParaOpt.
                if (!SettingChanged())
                {
                    aErrMsg = "";
                    return true;
                }
                TParaOpt lParaOpt = TParaOpt.Instance;
                lParaOpt.OptInt.Value = rgpOptInt.Text;
                lParaOpt.OptIntLevel = trbOptIntLevel.Value;
                // Persists the values just assigned, so those two assignments must come first.
                lParaOpt.IdxSaveValuestoReg() ;
                
                aErrMsg = "";
                return true;
            }
            catch (Exception e)
            {
                aErrMsg = e.ToString();
                return false;
            }
        }

        public ucPrefOptIndexInt()
        {
            InitializeComponent();
            IsSetLevelEventReady = false;
        }

        private void trbOptIntLevel_ValueChanged(object sender, EventArgs e)
        {
            // Reports live track bar moves only after loading and only while the page is in the
            // enabled mode.
            if (IsSetLevelEventReady && rgpOptInt.SelectedIndex == 1)
                SetLevelEvent(trbOptIntLevel.Value);

        }       


        private void rgpOptInt_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Raise OptzIntChange event
            if (OptzIntChange != null)
                OptzIntChange(rgpOptInt.Properties.Items[rgpOptInt.SelectedIndex].Value.ToString());

            // Gray out chart and trackbar if "Not Using Predictive Optimization"...
            if (rgpOptInt.SelectedIndex == 0)
            {

                // Index 0 swaps to a pale appearance and light gray text and line, so the chart
                // reads as inactive.
                chtIntelligence.AppearanceName = "Pastel Kit";
                chtIntelligence.Legend.TextColor = Color.LightGray;
                XYDiagram diagram2 = (XYDiagram)chtIntelligence.Diagram;
                diagram2.AxisX.Label.TextColor = Color.LightGray;
                diagram2.AxisX.Title.TextColor = Color.LightGray;
                diagram2.AxisY.Label.TextColor = Color.LightGray;
                diagram2.AxisY.Title.TextColor = Color.LightGray;

                LineSeriesView view2 = (LineSeriesView)chtIntelligence.Series[0].View;
                view2.Color = Color.LightGray;

                // Disabling this panel disables the chart, the caption label and the track bar
                // together.
                tableLayoutPanelTrabbar.Enabled = false;
                view2.LineMarkerOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;

            }
            else // If "Using Predictive Optimization"...
            {
                // Restores the colours set in the designer: "In A Fog", RoyalBlue axis titles and
                // a CornflowerBlue line.
                chtIntelligence.AppearanceName = "In A Fog";
                chtIntelligence.Legend.TextColor = Color.Black;
                XYDiagram diagram = (XYDiagram)chtIntelligence.Diagram;
                diagram.AxisX.Label.TextColor = Color.Black;
                diagram.AxisX.Title.TextColor = Color.RoyalBlue;
                diagram.AxisY.Label.TextColor = Color.Black;
                diagram.AxisY.Title.TextColor = Color.RoyalBlue;

                LineSeriesView view = (LineSeriesView)chtIntelligence.Series[0].View;
                view.Color = Color.CornflowerBlue;

                tableLayoutPanelTrabbar.Enabled = true;
                view.LineMarkerOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;

            }
            if (IsSetLevelEventReady)
                TrackBarStepChange();
        }


        private void TrackBarStepChange()
        {
            // A value of -1 tells SetLevelEvent listeners that no level applies.
            int lLever = -1;
            Boolean isEnable = rgpOptInt.SelectedIndex == 1;
            if (isEnable)
            {
                trbOptIntLevel.Enabled = isEnable;
               lLever = trbOptIntLevel.Value;
            }
            SetLevelEvent(lLever);


        }

        private void initHelp()
        {
            hpOptInt.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hpOptInt, this, HelpTopics.TAW_Optimization_Options_Predictive_Tuning);

        }
        private Boolean SettingChanged()
        {
            // Compares the selected item's Value string with the stored mode, and the track bar
            // with the stored level; either difference counts as a change.
            FSettingChanged = (rgpOptInt.Properties.Items[rgpOptInt.SelectedIndex].Value.ToString() != TParaOpt.Instance.OptInt.Value.ToString()
                          || trbOptIntLevel.Value != TParaOpt.Instance.OptIntLevel);
            return FSettingChanged;
        }
    }
}

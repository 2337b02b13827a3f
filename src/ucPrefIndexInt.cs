/*
 * Shows the index-intelligence preference as a two-item radio group, a 1–5 level track bar and a
 * chart, all loaded from and saved to the shared TParaIdx instance. LoadSetting copies the stored
 * choice and level into the controls, then sets IsSetLevelEventReady, so level notifications are
 * only raised once loading is done. Changing the radio group raises IndexIntChange and recolours
 * the chart. Changing either control raises SetLevelEvent. SaveSetting writes back only when
 * SettingChanged finds a difference from the stored values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucPrefIndexInt : ZenmeMex.Preferences.ucPrefBase
    {

        #region Constants
        public const string C_CUSTOM = "Custom";
        #endregion Constants

        #region Public Events

        /// <summary>
        /// Receives the track bar value (1 to 5) while the second radio item is selected, or -1
        /// when the first item is selected.
        /// </summary>
        public delegate void SetLevelEventHandler(int aLevel);
        public event SetLevelEventHandler SetLevelEvent;

        /// <summary>
        /// Receives the Value of the selected radio item, not its caption.
        /// </summary>
        public delegate void IndexIntChangeHandler(string aIndexInt);
        public event IndexIntChangeHandler IndexIntChange;

        #endregion Public Events

        #region Private Properties

        /// <summary>
        /// False from construction until LoadSetting has filled the controls, so value changes made
        /// while loading are not reported as level changes.
        /// </summary>
        private bool IsSetLevelEventReady;
        private bool FSettingChanged;

        #endregion Private Properties

        #region Public Properties

        /// <summary>
        /// Holds the result of the last SettingChanged call, so it stays false until SaveSetting
        /// has compared the controls with the stored values.
        /// </summary>
        public bool ILChanged
        {
            get
            {
                return FSettingChanged;
            }
        }

        #endregion Public Properties

        #region Public Method

        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {

                TParaIdx paraIdx = TParaIdx.Instance;
                SetRadioGroup(rgpIdxInt, paraIdx.IdxInt);
                // The flag is still false on the first load, so this assignment does not raise
                // SetLevelEvent from trbIndexIntLevel_ValueChanged.
                trbIndexIntLevel.Value = paraIdx.IdxIntLevel;
                trbIndexIntLevel.Enabled = rgpIdxInt.SelectedIndex == 1;
                aErrMsg = "";
                // Set before TrackBarStepChange so that later radio and track bar changes notify
                // listeners. TrackBarStepChange then reports the loaded level once.
                IsSetLevelEventReady = true;
                TrackBarStepChange();
                initHelp();
                return true;
            }
            catch (Exception genExc)
            {
                aErrMsg = genExc.ToString();
                return false;
            }
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            try
            {
                // When neither the choice nor the level differs from TParaIdx, nothing is written
                // to the registry and the save still succeeds.
                if (!SettingChanged())
                {
                    aErrMsg = "";
                    return true;
                }

                TParaIdx paraIdx = TParaIdx.Instance;
                paraIdx.IdxInt.Value = rgpIdxInt.Text;
                paraIdx.IdxIntLevel = trbIndexIntLevel.Value;
                paraIdx.IntSaveValuestoReg();
                aErrMsg = "";
                return true;
            }
            catch (Exception genExc)
            {
                aErrMsg = genExc.ToString();
                return false;
            }
        }
        #endregion Public Method

        #region Control Event Handler Methods

        public ucPrefIndexInt()
            : base()
        {
            InitializeComponent();
            IsSetLevelEventReady = false;
        }

        /// <summary>
        /// Forwards each new track bar value, but only after loading and only while the second
        /// radio item is selected.
        /// </summary>
        private void trbIndexIntLevel_ValueChanged(object sender, EventArgs e)
        {
            if (IsSetLevelEventReady && rgpIdxInt.SelectedIndex == 1)   // valid only when IndexIntelligence Level is Enabled
            {
                SetLevelEvent(trbIndexIntLevel.Value);
            }
        }

        private void rgpIdxInt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IndexIntChange != null)
            {
                IndexIntChange(rgpIdxInt.Properties.Items[rgpIdxInt.SelectedIndex].Value.ToString());  // pass IndexIntelligence Setting selection to outside delegate target
            }
            // Selecting the first item greys the chart, disables the group holding the track bar
            // and fills the markers. The else branch restores the colours set in the designer and
            // hollow markers.
            if (rgpIdxInt.SelectedIndex == 0)  // "Off" 
            {
                chtIntelligence.AppearanceName = "Pastel Kit";
                chtIntelligence.Legend.TextColor = Color.LightGray;
                DevExpress.XtraCharts.XYDiagram xyd = (DevExpress.XtraCharts.XYDiagram)chtIntelligence.Diagram;
                xyd.AxisX.Label.TextColor = Color.LightGray;
                xyd.AxisX.Title.TextColor = Color.LightGray;
                xyd.AxisY.Label.TextColor = Color.LightGray;
                xyd.AxisY.Title.TextColor = Color.LightGray;
                ((LineSeriesView)chtIntelligence.Series[0].View).Color = Color.LightGray;
                grdTrbBar.Enabled = false;
                ((LineSeriesView)chtIntelligence.Series[0].View).LineMarkerOptions.FillStyle.FillMode = FillMode.Solid;
            }
            else  // IndexIntelligence On
            {
                chtIntelligence.AppearanceName = "In A Fog";
                chtIntelligence.Legend.TextColor = Color.Black;
                DevExpress.XtraCharts.XYDiagram xyd = (DevExpress.XtraCharts.XYDiagram)chtIntelligence.Diagram;
                xyd.AxisX.Label.TextColor = Color.Black;
                xyd.AxisX.Title.TextColor = Color.RoyalBlue;
                xyd.AxisY.Label.TextColor = Color.Black;
                xyd.AxisY.Title.TextColor = Color.RoyalBlue;
                ((LineSeriesView)chtIntelligence.Series[0].View).Color = Color.CornflowerBlue;
                ((LineSeriesView)chtIntelligence.Series[0].View).LineMarkerOptions.FillStyle.FillMode = FillMode.Empty;
                grdTrbBar.Enabled = true;
            }
            if (IsSetLevelEventReady)  // if other controls on this form have been initialized, then, ...
            {
                TrackBarStepChange();  // track bar level step indicator update (pass step and status)
            }
        }

        #endregion Control Event Handler Methods

        #region Private Method

        private void initHelp()
        {
            hpIndexInt.HelpNamespace = ZenmeMex.SQLSvr.Common.TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hpIndexInt, this, HelpTopics.PreferencesIndexIntelligence);
        }

        /// <summary>
        /// Reports -1 when the first radio item is selected. Otherwise it reports the bar value,
        /// for example 3 when the bar is on its third stop. It only ever enables the bar; disabling
        /// is done through grdTrbBar.
        /// </summary>
        private void TrackBarStepChange()
        {
            int step = -1;
            bool trackbarEnabled = rgpIdxInt.SelectedIndex == 1;  // IndexAdvisor Enable
            if (trackbarEnabled)
            {
                trbIndexIntLevel.Enabled = true; // Enable track bar level
                step = trbIndexIntLevel.Value;  // get track bar step
            }
            SetLevelEvent(step); // pass track bar step and status to delegate target
        }
        #endregion Private Method

        #region Private Method

        /// <summary>
        /// Compares the selected item's Value and the bar value with TParaIdx and caches the result
        /// in FSettingChanged.
        /// </summary>
        private bool SettingChanged()
        {
            FSettingChanged = rgpIdxInt.Properties.Items[rgpIdxInt.SelectedIndex].Value.ToString() != TParaIdx.Instance.IdxInt.Value.ToString()
                || trbIndexIntLevel.Value != TParaIdx.Instance.IdxIntLevel;
            return FSettingChanged;
        }
        #endregion Private Method

    }
}

using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.Preferences
{
    /// <summary>
    /// Base of every preference page that frmBasePreference hosts. A page fills its controls in
    /// LoadSetting, checks them in ValidateInput and writes them back in SaveSetting. The base
    /// gives each page a caption group (grpContent) and a spacer (pnlSpace), both docked at the
    /// top, and the helpers that copy a TParaBase wrapper into a control or put a preset into it.
    /// </summary>
    public class ucPrefBase : XtraUserControl
    {
        #region Fields
        protected GroupControl grpContent;
        protected PanelControl pnlSpace;
        private bool FLoaded;
        #endregion

        public ucPrefBase()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// True once the hosting form has called LoadSetting successfully.
        /// </summary>
        public bool Loaded
        {
            get { return FLoaded; }
            set { FLoaded = value; }
        }
        #endregion

        #region Overridables
        /// <summary>
        /// Fills the page's controls from the stored settings. aErrMsg carries the reason when
        /// false is returned.
        /// </summary>
        public virtual bool LoadSetting(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            return true;
        }

        /// <summary>
        /// Writes the page's controls back to the stored settings.
        /// </summary>
        public virtual bool SaveSetting(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            return true;
        }

        /// <summary>
        /// Checks the page's input before it is saved.
        /// </summary>
        public virtual ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            return ValidateResult.Valid;
        }
        #endregion

        #region Set helpers: wrapper value into control
        protected void SetCheckBox(CheckEdit aCheckBox, TParaBase.ChkProp aProp)
        {
            aCheckBox.Checked = aProp.Value;
        }

        /// <summary>
        /// Takes the wrapper's bounds too, then its value kept inside them.
        /// </summary>
        protected void SetSpinEdit(SpinEdit aSpinEdit, TParaBase.SpeProp aProp)
        {
            aSpinEdit.Properties.MinValue = aProp.MinValue;
            aSpinEdit.Properties.MaxValue = aProp.MaxValue;
            if (aProp.Increment > 0)
            {
                aSpinEdit.Properties.Increment = aProp.Increment;
            }
            aSpinEdit.Value = Clamp(aProp.Value, aProp.MinValue, aProp.MaxValue);
        }

        /// <summary>
        /// Selects the item whose value is the wrapper's value; when none matches the first item
        /// is selected.
        /// </summary>
        protected void SetRadioGroup(RadioGroup aRadioGroup, TParaBase.RadProp aProp)
        {
            SelectRadioItem(aRadioGroup, aProp.Value, true);
        }

        /// <summary>
        /// Selects the wrapper's text in the list; text not in the list is shown as typed.
        /// </summary>
        protected void SetComboBoxEdit(ComboBoxEdit aComboBox, TParaBase.ComboBoxProp aProp)
        {
            int lIndex = aComboBox.Properties.Items.IndexOf(aProp.Value);
            if (lIndex >= 0)
            {
                aComboBox.SelectedIndex = lIndex;
            }
            else
            {
                aComboBox.EditValue = aProp.Value;
            }
        }
        #endregion

        #region Update helpers: preset or text into control
        /// <summary>
        /// Puts the wrapper's preset at aPosition into the spin edit (the intelligence pages pass
        /// twice the level). No preset there leaves the control as it is.
        /// </summary>
        protected void UpdateSpinEdit(SpinEdit aSpinEdit, TParaBase.SpeProp aProp, int aPosition)
        {
            if (aProp.GetPreset(aPosition) != null)
            {
                aSpinEdit.Value = Clamp(aProp.GetPresetValue(aPosition), aProp.MinValue, aProp.MaxValue);
            }
        }

        protected void UpdateCheckBox(CheckEdit aCheckBox, TParaBase.ChkProp aProp, int aPosition)
        {
            if (aProp.GetPreset(aPosition) != null)
            {
                aCheckBox.Checked = aProp.GetPresetValue(aPosition);
            }
        }

        protected void UpdateRadioGroup(RadioGroup aRadioGroup, TParaBase.RadProp aProp, int aPosition)
        {
            string lPreset = aProp.GetPreset(aPosition);
            if (lPreset != null)
            {
                SelectRadioItem(aRadioGroup, lPreset, false);
            }
        }

        /// <summary>
        /// Sets the spin edit from text such as an XML attribute; text that is not a number is
        /// ignored.
        /// </summary>
        protected void UpdateSpinEdit(SpinEdit aSpinEdit, string aValue)
        {
            decimal lValue;
            if (decimal.TryParse(aValue, NumberStyles.Number, CultureInfo.InvariantCulture, out lValue))
            {
                aSpinEdit.Value = Clamp(lValue, aSpinEdit.Properties.MinValue, aSpinEdit.Properties.MaxValue);
            }
        }

        protected void UpdateCheckBox(CheckEdit aCheckBox, string aValue)
        {
            aCheckBox.Checked = TParaBase.ToBool(aValue);
        }

        /// <summary>
        /// Selects the item with this value; an unknown value changes nothing.
        /// </summary>
        protected void UpdateRadioGroup(RadioGroup aRadioGroup, string aValue)
        {
            SelectRadioItem(aRadioGroup, aValue, false);
        }

        /// <summary>
        /// Sets the time from text: a count of seconds ("90" is 01:30) or a time ("00:01:30"); the
        /// date part is today.
        /// </summary>
        protected void UpdateTimeEdit(TimeEdit aTimeEdit, string aValue)
        {
            int lSeconds;
            TimeSpan lSpan;
            DateTime lTime;
            if (int.TryParse(aValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lSeconds) && lSeconds >= 0)
            {
                aTimeEdit.Time = DateTime.Today.AddSeconds(lSeconds);
            }
            else if (TimeSpan.TryParse(aValue, CultureInfo.InvariantCulture, out lSpan) && lSpan.Ticks >= 0)
            {
                aTimeEdit.Time = DateTime.Today.Add(lSpan);
            }
            else if (DateTime.TryParse(aValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out lTime))
            {
                aTimeEdit.Time = lTime;
            }
        }
        #endregion

        #region Private helpers
        private static decimal Clamp(decimal aValue, decimal aMin, decimal aMax)
        {
            if (aMax > aMin)
            {
                if (aValue < aMin)
                {
                    return aMin;
                }
                if (aValue > aMax)
                {
                    return aMax;
                }
            }
            return aValue;
        }

        private static void SelectRadioItem(RadioGroup aRadioGroup, string aValue, bool aFirstWhenMissing)
        {
            for (int i = 0; i < aRadioGroup.Properties.Items.Count; i++)
            {
                object lItemValue = aRadioGroup.Properties.Items[i].Value;
                if (lItemValue != null && string.Equals(lItemValue.ToString(), aValue, StringComparison.OrdinalIgnoreCase))
                {
                    aRadioGroup.SelectedIndex = i;
                    return;
                }
            }
            if (aFirstWhenMissing && aRadioGroup.Properties.Items.Count > 0)
            {
                aRadioGroup.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            this.grpContent = new GroupControl();
            this.pnlSpace = new PanelControl();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Dock = DockStyle.Top;
            this.grpContent.Name = "grpContent";
            this.grpContent.Size = new System.Drawing.Size(450, 60);
            this.grpContent.TabIndex = 0;
            // 
            // pnlSpace
            // 
            this.pnlSpace.Dock = DockStyle.Top;
            this.pnlSpace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSpace.Name = "pnlSpace";
            this.pnlSpace.Size = new System.Drawing.Size(450, 10);
            this.pnlSpace.TabIndex = 1;
            // 
            // ucPrefBase
            // 
            this.Controls.Add(this.pnlSpace);
            this.Controls.Add(this.grpContent);
            this.Name = "ucPrefBase";
            this.Size = new System.Drawing.Size(450, 400);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

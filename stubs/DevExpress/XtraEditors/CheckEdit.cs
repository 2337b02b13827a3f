// Stand-in for the DevExpress CheckEdit: a Windows Forms CheckBox, or a RadioButton when Properties.CheckStyle is
// Radio (check edits of one parent with the same RadioGroupIndex then exclude each other).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        #region Fields
        private bool FChecked;
        private bool FRadio;
        #endregion

        public CheckEdit()
        {
            base.EditValue = false;
        }

        #region Properties
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked
        {
            get { return FChecked; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            // This stub turns any value into a bool: null and DBNull give false, and other values
            // go through Convert.ToBoolean, which throws on text such as "yes". DevExpress keeps
            // the value and compares it with the checked, unchecked and grayed values in
            // Properties.
            set { base.EditValue = value is bool ? value : (object)(value != null && !(value is DBNull) && Convert.ToBoolean(value)); }
        }

        public override string Text
        {
            get { return Properties.Caption ?? string.Empty; }
            set { Properties.Caption = value; }
        }
        #endregion

        #region Events
        public event EventHandler CheckedChanged;
        /// <summary>
        /// This stub raises it only together with CheckedChanged, because it has no grayed state.
        /// In DevExpress the check state can also be Indeterminate.
        /// </summary>
        public event EventHandler CheckStateChanged;
        #endregion

        #region Overrides
        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Control CreateInnerControl()
        {
            CheckBox vBox = new CheckBox();
            vBox.AutoCheck = false;
            return vBox;
        }

        protected override void ShowValue(object aValue)
        {
            bool vChecked = aValue is bool && (bool)aValue;
            SetInnerChecked(vChecked);
        }

        protected override void OnEditValueChanged()
        {
            bool vChecked = base.EditValue is bool && (bool)base.EditValue;
            bool vChanged = vChecked != FChecked;
            FChecked = vChecked;
            if (vChanged)
            {
                if (FChecked && FRadio)
                {
                    UncheckGroup();
                }
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
                if (CheckStateChanged != null)
                {
                    CheckStateChanged(this, EventArgs.Empty);
                }
            }
            base.OnEditValueChanged();
        }

        protected override void ApplyProperties()
        {
            bool vRadio = Properties.CheckStyle == CheckStyles.Radio;
            if (vRadio != FRadio)
            {
                FRadio = vRadio;
                if (vRadio)
                {
                    RadioButton vButton = new RadioButton();
                    vButton.AutoCheck = false;
                    SetInnerControl(vButton);
                }
                else
                {
                    SetInnerControl(CreateInnerControl());
                }
                SetInnerChecked(FChecked);
            }
            base.ApplyProperties();
            ButtonBase vInner = (ButtonBase)InnerControl;
            vInner.Text = Properties.Caption;
            ContentAlignment vAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight
                : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (vInner is CheckBox)
            {
                ((CheckBox)vInner).CheckAlign = vAlign;
            }
            else
            {
                ((RadioButton)vInner).CheckAlign = vAlign;
            }
            if (Properties.AutoWidth)
            {
                Width = vInner.GetPreferredSize(Size.Empty).Width + 4;
            }
        }
        #endregion

        #region Helpers
        /// <summary>The geometry of the editor: where its check box glyph is (at the side CheckAlign puts it).</summary>
        public BaseEditViewInfo GetViewInfo()
        {
            // This stub uses a fixed 16-pixel glyph square 2 pixels from the edge, not one
            // measured from the drawn control as in DevExpress. For a 100 by 20 editor aligned
            // Far, the square sits at (82, 2).
            const int CGlyph = 16;
            int vTop = (Height - CGlyph) / 2;
            int vLeft = Properties.GlyphAlignment == HorzAlignment.Far ? Width - CGlyph - 2
                : Properties.GlyphAlignment == HorzAlignment.Center ? (Width - CGlyph) / 2 : 2;
            return new CheckEditViewInfo(new CheckObjectInfoArgs(new Rectangle(vLeft, vTop, CGlyph, CGlyph)));
        }

        /// <summary>A click switches the check (a radio button only on) before Click is raised.</summary>
        protected override void OnInnerClick()
        {
            if (Properties.ReadOnly || !Enabled)
            {
                base.OnInnerClick();
                return;
            }
            // a radio button is only switched on by a click; a check box toggles
            if (FRadio)
            {
                if (!FChecked)
                {
                    EditValue = true;
                }
            }
            else
            {
                EditValue = !FChecked;
            }
            base.OnInnerClick();
        }

        private void SetInnerChecked(bool aChecked)
        {
            if (InnerControl is CheckBox)
            {
                ((CheckBox)InnerControl).Checked = aChecked;
            }
            else if (InnerControl is RadioButton)
            {
                ((RadioButton)InnerControl).Checked = aChecked;
            }
        }

        private void UncheckGroup()
        {
            if (Parent == null || Properties.RadioGroupIndex < 0)
            {
                return;
            }
            foreach (Control vSibling in Parent.Controls)
            {
                CheckEdit vOther = vSibling as CheckEdit;
                if (vOther != null && vOther != this && vOther.FRadio && vOther.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                {
                    vOther.Checked = false;
                }
            }
        }
        #endregion
    }
}

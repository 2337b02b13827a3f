// Stand-in for the DevExpress SpinEdit: a Windows Forms NumericUpDown; Value and EditValue are decimals.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : BaseEdit
    {
        public SpinEdit()
        {
            NumericUpDown vBox = Spin;
            vBox.Minimum = decimal.MinValue;
            vBox.Maximum = decimal.MaxValue;
            vBox.ValueChanged += delegate
            {
                // A value the user typed or spun is kept inside the limits; one set in code is kept as it is.
                if (!FUpdatingInner && Clamp(vBox.Value) != vBox.Value)
                {
                    vBox.Value = Clamp(vBox.Value);
                    return;
                }
                TakeValue(vBox.Value);
            };
            base.EditValue = 0m;
        }

        #region Properties
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value
        {
            get { return Spin.Value; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                decimal vValue;
                if (value == null || value is DBNull || !decimal.TryParse(Convert.ToString(value), out vValue))
                {
                    vValue = 0m;
                }
                base.EditValue = vValue;
            }
        }

        private NumericUpDown Spin { get { return (NumericUpDown)InnerControl; } }
        #endregion

        #region Overrides
        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new NumericUpDown();
        }

        protected override void ShowValue(object aValue)
        {
            Spin.Value = aValue is decimal ? (decimal)aValue : 0m;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemSpinEdit vProps = Properties;
            NumericUpDown vBox = Spin;
            vBox.Increment = vProps.Increment;
            vBox.ReadOnly = vProps.ReadOnly;
            vBox.DecimalPlaces = vProps.IsFloatValue ? DecimalsOfMask(vProps.Mask.EditMask) : 0;
        }

        /// <summary>Return takes the typed text as the value (the spin box parses it when its value is read).</summary>
        public override void SendKey(KeyEventArgs aKey)
        {
            if (aKey.KeyCode == Keys.Return)
            {
                TakeValue(Spin.Value);
            }
            base.SendKey(aKey);
        }
        #endregion

        #region Helpers
        /// <summary>The value kept inside MinValue and MaxValue (no limits while both are 0).</summary>
        private decimal Clamp(decimal aValue)
        {
            RepositoryItemSpinEdit vProps = Properties;
            if (vProps.MinValue == 0m && vProps.MaxValue == 0m)
            {
                return aValue;
            }
            return Math.Min(Math.Max(vProps.MinValue, vProps.MaxValue), Math.Max(vProps.MinValue, aValue));
        }

        /// <summary>Decimal places of a mask such as "n2", "f3" or "0.00" (2 when the mask says nothing).</summary>
        private static int DecimalsOfMask(string aMask)
        {
            if (string.IsNullOrEmpty(aMask))
            {
                return 2;
            }
            Match vMatch = Regex.Match(aMask, @"^[nNfFpP](\d+)$");
            if (vMatch.Success)
            {
                return int.Parse(vMatch.Groups[1].Value);
            }
            if (Regex.IsMatch(aMask, @"^[nNdDfFpP]$"))
            {
                return aMask.ToLowerInvariant() == "d" ? 0 : 2;
            }
            int vDot = aMask.IndexOf('.');
            return vDot < 0 ? 0 : Math.Min(10, aMask.Length - vDot - 1);
        }
        #endregion
    }
}

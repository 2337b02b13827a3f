// Stand-in for the DevExpress ComboBoxEdit: a Windows Forms ComboBox showing Properties.Items.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            ComboBox vBox = Combo;
            vBox.SelectedIndexChanged += delegate
            {
                if (FUpdatingInner)
                {
                    return;
                }
                TakeValue(ValueOf(vBox.SelectedItem));
                OnSelectedIndexChanged();
            };
            vBox.TextChanged += delegate
            {
                if (!FUpdatingInner && vBox.DropDownStyle == ComboBoxStyle.DropDown && vBox.SelectedIndex < 0)
                {
                    TakeValue(vBox.Text);
                }
            };
            vBox.DropDown += delegate
            {
                if (!Properties.RaiseQueryPopUp(this))
                {
                    BeginInvoke(new MethodInvoker(delegate { vBox.DroppedDown = false; }));
                }
            };
            vBox.DropDownClosed += delegate
            {
                Properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue));
                // Closed always gets PopupCloseMode.Normal here, even when Escape dismisses the
                // list, while DevExpress passes the mode the popup actually closed with.
                Properties.RaiseClosed(this, PopupCloseMode.Normal);
            };
            Properties.Items.Changed += delegate { FillItems(); };
        }

        #region Properties
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            // as the real editor does, an index outside the list selects nothing
            set { Combo.SelectedIndex = value >= -1 && value < Combo.Items.Count ? value : -1; }
        }

        public object SelectedItem
        {
            get { return Combo.SelectedItem; }
            set { Combo.SelectedItem = value; }
        }

        protected ComboBox Combo { get { return (ComboBox)InnerControl; } }
        #endregion

        public event EventHandler SelectedIndexChanged;

        #region Overrides
        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateInnerControl()
        {
            ComboBox vBox = new ComboBox();
            vBox.DropDownStyle = InnerStyle;
            return vBox;
        }

        public override void ShowPopup()
        {
            Combo.DroppedDown = true;
        }

        protected override void ShowValue(object aValue)
        {
            int vIndex = IndexOfValue(aValue);
            if (vIndex >= 0 || Combo.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                int vOld = Combo.SelectedIndex;
                Combo.SelectedIndex = vIndex;
                if (vOld != vIndex)
                {
                    OnSelectedIndexChanged();
                }
            }
            else
            {
                Combo.SelectedIndex = -1;
                Combo.Text = aValue == null ? string.Empty : Convert.ToString(aValue);
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Combo.DropDownStyle = InnerStyle;
            // ReadOnly disables the inner combo box here, greying it and taking it out of focus,
            // while a read-only DevExpress editor stays enabled and only refuses edits.
            Combo.Enabled = !Properties.ReadOnly;
        }

        /// <summary>
        /// The inner combo box's style (typing allowed when TextEditStyle is Standard), the same from
        /// the start: each change of style adds or removes the combo box's text box.
        /// </summary>
        protected virtual ComboBoxStyle InnerStyle
        {
            get { return Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
        #endregion

        #region Helpers
        /// <summary>The items the inner combo box lists.</summary>
        protected virtual System.Collections.IList SourceItems { get { return Properties.Items; } }

        /// <summary>The edit value an item stands for.</summary>
        protected virtual object ValueOf(object aItem)
        {
            return aItem;
        }

        protected int IndexOfValue(object aValue)
        {
            for (int i = 0; i < Combo.Items.Count; i++)
            {
                if (Equals(ValueOf(Combo.Items[i]), aValue))
                {
                    return i;
                }
            }
            return -1;
        }

        protected void FillItems()
        {
            FUpdatingInner = true;
            try
            {
                object vValue = EditValue;
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (object vItem in SourceItems)
                {
                    Combo.Items.Add(vItem);
                }
                Combo.EndUpdate();
                int vIndex = IndexOfValue(vValue);
                if (vIndex >= 0)
                {
                    Combo.SelectedIndex = vIndex;
                }
            }
            finally
            {
                FUpdatingInner = false;
            }
        }

        protected void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
            Properties.RaiseSelectedIndexChanged(this);
        }
        #endregion
    }
}

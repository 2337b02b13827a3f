// Stand-in for the DevExpress BarEditItem: an editor on a bar. Its repository item decides the Windows Forms
// item that shows EditValue: a ToolStripProgressBar for a progress bar, a ToolStripComboBox for a combo box
// or a look-up (the rows of its data source; its box shows the look-up's display text for a value the rows lack),
// otherwise a ToolStripTextBox.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        #region Fields
        private RepositoryItem FEdit;
        private object FEditValue;
        private int FWidth = 100;
        private bool FUpdating;
        private readonly List<ToolStripItem> FEditors = new List<ToolStripItem>();
        #endregion

        #region Properties
        public RepositoryItem Edit
        {
            get { return FEdit; }
            set
            {
                if (FEdit != value)
                {
                    if (FEdit != null)
                    {
                        FEdit.PropertiesChanged -= Edit_PropertiesChanged;
                    }
                    FEdit = value;
                    if (FEdit != null)
                    {
                        FEdit.PropertiesChanged += Edit_PropertiesChanged;
                    }
                    RecreateStripItems();
                }
            }
        }

        public object EditValue
        {
            get { return FEditValue; }
            set
            {
                if (Equals(FEditValue, value))
                {
                    return;
                }
                FEditValue = value;
                ShowValue();
            }
        }

        public int Width
        {
            get { return FWidth; }
            set { FWidth = value; UpdateStripItems(); }
        }
        #endregion

        #region Events
        public event ItemCancelEventHandler ShowingEditor;
        #endregion

        #region Methods
        internal override ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            ToolStripItem vItem;
            if (FEdit is RepositoryItemProgressBar)
            {
                vItem = new ToolStripProgressBar();
            }
            else if (FEdit is RepositoryItemComboBox || FEdit is RepositoryItemLookUpEdit)
            {
                ToolStripComboBox vCombo = new ToolStripComboBox();
                vCombo.DropDownStyle = FEdit is RepositoryItemLookUpEdit ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                vCombo.DropDown += delegate { FillCombo(vCombo); };
                vCombo.SelectedIndexChanged += delegate { OnEditorChanged(vCombo); };
                vCombo.Enter += delegate { OnEnter(vCombo); };
                vItem = vCombo;
            }
            else
            {
                ToolStripTextBox vText = new ToolStripTextBox();
                vText.TextChanged += delegate { OnEditorChanged(vText); };
                vText.Enter += delegate { OnEnter(vText); };
                RepositoryItemPopupContainerEdit vPopup = FEdit as RepositoryItemPopupContainerEdit;
                if (vPopup != null && vPopup.PopupControl != null)
                {
                    // a popup container box is not typed in: a click drops down its popup control, whose own
                    // controls pick the value
                    vText.ReadOnly = true;
                    vText.TextBox.Click += delegate { ShowPopup(vText, vPopup.PopupControl); };
                }
                vItem = vText;
            }
            FEditors.RemoveAll(aOld => aOld.IsDisposed);
            FEditors.Add(vItem);
            return vItem;
        }

        internal override void ApplyTo(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            // the caption the base puts in the item's text is no edited value
            bool vUpdating = FUpdating;
            FUpdating = true;
            try
            {
                base.ApplyTo(aStripItem, aLink, aInMenu);
            }
            finally
            {
                FUpdating = vUpdating;
            }
            aStripItem.AutoSize = false;
            aStripItem.Width = FWidth;
            aStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ShowValue(aStripItem);
        }

        /// <summary>Drops aPopup down under aItem; closed, it goes back where the designer put it, hidden.</summary>
        private static void ShowPopup(ToolStripItem aItem, Control aPopup)
        {
            Control vHome = aPopup.Parent;
            // the drop-down shows the control from its own corner, not where the designer put it
            aPopup.Location = System.Drawing.Point.Empty;
            ToolStripDropDown vDropDown = DevExpress.Utils.TPopupDropDown.Create(aPopup);
            vDropDown.Closed += delegate
            {
                vDropDown.Items.Clear();
                aPopup.Visible = false;
                if (vHome != null && !vHome.IsDisposed)
                {
                    vHome.Controls.Add(aPopup);
                }
                vDropDown.Dispose();
            };
            aPopup.Visible = true;
            vDropDown.Show(aItem.Owner, aItem.Bounds.Left, aItem.Bounds.Bottom);
        }

        private void OnEnter(ToolStripControlHost aHost)
        {
            ItemCancelEventArgs vArgs = new ItemCancelEventArgs();
            if (ShowingEditor != null)
            {
                ShowingEditor(this, vArgs);
            }
            // A cancelled ShowingEditor, or a read-only repository item, disables the hosted
            // Windows Forms control once it has taken focus; in DevExpress, a cancelled
            // ShowingEditor instead keeps the in-place editor from opening at all.
            aHost.Control.Enabled = !vArgs.Cancel && (FEdit == null || !FEdit.ReadOnly);
            if (aHost is ToolStripComboBox)
            {
                FillCombo((ToolStripComboBox)aHost);
            }
        }

        private void FillCombo(ToolStripComboBox aCombo)
        {
            FUpdating = true;
            try
            {
                RepositoryItemLookUpEdit vLookUp = FEdit as RepositoryItemLookUpEdit;
                if (vLookUp != null)
                {
                    aCombo.Items.Clear();
                    foreach (object vRow in vLookUp.GetRows() ?? new object[0])
                    {
                        aCombo.Items.Add(new TLookUpRow(RepositoryItemLookUpEdit.GetMember(vRow, vLookUp.ValueMember),
                            Convert.ToString(RepositoryItemLookUpEdit.GetMember(vRow, vLookUp.DisplayMember))));
                    }
                }
                else if (FEdit is RepositoryItemComboBox)
                {
                    aCombo.Items.Clear();
                    foreach (object vValue in ((RepositoryItemComboBox)FEdit).Items)
                    {
                        aCombo.Items.Add(vValue);
                    }
                }
                ShowValue(aCombo);
            }
            catch (ArgumentException)
            {
                // a data source that cannot be bound leaves the list empty
            }
            finally
            {
                FUpdating = false;
            }
        }

        private void OnEditorChanged(ToolStripItem aItem)
        {
            if (FUpdating)
            {
                return;
            }
            object vValue = FEditValue;
            if (aItem is ToolStripComboBox)
            {
                ToolStripComboBox vCombo = (ToolStripComboBox)aItem;
                vValue = vCombo.SelectedItem is TLookUpRow ? ((TLookUpRow)vCombo.SelectedItem).Value : vCombo.SelectedItem;
            }
            else if (aItem is ToolStripTextBox)
            {
                vValue = aItem.Text;
            }
            object vOld = FEditValue;
            EditValue = vValue;
            if (FEdit != null && !Equals(vOld, FEditValue))
            {
                // the editor settings tell their handlers of a user's change, with an editor holding the new value
                // as sender (as a grid cell does)
                BaseEdit vEditor = FEdit.CreateEditor();
                if (vEditor != null)
                {
                    vEditor.EditValue = FEditValue;
                }
                FEdit.RaiseEditValueChanged(vEditor ?? (object)this);
            }
        }

        /// <summary>The editor settings changed (their null text, for one): the items show the value anew.</summary>
        private void Edit_PropertiesChanged(object sender, EventArgs e)
        {
            ShowValue();
        }

        private void ShowValue()
        {
            FEditors.RemoveAll(aOld => aOld.IsDisposed);
            foreach (ToolStripItem vItem in FEditors)
            {
                ShowValue(vItem);
            }
        }

        private void ShowValue(ToolStripItem aItem)
        {
            bool vUpdating = FUpdating;
            FUpdating = true;
            try
            {
                if (aItem is ToolStripProgressBar)
                {
                    ToolStripProgressBar vBar = (ToolStripProgressBar)aItem;
                    RepositoryItemProgressBar vEdit = FEdit as RepositoryItemProgressBar;
                    if (vEdit != null && vEdit.Maximum > vEdit.Minimum)
                    {
                        vBar.Minimum = vEdit.Minimum;
                        vBar.Maximum = vEdit.Maximum;
                    }
                    int vPosition;
                    int.TryParse(Convert.ToString(FEditValue), out vPosition);
                    vBar.Value = Math.Max(vBar.Minimum, Math.Min(vBar.Maximum, vPosition));
                }
                else if (aItem is ToolStripComboBox)
                {
                    ToolStripComboBox vCombo = (ToolStripComboBox)aItem;
                    if (FEdit is RepositoryItemLookUpEdit)
                    {
                        // the text is written also when the row stays chosen: the item's caption may have replaced it
                        vCombo.SelectedItem = vCombo.Items.Cast<TLookUpRow>().FirstOrDefault(aRow => Equals(aRow.Value, FEditValue));
                        vCombo.Text = vCombo.SelectedIndex < 0 ? FEdit.GetDisplayText(FEditValue) : vCombo.SelectedItem.ToString();
                    }
                    else
                    {
                        if (FEditValue != null && !vCombo.Items.Contains(FEditValue))
                        {
                            vCombo.Items.Add(FEditValue);
                        }
                        vCombo.SelectedItem = FEditValue;
                    }
                }
                else
                {
                    aItem.Text = FEdit != null ? FEdit.GetDisplayText(FEditValue) : Convert.ToString(FEditValue);
                }
            }
            finally
            {
                FUpdating = vUpdating;
            }
        }
        #endregion

        /// <summary>A look-up's row in the box: its value, shown as its display text.</summary>
        private class TLookUpRow
        {
            public readonly object Value;
            private readonly string FText;

            public TLookUpRow(object aValue, string aText)
            {
                Value = aValue;
                FText = aText;
            }

            public override string ToString()
            {
                return FText;
            }
        }
    }
}

// Stand-in for the DevExpress ListBoxControl: a Windows Forms ListBox (items or a data source with
// DisplayMember / ValueMember) whose items a DrawItem handler may paint.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private BorderStyles FBorderStyle = BorderStyles.Default;

        public ListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }

        public new BorderStyles BorderStyle
        {
            get { return FBorderStyle; }
            set { FBorderStyle = value; base.BorderStyle = BorderHelper.ToWinForms(value); }
        }

        public new event ListBoxDrawItemEventHandler DrawItem;

        public void BeginInit()
        {
        }

        /// <summary>As the real control does, a list that holds items shows the first one selected.</summary>
        public void EndInit()
        {
            if (SelectedIndex < 0 && Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The value of the selected item, as the real control gives it: its ValueMember when one is
        /// set, else the item itself (also in a list not bound to a data source).
        /// </summary>
        public new object SelectedValue
        {
            get { return GetItemValue(SelectedIndex); }
            set { base.SelectedValue = value; }
        }

        /// <summary>The value of the item at aIndex (its ValueMember when one is set).</summary>
        public object GetItemValue(int aIndex)
        {
            if (aIndex < 0 || aIndex >= Items.Count)
            {
                return null;
            }
            return FilterItemOnProperty(Items[aIndex], ValueMember);
        }

        /// <summary>
        /// As the real control does, a list filled from its data source shows the source's current
        /// row selected (Mono's list box drops the selection when it refills).
        /// </summary>
        protected override void SetItemsCore(System.Collections.IList aItems)
        {
            base.SetItemsCore(aItems);
            if (SelectedIndex < 0 && DataManager != null && DataManager.Position >= 0 && DataManager.Position < Items.Count)
            {
                SelectedIndex = DataManager.Position;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            e.DrawBackground();
            if (DrawItem != null)
            {
                AppearanceObject vAppearance = new AppearanceObject();
                vAppearance.Font = e.Font;
                vAppearance.ForeColor = e.ForeColor;
                ListBoxDrawItemEventArgs vArgs = new ListBoxDrawItemEventArgs(e.Graphics, vAppearance, e.Bounds, e.Index, e.State);
                DrawItem(this, vArgs);
                if (vArgs.Handled)
                {
                    return;
                }
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
    }
}

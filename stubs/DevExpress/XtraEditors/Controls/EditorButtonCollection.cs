// Stand-in for the DevExpress EditorButtonCollection: the buttons of a button editor.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;

        public void AddRange(EditorButton[] aButtons)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].IsDefault)
                {
                    RemoveAt(i);
                }
            }
            foreach (EditorButton vButton in aButtons)
            {
                Add(vButton);
            }
        }

        protected override void InsertItem(int aIndex, EditorButton aItem)
        {
            aItem.Collection = this;
            base.InsertItem(aIndex, aItem);
            OnChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            this[aIndex].Collection = null;
            base.RemoveItem(aIndex);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (EditorButton vButton in this)
            {
                vButton.Collection = null;
            }
            base.ClearItems();
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}

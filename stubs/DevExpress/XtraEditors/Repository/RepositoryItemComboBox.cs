// Stand-in for the DevExpress RepositoryItemComboBox: the settings of the matching editor.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection FItems = new ComboBoxItemCollection();

        public RepositoryItemComboBox()
        {
            FItems.Changed += delegate { OnPropertiesChanged(); };
        }

        public ComboBoxItemCollection Items { get { return FItems; } }

        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object aSender)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(aSender, EventArgs.Empty);
            }
        }
    }
}

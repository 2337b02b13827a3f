// Stand-in for the DevExpress RepositoryItemRadioGroup: the settings of the matching editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection FItems = new RadioGroupItemCollection();
        private int FColumns;

        public RepositoryItemRadioGroup()
        {
            FItems.Changed += delegate { OnPropertiesChanged(); };
        }

        public RadioGroupItemCollection Items { get { return FItems; } }

        public int Columns
        {
            get { return FColumns; }
            set { FColumns = value; OnPropertiesChanged(); }
        }
    }
}

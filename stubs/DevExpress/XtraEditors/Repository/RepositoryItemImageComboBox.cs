// Stand-in for the DevExpress RepositoryItemImageComboBox: the settings of the matching editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        private readonly ImageComboBoxItemCollection FItems = new ImageComboBoxItemCollection();

        public RepositoryItemImageComboBox()
        {
            FItems.Changed += delegate { OnPropertiesChanged(); };
        }

        public new ImageComboBoxItemCollection Items { get { return FItems; } }
        public object SmallImages { get; set; }

        internal override string GetDisplayText(object aValue)
        {
            foreach (ImageComboBoxItem vItem in FItems)
            {
                if (Equals(vItem.Value, aValue))
                {
                    return vItem.ToString();
                }
            }
            return base.GetDisplayText(aValue);
        }
    }
}

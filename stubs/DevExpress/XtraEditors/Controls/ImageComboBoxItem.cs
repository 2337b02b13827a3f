// Stand-in for the DevExpress ImageComboBoxItem: an item of an image combo box (caption, value, image index).
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string aDescription, object aValue, int aImageIndex)
        {
            Description = aDescription;
            Value = aValue;
            ImageIndex = aImageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}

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

        /// <summary>The caption: the description, or the value's text when the item has no description.</summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Description))
            {
                return Description;
            }
            return Value == null ? string.Empty : Value.ToString();
        }
    }
}

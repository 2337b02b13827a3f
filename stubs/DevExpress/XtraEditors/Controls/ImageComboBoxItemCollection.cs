// Stand-in for the DevExpress ImageComboBoxItemCollection: the items of an image combo box.
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItemCollection : ItemCollectionBase<ImageComboBoxItem>
    {
    }
}

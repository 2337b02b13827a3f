// Stand-in for the DevExpress ComboBoxItemCollection: the items of a combo box editor.
namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : ItemCollectionBase<object>
    {
    }
}

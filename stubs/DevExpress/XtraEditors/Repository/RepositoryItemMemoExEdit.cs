// Stand-in for the DevExpress RepositoryItemMemoExEdit: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        internal override BaseEdit CreateEditor()
        {
            return new MemoExEdit();
        }
    }
}

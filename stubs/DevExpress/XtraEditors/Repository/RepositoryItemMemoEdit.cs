// Stand-in for the DevExpress RepositoryItemMemoEdit: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {

    }
}

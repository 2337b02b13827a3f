// Stand-in for the DevExpress RepositoryItemTimeEdit: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {

    }
}

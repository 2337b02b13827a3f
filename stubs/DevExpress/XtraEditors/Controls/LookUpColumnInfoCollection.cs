// Stand-in for the DevExpress LookUpColumnInfoCollection: the columns of a look-up editor.
namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfoCollection : ItemCollectionBase<LookUpColumnInfo>
    {
    }
}

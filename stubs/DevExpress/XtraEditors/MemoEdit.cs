// Stand-in for the DevExpress MemoEdit: a multi-line Windows Forms TextBox.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Control CreateInnerControl()
        {
            TextBox vBox = new TextBox();
            vBox.Multiline = true;
            // Always vertical here; DevExpress uses Properties.ScrollBars.
            vBox.ScrollBars = ScrollBars.Vertical;
            vBox.AcceptsReturn = true;
            return vBox;
        }
    }
}

// Stand-in for the DevExpress TextEdit: a Windows Forms TextBox; EditValue follows the text.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            TextBox vBox = InnerControl as TextBox;
            if (vBox != null)
            {
                vBox.TextChanged += delegate { TakeValue(vBox.Text); };
            }
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox vBox = InnerControl as TextBox;
            if (vBox != null)
            {
                vBox.ReadOnly = Properties.ReadOnly;
                // A MaxLength of 0 caps typing at 32767 characters here, while in DevExpress 0
                // means no limit.
                vBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                vBox.BorderStyle = BorderHelper.ToWinForms(Properties.BorderStyle);
            }
        }
    }
}

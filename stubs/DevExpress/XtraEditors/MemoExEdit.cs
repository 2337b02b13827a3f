// Stand-in for the DevExpress MemoExEdit: a one-line Windows Forms TextBox whose drop-down button opens a
// multi-line text box for the whole text (taken as the value when the drop-down closes).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoExEdit : PopupBaseEdit
    {
        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoExEdit();
        }

        protected override bool IsBuiltInButton(EditorButton aButton)
        {
            return false;
        }

        protected override void OnEditorButtonClick(EditorButton aButton)
        {
            base.OnEditorButtonClick(aButton);
            if (aButton.Kind == ButtonPredefines.Combo || aButton.Kind == ButtonPredefines.DropDown)
            {
                ShowPopup();
            }
        }

        public override void ShowPopup()
        {
            if (!Properties.RaiseQueryPopUp(this))
            {
                return;
            }
            TextBox vMemo = new TextBox();
            vMemo.Multiline = true;
            vMemo.AcceptsReturn = true;
            vMemo.ScrollBars = ScrollBars.Vertical;
            vMemo.ReadOnly = Properties.ReadOnly;
            vMemo.Text = Text;
            vMemo.Size = new Size(System.Math.Max(Width, 200), 120);
            ToolStripDropDown vDropDown = DevExpress.Utils.TPopupDropDown.Create(vMemo);
            // In this stub, every close takes the memo's text as the value and reports
            // PopupCloseMode.Normal. DevExpress's memo popup has OK and Cancel buttons and keeps
            // the old value on Cancel.
            vDropDown.Closed += delegate
            {
                CloseUpEventArgs vArgs = new CloseUpEventArgs(vMemo.Text);
                Properties.RaiseCloseUp(this, vArgs);
                if (!Properties.ReadOnly)
                {
                    EditValue = vArgs.Value;
                }
                Properties.RaiseClosed(this, PopupCloseMode.Normal);
                vDropDown.Dispose();
            };
            vDropDown.Show(this, new Point(0, Height));
            vMemo.Focus();
        }
    }
}

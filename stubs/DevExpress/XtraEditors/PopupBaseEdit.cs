// Stand-in for the DevExpress PopupBaseEdit: the base of the editors with a drop-down.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public event CancelEventHandler QueryPopUp
        {
            add { Properties.QueryPopUp += value; }
            remove { Properties.QueryPopUp -= value; }
        }

        public event ClosedEventHandler Closed
        {
            add { Properties.Closed += value; }
            remove { Properties.Closed -= value; }
        }

        public event CloseUpEventHandler CloseUp
        {
            add { Properties.CloseUp += value; }
            remove { Properties.CloseUp -= value; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPopupBase();
        }

        /// <summary>
        /// This base opens nothing in this stub, while in DevExpress ShowPopup opens the editor's
        /// drop-down; MemoExEdit overrides it to show one.
        /// </summary>
        public virtual void ShowPopup()
        {
        }

        protected override bool IsBuiltInButton(EditorButton aButton)
        {
            return aButton.Kind == ButtonPredefines.Combo || aButton.Kind == ButtonPredefines.DropDown;
        }
    }
}

// Stand-in for the DevExpress RepositoryItemPopupBase: the settings of the matching editor.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private readonly AppearanceObject FAppearanceDropDown = new AppearanceObject();

        public RepositoryItemPopupBase()
        {
            EditorButton vDefault = new EditorButton(ButtonPredefines.Combo);
            vDefault.IsDefault = true;
            Buttons.Add(vDefault);
        }

        public AppearanceObject AppearanceDropDown { get { return FAppearanceDropDown; } }
        public bool ShowPopupCloseButton { get; set; }
        public bool PopupSizeable { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;
        public event CloseUpEventHandler CloseUp;

        internal bool RaiseQueryPopUp(object aSender)
        {
            CancelEventArgs vArgs = new CancelEventArgs();
            if (QueryPopUp != null)
            {
                QueryPopUp(aSender, vArgs);
            }
            return !vArgs.Cancel;
        }

        internal void RaiseCloseUp(object aSender, CloseUpEventArgs e)
        {
            if (CloseUp != null)
            {
                CloseUp(aSender, e);
            }
        }

        internal void RaiseClosed(object aSender, PopupCloseMode aMode)
        {
            if (Closed != null)
            {
                Closed(aSender, new ClosedEventArgs(aMode));
            }
        }
    }
}

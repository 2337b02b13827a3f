// Stand-in for the DevExpress RepositoryItemButtonEdit: the settings of the matching editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection FButtons = new EditorButtonCollection();
        private TextEditStyles FTextEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            FButtons.Changed += delegate { OnPropertiesChanged(); };
        }

        public EditorButtonCollection Buttons { get { return FButtons; } }
        public BorderStyles ButtonsStyle { get; set; }

        public TextEditStyles TextEditStyle
        {
            get { return FTextEditStyle; }
            set { FTextEditStyle = value; OnPropertiesChanged(); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object aSender, EditorButton aButton)
        {
            ButtonPressedEventArgs vArgs = new ButtonPressedEventArgs(aButton);
            if (ButtonClick != null)
            {
                ButtonClick(aSender, vArgs);
            }
        }
    }
}

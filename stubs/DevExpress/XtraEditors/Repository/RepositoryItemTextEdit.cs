// Stand-in for the DevExpress RepositoryItemTextEdit: the settings of the matching editor.
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties FMask = new MaskProperties();
        private int FMaxLength;

        public RepositoryItemTextEdit()
        {
            FMask.Changed += delegate { OnPropertiesChanged(); };
        }

        public MaskProperties Mask { get { return FMask; } }
        public bool ValidateOnEnterKey { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        public int MaxLength
        {
            get { return FMaxLength; }
            set { FMaxLength = value; OnPropertiesChanged(); }
        }
    }
}

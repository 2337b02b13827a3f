// Stand-in for the DevExpress RepositoryItemCheckEdit: the settings of the matching editor.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string FCaption;
        private CheckStyles FCheckStyle = CheckStyles.Standard;
        private int FRadioGroupIndex = -1;
        private HorzAlignment FGlyphAlignment = HorzAlignment.Default;
        private bool FAutoWidth;

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle
        {
            get { return FCheckStyle; }
            set { FCheckStyle = value; OnPropertiesChanged(); }
        }

        public int RadioGroupIndex
        {
            get { return FRadioGroupIndex; }
            set { FRadioGroupIndex = value; OnPropertiesChanged(); }
        }

        public HorzAlignment GlyphAlignment
        {
            get { return FGlyphAlignment; }
            set { FGlyphAlignment = value; OnPropertiesChanged(); }
        }

        public bool AutoWidth
        {
            get { return FAutoWidth; }
            set { FAutoWidth = value; OnPropertiesChanged(); }
        }
    }
}

// Stand-in for the DevExpress RepositoryItemProgressBar: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int FMinimum;
        private int FMaximum = 100;

        public int Minimum
        {
            get { return FMinimum; }
            set { FMinimum = value; OnPropertiesChanged(); }
        }

        public int Maximum
        {
            get { return FMaximum; }
            set { FMaximum = value; OnPropertiesChanged(); }
        }

        public bool ShowTitle { get; set; }
    }
}

// Stand-in for the DevExpress RepositoryItemMarqueeProgressBar: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private bool FStopped;

        public bool ShowTitle { get; set; }

        public bool Stopped
        {
            get { return FStopped; }
            set { FStopped = value; OnPropertiesChanged(); }
        }
    }
}

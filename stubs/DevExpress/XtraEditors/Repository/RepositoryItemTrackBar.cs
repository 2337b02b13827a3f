// Stand-in for the DevExpress RepositoryItemTrackBar: the settings of the matching editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int FMinimum;
        private int FMaximum = 10;
        private int FLargeChange = 5;
        private TickStyle FTickStyle = TickStyle.BottomRight;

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

        public int LargeChange
        {
            get { return FLargeChange; }
            set { FLargeChange = value; OnPropertiesChanged(); }
        }

        public TickStyle TickStyle
        {
            get { return FTickStyle; }
            set { FTickStyle = value; OnPropertiesChanged(); }
        }

        public bool AutoSize { get; set; }
    }
}

// Stand-in for the DevExpress UserLookAndFeel: the skin settings of a control (kept, not painted).
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

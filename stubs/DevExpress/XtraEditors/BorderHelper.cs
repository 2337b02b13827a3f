// Helper of the DevExpress stand-ins: maps BorderStyles onto the Windows Forms BorderStyle.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    internal static class BorderHelper
    {
        public static BorderStyle ToWinForms(BorderStyles aStyle)
        {
            switch (aStyle)
            {
                case BorderStyles.NoBorder:
                    return BorderStyle.None;
                case BorderStyles.Style3D:
                    return BorderStyle.Fixed3D;
                default:
                    return BorderStyle.FixedSingle;
            }
        }
    }
}

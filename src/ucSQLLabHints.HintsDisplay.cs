using System.Windows.Forms;

using DevExpress.XtraPrinting;

using ZenmeMex.Common;


namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The SQL Lab Hints user control.
    /// </summary>
    public partial class ucSQLLabHints : BaseXtraUserControl
    {
        /// <summary>
        /// The hints that are displayed.
        /// </summary>
        public struct HintsDisplay
        {
            /// <summary>
            /// Because this is a struct, assigning or passing a HintsDisplay copies both fields, so
            /// edits to a copy never reach the stored entry.
            /// </summary>
            public string HintsName;
            /// <summary>
            /// A default-constructed HintsDisplay leaves both name and value null, not empty.
            /// </summary>
            public string HintsValue;
        }
    }
}

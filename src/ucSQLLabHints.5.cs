using System.Windows.Forms;

using DevExpress.XtraPrinting;

using ZenmeMex.SQLSvr.BusinessLogic.Constants;
using ZenmeMex.SQLSvr.Business.Common.Domain.Entities;
using ZenmeMex.SQLSvr.Domain.Common.Domain;
using ZenmeMex.SQLSvr.Domain.Common.Domain.Services;
using ZenmeMex.SQLSvr.Domain.Common.UserSettings;
using ZenmeMex.Common;

using ZenmeMex.SQLSvr.SQLLab.Logic;
using ZenmeMex.SQLSvr.SQLLab.SQLLabDataAccess;
using ZenmeMex.SQLSvr.SQLLab.SQLLabEntities;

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

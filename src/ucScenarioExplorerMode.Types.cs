/*
 * Declares two private enums nested in the partial user control, so only code inside that class
 * can use them.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        /// <summary>
        /// None comes first, so it is zero and is the value any unassigned field of this type
        /// holds.
        /// </summary>
        private enum ButtonDirection { None, Left, LeftToRight, TopDown };
		private enum LinkAction { FocuseFastestSQL, FocuseSQL };
    }
}

/*
 * Holds helper members of the compare-scenario control: two enums, methods that blank the left and
 * right SQL editors, and delegate signatures taking a scenario ID or a scenario with its
 * text-and-plan control.
 */
using System.Windows.Forms;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        enum UIMember
        {
            SelectedIndex,
            SQLText,
            ComparisonBarField,
            ComparisonColumnField,
            ScenarioGridBarLayout
        }

        /// <summary>
        /// None is the first member, so an unassigned field of this type defaults to it.
        /// </summary>
        enum TScenarioContainer
        {
            None,
            Grid,
            SQLTextEditor
        }

        private void ClearLeftSQLText()
        {
            this.ucSQLTextAndPlan_Left.TextEditor.SQLText = string.Empty;
        }
        private void ClearRightSQLText()
        {
            this.ucSQLTextAndPlan_Right.TextEditor.SQLText = string.Empty;
        }

        delegate void delegate_RefreshFocusRow(int aScenarioID);
        delegate void delegate_UpdatePlan(Scenario aSce, ucSQLTextAndPlan ucSQLTextPlan);
    }
}

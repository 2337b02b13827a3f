/*
 * Declares two callback signatures: one taking a deploy flag and a Scenario, the other a list of
 * Scenario objects to add.
 */
using ActiproSoftware.SyntaxEditor;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public delegate void DelegateUpdateUI(bool aFreshDeploy, Scenario scen);
    public delegate void DelegateAddScenario(List<Scenario> aScenariosToAdd);
}

using System.Collections.Generic;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Workflow message: plan guides to open in the plan guide manager. A struct of plain fields,
    /// so callers may fill a local one field by field.
    /// </summary>
    public struct WFSOpenPGInMgrPGs
    {
        public string ConnectionProfile;
        public string SetDatabase;
        public List<string> PlanGuideList;
    }
}

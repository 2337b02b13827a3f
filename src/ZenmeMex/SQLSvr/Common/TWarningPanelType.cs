namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The link clicked on a plan's warning panel.
    /// </summary>
    public enum TWarningPanelType
    {
        None,
        ViewPlanGuild,
        ModifyUserPlanGuild,
        Plan_IgnoreOutdatedFlag,
        PG_IN_MANAGE_PLANS
    }
}

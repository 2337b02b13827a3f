namespace ZenmeMex.Common
{
    /// <summary>
    /// Where a message goes: controllers, panes and help locations. A controller registers under
    /// its location, and ExecuteInControllerImmediately finds it by that value.
    /// </summary>
    public enum TMessageLocation
    {
        MessageLocation_SQLLab,
        /// <summary>The SQL Lab controller. It also answers to TBL_SQLLAB_Msg.</summary>
        SQLLabController,
        /// <summary>Same location as SQLLabController: the lab controller checks its own
        /// MessageLocation against this value and sends itself requests under it.</summary>
        TBL_SQLLAB_Msg = SQLLabController,
        TBLSQL00000Msg,
        WorkflowController,
        ECMController,
        TreePane,
        ManageProfilesPane,
        TOADSQLSrvResultsGrid,
        TPO_Databse_for_tunning,
        TPM_Databse
    }
}

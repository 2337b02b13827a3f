/*
 * Names the commands controllers send one another, grouped as program-level requests, opening
 * workflows and windows, and handing SQL or plans to the lab.
 */
namespace ZenmeMex.Common
{
    /// <summary>
    /// Commands sent between controllers through ExecuteInControllerImmediately. Callers may send
    /// the value boxed as an Int32; the receiver casts it back.
    /// </summary>
    public enum WorkflowControllerCommandType
    {
        #region Program
        /// <summary>
        /// Values are implicit and counted from 0 in declaration order, so
        /// CmdProgramTerminatePermission is 0 and CmdGetTopSQL is 5; inserting or reordering
        /// members shifts every later number.
        /// </summary>
        CmdProgramTerminatePermission,
        CmdCalledToTerminate,
        CmdIsUserDontWantToQuitYet,
        CmdCopyFromMemoryToClipboard,
        CmdForceSwitchToInput,
        CmdGetTopSQL,
        #endregion

        #region Open workflows and windows
        CmdOpenOptimizeSQLWorkflow,
        CmdOpenIndexWorkflow,
        CmdOpenPlanControlWorkflow,
        OpenTunSettingWindow,
        OpenLocalMgrPGsWindow,
        OpenMgrProfilesInPG,
        ActiveTuningLab,
        ReorgCloseSession,
        #endregion

        #region SQL sent to the lab
        /// <summary>
        /// Counting on, CmdOptimizeSQLLabFromAdhoc is 14 and the last member is 26.
        /// </summary>
        CmdOptimizeSQLLabFromAdhoc,
        CmdOptimizeSQLLabFromTop,
        CmdOptimizeSQLLabFromIPS,
        CmdOptimizeSQLLabFromIndexWorkflow,
        CmdOptimizeSQLLabFromPGManager,
        CmdOptimizeSQLLabFromDSMLZR,
        CmdPlanControlLabFromTopSQLRecPlans,
        CmdPlanControlLabFromDsmlzrRecPlans,
        CmdPlanControlLabFromIPSRecPlans,
        CmdPlanControlLabFromPGInMgrPGs,
        CmdOptimizeMessageFromQAIT,
        CmdOptimizeMessageFromQAITWithOptimization,
        CmdOptimizeIndexSelectMessageFromQAIT
        #endregion
    }
}

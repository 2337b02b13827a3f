/*
 * Translates a pair made of a lab UI command and a message type into one controller action using a
 * nested switch. The outer switch picks the command, the inner switch picks the message type, and
 * each listed pair returns its own TLabControllerActions member directly. Any pair without an
 * entry comes back as TLabControllerActions.None: an unlisted command, a message type the inner
 * block doesn't name, or Abort for a command whose block has no Abort case. The method reads no
 * fields and changes no state, so its result depends only on its two arguments and calls may come
 * in any order.
 */
using ZenmeMex.Common;
using ZenmeMex.Common.Business;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class TSQLLabController : TWinBaseController
    {
        /// <summary>
        /// The command is taken first and the message type second. The lookup costs two switch
        /// dispatches and allocates nothing. It never throws for an unknown pair and returns None
        /// instead. Because of that, the result alone can't tell an unlisted command apart from a
        /// message type the command's block doesn't handle, and code that needs to know which one
        /// happened must test the inputs itself.
        /// </summary>
        TLabControllerActions MapCommandToTLabControllerActions(TSQLLabUIActions aCommand, TMessageType _Type)
        {
            // The outer switch has no default section, so a command missing from the case labels
            // leaves the switch and reaches the final return None. Every case section below ends
            // in an inner switch whose paths all return, which makes the end of each section
            // unreachable. C# requires this, because a case section may not fall through to the
            // next label.
            switch (aCommand)
            {
                // LabOptimizing pairs with the LabOptimize_ family of actions even though the
                // names differ. The link is set by this label alone, not by any rule on names, so
                // renaming a member of either enum means checking this line by hand.
                case TSQLLabUIActions.LabOptimizing:
                    // The inner switch on the message type covers Abort, Complete, Content,
                    // Invalid and Wait. The order of these labels has no effect on the result,
                    // because each label is a distinct constant and exactly one can match.
                    switch (_Type)
                    {
                        // Worked case: (LabOptimizing, Abort) matches here and returns
                        // LabOptimize_Abort. The return leaves the whole method at once, so
                        // nothing after this line runs for that pair.
                        case TMessageType.Abort: return TLabControllerActions.LabOptimize_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabOptimize_Complete;
                        // Worked case: (LabOptimizing, Content) returns LabOptimize_Content.
                        // Content and Complete are separate labels, so each maps to its own
                        // action.
                        case TMessageType.Content: return TLabControllerActions.LabOptimize_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabOptimize_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabOptimize_Wait;
                        // This default does two jobs. Any other TMessageType value, including an
                        // integer cast to the enum that names no member, yields None. And because
                        // every path of this inner switch now returns, control can't run off the
                        // end of the outer case section, which C# would reject at compile time.
                        default: return TLabControllerActions.None;
                    }
                // LabAutoOptimizeFirstRecord keeps the same stem in its targets, the
                // LabAutoOptimizeFirstRecord_ family, and accepts the same five message types as
                // the block above.
                case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                    switch (_Type)
                    {
                        // Worked case: (LabAutoOptimizeFirstRecord, Abort) returns
                        // LabAutoOptimizeFirstRecord_Abort. It does not return the
                        // LabOptimize_Abort of the previous block, since the outer label has
                        // already narrowed the command.
                        case TMessageType.Abort: return TLabControllerActions.LabAutoOptimizeFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabAutoOptimizeFirstRecord_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabAutoOptimizeFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoOptimizeFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabAutoOptimizeFirstRecord_Wait;
                        // Without this default, control could reach the end of the outer case
                        // section. That is a compile error, not a quiet None.
                        default: return TLabControllerActions.None;
                    }
                // The AllRecords command has its own block, apart from the FirstRecord block just
                // above. Each message type here lands in the LabAutoOptimizeAllRecords_ family.
                // Swapping targets between these two neighbouring blocks while editing would still
                // compile, and a first-record message would then map to an all-records action with
                // no error raised.
                case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabAutoOptimizeAllRecords_Abort;
                        // Worked case: (LabAutoOptimizeAllRecords, Complete) returns
                        // LabAutoOptimizeAllRecords_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabAutoOptimizeAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabAutoOptimizeAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoOptimizeAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabAutoOptimizeAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // LabExecuteScenarioFirstRecord maps one-to-one onto the
                // LabExecuteScenarioFirstRecord_ actions across the same five message types.
                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabExecuteScenarioFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabExecuteScenarioFirstRecord_Complete;
                        // Worked case: (LabExecuteScenarioFirstRecord, Content) returns
                        // LabExecuteScenarioFirstRecord_Content. A message type outside the five
                        // listed falls to the default below and returns None.
                        case TMessageType.Content: return TLabControllerActions.LabExecuteScenarioFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabExecuteScenarioFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabExecuteScenarioFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the block above. It has the same five
                // message types, and only the target family changes.
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabExecuteScenarioAllRecords_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabExecuteScenarioAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabExecuteScenarioAllRecords_Content;
                        // Worked case: (LabExecuteScenarioAllRecords, Invalid) returns
                        // LabExecuteScenarioAllRecords_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabExecuteScenarioAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabExecuteScenarioAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The command is spelled LabBatchExeScenarioFirstRecord, while its actions are
                // spelled LabBatchExecuteScenarioFirstRecord_. The two enums don't have to share
                // spellings because this label is what links them. A text search for one name
                // won't find the other, so look here when tracing either one.
                case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Invalid;
                        // Worked case: (LabBatchExeScenarioFirstRecord, Wait) returns
                        // LabBatchExecuteScenarioFirstRecord_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // Same spelling split as the block above: the command uses BatchExe and the
                // targets use BatchExecute, here for the AllRecords variant.
                case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                    switch (_Type)
                    {
                        // Worked case: (LabBatchExeScenarioAllRecords, Abort) returns
                        // LabBatchExecuteScenarioAllRecords_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabBatchExecuteScenarioAllRecords_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabBatchExecuteScenarioAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabBatchExecuteScenarioAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabBatchExecuteScenarioAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabBatchExecuteScenarioAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // LabGaussianExeOrderFirstRecord keeps the same spelling on both sides, so its
                // targets are the LabGaussianExeOrderFirstRecord_ members for all five message
                // types.
                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGaussianExeOrderFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGaussianExeOrderFirstRecord_Complete;
                        // Worked case: (LabGaussianExeOrderFirstRecord, Content) returns
                        // LabGaussianExeOrderFirstRecord_Content.
                        case TMessageType.Content: return TLabControllerActions.LabGaussianExeOrderFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGaussianExeOrderFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGaussianExeOrderFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the Gaussian block above. It takes the
                // same five message types with AllRecords targets.
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGaussianExeOrderAllRecords_Abort;
                        // Worked case: (LabGaussianExeOrderAllRecords, Complete) returns
                        // LabGaussianExeOrderAllRecords_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabGaussianExeOrderAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGaussianExeOrderAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGaussianExeOrderAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGaussianExeOrderAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // From here a run of commands whose names start with LabGetBindVarListAndThen
                // follows. Each gets its own block, and the action family is spelled the same as
                // the command.
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Content;
                        // Worked case: (LabGetBindVarListAndThenExecuteFirstRecord, Invalid)
                        // returns LabGetBindVarListAndThenExecuteFirstRecord_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the block above, with the same five
                // message types.
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Invalid;
                        // Worked case: (LabGetBindVarListAndThenExecuteAllRecords, Wait) returns
                        // LabGetBindVarListAndThenExecuteAllRecords_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // GetPlan and GetVirtualPlan, just below, are separate commands with separate
                // target families. A message for one never maps into the other's family.
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                    switch (_Type)
                    {
                        // Worked case: (LabGetBindVarListAndThenGetPlan, Abort) returns
                        // LabGetBindVarListAndThenGetPlan_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenGetPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenGetPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenGetPlan_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenGetPlan_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenGetPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This block is for the VirtualPlan variant and has the same five message types as
                // the GetPlan block above.
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Complete;
                        // Worked case: (LabGetBindVarListAndThenGetVirtualPlan, Content) returns
                        // LabGetBindVarListAndThenGetVirtualPlan_Content.
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // FillMissingPlan and RefreshAllPlan, just below, are kept as distinct commands
                // here, each with five message types.
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Abort;
                        // Worked case: (LabGetBindVarListAndThenFillMissingPlan, Complete) returns
                        // LabGetBindVarListAndThenFillMissingPlan_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The RefreshAllPlan command maps onto its own
                // LabGetBindVarListAndThenRefreshAllPlan_ family.
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Content;
                        // Worked case: (LabGetBindVarListAndThenRefreshAllPlan, Invalid) returns
                        // LabGetBindVarListAndThenRefreshAllPlan_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The RunResult command maps onto the LabGetBindVarListAndThenRunResult_ family,
                // with all five message types listed.
                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenRunResult_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenRunResult_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenRunResult_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenRunResult_Invalid;
                        // Worked case: (LabGetBindVarListAndThenRunResult, Wait) returns
                        // LabGetBindVarListAndThenRunResult_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenRunResult_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The command reads LabGetRunSQLTestThenRunResult, and its actions read
                // LabGetRunSQLTextThenRunResult_. The pairing comes from this label, not from the
                // names, so renaming either member without updating this block breaks the build,
                // or it silently redirects the mapping if the name is reused.
                case TSQLLabUIActions.LabGetRunSQLTestThenRunResult:
                    switch (_Type)
                    {
                        // Worked case: (LabGetRunSQLTestThenRunResult, Abort) returns
                        // LabGetRunSQLTextThenRunResult_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabGetRunSQLTextThenRunResult_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetRunSQLTextThenRunResult_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetRunSQLTextThenRunResult_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetRunSQLTextThenRunResult_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetRunSQLTextThenRunResult_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The same Test and Text split as the block above, here for the TestForScalability
                // variant.
                case TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Complete;
                        // Worked case: (LabGetRunSQLTestThenTestForScalability, Content) returns
                        // LabGetRunSQLTextThenTestForScalability_Content.
                        case TMessageType.Content: return TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This command name has no "Then" before TestForScalability, and its target family
                // is spelled the same way, LabGetBindVarListAndTestForScalability_.
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndTestForScalability_Abort;
                        // Worked case: (LabGetBindVarListAndTestForScalability, Complete) returns
                        // LabGetBindVarListAndTestForScalability_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndTestForScalability_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndTestForScalability_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndTestForScalability_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndTestForScalability_Wait;
                        default: return TLabControllerActions.None;
                    }
                // AutoOptimize after the bind variable list comes in a FirstRecord and an
                // AllRecords command, each mapped to its own family with five message types.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Content;
                        // Worked case: (LabGetBindVarListAndThenAutoOptimizeFirstRecord, Invalid)
                        // returns LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the block above.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Invalid;
                        // Worked case: (LabGetBindVarListAndThenAutoOptimizeAllRecords, Wait)
                        // returns LabGetBindVarListAndThenAutoOptimizeAllRecords_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // BatchRunAuto is spelled the same way in command and targets, unlike the BatchExe
                // and BatchExecute pair higher up.
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:
                    switch (_Type)
                    {
                        // Worked case: (LabGetBindVarListAndThenBatchRunAutoFirstRecord, Abort)
                        // returns LabGetBindVarListAndThenBatchRunAutoFirstRecord_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the BatchRunAuto block above, with the
                // same five message types.
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Complete;
                        // Worked case: (LabGetBindVarListAndThenBatchRunAutoAllRecords, Content)
                        // returns LabGetBindVarListAndThenBatchRunAutoAllRecords_Content.
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // A run of LabRequestFileGroupAndThen commands starts here. It mirrors several of
                // the LabGetBindVarListAndThen commands, but maps to separate action families, so
                // the two prefixes never share a result.
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Abort;
                        // Worked case: (LabRequestFileGroupAndThenExecuteFirstRecord, Complete)
                        // returns LabRequestFileGroupAndThenExecuteFirstRecord_Complete, not the
                        // LabGetBindVarListAndThen action with the same suffix.
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the block above.
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Content;
                        // Worked case: (LabRequestFileGroupAndThenExecuteAllRecords, Invalid)
                        // returns LabRequestFileGroupAndThenExecuteAllRecords_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The RefreshAllPlan variant under the RequestFileGroup prefix, with five message
                // types.
                case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Invalid;
                        // Worked case: (LabRequestFileGroupAndThenRefreshAllPlan, Wait) returns
                        // LabRequestFileGroupAndThenRefreshAllPlan_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // The FillMissingPlan variant under the RequestFileGroup prefix. Its block comes
                // after RefreshAllPlan here, the reverse of the bind variable run, and that order
                // has no effect on lookup.
                case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                    switch (_Type)
                    {
                        // Worked case: (LabRequestFileGroupAndThenFillMissingPlan, Abort) returns
                        // LabRequestFileGroupAndThenFillMissingPlan_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // Under this prefix the command is spelled BatchRun, without Auto, and the targets
                // are spelled the same way.
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Complete;
                        // Worked case: (LabRequestFileGroupAndThenBatchRunFirstRecord, Content)
                        // returns LabRequestFileGroupAndThenBatchRunFirstRecord_Content.
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the BatchRun block above.
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Abort;
                        // Worked case: (LabRequestFileGroupAndThenBatchRunAllRecords, Complete)
                        // returns LabRequestFileGroupAndThenBatchRunAllRecords_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Wait;
                        default: return TLabControllerActions.None;
                    }
                // GetPlan and GetVirtualPlan under the RequestFileGroup prefix each keep their own
                // target family.
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Content;
                        // Worked case: (LabRequestFileGroupAndThenGetPlan, Invalid) returns
                        // LabRequestFileGroupAndThenGetPlan_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Invalid;
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // This is the last of the five-message-type blocks before the deletion commands.
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:
                    switch (_Type)
                    {
                        case TMessageType.Abort: return TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Abort;
                        case TMessageType.Complete: return TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Complete;
                        case TMessageType.Content: return TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Content;
                        case TMessageType.Invalid: return TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Invalid;
                        // Worked case: (LabRequestFileGroupAndThenGetVirtualPlan, Wait) returns
                        // LabRequestFileGroupAndThenGetVirtualPlan_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Wait;
                        default: return TLabControllerActions.None;
                    }
                // From here the blocks list only Wait, Invalid, Content and Complete, with Wait
                // first. The order of labels doesn't change the result. The one real difference
                // from the blocks above is that Abort for these commands matches no label.
                case TSQLLabUIActions.LabDeleteScenario:
                    switch (_Type)
                    {
                        // Wait now comes first in the label list. A lookup for Wait gives the same
                        // kind of result as in the earlier blocks, because a switch matches by
                        // value, not by position.
                        case TMessageType.Wait: return TLabControllerActions.LabDeleteScenario_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabDeleteScenario_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabDeleteScenario_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabDeleteScenario_Complete;
                        // Worked case: (LabDeleteScenario, Abort) matches none of the four labels
                        // above, reaches this default, and the method returns
                        // TLabControllerActions.None.
                        default: return TLabControllerActions.None;
                    }
                // LabIndexDeleteScenarios is one of the four-message-type blocks, so Abort for it
                // also resolves to None.
                case TSQLLabUIActions.LabIndexDeleteScenarios:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabIndexDeleteScenarios_Wait;
                        // Worked case: (LabIndexDeleteScenarios, Invalid) returns
                        // LabIndexDeleteScenarios_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabIndexDeleteScenarios_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabIndexDeleteScenarios_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabIndexDeleteScenarios_Complete;
                        default: return TLabControllerActions.None;
                    }
                // LabOptimizeDeleteScenarios handles Wait, Invalid, Content and Complete.
                case TSQLLabUIActions.LabOptimizeDeleteScenarios:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabOptimizeDeleteScenarios_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabOptimizeDeleteScenarios_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabOptimizeDeleteScenarios_Content;
                        // Worked case: (LabOptimizeDeleteScenarios, Complete) returns
                        // LabOptimizeDeleteScenarios_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabOptimizeDeleteScenarios_Complete;
                        default: return TLabControllerActions.None;
                    }
                // LabPlanGuideDeleteScenarios follows the same four-message-type shape as the
                // blocks above.
                case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabPlanGuideDeleteScenarios_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabPlanGuideDeleteScenarios_Invalid;
                        // Worked case: (LabPlanGuideDeleteScenarios, Content) returns
                        // LabPlanGuideDeleteScenarios_Content.
                        case TMessageType.Content: return TLabControllerActions.LabPlanGuideDeleteScenarios_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabPlanGuideDeleteScenarios_Complete;
                        default: return TLabControllerActions.None;
                    }
                // Here the AllRecords block comes before the FirstRecord block, the reverse of the
                // order used higher up. The order of outer labels has no effect on which block
                // matches.
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
                    switch (_Type)
                    {
                        // Worked case: (LabAutoPlanGuideDeleteScenariosAllRecords, Wait) returns
                        // LabAutoPlanGuideDeleteScenariosAllRecords_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosAllRecords_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosAllRecords_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosAllRecords_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosAllRecords_Complete;
                        default: return TLabControllerActions.None;
                    }
                // This is the FirstRecord counterpart of the block above. It has the same four
                // message types, so Abort yields None.
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosFirstRecord_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosFirstRecord_Invalid;
                        // Worked case: (LabAutoPlanGuideDeleteScenariosFirstRecord, Content)
                        // returns LabAutoPlanGuideDeleteScenariosFirstRecord_Content.
                        case TMessageType.Content: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosFirstRecord_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabAutoPlanGuideDeleteScenariosFirstRecord_Complete;
                        default: return TLabControllerActions.None;
                    }
                // The AutoOptimize deletion pair is listed FirstRecord first. Both blocks handle
                // four message types.
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabAutoOptimizeDeleteScenariosFirstRecord_Wait;
                        // Worked case: (LabAutoOptimizeDeleteScenariosFirstRecord, Invalid)
                        // returns LabAutoOptimizeDeleteScenariosFirstRecord_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoOptimizeDeleteScenariosFirstRecord_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabAutoOptimizeDeleteScenariosFirstRecord_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabAutoOptimizeDeleteScenariosFirstRecord_Complete;
                        default: return TLabControllerActions.None;
                    }
                // This is the AllRecords counterpart of the block above.
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabAutoOptimizeDeleteScenariosAllRecords_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoOptimizeDeleteScenariosAllRecords_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabAutoOptimizeDeleteScenariosAllRecords_Content;
                        // Worked case: (LabAutoOptimizeDeleteScenariosAllRecords, Complete)
                        // returns LabAutoOptimizeDeleteScenariosAllRecords_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabAutoOptimizeDeleteScenariosAllRecords_Complete;
                        default: return TLabControllerActions.None;
                    }
                // LabOptimizeAndIndexDeleteScenarios is a command separate from both
                // LabOptimizeDeleteScenarios and LabIndexDeleteScenarios above. It has its own
                // four-message-type block.
                case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                    switch (_Type)
                    {
                        // Worked case: (LabOptimizeAndIndexDeleteScenarios, Wait) returns
                        // LabOptimizeAndIndexDeleteScenarios_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabOptimizeAndIndexDeleteScenarios_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabOptimizeAndIndexDeleteScenarios_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabOptimizeAndIndexDeleteScenarios_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabOptimizeAndIndexDeleteScenarios_Complete;
                        default: return TLabControllerActions.None;
                    }
                // Rewrite after the bind variable list uses the four-message-type shape, unlike
                // most of the earlier LabGetBindVarListAndThen blocks. Abort for it returns None.
                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenRewrite_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenRewrite_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenRewrite_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenRewrite_Complete;
                        // Worked case: (LabGetBindVarListAndThenRewrite, Abort) reaches this
                        // default and returns None.
                        default: return TLabControllerActions.None;
                    }
                // LabGetBindVarListAndThenCreateUserAlt handles Wait, Invalid, Content and
                // Complete only.
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Invalid;
                        // Worked case: (LabGetBindVarListAndThenCreateUserAlt, Content) returns
                        // LabGetBindVarListAndThenCreateUserAlt_Content.
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Complete;
                        default: return TLabControllerActions.None;
                    }
                // LabGetBindVarListAndThenGenerateVirtualIndex is another four-message-type block.
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Content;
                        // Worked case: (LabGetBindVarListAndThenGenerateVirtualIndex, Complete)
                        // returns LabGetBindVarListAndThenGenerateVirtualIndex_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Complete;
                        default: return TLabControllerActions.None;
                    }
                // The target family repeats the full command name, OptimizeStage suffix included,
                // for each of the four message types.
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Wait;
                        // Worked case: (LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage,
                        // Invalid) returns
                        // LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Complete;
                        default: return TLabControllerActions.None;
                    }
                // LabTempTableBindVarReq has no AndThen part. It maps to the
                // LabTempTableBindVarReq_ family for four message types.
                case TSQLLabUIActions.LabTempTableBindVarReq:
                    switch (_Type)
                    {
                        // Worked case: (LabTempTableBindVarReq, Wait) returns
                        // LabTempTableBindVarReq_Wait.
                        case TMessageType.Wait: return TLabControllerActions.LabTempTableBindVarReq_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabTempTableBindVarReq_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabTempTableBindVarReq_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabTempTableBindVarReq_Complete;
                        default: return TLabControllerActions.None;
                    }
                // The plan guide generation blocks from here down list Abort again, placed after
                // Complete. Abort for these commands gets its own action instead of None.
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Complete;
                        // Worked case: (LabGetBindVarListAndThenGenPlanGuide, Abort) returns
                        // LabGetBindVarListAndThenGenPlanGuide_Abort. Compare
                        // LabGetBindVarListAndThenRewrite above, where Abort yields None.
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Abort;
                        default: return TLabControllerActions.None;
                    }
                // LabGenPlanGuide has no bind variable prefix, and its family is separate from the
                // LabGetBindVarListAndThenGenPlanGuide family above. It handles five message
                // types.
                case TSQLLabUIActions.LabGenPlanGuide:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGenPlanGuide_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGenPlanGuide_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGenPlanGuide_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGenPlanGuide_Complete;
                        // Worked case: (LabGenPlanGuide, Abort) returns LabGenPlanGuide_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabGenPlanGuide_Abort;
                        default: return TLabControllerActions.None;
                    }
                // LabAutoPlanGuideAllRecords has five message types, while the
                // LabAutoPlanGuideDeleteScenariosAllRecords block higher up has four. Abort
                // therefore behaves differently for these two similarly named commands.
                case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabAutoPlanGuideAllRecords_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoPlanGuideAllRecords_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabAutoPlanGuideAllRecords_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabAutoPlanGuideAllRecords_Complete;
                        // Worked case: (LabAutoPlanGuideAllRecords, Abort) returns
                        // LabAutoPlanGuideAllRecords_Abort, whereas
                        // (LabAutoPlanGuideDeleteScenariosAllRecords, Abort) returns None.
                        case TMessageType.Abort: return TLabControllerActions.LabAutoPlanGuideAllRecords_Abort;
                        default: return TLabControllerActions.None;
                    }
                // This is the FirstRecord counterpart of the block above, also with Abort.
                case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabAutoPlanGuideFirstRecord_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabAutoPlanGuideFirstRecord_Invalid;
                        // Worked case: (LabAutoPlanGuideFirstRecord, Content) returns
                        // LabAutoPlanGuideFirstRecord_Content.
                        case TMessageType.Content: return TLabControllerActions.LabAutoPlanGuideFirstRecord_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabAutoPlanGuideFirstRecord_Complete;
                        case TMessageType.Abort: return TLabControllerActions.LabAutoPlanGuideFirstRecord_Abort;
                        default: return TLabControllerActions.None;
                    }
                // The bind variable variant of the AutoPlanGuide pair, with AllRecords listed
                // first and five message types.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Content;
                        // Worked case: (LabGetBindVarListAndThenAutoPlanGuideAllRecords, Complete)
                        // returns LabGetBindVarListAndThenAutoPlanGuideAllRecords_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Complete;
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Abort;
                        default: return TLabControllerActions.None;
                    }
                // This is the FirstRecord counterpart of the block above, and the last block that
                // lists Abort.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Complete;
                        // Worked case: (LabGetBindVarListAndThenAutoPlanGuideFirstRecord, Abort)
                        // returns LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Abort.
                        case TMessageType.Abort: return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Abort;
                        default: return TLabControllerActions.None;
                    }
                // The scenario plan blocks from here to the end go back to four message types, so
                // Abort for any of them returns None.
                case TSQLLabUIActions.LabGetScenarioPlan:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetScenarioPlan_Wait;
                        // Worked case: (LabGetScenarioPlan, Invalid) returns
                        // LabGetScenarioPlan_Invalid.
                        case TMessageType.Invalid: return TLabControllerActions.LabGetScenarioPlan_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetScenarioPlan_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetScenarioPlan_Complete;
                        default: return TLabControllerActions.None;
                    }
                // The command name chains the scenario plan step with CreateUserAlt, and the
                // targets use the same chained name. It is separate from
                // LabGetBindVarListAndThenCreateUserAlt above.
                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Invalid;
                        // Worked case: (LabGetScenarioPlanThenCreateUserAlt, Content) returns
                        // LabGetScenarioPlanThenCreateUserAlt_Content.
                        case TMessageType.Content: return TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Complete;
                        default: return TLabControllerActions.None;
                    }
                // Unlike the LabGetRunSQLTest commands higher up, both this command and its
                // targets read RunSQLText, so the names match here.
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Content;
                        // Worked case: (LabGetScenarioPlanThenGetRunSQLTextThenRunResult,
                        // Complete) returns
                        // LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Complete.
                        case TMessageType.Complete: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Complete;
                        default: return TLabControllerActions.None;
                    }
                // This is the last listed command. Like the three blocks before it, it has no
                // Abort label.
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                    switch (_Type)
                    {
                        case TMessageType.Wait: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Wait;
                        case TMessageType.Invalid: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Invalid;
                        case TMessageType.Content: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Content;
                        case TMessageType.Complete: return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Complete;
                        // Worked case: (LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability,
                        // Abort) reaches this default and returns None.
                        default: return TLabControllerActions.None;
                    }
            }
            // This line runs only when aCommand matches none of the outer labels, because each
            // listed command returns from inside its inner switch. For example, a TSQLLabUIActions
            // member not named above, or an integer cast to that enum, ends here as None. A
            // command added to that enum also lands here until it gets a block.
            return TLabControllerActions.None;
        }
    }
}

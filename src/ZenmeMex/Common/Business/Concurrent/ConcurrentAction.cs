namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// What a request to the concurrency registry does (see TConcurrentRuleManager):
    /// <list type="bullet">
    /// <item>Take: check the rules of the object's action and, where nothing blocks, record the
    /// object as running: Add, com_Add, WriteDepend, Skip, Begin,
    /// Both_Adding_and_DeleteAtSearching_AndOther.</item>
    /// <item>Force: record the object as running without checking: Override, NoDeletionNeeded.</item>
    /// <item>Release: remove the running entries of the object's action on its keys: Remove,
    /// com_Remove, DeleteKeyOnSuccess, NoBlockWriteBlockUpdateConcur, NoBlockNoUpdateConcurCheck,
    /// Finish, Receive, ActionAnalyseOne.</item>
    /// <item>Search: look for running entries of the object's own action on its keys: Search,
    /// Finished.</item>
    /// <item>Query: check the rules of the object's action without recording anything: every other
    /// value.</item>
    /// </list>
    /// </summary>
    public enum ConcurrentAction
    {
        #region Take
        Add,
        com_Add,
        WriteDepend,
        Skip,
        Begin,
        Both_Adding_and_DeleteAtSearching_AndOther,
        #endregion

        #region Force
        Override,
        NoDeletionNeeded,
        #endregion

        #region Release
        Remove,
        com_Remove,
        DeleteKeyOnSuccess,
        NoBlockWriteBlockUpdateConcur,
        NoBlockNoUpdateConcurCheck,
        Finish,
        Receive,
        ActionAnalyseOne,
        #endregion

        #region Search
        Search,
        Finished,
        #endregion

        #region Query
        Exist,
        Read,
        Check,
        Wait,
        Contend,
        CAEqual,
        OraDeployPlanGuide,
        FormatSQL,
        ActionCloseLab,
        ActionAbort,
        AbortRewrite,
        ReceivedExecuteAbort,
        DeleteAsterisk_Exclusive,
        ConcurrentSearchingByAllObjects
        #endregion
    }
}

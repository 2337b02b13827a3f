namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// Answer of the concurrency registry (TConcurrentRuleManager). The screens were written with
    /// several vocabularies for the same few answers; every name below is one of five values:
    /// <list type="bullet">
    /// <item>Allow: nothing blocks the request (all keys were taken, or the query found nothing
    /// running); a search or removal found no entry.</item>
    /// <item>Ask: some keys are blocked and the others went through; also what the screens use
    /// for "no key to check".</item>
    /// <item>Reject: every key is blocked, or running work was found; a search or removal found
    /// entries.</item>
    /// <item>AllowSkip: per object (TConcurrentSearchingObj.HitConcurrentRuleRtn), this key is
    /// blocked and was skipped.</item>
    /// <item>Null: nothing was asked.</item>
    /// </list>
    /// </summary>
    public enum ConcurrentSearchingRtn
    {
        Null = 0,

        #region Allow: nothing blocks, or nothing found
        Allow = 1,
        Allowed = Allow,
        ACTION_GO = Allow,
        Pass = Allow,
        RtnOK = Allow,
        NONE = Allow,
        CSRTrue = Allow,
        TASK_ENABLE = Allow,
        NotMatched = Allow,
        NoKeyLeftToCheck = Allow,
        NotFound = Allow,
        NoFounded = Allow,
        NotSearched = Allow,
        NoConcurrentEntry = Allow,
        #endregion

        #region Ask: some keys blocked
        Ask = 2,
        ACTION_OK = Ask,
        PassWaitForStatus = Ask,
        ExitCheck = Ask,
        RtnOtherSessionClosing = Ask,
        #endregion

        #region Reject: all keys blocked, or running work found
        Reject = 3,
        ACTION_WAIT = Reject,
        NotPass = Reject,
        RtnOtherSessionLockyou = Reject,
        Exit = Reject,
        Processing = Reject,
        Has = Reject,
        InConcurrent = Reject,
        Existed = Reject,
        #endregion

        #region Per object: this key is blocked
        AllowSkip = 4,
        Yield = AllowSkip,
        HitConcurrentRule = AllowSkip,
        NotAdding = AllowSkip
        #endregion
    }
}

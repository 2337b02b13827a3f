using System.Collections.Generic;

namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// The concurrency registry behind BaseUserControl.AddConcurrentRule, ConcurrentManipulation
    /// and ConcurrentCountingAllProcesses. It holds:
    /// <list type="bullet">
    /// <item>rules: "action X is blocked while any of the actions Keys runs" (minus the actions in
    /// XKeys);</item>
    /// <item>running entries: one (keys, action, status) per action that is running.</item>
    /// </list>
    /// Keys are lists such as (lab id) or (lab id, scenario id). Two key lists meet when one is a
    /// prefix of the other (an empty list meets every key), so lab-wide work meets the work on each
    /// of the lab's scenarios, and work on two scenarios of one lab does not meet.
    /// The request mode of each TConcurrentSearchingObj (ConcurrentAction) picks what is done; see
    /// there. All members are thread-safe.
    /// </summary>
    public class TConcurrentRuleManager
    {
        #region Private types

        private enum TModeKind
        {
            Take,
            Force,
            Release,
            Search,
            Query
        }

        private class TRule
        {
            public List<object> Keys;
            public List<object> XKeys;
        }

        private class TEntry
        {
            public List<string> Keys;
            public object Action;
            public object Status;
        }

        #endregion

        #region Fields

        private readonly object FLock = new object();
        private readonly Dictionary<object, List<TRule>> FRules = new Dictionary<object, List<TRule>>();
        private readonly List<TEntry> FRunning = new List<TEntry>();

        #endregion

        #region Rules

        /// <summary>
        /// Adds the rule "aBlockedAction may not start while any action in aKeys runs on a meeting
        /// key"; actions in aXKeys never block it. An action may have several rules; any one of
        /// them blocks. aStatus is accepted for the callers' signature: the rules of this program
        /// all pass the "none" status, so rules apply whatever the status of the work.
        /// </summary>
        public void AddRule(object aBlockedAction, object aStatus, List<object> aKeys, List<object> aXKeys)
        {
            if (aBlockedAction == null)
            {
                return;
            }
            TRule lRule = new TRule();
            lRule.Keys = aKeys == null ? new List<object>() : new List<object>(aKeys);
            lRule.XKeys = aXKeys == null ? new List<object>() : new List<object>(aXKeys);
            lock (FLock)
            {
                List<TRule> lRules;
                if (!FRules.TryGetValue(aBlockedAction, out lRules))
                {
                    lRules = new List<TRule>();
                    FRules.Add(aBlockedAction, lRules);
                }
                lRules.Add(lRule);
            }
        }

        #endregion

        #region Manipulation

        /// <summary>
        /// Carries out each request of the list and sets its HitConcurrentRuleRtn. The answer for
        /// the whole list:
        /// <list type="bullet">
        /// <item>take and query modes: Allow when no object is blocked, Reject when all are, Ask
        /// when some are (the others were taken);</item>
        /// <item>release and search modes: Existed (= Reject) when any entry was found, otherwise
        /// NotFound (= Allow).</item>
        /// </list>
        /// The mode of the first object decides which of the two; an empty list gives Allow.
        /// </summary>
        public ConcurrentSearchingRtn Manipulate(ref List<TConcurrentSearchingObj> aList)
        {
            if (aList == null || aList.Count == 0)
            {
                return ConcurrentSearchingRtn.Allow;
            }
            int lBlockedOrFound = 0;
            lock (FLock)
            {
                foreach (TConcurrentSearchingObj lObj in aList)
                {
                    if (Carry(lObj))
                    {
                        lBlockedOrFound++;
                    }
                }
            }
            TModeKind lKind = KindOf(aList[0].ConcurrentAction);
            if (lKind == TModeKind.Release || lKind == TModeKind.Search)
            {
                return lBlockedOrFound > 0 ? ConcurrentSearchingRtn.Existed : ConcurrentSearchingRtn.NotFound;
            }
            if (lBlockedOrFound == 0)
            {
                return ConcurrentSearchingRtn.Allow;
            }
            return lBlockedOrFound == aList.Count ? ConcurrentSearchingRtn.Reject : ConcurrentSearchingRtn.Ask;
        }

        /// <summary>
        /// Counts the running entries that match any of aObjs: by keys (aKeyStyle) and by action
        /// (aObjectStyle; an object with no action matches every action).
        /// </summary>
        public ConcurrentSummary Count(List<TConcurrentObj> aObjs, TKeyMatchStyle aKeyStyle, TObjectMatchStyle aObjectStyle)
        {
            ConcurrentSummary lSummary = new ConcurrentSummary();
            if (aObjs == null)
            {
                return lSummary;
            }
            lock (FLock)
            {
                foreach (TEntry lEntry in FRunning)
                {
                    foreach (TConcurrentObj lObj in aObjs)
                    {
                        if (lObj != null && KeysMatch(lEntry.Keys, lObj.Keys, aKeyStyle) && ActionMatches(lEntry.Action, lObj.Action, aObjectStyle))
                        {
                            lSummary.Add(lEntry.Action, lEntry.Status);
                            break;
                        }
                    }
                }
            }
            return lSummary;
        }

        #endregion

        #region Private

        private static TModeKind KindOf(ConcurrentAction aMode)
        {
            switch (aMode)
            {
                case ConcurrentAction.Add:
                case ConcurrentAction.com_Add:
                case ConcurrentAction.WriteDepend:
                case ConcurrentAction.Skip:
                case ConcurrentAction.Begin:
                case ConcurrentAction.Both_Adding_and_DeleteAtSearching_AndOther:
                    return TModeKind.Take;
                case ConcurrentAction.Override:
                case ConcurrentAction.NoDeletionNeeded:
                    return TModeKind.Force;
                case ConcurrentAction.Remove:
                case ConcurrentAction.com_Remove:
                case ConcurrentAction.DeleteKeyOnSuccess:
                case ConcurrentAction.NoBlockWriteBlockUpdateConcur:
                case ConcurrentAction.NoBlockNoUpdateConcurCheck:
                case ConcurrentAction.Finish:
                case ConcurrentAction.Receive:
                case ConcurrentAction.ActionAnalyseOne:
                    return TModeKind.Release;
                case ConcurrentAction.Search:
                case ConcurrentAction.Finished:
                    return TModeKind.Search;
                default:
                    return TModeKind.Query;
            }
        }

        /// <summary>
        /// Carries out one request (under the lock). True when the object was blocked (take,
        /// query) or entries were found (release, search).
        /// </summary>
        private bool Carry(TConcurrentSearchingObj aObj)
        {
            TConcurrentObj lObj = aObj.ConcurrentObj;
            if (lObj == null)
            {
                aObj.HitConcurrentRuleRtn = ConcurrentSearchingRtn.Null;
                return false;
            }
            bool lHit;
            switch (KindOf(aObj.ConcurrentAction))
            {
                case TModeKind.Take:
                    lHit = IsBlocked(lObj);
                    if (!lHit)
                    {
                        AddEntries(lObj);
                    }
                    aObj.HitConcurrentRuleRtn = lHit ? ConcurrentSearchingRtn.AllowSkip : ConcurrentSearchingRtn.Allow;
                    return lHit;
                case TModeKind.Force:
                    AddEntries(lObj);
                    aObj.HitConcurrentRuleRtn = ConcurrentSearchingRtn.Allow;
                    return false;
                case TModeKind.Release:
                    lHit = FRunning.RemoveAll(e => SameActionMeetingKeys(e, lObj)) > 0;
                    aObj.HitConcurrentRuleRtn = lHit ? ConcurrentSearchingRtn.Existed : ConcurrentSearchingRtn.NotFound;
                    return lHit;
                case TModeKind.Search:
                    lHit = FRunning.Exists(e => SameActionMeetingKeys(e, lObj));
                    aObj.HitConcurrentRuleRtn = lHit ? ConcurrentSearchingRtn.Existed : ConcurrentSearchingRtn.NotFound;
                    return lHit;
                default:
                    lHit = IsBlocked(lObj);
                    aObj.HitConcurrentRuleRtn = lHit ? ConcurrentSearchingRtn.AllowSkip : ConcurrentSearchingRtn.Allow;
                    return lHit;
            }
        }

        /// <summary>
        /// True when a rule of one of the object's actions names a running action on a meeting
        /// key.
        /// </summary>
        private bool IsBlocked(TConcurrentObj aObj)
        {
            foreach (object lAction in aObj.Action)
            {
                List<TRule> lRules;
                if (lAction == null || !FRules.TryGetValue(lAction, out lRules))
                {
                    continue;
                }
                foreach (TRule lRule in lRules)
                {
                    foreach (TEntry lEntry in FRunning)
                    {
                        if (lRule.Keys.Contains(lEntry.Action) && !lRule.XKeys.Contains(lEntry.Action) && KeysMeet(lEntry.Keys, aObj.Keys))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Records one running entry per action of the object; an identical entry is not doubled.
        /// </summary>
        private void AddEntries(TConcurrentObj aObj)
        {
            foreach (object lAction in aObj.Action)
            {
                if (lAction == null)
                {
                    continue;
                }
                bool lExists = FRunning.Exists(e => e.Action.Equals(lAction) && SameKeys(e.Keys, aObj.Keys));
                if (!lExists)
                {
                    TEntry lEntry = new TEntry();
                    lEntry.Keys = new List<string>(aObj.Keys);
                    lEntry.Action = lAction;
                    lEntry.Status = aObj.Status;
                    FRunning.Add(lEntry);
                }
            }
        }

        private static bool SameActionMeetingKeys(TEntry aEntry, TConcurrentObj aObj)
        {
            return aObj.Action.Contains(aEntry.Action) && KeysMeet(aEntry.Keys, aObj.Keys);
        }

        /// <summary>
        /// True when one key list is a prefix of the other.
        /// </summary>
        private static bool KeysMeet(List<string> aKeys, List<string> bKeys)
        {
            int lCount = aKeys.Count < bKeys.Count ? aKeys.Count : bKeys.Count;
            for (int i = 0; i < lCount; i++)
            {
                if (aKeys[i] != bKeys[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static bool SameKeys(List<string> aKeys, List<string> bKeys)
        {
            return aKeys.Count == bKeys.Count && KeysMeet(aKeys, bKeys);
        }

        private static bool KeysMatch(List<string> aEntryKeys, List<string> aGivenKeys, TKeyMatchStyle aStyle)
        {
            if (aStyle == TKeyMatchStyle.Contain_Exactly)
            {
                return SameKeys(aEntryKeys, aGivenKeys);
            }
            // Contain: the entry is at the given level or below it.
            return aEntryKeys.Count >= aGivenKeys.Count && KeysMeet(aEntryKeys, aGivenKeys);
        }

        private static bool ActionMatches(object aEntryAction, List<object> aGivenActions, TObjectMatchStyle aStyle)
        {
            if (aGivenActions.Count == 0)
            {
                return true;
            }
            foreach (object lGiven in aGivenActions)
            {
                if (lGiven == null || lGiven.Equals(aEntryAction))
                {
                    return true;
                }
                if (aStyle == TObjectMatchStyle.IsDeriveOrBaseOf
                    && (lGiven.GetType().IsAssignableFrom(aEntryAction.GetType()) || aEntryAction.GetType().IsAssignableFrom(lGiven.GetType())))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}

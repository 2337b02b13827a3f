namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// One request to the concurrency registry: the work and what to do with it. After the call,
    /// HitConcurrentRuleRtn holds the answer for this object alone (Allow, AllowSkip when blocked,
    /// or Existed / NotFound for releases and searches).
    /// </summary>
    public class TConcurrentSearchingObj
    {
        private readonly TConcurrentObj FConcurrentObj;
        private readonly ConcurrentAction FConcurrentAction;
        private ConcurrentSearchingRtn FHitConcurrentRuleRtn = ConcurrentSearchingRtn.Null;

        public TConcurrentSearchingObj(TConcurrentObj aConcurrentObj, ConcurrentAction aConcurrentAction)
        {
            FConcurrentObj = aConcurrentObj;
            FConcurrentAction = aConcurrentAction;
        }

        public TConcurrentObj ConcurrentObj
        {
            get { return FConcurrentObj; }
        }

        public ConcurrentAction ConcurrentAction
        {
            get { return FConcurrentAction; }
        }

        public ConcurrentSearchingRtn HitConcurrentRuleRtn
        {
            get { return FHitConcurrentRuleRtn; }
            set { FHitConcurrentRuleRtn = value; }
        }
    }
}

namespace ZenmeMex.Common
{
    /// <summary>
    /// One job of the controller's dispatcher: the command, its context and the request id the
    /// engine knows it by. Action is how the job is to be treated; setting it to
    /// ActionRequestToStop (during ProcessAbortRequest) makes the dispatcher withdraw the job if it
    /// has not started, or ask the engine to stop it.
    /// </summary>
    public abstract class ADispatcher
    {
        private readonly object FCommand;
        private readonly object FContext;
        private readonly string FRequestID;
        private volatile TActionInDispatcher FAction = TActionInDispatcher.ActionNone;

        protected ADispatcher(object aCommand, object aContext, string aRequestID)
        {
            FCommand = aCommand;
            FContext = aContext;
            FRequestID = aRequestID ?? "";
        }

        public object Command
        {
            get { return FCommand; }
        }

        public object Context
        {
            get { return FContext; }
        }

        public string RequestID
        {
            get { return FRequestID; }
        }

        public TActionInDispatcher Action
        {
            get { return FAction; }
            set { FAction = value; }
        }
    }
}

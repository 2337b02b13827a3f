using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.DebugLog;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Base of the controllers: the link between the UI, the engine and the other controllers.
    /// <para>Synchronous work goes to the engine through ExecuteInEngine. Queued work goes through
    /// ExecuteInDispatcher into dispatcher queues: jobs in one queue run in order, one at a time,
    /// on that queue's worker thread; different queues run in parallel. Queue -1 is the shared
    /// common queue; AddDispatcherQueue creates the others.</para>
    /// <para>Queuing a job (on the caller's thread): ProcessGetDispatcherQueue picks its queue (calls
    /// are serialized), the connection profile is checked, and the status pre-step runs
    /// (ProcessGetPreProcInfo; its XML is sent to the engine at once and the replies go to
    /// ProcessHandlePrePrcess). Running a job (on the worker): ProcessGetEngineQueue,
    /// ProcessGetXML(In), the engine call with ProcessEngineRequest and ProcessOnProgressHandle for
    /// each reply, then ProcessOnCompleteHandle. An empty request XML sends nothing.</para>
    /// <para>Each job gets a request id; it is put into the request's Command element as RequestId
    /// (unless one is there) so the engine can be asked to stop that request.</para>
    /// <para>Controllers register under their MessageLocation so ExecuteInControllerImmediately can
    /// reach them.</para>
    /// </summary>
    public abstract class TWinBaseController : IDisposable
    {
        #region Constants

        /// <summary>
        /// Index of the common queue shared by work that belongs to no particular queue.
        /// </summary>
        public const int CommonQueueIndex = -1;

        private const int C_KeepReturnedJobs = 200;
        private const int C_KeepAbortedJobs = 200;
        private const string C_Command = "Command";
        private const string C_RequestId = "RequestId";

        #endregion

        #region Nested types

        /// <summary>
        /// A queued job with what the dispatcher needs to run and find it.
        /// </summary>
        private class TJob : ADispatcher
        {
            public readonly string Profile;
            public string RequestXML = "";
            public readonly List<string> Replies = new List<string>();
            public bool Sent;

            public TJob(object aCommand, object aContext, string aRequestID, string aProfile)
                : base(aCommand, aContext, aRequestID)
            {
                Profile = aProfile ?? "";
            }
        }

        /// <summary>
        /// One dispatcher queue and the worker thread that serves it while it has jobs.
        /// </summary>
        private class TQueue
        {
            public readonly int Index;
            public readonly List<TJob> Jobs = new List<TJob>();
            public TJob Running;
            public Thread Worker;

            public TQueue(int aIndex)
            {
                Index = aIndex;
            }
        }

        #endregion

        #region Fields

        private static readonly object FRegistryLock = new object();
        private static readonly Dictionary<TMessageLocation, TWinBaseController> FControllers = new Dictionary<TMessageLocation, TWinBaseController>();
        private static int FRequestCounter;

        private readonly TMessageLocation FMessageLocation;
        private readonly TExecuteInUI FExecuteInUI;
        private readonly int FEngineCount;

        private readonly object FEngineLock = new object();
        private TSQLTuningBaseCOMWrapper[] FEngines;

        /// <summary>
        /// Guards the queues, the job lists and ProcessGetDispatcherQueue. Never held while the
        /// UI, the engine or a reply handler is called.
        /// </summary>
        private readonly object FQueueLock = new object();
        private readonly TQueue FCommonQueue = new TQueue(CommonQueueIndex);
        private readonly List<TQueue> FQueues = new List<TQueue>();
        private readonly List<TJob> FReturnedJobs = new List<TJob>();
        private readonly List<TAbortDispatcher> FAbortedJobs = new List<TAbortDispatcher>();

        private TDispatcherOraProfileCheckDelegate FProfileCheck;
        private bool FDisposed;

        #endregion

        #region Constructor

        /// <summary>
        /// aEngineCount is the number of engines the subclass creates in ProcessCreateActualCOM.
        /// </summary>
        protected TWinBaseController(TMessageLocation aMessageLocation, TExecuteInUI aExecuteInUI, int aEngineCount)
        {
            FMessageLocation = aMessageLocation;
            FExecuteInUI = aExecuteInUI;
            FEngineCount = aEngineCount;
            lock (FRegistryLock)
            {
                FControllers[aMessageLocation] = this;
            }
        }

        #endregion

        #region Public properties

        public TMessageLocation MessageLocation
        {
            get { return FMessageLocation; }
        }

        /// <summary>
        /// True while any job is queued or running.
        /// </summary>
        public bool IsAnyJobInProcessing_BaseController
        {
            get
            {
                lock (FQueueLock)
                {
                    foreach (TQueue lQueue in AllQueues())
                    {
                        if (lQueue.Running != null || lQueue.Jobs.Count > 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        #endregion

        #region Hooks for the subclass

        /// <summary>A synchronous request from the UI.</summary>
        public virtual object ProcessUIRequest(object aCommand, object aMessage)
        {
            return null;
        }

        /// <summary>A request from the UI that is to be queued.</summary>
        public virtual object ProcessUIRequest_Dispatcher(object aCommand, object aMessage)
        {
            return null;
        }

        public virtual object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
        {
            return null;
        }

        /// <summary>A request from another controller (ExecuteInControllerImmediately).</summary>
        public virtual object ProcessControllerRequest(object aCommand, object aMessage)
        {
            return null;
        }

        public virtual object ProcessBroadcastRequest(object aCommand, object aMessage)
        {
            return null;
        }

        public virtual void ProcessUpdateActiveTab(string aXML)
        {
        }

        public virtual void ProcessUsageStatisticsCollection(object aCommand, object aMessage)
        {
        }

        /// <summary>Creates the engines; called once, at the first engine call.</summary>
        public abstract TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM();

        /// <summary>The index of the engine that serves a command.</summary>
        public virtual int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList)
        {
            return 0;
        }

        /// <summary>The queue a job goes to; CommonQueueIndex for the common queue.</summary>
        public virtual int ProcessGetDispatcherQueue(object aCommand, object aContext)
        {
            return CommonQueueIndex;
        }

        /// <summary>The pre-step of a job, or null / null for none.</summary>
        public virtual void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage)
        {
            aPreCommand = null;
            aPreMessage = null;
        }

        /// <summary>The replies (a List&lt;string&gt;) to a pre-step.</summary>
        public virtual void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn)
        {
        }

        /// <summary>The XML of a job: In is the request; Out is sent when the job is withdrawn.
        /// An empty string sends nothing.</summary>
        public abstract string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType);

        /// <summary>One reply of the engine to a job.</summary>
        public virtual string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn)
        {
            return aMessageReturn;
        }

        /// <summary>Called after each reply of a job has been handled.</summary>
        public virtual void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher aDispatcherAction)
        {
        }

        /// <summary>The end of a job, with its last reply.</summary>
        public virtual void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher aDispatcherAction)
        {
        }

        /// <summary>Marks the jobs (a List&lt;ADispatcher&gt; of the queued and running jobs) that an
        /// abort request stops, by setting their Action to ActionRequestToStop.</summary>
        public virtual void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList)
        {
        }

        /// <summary>The jobs (a List&lt;ADispatcher&gt;) withdrawn before they started.</summary>
        public virtual void ProcessAbortHandle(object aDispatcherList)
        {
        }

        public virtual void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList)
        {
        }

        #endregion

        #region UI, controllers and engine

        /// <summary>
        /// Calls the UI through the delegate given at construction and returns its answer, on the
        /// caller's thread.
        /// </summary>
        public object ExecuteInUI(object aCommand, object aMessage)
        {
            TExecuteInUI lExecuteInUI = FExecuteInUI;
            return lExecuteInUI == null ? null : lExecuteInUI(aCommand, aMessage);
        }

        /// <summary>
        /// Hands a request to the controller registered under aTarget (its ProcessControllerRequest)
        /// and returns its answer; null when no controller is registered there.
        /// </summary>
        public object ExecuteInControllerImmediately(TMessageLocation aTarget, object aCommand, object aMessage)
        {
            TWinBaseController lTarget;
            lock (FRegistryLock)
            {
                FControllers.TryGetValue(aTarget, out lTarget);
            }
            return lTarget == null ? null : lTarget.ProcessControllerRequest(aCommand, aMessage);
        }

        /// <summary>
        /// Sends aXML to the engine that serves aCommand and returns every reply, in order. Empty
        /// XML sends nothing and gives an empty list. When the engine cannot be reached, the list
        /// holds one error reply (an Error element) describing why.
        /// </summary>
        public List<string> ExecuteInEngine(object aCommand, object aMessage, string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return new List<string>();
            }
            try
            {
                return EngineFor(aCommand).ExecuteRequest(aXML);
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
                return new List<string> { BuildErrorReply(TMessageType.Error, e.Message) };
            }
        }

        #endregion

        #region Dispatcher

        /// <summary>
        /// The check for the connection profile a job names; a job whose profile fails it is not
        /// run.
        /// </summary>
        public void SetDispatcherProfileCheckDelegate(TDispatcherOraProfileCheckDelegate aCheck)
        {
            FProfileCheck = aCheck;
        }

        /// <summary>
        /// Creates a dispatcher queue and returns its index.
        /// </summary>
        public int AddDispatcherQueue()
        {
            lock (FQueueLock)
            {
                FQueues.Add(new TQueue(FQueues.Count));
                return FQueues.Count - 1;
            }
        }

        /// <summary>
        /// Queues one job per command: aCommands[i] with aContexts[i], on the connection profile
        /// aProfiles[i] ("" for none). Returns at once; the replies come through
        /// ProcessEngineRequest. Safe to call from a reply handler. aFlag is accepted for the
        /// callers' signature; every job is treated alike.
        /// </summary>
        public void ExecuteInDispatcher(string[] aProfiles, object[] aCommands, object[] aContexts, bool aFlag)
        {
            if (aCommands == null)
            {
                return;
            }
            for (int i = 0; i < aCommands.Length; i++)
            {
                object lContext = (aContexts != null && i < aContexts.Length) ? aContexts[i] : null;
                string lProfile = (aProfiles != null && i < aProfiles.Length) ? aProfiles[i] : "";
                Queue(new TJob(aCommands[i], lContext, NewRequestID(), lProfile));
            }
        }

        /// <summary>
        /// The request id of the first running, then queued, job for which aMatch(aCommand,
        /// job command, aContext, job context) is true; "" when there is none.
        /// </summary>
        public string GetStatusIDFor(object aCommand, object aContext, Func<object, object, object, object, bool> aMatch)
        {
            foreach (TJob lJob in SnapshotJobs())
            {
                if (aMatch(aCommand, lJob.Command, aContext, lJob.Context))
                {
                    return lJob.RequestID;
                }
            }
            return "";
        }

        /// <summary>
        /// Aborts the jobs that ProcessAbortRequest marks among the queued and running jobs:
        /// queued ones are withdrawn (their Out message goes to the engine and they are handed to
        /// ProcessAbortHandle), running ones are asked to stop in the engine. Then
        /// ProcessOnCompleteHandle runs for the abort command.
        /// </summary>
        public void AbortAndReturn(object aCommand, object aMessage)
        {
            Abort(aCommand, aMessage);
        }

        /// <summary>
        /// As AbortAndReturn, for an abort request that names several scenarios.
        /// </summary>
        public void AbortAndReturnMultiple(object aCommand, object aMessage)
        {
            Abort(aCommand, aMessage);
        }

        /// <summary>
        /// The running or finished job whose request or one of whose replies is aXML; null when
        /// none is.
        /// </summary>
        public ADispatcher SearchReturnedDispatcherByXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return null;
            }
            lock (FQueueLock)
            {
                foreach (TQueue lQueue in AllQueues())
                {
                    if (lQueue.Running != null && HasXML(lQueue.Running, aXML))
                    {
                        return lQueue.Running;
                    }
                }
                for (int i = FReturnedJobs.Count - 1; i >= 0; i--)
                {
                    if (HasXML(FReturnedJobs[i], aXML))
                    {
                        return FReturnedJobs[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The aborted job whose request or withdrawal message is aXML; null when none is.
        /// </summary>
        public TAbortDispatcher SearchAbortDispatcherQueueByXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return null;
            }
            lock (FQueueLock)
            {
                for (int i = FAbortedJobs.Count - 1; i >= 0; i--)
                {
                    if (FAbortedJobs[i].HasMessage(aXML))
                    {
                        return FAbortedJobs[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The paused job whose XML is aXML. No job is ever paused here, so this is always null.
        /// </summary>
        public TPauseDispatcher SearchPauseDispatcherQueueByXML(string aXML)
        {
            return null;
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Drops the queued jobs, asks the engine to stop the running ones, waits briefly for the
        /// workers to end and takes the controller out of the registry.
        /// </summary>
        protected virtual void Dispose(bool aDisposing)
        {
            List<TJob> lRunning = new List<TJob>();
            List<Thread> lWorkers = new List<Thread>();
            lock (FQueueLock)
            {
                if (FDisposed)
                {
                    return;
                }
                FDisposed = true;
                foreach (TQueue lQueue in AllQueues())
                {
                    lQueue.Jobs.Clear();
                    if (lQueue.Running != null)
                    {
                        lQueue.Running.Action = TActionInDispatcher.ActionRequestToStop;
                        if (lQueue.Running.Sent)
                        {
                            lRunning.Add(lQueue.Running);
                        }
                    }
                    if (lQueue.Worker != null)
                    {
                        lWorkers.Add(lQueue.Worker);
                    }
                }
            }
            lock (FRegistryLock)
            {
                TWinBaseController lRegistered;
                if (FControllers.TryGetValue(FMessageLocation, out lRegistered) && lRegistered == this)
                {
                    FControllers.Remove(FMessageLocation);
                }
            }
            if (!aDisposing)
            {
                return;
            }
            foreach (TJob lJob in lRunning)
            {
                StopInEngine(lJob);
            }
            foreach (Thread lWorker in lWorkers)
            {
                if (lWorker != Thread.CurrentThread)
                {
                    lWorker.Join(2000);
                }
            }
        }

        #endregion

        #region Private: queuing

        private static string NewRequestID()
        {
            return Interlocked.Increment(ref FRequestCounter).ToString();
        }

        private IEnumerable<TQueue> AllQueues()
        {
            yield return FCommonQueue;
            foreach (TQueue lQueue in FQueues)
            {
                yield return lQueue;
            }
        }

        /// <summary>
        /// The running jobs, then the queued ones, each queue in order.
        /// </summary>
        private List<TJob> SnapshotJobs()
        {
            List<TJob> lJobs = new List<TJob>();
            lock (FQueueLock)
            {
                foreach (TQueue lQueue in AllQueues())
                {
                    if (lQueue.Running != null)
                    {
                        lJobs.Add(lQueue.Running);
                    }
                }
                foreach (TQueue lQueue in AllQueues())
                {
                    lJobs.AddRange(lQueue.Jobs);
                }
            }
            return lJobs;
        }

        private void Queue(TJob aJob)
        {
            TQueue lQueue;
            lock (FQueueLock)
            {
                if (FDisposed)
                {
                    return;
                }
                int lIndex = ProcessGetDispatcherQueue(aJob.Command, aJob.Context);
                lQueue = (lIndex >= 0 && lIndex < FQueues.Count) ? FQueues[lIndex] : FCommonQueue;
            }

            if (!ProfileAllowed(aJob.Profile))
            {
                TBaseLogMessage.SendError(LogCategory.DispatcherEvent, "Job " + aJob.RequestID + " refused: the connection profile is not valid.");
                Fail(aJob, "The connection profile is not valid: " + aJob.Profile);
                return;
            }

            RunPreStep(aJob);

            lock (FQueueLock)
            {
                if (FDisposed)
                {
                    return;
                }
                lQueue.Jobs.Add(aJob);
                if (lQueue.Worker == null)
                {
                    lQueue.Worker = new Thread(new ParameterizedThreadStart(Serve));
                    lQueue.Worker.IsBackground = true;
                    lQueue.Worker.Name = "Dispatcher queue " + lQueue.Index;
                    lQueue.Worker.Start(lQueue);
                }
            }
            TBaseLogMessage.SendLog(LogCategory.DispatcherEvent, "Job " + aJob.RequestID + " queued in " + lQueue.Index + ": " + aJob.Command);
        }

        /// <summary>
        /// True when the job names no profile, no check is set, or the check accepts the profile;
        /// a check that throws rejects it.
        /// </summary>
        private bool ProfileAllowed(string aProfile)
        {
            TDispatcherOraProfileCheckDelegate lCheck = FProfileCheck;
            if (string.IsNullOrEmpty(aProfile) || lCheck == null)
            {
                return true;
            }
            try
            {
                return lCheck(aProfile);
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
                return false;
            }
        }

        /// <summary>
        /// Sends the job's pre-step, if it has one, and hands the replies to ProcessHandlePrePrcess.
        /// </summary>
        private void RunPreStep(TJob aJob)
        {
            try
            {
                object lPreCommand;
                object lPreMessage;
                ProcessGetPreProcInfo(aJob.Command, aJob.Context, out lPreCommand, out lPreMessage);
                if (lPreCommand == null)
                {
                    return;
                }
                string lXML = ProcessGetXML(lPreCommand, lPreMessage, TGetXMLType.In);
                List<string> lReplies = ExecuteInEngine(lPreCommand, lPreMessage, lXML);
                ProcessHandlePrePrcess(lPreCommand, lPreMessage, lReplies);
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
            }
        }

        #endregion

        #region Private: running

        /// <summary>
        /// Worker of one queue: runs its jobs in order until the queue is empty, then ends.
        /// </summary>
        private void Serve(object aQueue)
        {
            TQueue lQueue = (TQueue)aQueue;
            while (true)
            {
                TJob lJob;
                lock (FQueueLock)
                {
                    if (FDisposed || lQueue.Jobs.Count == 0)
                    {
                        lQueue.Worker = null;
                        return;
                    }
                    lJob = lQueue.Jobs[0];
                    lQueue.Jobs.RemoveAt(0);
                    lQueue.Running = lJob;
                }
                try
                {
                    Run(lJob);
                }
                catch (Exception e)
                {
                    TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
                }
                finally
                {
                    lock (FQueueLock)
                    {
                        lQueue.Running = null;
                        FReturnedJobs.Add(lJob);
                        if (FReturnedJobs.Count > C_KeepReturnedJobs)
                        {
                            FReturnedJobs.RemoveAt(0);
                        }
                    }
                }
            }
        }

        private void Run(TJob aJob)
        {
            TSQLTuningBaseCOMWrapper lEngine = null;
            string lXML;
            try
            {
                lXML = ProcessGetXML(aJob.Command, aJob.Context, TGetXMLType.In);
                if (!string.IsNullOrEmpty(lXML))
                {
                    lEngine = EngineFor(aJob.Command);
                    lXML = WithRequestID(lXML, aJob.RequestID);
                }
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
                Fail(aJob, e.Message);
                return;
            }

            bool lStop;
            lock (FQueueLock)
            {
                lStop = aJob.Action == TActionInDispatcher.ActionRequestToStop;
                aJob.RequestXML = lXML ?? "";
                aJob.Sent = !lStop;
            }
            if (lStop)
            {
                // Asked to stop between leaving the queue and reaching the engine.
                Withdraw(new List<TJob> { aJob });
                return;
            }

            if (lEngine != null)
            {
                TBaseLogMessage.SendLog(LogCategory.DispatcherEvent, "Job " + aJob.RequestID + " sent: " + aJob.Command);
                CallEngine(aJob, lEngine, lXML);
            }
            Complete(aJob);
        }

        /// <summary>
        /// Runs the engine call on its own thread and handles the replies here, in order, as they
        /// arrive. The engine's reply callback only hands the reply over, so the engine is never
        /// held up while a reply handler waits for the UI.
        /// </summary>
        private void CallEngine(TJob aJob, TSQLTuningBaseCOMWrapper aEngine, string aXML)
        {
            BlockingCollection<string> lReplies = new BlockingCollection<string>();
            Exception lFailure = null;
            Thread lCall = new Thread(delegate()
            {
                try
                {
                    aEngine.ExecuteRequest(aXML, delegate(string aReply) { lReplies.Add(aReply); });
                }
                catch (Exception e)
                {
                    lFailure = e;
                }
                finally
                {
                    lReplies.CompleteAdding();
                }
            });
            lCall.IsBackground = true;
            lCall.Name = "Engine call " + aJob.RequestID;
            lCall.Start();
            foreach (string lReply in lReplies.GetConsumingEnumerable())
            {
                HandleReply(aJob, lReply);
            }
            lCall.Join();
            if (lFailure != null)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, lFailure);
                DeliverFailure(aJob, lFailure.Message);
            }
        }

        private void HandleReply(TJob aJob, string aReply)
        {
            lock (FQueueLock)
            {
                aJob.Replies.Add(aReply);
            }
            try
            {
                ProcessEngineRequest(aJob.Command, aJob.Context, aReply);
                ProcessOnProgressHandle(aJob.Command, aJob.Context, aReply, aJob.Action);
            }
            catch (Exception e)
            {
                // A failing reply handler must not stop the replies that follow.
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
            }
        }

        private void Complete(TJob aJob)
        {
            object lCommand = aJob.Command;
            object lContext = aJob.Context;
            string lLastReply;
            lock (FQueueLock)
            {
                lLastReply = aJob.Replies.Count > 0 ? aJob.Replies[aJob.Replies.Count - 1] : "";
            }
            ProcessOnCompleteHandle(ref lCommand, ref lContext, lLastReply, aJob.Action);
        }

        /// <summary>
        /// A job that cannot run: the reply handlers get an error reply, both as content and as an
        /// error message (the two ways the handlers read errors), then the job completes.
        /// </summary>
        private void Fail(TJob aJob, string aText)
        {
            DeliverFailure(aJob, aText);
            Complete(aJob);
        }

        private void DeliverFailure(TJob aJob, string aText)
        {
            HandleReply(aJob, BuildErrorReply(TMessageType.Content, aText));
            HandleReply(aJob, BuildErrorReply(TMessageType.Error, aText));
        }

        /// <summary>
        /// A reply in the engine's envelope that holds an Error element (and the same text as
        /// Message, which the session parser shows).
        /// </summary>
        private static string BuildErrorReply(TMessageType aType, string aText)
        {
            XmlDocument lDocument = new XmlDocument();
            XmlElement lRoot = lDocument.CreateElement("Reply");
            lRoot.SetAttribute("MessageType", aType.ToString());
            lDocument.AppendChild(lRoot);
            XmlElement lError = lDocument.CreateElement("Error");
            lError.InnerText = aText ?? "";
            lRoot.AppendChild(lError);
            XmlElement lMessage = lDocument.CreateElement("Message");
            lMessage.InnerText = aText ?? "";
            lRoot.AppendChild(lMessage);
            return lDocument.OuterXml;
        }

        /// <summary>
        /// Puts the request id into the Command element (the root, or the first element of that
        /// name) as its first child, unless it has a RequestId already. XML that cannot be read,
        /// or has no Command element, is sent as it is.
        /// </summary>
        private static string WithRequestID(string aXML, string aRequestID)
        {
            try
            {
                XmlDocument lDocument = new XmlDocument();
                lDocument.XmlResolver = null;
                lDocument.LoadXml(aXML);
                XmlElement lCommand = lDocument.DocumentElement;
                if (lCommand == null)
                {
                    return aXML;
                }
                if (lCommand.Name != C_Command)
                {
                    XmlNodeList lFound = lDocument.GetElementsByTagName(C_Command);
                    if (lFound.Count == 0)
                    {
                        return aXML;
                    }
                    lCommand = (XmlElement)lFound[0];
                }
                foreach (XmlNode lChild in lCommand.ChildNodes)
                {
                    if (lChild.NodeType == XmlNodeType.Element && lChild.Name == C_RequestId)
                    {
                        return aXML;
                    }
                }
                XmlElement lRequestId = lDocument.CreateElement(C_RequestId);
                lRequestId.InnerText = aRequestID;
                lCommand.PrependChild(lRequestId);
                return lDocument.OuterXml;
            }
            catch (XmlException)
            {
                return aXML;
            }
        }

        private TSQLTuningBaseCOMWrapper[] Engines
        {
            get
            {
                lock (FEngineLock)
                {
                    if (FEngines == null)
                    {
                        FEngines = ProcessCreateActualCOM() ?? new TSQLTuningBaseCOMWrapper[0];
                        if (FEngines.Length != FEngineCount)
                        {
                            TBaseLogMessage.SendLog(LogCategory.DispatcherEvent, FEngines.Length + " engine(s) created, " + FEngineCount + " expected.");
                        }
                    }
                    return FEngines;
                }
            }
        }

        /// <summary>
        /// The engine ProcessGetEngineQueue picks for a command; the first when the index is out
        /// of range.
        /// </summary>
        private TSQLTuningBaseCOMWrapper EngineFor(object aCommand)
        {
            TSQLTuningBaseCOMWrapper[] lEngines = Engines;
            if (lEngines.Length == 0 || lEngines[0] == null)
            {
                throw new InvalidOperationException("No tuning engine is available.");
            }
            int lIndex = ProcessGetEngineQueue(aCommand, lEngines);
            if (lIndex < 0 || lIndex >= lEngines.Length || lEngines[lIndex] == null)
            {
                lIndex = 0;
            }
            return lEngines[lIndex];
        }

        private static bool HasXML(TJob aJob, string aXML)
        {
            return aJob.RequestXML == aXML || aJob.Replies.Contains(aXML);
        }

        #endregion

        #region Private: abort

        private void Abort(object aCommand, object aMessage)
        {
            List<TJob> lWithdrawn = new List<TJob>();
            List<TJob> lToStop = new List<TJob>();
            lock (FQueueLock)
            {
                List<ADispatcher> lAll = new List<ADispatcher>();
                foreach (TQueue lQueue in AllQueues())
                {
                    lAll.AddRange(lQueue.Jobs.ToArray());
                }
                foreach (TQueue lQueue in AllQueues())
                {
                    if (lQueue.Running != null)
                    {
                        lAll.Add(lQueue.Running);
                    }
                }
                // ProcessAbortRequest only marks jobs; it runs under the lock so no marked job can
                // start before it is withdrawn below.
                try
                {
                    ProcessAbortRequest(aCommand, aMessage, lAll);
                }
                catch (Exception e)
                {
                    TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
                }
                foreach (TQueue lQueue in AllQueues())
                {
                    foreach (TJob lJob in lQueue.Jobs)
                    {
                        if (lJob.Action == TActionInDispatcher.ActionRequestToStop)
                        {
                            lWithdrawn.Add(lJob);
                        }
                    }
                    lQueue.Jobs.RemoveAll(j => j.Action == TActionInDispatcher.ActionRequestToStop);
                    if (lQueue.Running != null && lQueue.Running.Sent && lQueue.Running.Action == TActionInDispatcher.ActionRequestToStop)
                    {
                        lToStop.Add(lQueue.Running);
                    }
                }
            }

            if (lWithdrawn.Count > 0)
            {
                Withdraw(lWithdrawn);
            }
            foreach (TJob lJob in lToStop)
            {
                StopInEngine(lJob);
                RememberAborted(lJob, lJob.RequestXML);
            }

            object lCommand = aCommand;
            object lMessage = aMessage;
            ProcessOnCompleteHandle(ref lCommand, ref lMessage, "", TActionInDispatcher.ActionNone);
        }

        /// <summary>
        /// Jobs stopped before they reached the engine: each one's Out message is sent to the
        /// engine, then ProcessAbortHandle gets them all.
        /// </summary>
        private void Withdraw(List<TJob> aJobs)
        {
            List<ADispatcher> lList = new List<ADispatcher>();
            foreach (TJob lJob in aJobs)
            {
                string lOut = "";
                try
                {
                    lOut = ProcessGetXML(lJob.Command, lJob.Context, TGetXMLType.Out);
                    ExecuteInEngine(lJob.Command, lJob.Context, lOut);
                }
                catch (Exception e)
                {
                    TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
                }
                RememberAborted(lJob, lOut);
                lList.Add(lJob);
                TBaseLogMessage.SendLog(LogCategory.DispatcherEvent, "Job " + lJob.RequestID + " withdrawn: " + lJob.Command);
            }
            try
            {
                ProcessAbortHandle(lList);
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
            }
        }

        private void StopInEngine(TJob aJob)
        {
            try
            {
                TBaseLogMessage.SendLog(LogCategory.DispatcherEvent, "Job " + aJob.RequestID + " asked to stop: " + aJob.Command);
                EngineFor(aJob.Command).AbortRequest(aJob.RequestID);
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.DispatcherEvent, e);
            }
        }

        private void RememberAborted(TJob aJob, string aMessage)
        {
            TAbortDispatcher lRecord = new TAbortDispatcher(aJob, new string[] { aJob.RequestXML, aMessage });
            lock (FQueueLock)
            {
                FAbortedJobs.Add(lRecord);
                if (FAbortedJobs.Count > C_KeepAbortedJobs)
                {
                    FAbortedJobs.RemoveAt(0);
                }
            }
        }

        #endregion
    }
}

// Plain stand-in for the tuning engine and its SQL Server. The program loads this class by
// reflection and sends it request XML (<Command Name=".." Type="MSSQL">[<RequestId>]<Groups>...);
// every reply is one XML document whose root carries MessageType, built from the request and the
// labs kept in memory (and in lab files). It is not a rebuilt engine: plans, rewrites, run
// statistics and index advice are simple computations on the statement text and SampleDatabase.xml.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace QOptEngineLib
{
    public partial class TQOptEngine
    {
        #region Nested types
        private class TRequest
        {
            public string Name;
            public string Id;
            public XElement Command;
            public List<XElement> Groups;
            public Action<string> OnReply;
            public string[] Flow;
            public volatile bool Aborted;
        }

        private class THandle
        {
            public string Database;
            public string User;
            public string Profile;
        }

        private class TEngineError : Exception
        {
            public TEngineError(string aMessage) : base(aMessage) { }
        }
        #endregion

        #region Fields
        private static readonly CultureInfo FInv = CultureInfo.InvariantCulture;
        // Start, content and end message types, as each controller handler reads them.
        private static readonly string[] FFlowA = { "Wait", "Content", "Complete" };
        private static readonly string[] FFlowB = { "Complete", "Error", "Return" };
        private static readonly string[] FFlowBind = { null, "Error", "Complete" };
        private static readonly string[] FFlowC = { "Message", "Content", "CancelReason" };
        private static readonly string[] FFlowSync = { null, "Content", null };
        private static readonly Dictionary<string, string[]> FFlows = new Dictionary<string, string[]>
        {
            { "LabGetScenarioPlan", FFlowA }, { "LabGetScenarioVirtualPlan", FFlowA }, { "LabRefreshAllPlan", FFlowA }, { "LabFillMissingPlan", FFlowA },
            { "LabOptimizing", FFlowA }, { "LabGenBaseline", FFlowA }, { "LabExecutScenarios", FFlowA }, { "LabGetListOfLab", FFlowA },
            { "LabGaussianExeOrder", FFlowA }, { "LabDeleteScenario", FFlowA }, { "LabAutoOptimize", FFlowA }, { "LabAutoGenBaseline", FFlowA },
            { "LabBatchExeScenario", FFlowA }, { "LabBatchMultipleExeScenario", FFlowA }, { "LabIndexAdvice", FFlowA },
            { "LabScan", FFlowB }, { "LabLoadLab", FFlowB }, { "LabListOfScenarios", FFlowB },
            { "LabBindVarReq", FFlowBind }, { "LabBindVarReqWithExeSQL", FFlowBind }, { "LabTempTableBindVarReq", FFlowBind }, { "LabRequestTablespace", FFlowBind },
            { "LabFormat", FFlowC }, { "LabReqDummyBindVar", FFlowC }
        };

        private readonly object FLock = new object();
        private readonly object FRunLock = new object();
        private readonly Dictionary<string, TEngineLab> FLabs = new Dictionary<string, TEngineLab>();
        private int FLastLabNumber;
        private readonly Dictionary<int, THandle> FHandles = new Dictionary<int, THandle>();
        private readonly Dictionary<string, TRequest> FRunning = new Dictionary<string, TRequest>();
        // Plan guides "deployed" on the stand-in server: database -> name -> PlanGuide element.
        private readonly Dictionary<string, Dictionary<string, XElement>> FPlanGuides = new Dictionary<string, Dictionary<string, XElement>>(StringComparer.OrdinalIgnoreCase);
        private int FNextHandle = 1;
        private readonly int FStepDelay;
        #endregion

        public TQOptEngine()
        {
            int lDelay;
            FStepDelay = int.TryParse(Environment.GetEnvironmentVariable("SQLLAB_ENGINE_STEP_MS"), out lDelay) ? lDelay : 150;
        }

        #region Public entry points
        /// <summary>
        /// Answers one request: calls aOnReply once per reply, in order, and returns when done.
        /// </summary>
        public void ProcessRequest(string aRequestXML, Action<string> aOnReply)
        {
            TRequest lReq = new TRequest { OnReply = aOnReply ?? (s => { }) };
            try
            {
                lReq.Command = XElement.Parse(aRequestXML);
            }
            catch (Exception lEx)
            {
                lReq.Flow = FFlowSync;
                SendError(lReq, "The request is not well-formed XML: " + lEx.Message);
                return;
            }
            if (lReq.Command.Name != "Command")
            {
                // Not a lab command (e.g. a terminate notice): acknowledged, nothing done.
                aOnReply?.Invoke(new XElement("Reply", new XAttribute("MessageType", "Content"), new XAttribute("Command", lReq.Command.Name.LocalName)).ToString());
                return;
            }
            lReq.Name = (string)lReq.Command.Attribute("Name") ?? "";
            lReq.Id = ((string)lReq.Command.Element("RequestId") ?? "").Trim();
            lReq.Groups = lReq.Command.Descendants("Group").ToList();
            lReq.Flow = FFlows.ContainsKey(lReq.Name) ? FFlows[lReq.Name] : FFlowSync;
            // Known by its id before it waits for the engine, so it can be aborted while waiting. The
            // abort command carries the id of the job it stops; it is not that job.
            bool lRegister = lReq.Id != "" && lReq.Name != "LabAbortOptimizeExecution";
            if (lRegister)
            {
                lock (FRunLock) { lRegister = !FRunning.ContainsKey(lReq.Id); if (lRegister) FRunning[lReq.Id] = lReq; }
            }
            lock (FLock)
            {
                try
                {
                    if (lReq.Flow[0] != null)
                    {
                        Send(lReq, lReq.Flow[0]);
                    }
                    if (!lReq.Aborted)
                    {
                        Handle(lReq);
                    }
                    if (lReq.Aborted)
                    {
                        Send(lReq, "Abort", lReq.Groups.Count > 0 ? new XElement("Group", new XAttribute("name", (string)lReq.Groups[0].Attribute("name") ?? "")) : null);
                    }
                }
                catch (Exception lEx)
                {
                    SendError(lReq, lEx is TEngineError ? lEx.Message : lEx.GetType().Name + ": " + lEx.Message);
                }
                finally
                {
                    if (lRegister)
                    {
                        lock (FRunLock) { FRunning.Remove(lReq.Id); }
                    }
                }
                if (lReq.Flow[2] != null)
                {
                    Send(lReq, lReq.Flow[2]);
                }
            }
        }

        /// <summary>
        /// Asks the running request with that id to stop; it stops at its next step and replies Abort.
        /// </summary>
        public void AbortRequest(string aRequestID)
        {
            TRequest lReq;
            // Not FLock: the running request holds it; the flag is volatile and read at each step.
            lock (FRunLock)
            {
                if (aRequestID != null && FRunning.TryGetValue(aRequestID.Trim(), out lReq))
                {
                    lReq.Aborted = true;
                }
            }
        }

        public DataTable GetCatalog(int aConnHandle, string aWhat, string[] aArgs)
        {
            lock (FLock)
            {
                THandle lHandle;
                FHandles.TryGetValue(aConnHandle, out lHandle);
                TSampleDatabase.TDatabase lDb = (lHandle == null ? null : TSampleDatabase.Instance.FindDatabase(lHandle.Database)) ?? TSampleDatabase.Instance.Databases.First();
                if (aWhat == "RunSQL")
                {
                    return RunSql(lDb, aArgs != null && aArgs.Length > 0 ? aArgs[0] : "");
                }
                if (aWhat != "PlanGuides")
                {
                    return TSampleDatabase.Instance.GetCatalog(lDb, lHandle == null ? null : lHandle.User, aWhat, aArgs);
                }
                DataTable lGuides = new DataTable("PlanGuides");
                foreach (string lColumn in new[] { "Name", "QueryText", "Scope", "ScopeBatch", "ScopeObject", "Hints" })
                {
                    lGuides.Columns.Add(lColumn);
                }
                lGuides.Columns.Add("IsDisabled", typeof(bool));
                foreach (XElement lGuide in FPlanGuides.ContainsKey(lDb.Name) ? FPlanGuides[lDb.Name].Values : Enumerable.Empty<XElement>())
                {
                    lGuides.Rows.Add(Text(lGuide, "Name"), Text(lGuide, "QueryText"), (Text(lGuide, "Type") ?? "SQL").ToUpperInvariant(), Text(lGuide, "ScopeOrBatch") ?? "",
                        Text(lGuide, "ScopeObject") ?? "", Text(lGuide, "Hints") ?? "", (string)lGuide.Attribute("Enabled") == "False");
                }
                return lGuides;
            }
        }

        /// <summary>
        /// The rows a statement returns on the stand-in server: for a SELECT, a column per select-list
        /// item (all columns of the tables for *) and as many made-up rows as the plan estimates (at
        /// most 50); other statements return no result set. An unknown object is an error.
        /// </summary>
        private static DataTable RunSql(TSampleDatabase.TDatabase aDb, string aText)
        {
            TSqlAnalyzer lSql = new TSqlAnalyzer(aText ?? "", aDb);
            if (lSql.UnknownTables.Count > 0)
            {
                throw new InvalidOperationException("Invalid object name '" + lSql.UnknownTables[0] + "'.");
            }
            DataTable lResult = new DataTable("Result");
            if (lSql.StatementType != "SELECT" || lSql.Tables.Count == 0)
            {
                return lResult;
            }
            List<KeyValuePair<string, TSampleDatabase.TColumn>> lColumns = new List<KeyValuePair<string, TSampleDatabase.TColumn>>();
            Match lList = Regex.Match(aText, @"\bSELECT\s+(?:DISTINCT\s+|TOP\s*\(?\s*\d+\s*\)?\s+)*(.*?)\s+FROM\b",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (string lItem in (lList.Success ? lList.Groups[1].Value : "*").Split(','))
            {
                string lName = lItem.Trim();
                string lAlias = null;
                Match lAs = Regex.Match(lName, @"^(.*?)\s+(?:AS\s+)?\[?(\w+)\]?$", RegexOptions.IgnoreCase);
                if (lAs.Success && !lName.EndsWith(")"))
                {
                    lName = lAs.Groups[1].Value.Trim();
                    lAlias = lAs.Groups[2].Value;
                }
                if (lName == "*" || lName.EndsWith(".*"))
                {
                    foreach (TSqlAnalyzer.TTableRef lRef in lSql.Tables.Where(t => lName == "*" || string.Equals(t.Alias ?? t.Table.Name, lName.Substring(0, lName.Length - 2), StringComparison.OrdinalIgnoreCase)))
                    {
                        lColumns.AddRange(lRef.Table.Columns.Select(c => new KeyValuePair<string, TSampleDatabase.TColumn>(c.Name, c)));
                    }
                    continue;
                }
                string lColumnName = lName.Split('.').Last().Trim('[', ']');
                TSampleDatabase.TColumn lColumn = lSql.Tables.Select(t => t.Table.FindColumn(lColumnName)).FirstOrDefault(c => c != null);
                lColumns.Add(new KeyValuePair<string, TSampleDatabase.TColumn>(lAlias ?? (lColumn != null ? lColumn.Name : lName), lColumn));
            }
            foreach (KeyValuePair<string, TSampleDatabase.TColumn> lColumn in lColumns)
            {
                string lCaption = lColumn.Key;
                for (int i = 2; lResult.Columns.Contains(lCaption); i++)
                {
                    lCaption = lColumn.Key + i;
                }
                lResult.Columns.Add(lCaption);
            }
            TPlanBuilder lPlan = new TPlanBuilder(lSql, aDb, null);
            int lRows = (int)Math.Min(50, Math.Max(0, Math.Round(lPlan.Root == null ? 0 : lPlan.Root.Rows)));
            for (int lRow = 1; lRow <= lRows; lRow++)
            {
                lResult.Rows.Add(lColumns.Select(c => (object)SampleValue(c.Value, c.Key, lRow)).ToArray());
            }
            return lResult;
        }

        private static string SampleValue(TSampleDatabase.TColumn aColumn, string aName, int aRow)
        {
            string lType = aColumn == null ? "" : aColumn.Type.ToLowerInvariant();
            if (lType.Contains("int"))
            {
                return (aRow * 7 + 1).ToString(CultureInfo.InvariantCulture);
            }
            if (lType.Contains("money") || lType.Contains("decimal"))
            {
                return (aRow * 12.5m).ToString("0.00", CultureInfo.InvariantCulture);
            }
            if (lType.Contains("date"))
            {
                return new DateTime(2020, 1, 1).AddDays(aRow * 3).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            if (lType == "bit")
            {
                return (aRow % 2).ToString(CultureInfo.InvariantCulture);
            }
            return aName + " " + aRow;
        }

        /// <summary>
        /// Drops a plan guide from the stand-in server: 1 when it existed, 0 when it did not.
        /// </summary>
        public int DropPlanGuide(int aConnHandle, string aName)
        {
            lock (FLock)
            {
                THandle lHandle;
                FHandles.TryGetValue(aConnHandle, out lHandle);
                string lDb = lHandle == null ? TSampleDatabase.Instance.Databases.First().Name : lHandle.Database;
                string lName = (aName ?? "").Replace("[", "").Replace("]", "");
                return FPlanGuides.ContainsKey(lDb) && FPlanGuides[lDb].Remove(lName) ? 1 : 0;
            }
        }
        #endregion

        #region Replies
        private void Send(TRequest aReq, string aType, params object[] aBody)
        {
            XElement lReply = new XElement("Reply", new XAttribute("MessageType", aType), new XAttribute("Command", aReq.Name ?? ""), aBody);
            string lText = lReply.ToString();
            Monitor.Exit(FLock);
            try
            {
                aReq.OnReply(lText);
            }
            finally
            {
                Monitor.Enter(FLock);
            }
        }

        private void Content(TRequest aReq, params object[] aBody)
        {
            Send(aReq, aReq.Flow[1], aBody);
        }

        /// <summary>
        /// An error reply: an Error element (and Message). Its MessageType is the one the command's
        /// handler reads content with (Content for most queued commands, whose handlers test content
        /// for an Error element; Error for the others and for synchronous commands).
        /// </summary>
        private void SendError(TRequest aReq, string aMessage)
        {
            string lType = aReq.Flow == null || aReq.Flow[1] == "Content" && aReq.Flow[0] == null ? "Error" : aReq.Flow[1];
            XElement lReply = new XElement("Reply", new XAttribute("MessageType", lType), new XAttribute("Command", aReq.Name ?? ""),
                TEngineScenario.Text("Error", aMessage), TEngineScenario.Text("Message", aMessage));
            if (Monitor.IsEntered(FLock))
            {
                Monitor.Exit(FLock);
                try { aReq.OnReply(lReply.ToString()); } finally { Monitor.Enter(FLock); }
            }
            else
            {
                aReq.OnReply(lReply.ToString());
            }
        }

        /// <summary>
        /// Lets other requests (and AbortRequest) in for one step; true when this request was aborted.
        /// </summary>
        private bool Pause(TRequest aReq)
        {
            if (FStepDelay > 0)
            {
                Monitor.Exit(FLock);
                try { Thread.Sleep(FStepDelay); } finally { Monitor.Enter(FLock); }
            }
            return aReq.Aborted;
        }

        private static XElement Light(TEngineLab aLab, params object[] aContent)
        {
            XElement lGroup = new XElement("Group", new XAttribute("name", aLab.Id), new XAttribute("mode", aLab.Mode ?? ""), new XAttribute("status", aLab.Status));
            lGroup.Add(aContent);
            return lGroup;
        }

        private static XElement Scens(IEnumerable<XElement> aScenarios)
        {
            return new XElement("Scenarios", aScenarios);
        }
        #endregion

        #region Request helpers
        private static string LabsFolder
        {
            get
            {
                string lFolder = Environment.GetEnvironmentVariable("SQLLAB_LAB_FOLDER");
                return string.IsNullOrEmpty(lFolder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLLab", "Labs") : lFolder;
            }
        }

        private static string Text(XElement aParent, string aName)
        {
            return aParent == null ? null : TEngineScenario.Value(aParent.Element(aName));
        }

        private TEngineLab LabOf(XElement aGroup)
        {
            string lId = aGroup == null ? null : (string)aGroup.Attribute("name");
            if (string.IsNullOrEmpty(lId))
            {
                throw new TEngineError("The request names no lab.");
            }
            TEngineLab lLab;
            if (!FLabs.TryGetValue(lId, out lLab))
            {
                string lFile = Path.Combine(LabsFolder, lId + ".xml");
                if (!File.Exists(lFile))
                {
                    throw new TEngineError("Lab " + lId + " is not open.");
                }
                lLab = TEngineLab.Load(lFile);
                FLabs[lId] = lLab;
                Reconnect(lLab);
            }
            string lMode = (string)aGroup.Attribute("mode");
            if (!string.IsNullOrEmpty(lMode))
            {
                lLab.Mode = lMode;
            }
            return lLab;
        }

        /// <summary>
        /// The scenarios a Group names in its Scenarios element; all of the lab's when it has none.
        /// </summary>
        private static List<TEngineScenario> Selected(TEngineLab aLab, XElement aGroup)
        {
            XElement lList = aGroup.Element("Scenarios");
            if (lList == null || !lList.Elements("Scenario").Any())
            {
                return aLab.Scenarios.ToList();
            }
            return lList.Elements("Scenario").Select(e => aLab.Find((int?)e.Attribute("id") ?? -1)).Where(s => s != null).Distinct().ToList();
        }

        /// <summary>
        /// A lab read from its file gets a connection again when its profile names a known database.
        /// </summary>
        private void Reconnect(TEngineLab aLab)
        {
            string lDb = ProfileValue(aLab.ConnectionProfile, "Initial Catalog");
            if (string.IsNullOrEmpty(lDb) || TSampleDatabase.Instance.FindDatabase(lDb) == null)
            {
                return;
            }
            int lHandle = FHandles.Where(h => h.Value.Profile == aLab.ConnectionProfile).Select(h => h.Key).DefaultIfEmpty(-1).First();
            if (lHandle < 0)
            {
                lHandle = FNextHandle++;
                FHandles[lHandle] = new THandle { Database = TSampleDatabase.Instance.FindDatabase(lDb).Name, User = ProfileValue(aLab.ConnectionProfile, "User ID") ?? TSampleDatabase.Instance.DefaultUser, Profile = aLab.ConnectionProfile };
            }
            aLab.ConnHandle = lHandle;
        }

        private TSampleDatabase.TDatabase DbOf(TEngineLab aLab)
        {
            THandle lHandle;
            TSampleDatabase lSample = TSampleDatabase.Instance;
            if (FHandles.TryGetValue(aLab.ConnHandle, out lHandle))
            {
                return lSample.FindDatabase(aLab.ParsingDatabase) ?? lSample.FindDatabase(lHandle.Database);
            }
            return lSample.FindDatabase(aLab.ParsingDatabase) ?? lSample.FindDatabase(ProfileValue(aLab.ConnectionProfile, "Initial Catalog")) ?? lSample.Databases.First();
        }

        private static string ProfileValue(string aProfile, string aKey)
        {
            foreach (string lPart in (aProfile ?? "").Split(';'))
            {
                int lEq = lPart.IndexOf('=');
                if (lEq > 0 && string.Equals(lPart.Substring(0, lEq).Trim(), aKey, StringComparison.OrdinalIgnoreCase))
                {
                    return lPart.Substring(lEq + 1).Trim();
                }
            }
            return null;
        }

        private static string Now
        {
            get { return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", FInv); }
        }

        private static string N(double aValue)
        {
            return aValue.ToString("0.#######", FInv);
        }
        #endregion

        #region Dispatch
        private void Handle(TRequest aReq)
        {
            XElement lGroup = aReq.Groups.FirstOrDefault();
            switch (aReq.Name)
            {
                case "LabCreateNewLab": CreateNewLab(aReq, lGroup); break;
                case "LabSetConnection": SetConnection(aReq, lGroup); break;
                case "LabGetConnectionHandle":
                    TEngineLab lLab = LabOf(lGroup);
                    Content(aReq, new XElement("Group", new XAttribute("name", lLab.Id), new XAttribute("ConnHandle", FHandles.ContainsKey(lLab.ConnHandle) ? lLab.ConnHandle : -1)));
                    break;
                case "LabModifyScenario": ModifyScenario(aReq, lGroup); break;
                case "LabChangeScenarioStatus": ChangeScenarioStatus(aReq, lGroup); break;
                case "LabLoadScenarioDetail": LoadScenarioDetail(aReq, lGroup); break;
                case "LabSaveScenarios": SaveLab(aReq, lGroup); break;
                case "LabCloseLab": CloseLab(aReq, lGroup, false); break;
                case "LabDeleteLab": CloseLab(aReq, lGroup, true); break;
                case "LabModifyLab": ModifyLab(aReq, lGroup); break;
                case "LabReuseLab": ReuseLab(aReq, lGroup); break;
                case "LabCreateUserDefinedAlternative": CreateUserDefined(aReq, lGroup); break;
                case "LabResetOriginalScenario": ResetOriginal(aReq, lGroup); break;
                case "LabCheckValidScenario": CheckValid(aReq, lGroup); break;
                case "LabRefreshDescDetail": RefreshDescDetail(aReq, lGroup); break;
                case "LabGetIDOfScenariosWithoutActualPlan": WithoutPlan(aReq, lGroup); break;
                case "LabBindVarMod": ModifyBinds(aReq, lGroup); break;
                case "LabSetDefaultBindVar": KeepRaw(aReq, lGroup, "DefaultBindVars"); break;
                case "LabLoadTempTables": LoadTempTables(aReq, lGroup); break;
                case "LabModifyTempTables": KeepRaw(aReq, lGroup, "TempTableList", "Binds", "SQLRelatedDBObjs"); break;
                case "LabModifyIndex":
                case "LabModifyIndexStatus":
                case "LabGenerateIndexScripts":
                case "LabModifyTablespace":
                case "LabModifyTableSpace": ModifyIndexes(aReq, lGroup); break;
                case "LabNewIndex":
                case "LabAddIndex":
                case "LabDeleteIndex":
                case "LabUnlinkIndex": IndexReferences(aReq, lGroup); break;
                case "LabGetScenariolIndexs": TableIndexes(aReq, lGroup); break;
                case "LabRequestTableSpace":
                case "LabRequestTablespace": FileGroups(aReq, lGroup); break;
                case "LabGenDeployScripts": DeployPlanGuides(aReq, lGroup, false); break;
                case "LabDeployBaseline": DeployPlanGuides(aReq, lGroup, true); break;
                case "LabGetDeployDetail": DeployDetail(aReq, lGroup); break;
                case "LoadDeployPlanGuideInfo": DeployInfo(aReq, lGroup); break;
                case "PGGetPlanGuideObjDLLScript": ObjectScript(aReq, lGroup); break;
                case "LabGetBatchRunCriteria":
                case "LabGetDefaultBatchRunCriteria":
                case "LabModifyBatchRunCriteria": BatchRunCriteria(aReq, lGroup); break;
                case "LabRebarDataIntegration": RebarData(aReq); break;
                case "LabAbortOptimizeExecution": AbortOptimizeExecution(aReq, lGroup); break;
                case "": ListOfObjects(aReq, lGroup); break;
                case "LabGetListOfLab": ListOfLabs(aReq); break;
                case "LabLoadLab": LoadLab(aReq, lGroup); break;
                case "LabDeleteScenario": DeleteScenarios(aReq, lGroup); break;
                case "LabListOfScenarios": ListOfScenarios(aReq, lGroup); break;
                case "LabGetScenarioPlan": Plans(aReq, lGroup, false, false); break;
                case "LabRefreshAllPlan": Plans(aReq, lGroup, false, false); break;
                case "LabFillMissingPlan": Plans(aReq, lGroup, false, true); break;
                case "LabGetScenarioVirtualPlan": Plans(aReq, lGroup, true, false); break;
                case "LabOptimizing": Optimize(aReq, lGroup, false, null); break;
                case "LabAutoOptimize": Optimize(aReq, lGroup, false, (string)lGroup.Attribute("OptimizeFor") ?? "AllRecords"); break;
                case "LabGenBaseline": Optimize(aReq, lGroup, true, null); break;
                case "LabAutoGenBaseline": Optimize(aReq, lGroup, true, (string)lGroup.Attribute("OptimizeFor") ?? "AllRecords"); break;
                case "LabExecutScenarios":
                case "LabBatchExeScenario":
                case "LabBatchMultipleExeScenario": Execute(aReq, lGroup); break;
                case "LabGaussianExeOrder": GaussianOrder(aReq, lGroup); break;
                case "LabIndexAdvice": IndexAdvice(aReq, lGroup); break;
                case "LabBindVarReq":
                case "LabBindVarReqWithExeSQL":
                case "LabTempTableBindVarReq": DetectBinds(aReq, lGroup); break;
                case "LabReqDummyBindVar": DummyBinds(aReq, lGroup); break;
                case "LabFormat": Format(aReq, lGroup); break;
                case "LabScan": Scan(aReq, lGroup); break;
                default:
                    throw new TEngineError("Unknown command '" + aReq.Name + "'.");
            }
        }
        #endregion
    }
}

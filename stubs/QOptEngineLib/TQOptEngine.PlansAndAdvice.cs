// Plain stand-in for the tuning engine and its SQL Server: the computed work (plans, virtual plans,
// rewrites, execution statistics, execution order, index advice, bind variables, format, scan).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace QOptEngineLib
{
    public partial class TQOptEngine
    {
        #region Plans
        /// <summary>
        /// The hypothetical indexes an IndexGen scenario carries (IndexObj: TableObj@Schema + table
        /// name, Columns/Column).
        /// </summary>
        private static List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> Hypothetical(TSampleDatabase.TDatabase aDb, IEnumerable<XElement> aIndexObjs)
        {
            List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> lResult = new List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>>();
            foreach (XElement lObj in aIndexObjs)
            {
                XElement lTab = lObj.Element("TableObj");
                TSampleDatabase.TTable lTable = lTab == null ? null : TSampleDatabase.Instance.FindTable(aDb, ((string)lTab.Attribute("Schema") ?? "dbo") + "." + TEngineScenario.Value(lTab));
                List<string> lCols = lObj.Elements("Columns").Elements("Column").Select(c => TEngineScenario.Value(c)).Where(c => !string.IsNullOrEmpty(c)).ToList();
                if (lTable != null && lCols.Count > 0)
                {
                    string lType = ((string)lObj.Attribute("type") ?? "NONCLUSTERED").ToUpperInvariant();
                    lResult.Add(new KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>(lTable,
                        new TSampleDatabase.TIndex { Name = TEngineScenario.Value(lObj.Element("Name")) ?? "IX_" + lTable.Name, Type = lType.Replace("UNIQUE", ""), Unique = lType.StartsWith("UNIQUE"), Columns = lCols, Hypothetical = true }));
                }
            }
            return lResult;
        }

        /// <summary>
        /// The index objects a scenario uses: its own, and the lab's available indexes its Idx_Disp
        /// refers to by id.
        /// </summary>
        private static List<XElement> ScenarioIndexes(TEngineLab aLab, TEngineScenario aScen)
        {
            List<XElement> lResult = aScen.IndexObjs.ToList();
            XElement lAvailable = aLab.Raw.ContainsKey("AvaiableIdxList_Disp") ? aLab.Raw["AvaiableIdxList_Disp"] : null;
            if (aScen.IdxDisp != null && lAvailable != null)
            {
                foreach (XElement lRef in aScen.IdxDisp.Elements("IndexObj"))
                {
                    lResult.AddRange(lAvailable.Elements("IndexObj").Where(i => (string)i.Attribute("id") == (string)lRef.Attribute("id")));
                }
            }
            return lResult;
        }

        private static XElement IndexObj(int aId, TSampleDatabase.TTable aTable, TSampleDatabase.TIndex aIndex, string aStatus)
        {
            return new XElement("IndexObj", new XAttribute("id", aId), new XAttribute("type", (aIndex.Unique ? "UNIQUE" : "") + aIndex.Type), new XAttribute("status", 0),
                new XAttribute("UIaction", aStatus),
                TEngineScenario.Text("Name", aIndex.Name),
                new XElement("TableObj", new XAttribute("Schema", aTable.Schema), new XAttribute("Database", aTable.Database), new XCData(System.Net.WebUtility.HtmlEncode(aTable.Name))),
                new XElement("Columns", aIndex.Columns.Select(c => new XElement("Column", new XAttribute("Order", "ASC"), new XCData(System.Net.WebUtility.HtmlEncode(c))))),
                new XElement("IncludeColumns"),
                TEngineScenario.Text("Scripts", TPlanBuilder.CreateIndexScript(aTable, aIndex)));
        }

        /// <summary>
        /// Builds the estimated (or virtual) plan of a scenario; false with GetPlanError status when the
        /// text is empty or names an object the database does not have.
        /// </summary>
        private TPlanBuilder MakePlan(TEngineLab aLab, TEngineScenario aScen, bool aVirtual, bool aSetStatus = true)
        {
            TSampleDatabase.TDatabase lDb = DbOf(aLab);
            TSqlAnalyzer lSql = new TSqlAnalyzer(aScen.RunText, lDb);
            string lError = aScen.RunText.Trim() == "" ? "The scenario has no SQL text." :
                lSql.UnknownTables.Count > 0 ? "Invalid object name '" + lSql.UnknownTables[0] + "'." : null;
            if (lError != null)
            {
                aScen.Status = aSetStatus ? (aVirtual ? "GetVirtualPlanError" : "GetPlanError") : aScen.Status;
                aScen.ErrorDetails = lError;
                return null;
            }
            bool lHypo = aVirtual || aScen.Type == "IndexGen";
            TPlanBuilder lPlan = new TPlanBuilder(lSql, lDb, lHypo ? Hypothetical(lDb, ScenarioIndexes(aLab, aScen)) : null);
            XElement lEl = new XElement(aVirtual ? "VirtualPlan" : "ActualPlan", new XAttribute("refreshPlan", "NoModified"), new XAttribute("lastPlanTime", Now), lPlan.PlanXml(aVirtual));
            if (aVirtual)
            {
                aScen.VirtualPlan = lEl;
            }
            else
            {
                aScen.ActualPlan = lEl;
            }
            if (!aVirtual || aScen.Type == "IndexGen")
            {
                aScen.PlanCost = lPlan.Cost;
            }
            aScen.Status = aSetStatus ? "GetPlanDone" : aScen.Status;
            aScen.ErrorDetails = null;
            return lPlan;
        }

        private void Plans(TRequest aReq, XElement aGroup, bool aVirtual, bool aMissingOnly)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<TEngineScenario> lScens = aReq.Name == "LabRefreshAllPlan" || aMissingOnly ? lLab.Scenarios.ToList() : Selected(lLab, aGroup);
            foreach (TEngineScenario lScen in lScens.Where(s => !aMissingOnly || s.ActualPlan == null))
            {
                if (Pause(aReq))
                {
                    return;
                }
                MakePlan(lLab, lScen, aVirtual);
                Content(aReq, Light(lLab, Scens(new[] { lScen.ToXml(null, "Plan") }), RelatedObjects(lLab)));
            }
        }
        #endregion

        #region Execution
        /// <summary>
        /// Runs a scenario for AllRecords or FirstRecord: RunTime statistics, execution plan, status.
        /// </summary>
        private void Run(TEngineLab aLab, TEngineScenario aScen, string aFor, int aRun, string aStatusPrefix)
        {
            TPlanBuilder lPlan = MakePlan(aLab, aScen, false);
            XElement lRun;
            if (lPlan == null)
            {
                aScen.Status = aStatusPrefix == "AutoOptExec" ? "AutoOptExeError_" + aFor : "ExeError_" + aFor;
                lRun = new XElement("RunTime", new XAttribute("OptimizeFor", aFor), new XElement("SessionStat", new XAttribute("Status", "exException")),
                    TEngineScenario.Text("Remark", aScen.ErrorDetails));
            }
            else
            {
                lRun = lPlan.RunTime(aFor, aRun, new TSqlAnalyzer(aScen.RunText, DbOf(aLab)).Hints.Contains("RECOMPILE"), "exSuccess");
                aScen.ExecutionPlan = new XElement("ExecutionPlan", new XAttribute("refreshPlan", "NoModified"), new XAttribute("lastPlanTime", Now), lPlan.PlanXml(false));
                aScen.Status = aStatusPrefix + "End_" + aFor;
            }
            if (aFor == "FirstRecord")
            {
                aScen.RunFirst = lRun;
                aScen.TestedFirst = true;
            }
            else
            {
                aScen.RunAll = lRun;
                aScen.TestedAll = true;
            }
            aScen.ExecutionTimes++;
        }

        private void Execute(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            string lFor = (string)aGroup.Attribute("OptimizeFor") ?? "AllRecords";
            foreach (TEngineScenario lScen in Selected(lLab, aGroup))
            {
                XElement lSent = aGroup.Elements("Scenarios").Elements("Scenario").FirstOrDefault(e => (int?)e.Attribute("id") == lScen.Id);
                int lTimes = Math.Max(1, (int?)lSent?.Element("BatchRunMultipleOption")?.Attribute("NumberOfRun") ?? 1);
                for (int lRun = 1; lRun <= lTimes; lRun++)
                {
                    if (Pause(aReq))
                    {
                        lScen.Status = "ExecAborted_" + lFor;
                        Content(aReq, Light(lLab, Scens(new[] { lScen.ToXml(null, "none") })));
                        return;
                    }
                    Run(lLab, lScen, lFor, lRun, "Exec");
                    XElement lEl = lScen.ToXml(null, "Plan", "Runs");
                    if (lTimes > 1)
                    {
                        lEl.Add(new XAttribute("RunNumber", lRun), new XAttribute("TotalToRun", lTimes));
                        lEl.Add(new XElement("NumberOfRun", lTimes));
                    }
                    Content(aReq, Light(lLab, Scens(new[] { lEl })));
                }
            }
            lLab.MarkModified();
        }

        /// <summary>
        /// Order for running the scenarios: by plan cost, taken alternately from the cheap and the
        /// dear end, so that no run always follows a warm or a cold cache.
        /// </summary>
        private void GaussianOrder(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<TEngineScenario> lByCost = Selected(lLab, aGroup).OrderBy(s => s.PlanCost < 0 && MakePlan(lLab, s, false, false) == null ? double.MaxValue : s.PlanCost).ThenBy(s => s.Id).ToList();
            List<TEngineScenario> lOrder = new List<TEngineScenario>();
            for (int lLow = 0, lHigh = lByCost.Count - 1; lLow <= lHigh; lLow++, lHigh--)
            {
                lOrder.Add(lByCost[lLow]);
                if (lHigh != lLow)
                {
                    lOrder.Add(lByCost[lHigh]);
                }
            }
            Content(aReq, Light(lLab, Scens(lOrder.Select(s => s.ToXml(null, "none")))));
        }
        #endregion

        #region Rewrites and plan guides
        private static string Quote(string aText)
        {
            return "N'" + (aText ?? "").Replace("'", "''") + "'";
        }

        private string PlanGuideScript(TSampleDatabase.TDatabase aDb, string aName, string aText, string aHints, string aType)
        {
            TSqlAnalyzer lSql = new TSqlAnalyzer(aText, aDb);
            List<string> lBinds = TSqlAnalyzer.BindNames(aText);
            string lParams = lBinds.Count == 0 ? "NULL" : Quote(string.Join(", ", lBinds.Select(b => b + " " + lSql.BindType(b))));
            return "USE [" + aDb.Name + "];\r\nIF EXISTS (SELECT 1 FROM sys.plan_guides WHERE name = " + Quote(aName) + ")\r\n    EXEC sp_control_plan_guide N'DROP', " + Quote(aName) + ";\r\n" +
                "EXEC sp_create_plan_guide\r\n    @name = " + Quote(aName) + ",\r\n    @stmt = " + Quote(aText) + ",\r\n    @type = N'" + (aType ?? "SQL").ToUpperInvariant() + "',\r\n" +
                "    @module_or_batch = NULL,\r\n    @params = " + lParams + ",\r\n    @hints = " + (string.IsNullOrEmpty(aHints) ? "NULL" : Quote(aHints)) + ";";
        }

        private XElement PlanGuideXml(string aId, string aName, string aText, string aHints, string aStatus)
        {
            return new XElement("PlanGuide", new XAttribute("ID", aId), new XAttribute("Enabled", "True"), new XAttribute("Status", aStatus), new XAttribute("ValidType", "True"),
                TEngineScenario.Text("Name", aName), TEngineScenario.Text("CreateDate", Now), TEngineScenario.Text("ModifyDate", Now), TEngineScenario.Text("QueryText", aText),
                TEngineScenario.Text("Type", "SQL"), TEngineScenario.Text("ScopeOrBatch", ""), TEngineScenario.Text("Paramters", string.Join(",", TSqlAnalyzer.BindNames(aText))),
                TEngineScenario.Text("Hints", aHints), TEngineScenario.Text("DeployType", "Hints"));
        }

        /// <summary>
        /// LabOptimizing / LabGenBaseline and their auto forms: one new scenario per rewrite that
        /// applies to the original statement (SQLRewrite: the hinted text; PlanGuideGen: the original
        /// text with the hint kept as a plan guide), each with its plan; the auto forms also run each.
        /// </summary>
        private void Optimize(TRequest aReq, XElement aGroup, bool aPlanGuide, string aRunFor)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            DateTime lStart = DateTime.Now;
            List<TEngineScenario> lBases = aPlanGuide && aGroup.Element("Scenarios") != null ? Selected(lLab, aGroup) : new List<TEngineScenario> { lLab.Original };
            TEngineScenario lOrg = lLab.Original;
            if (lOrg.RunText.Trim() == "")
            {
                throw new TEngineError("The original scenario has no SQL text to optimize.");
            }
            TPlanBuilder lOrgPlan = MakePlan(lLab, lOrg, false, lOrg.ActualPlan == null);
            if (lOrgPlan == null)
            {
                throw new TEngineError(lOrg.ErrorDetails);
            }
            string lStatus = aRunFor == null ? null : "AutoOptExec";
            if (aRunFor != null && (aRunFor == "FirstRecord" ? lOrg.RunFirst : lOrg.RunAll) == null)
            {
                Run(lLab, lOrg, aRunFor, 1, lStatus);
            }
            Content(aReq, Light(lLab, new XElement("Progress", new XAttribute("Type", aRunFor == null ? "Optimize" : "AutoOptimize"), new XAttribute("Stage", "Parsing"), new XAttribute("Percentage", 0)),
                Scens(new[] { lOrg.ToXml(null, "Plan", "Runs") })));
            List<Tuple<TEngineScenario, string, string, string>> lWork = new List<Tuple<TEngineScenario, string, string, string>>();
            foreach (TEngineScenario lBase in lBases)
            {
                lWork.AddRange(new TSqlAnalyzer(lBase.RunText, lDb).Rewrites().Select(r => Tuple.Create(lBase, r.Item1, r.Item2, r.Item3)));
            }
            int lDone = 0, lGenerated = 0;
            List<double> lCosts = new List<double> { Math.Round(lOrgPlan.Cost, 6) };
            foreach (Tuple<TEngineScenario, string, string, string> lItem in lWork)
            {
                if (Pause(aReq))
                {
                    return;
                }
                lDone++;
                string lType = aPlanGuide ? "PlanGuideGen" : "SQLRewrite";
                TEngineScenario lNew = lLab.Scenarios.FirstOrDefault(s => s.Type == lType && (aPlanGuide ? s.SqlRun == lItem.Item4 : s.SqlDisp == lItem.Item4));
                string lUIAction = lNew == null ? "Add" : null;
                // A rewrite the lab already has is not added twice; the auto forms run it again.
                if (lNew != null && aRunFor == null)
                {
                    continue;
                }
                lNew = lNew ?? lLab.AddScenario(lType, (aPlanGuide ? "Plan guide " : "") + lItem.Item2, lItem.Item4);
                if (aPlanGuide && lUIAction != null)
                {
                    lNew.SqlDisp = lItem.Item1.SqlDisp;
                    lNew.SqlDispWithHint = lItem.Item4;
                    lNew.Hints = lItem.Item2;
                    string lName = "PG_" + lLab.Id + "_" + lNew.Id;
                    lNew.DeployPlanGuides = new XElement("DeployPlanGuides", new XAttribute("Deployed", "False"), new XAttribute("PlanGuideUsed", "False"),
                        PlanGuideXml(lNew.Id.ToString(), lName, lItem.Item1.RunText, lItem.Item2, "NeverDeployed"),
                        TEngineScenario.Text("Script", PlanGuideScript(lDb, lName, lItem.Item1.RunText, lItem.Item2, "SQL")), TEngineScenario.Text("DeployXMLPlan", ""),
                        TEngineScenario.Text("ConnectionProfile", lLab.ConnectionProfile ?? ""), TEngineScenario.Text("Database", lDb.Name), TEngineScenario.Text("ErrorMessage", ""));
                }
                TPlanBuilder lPlan = MakePlan(lLab, lNew, false);
                if (aRunFor != null)
                {
                    Run(lLab, lNew, aRunFor, 1, lStatus);
                }
                lGenerated++;
                double lCost = lPlan == null ? -1 : Math.Round(lPlan.Cost, 6);
                lCosts.Add(lCost);
                Content(aReq, Light(lLab,
                    new XElement("Progress", new XAttribute("Type", aRunFor == null ? "Optimize" : "AutoOptimize"), new XAttribute("Stage", "GeneratingRewrite"),
                        new XAttribute("Percentage", 100 * lDone / Math.Max(1, lWork.Count)), new XAttribute("AltChecked", lDone), new XAttribute("UniquePlan", lCosts.Distinct().Count()),
                        new XAttribute("SQLGenerated", lGenerated), new XAttribute("SamePlan", lCosts.Skip(1).Count(c => c == lCosts[0]))),
                    Scens(new[] { lNew.ToXml(lUIAction) })));
            }
            lLab.MarkModified();
            List<object> lEnd = new List<object> { new XElement("Progress", new XAttribute("Type", aRunFor == null ? "Optimize" : "AutoOptimize"), new XAttribute("Stage", "Done"), new XAttribute("Percentage", 100)) };
            XElement lDetail = new XElement(aPlanGuide ? "PlanGuideDetail" : "OptimizationDetail", new XAttribute("Start", lStart.ToString("yyyy-MM-ddTHH:mm:ss", FInv)), new XAttribute("End", Now),
                new XAttribute("SQLGenerated", lDone), new XAttribute("SQLRemained", lGenerated), new XAttribute("HintQuota", lWork.Count), new XAttribute("HintQuotaReached", "False"),
                new XAttribute("OptIntelligenceLv", 1));
            if (!aPlanGuide)
            {
                lDetail.Add(new XAttribute("SplitRuleSQLGenerated", 0), new XAttribute("RuleQuota", lWork.Count), new XAttribute("RuleQuotaReached", "False"),
                    new XAttribute("JoinPathQuota", 0), new XAttribute("JoinPathQuotaReached", "False"), new XAttribute("ParallelQuota", 0), new XAttribute("ParallelQuotaReached", "False"));
            }
            lEnd.Add(lDetail);
            if (aRunFor != null)
            {
                string lGoal = (string.IsNullOrEmpty(lLab.OptGoal) ? "TotalElapsedTime" : lLab.OptGoal) + (aRunFor == "FirstRecord" && !(lLab.OptGoal ?? "").EndsWith("_First") ? "_First" : "");
                TEngineScenario lBest = lLab.Scenarios.OrderBy(s => Metric(s, lGoal)).First();
                double lOrgValue = Metric(lOrg, lGoal), lBestValue = Metric(lBest, lGoal);
                lEnd.Add(new XElement("OptimizationGoal", new XElement("OptGoal", new XAttribute("name", lGoal), new XAttribute("id", lBest.Id))));
                lEnd.Add(new XElement("Improvment", N(lOrgValue > 0 && lOrgValue < 1e9 ? Math.Round(100 * (lOrgValue - lBestValue) / lOrgValue, 2) : 0)));
                lEnd.Add(new XElement("UserDefinedBestAlt", new XAttribute("id", lBest.Id)));
            }
            Content(aReq, Light(lLab, lEnd.ToArray()));
        }
        #endregion

        #region Index advice
        /// <summary>
        /// Candidate indexes from the columns in WHERE and JOIN clauses; one IndexGen scenario per
        /// candidate (and one with all of them) whose virtual plan is cheaper than the original.
        /// </summary>
        private void IndexAdvice(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            DateTime lStart = DateTime.Now;
            TEngineScenario lOrg = lLab.Original;
            TPlanBuilder lOrgPlan = MakePlan(lLab, lOrg, false, lOrg.ActualPlan == null);
            if (lOrgPlan == null)
            {
                throw new TEngineError(lOrg.ErrorDetails);
            }
            TSqlAnalyzer lSql = new TSqlAnalyzer(lOrg.RunText, lDb);
            List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> lCands = TPlanBuilder.Candidates(lSql);
            List<List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>>> lSets = lCands.Select(c => new List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> { c }).ToList();
            if (lCands.Count > 1)
            {
                lSets.Add(lCands);
            }
            int lChecked = 0, lMade = 0;
            HashSet<double> lUnique = new HashSet<double>();
            foreach (List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> lSet in lSets)
            {
                if (Pause(aReq))
                {
                    return;
                }
                lChecked++;
                double lCost = new TPlanBuilder(lSql, lDb, lSet).Cost;
                lUnique.Add(Math.Round(lCost, 6));
                string lName = "Index " + string.Join(" + ", lSet.Select(p => p.Value.Name));
                if (lCost >= lOrgPlan.Cost * 0.99 || lLab.Scenarios.Any(s => s.Type == "IndexGen" && s.Name == lName))
                {
                    Content(aReq, Light(lLab, TEngineScenario.Text("Message", lName + ": no improvement (cost " + N(lCost) + ")."), new XElement("Progress", new XAttribute("Stage", "GeneratingIndex"), new XAttribute("Percentage", 100 * lChecked / lSets.Count))));
                    continue;
                }
                TEngineScenario lNew = lLab.AddScenario("IndexGen", lName, lOrg.SqlDisp);
                lNew.SqlRun = lOrg.SqlRun;
                // The candidates join the lab's available indexes (one entry per index, shared by the
                // scenarios that use it); the scenario references them in Idx_Disp.
                List<XElement> lUsed = lSet.Select(p => AvailableIndexFor(lLab, p.Key, p.Value, lNew.Id)).ToList();
                lNew.IdxDisp = new XElement("Idx_Disp", lUsed.Select(i => new XElement("IndexObj", new XAttribute("id", (string)i.Attribute("id")), new XAttribute("FileGroup", ""))));
                MakePlan(lLab, lNew, true);
                lMade++;
                Content(aReq, Light(lLab, new XElement("Progress", new XAttribute("Stage", "GeneratingIndex"), new XAttribute("Percentage", 100 * lChecked / lSets.Count)),
                    lUsed.Select(i => new XElement(i)), Scens(new[] { lNew.ToXml("Add") })));
            }
            if (lMade > 0)
            {
                lLab.MarkModified();
            }
            Content(aReq, Light(lLab,
                new XElement("Message", new XAttribute("Type", "IndexAdvising"), new XAttribute("Percentage", 100), new XCData(System.Net.WebUtility.HtmlEncode(lMade + " index scenario(s) from " + lCands.Count + " candidate index(es).")) ),
                new XElement("GenIdxResult", new XAttribute("Start", lStart.ToString("yyyy-MM-ddTHH:mm:ss", FInv)), new XAttribute("End", Now), new XAttribute("IdxIntelligenceLv", 1),
                    new XAttribute("NoofIdxInvestigate", lCands.Count), new XAttribute("NoofIdxSetwithAltPlan", lMade), new XAttribute("NoofIdxSetUniquePlan", lUnique.Count),
                    new XAttribute("NoofIdxUsedforAltPlan", lLab.Scenarios.Where(s => s.Type == "IndexGen").Sum(s => s.IndexObjs.Count)),
                    new XAttribute("IdxInvestageQuota", "False"), new XAttribute("TotalIdxInvestageQuota", lCands.Count), new XAttribute("IdxSetInvestageQuota", "False"),
                    new XAttribute("TotalIdxSetInvestageQuota", lSets.Count),
                    new XElement("RowSample", lSql.Tables.Select(t => t.Table.Rows).DefaultIfEmpty(0).Max()))));
        }

        /// <summary>
        /// The lab's available index for aIndex on aTable (added with the next free id when the lab
        /// has none of that name), with aScenarioId among the scenarios that reference it.
        /// </summary>
        private static XElement AvailableIndexFor(TEngineLab aLab, TSampleDatabase.TTable aTable, TSampleDatabase.TIndex aIndex, int aScenarioId)
        {
            if (!aLab.Raw.ContainsKey("AvaiableIdxList_Disp"))
            {
                aLab.Raw["AvaiableIdxList_Disp"] = new XElement("AvaiableIdxList_Disp");
            }
            XElement lList = aLab.Raw["AvaiableIdxList_Disp"];
            XElement lObj = lList.Elements("IndexObj").FirstOrDefault(i => string.Equals(TEngineScenario.Value(i.Element("Name")), aIndex.Name, StringComparison.OrdinalIgnoreCase)
                && string.Equals(TEngineScenario.Value(i.Element("TableObj")), aTable.Name, StringComparison.OrdinalIgnoreCase));
            if (lObj == null)
            {
                int lId = lList.Elements("IndexObj").Select(i => (int?)i.Attribute("id") ?? 0).DefaultIfEmpty(0).Max() + 1;
                lObj = IndexObj(lId, aTable, aIndex, "Add");
                lList.Add(lObj);
            }
            XElement lRefs = lObj.Element("ReferenceByScenarios");
            if (lRefs == null)
            {
                lRefs = new XElement("ReferenceByScenarios");
                lObj.Add(lRefs);
            }
            if (!lRefs.Elements("Scenario").Any(e => (int?)e.Attribute("id") == aScenarioId))
            {
                lRefs.Add(new XElement("Scenario", new XAttribute("id", aScenarioId)));
            }
            return lObj;
        }

        private void ModifyIndexes(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            XElement lList = aGroup.Element("AvaiableIdxList_Disp");
            List<XElement> lOut = new List<XElement>();
            if (lList != null)
            {
                lList = new XElement(lList);
                foreach (XElement lObj in lList.Elements("IndexObj"))
                {
                    KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex> lIdx = Hypothetical(lDb, new[] { lObj }).FirstOrDefault();
                    if (lIdx.Key != null && aReq.Name == "LabGenerateIndexScripts")
                    {
                        lObj.SetElementValue("Scripts", null);
                        lObj.Add(TEngineScenario.Text("Scripts", TPlanBuilder.CreateIndexScript(lIdx.Key, lIdx.Value)));
                    }
                    lOut.Add(new XElement(lObj));
                }
                lLab.Raw["AvaiableIdxList_Disp"] = lList;
            }
            foreach (XElement lPlan in lLab.Scenarios.Where(s => s.Type == "IndexGen" && s.VirtualPlan != null).Select(s => s.VirtualPlan))
            {
                lPlan.SetAttributeValue("refreshPlan", "IndexModified");
            }
            lLab.MarkModified();
            Content(aReq, Light(lLab, lOut));
        }

        /// <summary>
        /// LabNewIndex, LabAddIndex, LabDeleteIndex, LabUnlinkIndex. Add and delete send the references to add
        /// or take away: the scenario keeps the rest, the reply names them (scenario UIaction Add or Delete,
        /// Idx_Disp the references, the indexes as IndexReference). A new index is referenced by the scenario
        /// the reply names (UIaction Add); the client adds that reference itself.
        /// </summary>
        private void IndexReferences(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<XElement> lOut = new List<XElement>();
            List<XElement> lIndexes = new List<XElement>();
            bool lAdd = aReq.Name == "LabAddIndex";
            bool lDelete = aReq.Name == "LabDeleteIndex";
            XElement lAvailable = lLab.Raw.ContainsKey("AvaiableIdxList_Disp") ? lLab.Raw["AvaiableIdxList_Disp"] : null;
            foreach (XElement lEl in aGroup.Elements("Scenarios").Elements("Scenario"))
            {
                TEngineScenario lScen = lLab.Find((int?)lEl.Attribute("id") ?? -1);
                if (lScen != null)
                {
                    XElement lSent = lEl.Element("Idx_Disp");
                    if ((lAdd || lDelete) && lSent != null)
                    {
                        List<string> lIds = lSent.Elements("IndexObj").Select(r => (string)r.Attribute("id")).ToList();
                        XElement lKept = new XElement("Idx_Disp", lScen.IdxDisp == null ? null : lScen.IdxDisp.Elements("IndexObj").Where(r => !lIds.Contains((string)r.Attribute("id"))).Select(r => new XElement(r)));
                        if (lAdd)
                        {
                            lKept.Add(lSent.Elements("IndexObj").Select(r => new XElement(r)));
                        }
                        lScen.IdxDisp = lKept;
                        if (lAvailable != null)
                        {
                            lIndexes.AddRange(lAvailable.Elements("IndexObj").Where(i => lIds.Contains((string)i.Attribute("id"))).Select(i =>
                            {
                                XElement lCopy = new XElement(i);
                                lCopy.SetAttributeValue("UIaction", "IndexReference");
                                return lCopy;
                            }));
                        }
                        XElement lReply = lScen.ToXml(lAdd ? "Add" : "Delete", "none");
                        lReply.Add(new XElement(lSent));
                        lOut.Add(lReply);
                    }
                    else if (aReq.Name == "LabNewIndex")
                    {
                        lOut.Add(lScen.ToXml("Add", "none"));
                    }
                    else
                    {
                        if (lSent != null)
                        {
                            lScen.IdxDisp = new XElement(lSent);
                        }
                        lOut.Add(lScen.ToXml(null, "Indexes"));
                    }
                    if (lScen.VirtualPlan != null)
                    {
                        lScen.VirtualPlan.SetAttributeValue("refreshPlan", "IndexModified");
                    }
                }
            }
            // A new index is a blank one on the first table the scenario reads, added to the lab's
            // available indexes with the next id and to the scenario's references; the client then
            // fills it in (LabModifyIndex).
            XElement lNew = null;
            if (aReq.Name == "LabNewIndex")
            {
                TEngineScenario lFirst = Selected(lLab, aGroup).FirstOrDefault() ?? lLab.Original;
                TSampleDatabase.TTable lTable = TablesOf(lLab, new[] { lFirst }).FirstOrDefault();
                if (!lLab.Raw.ContainsKey("AvaiableIdxList_Disp"))
                {
                    lLab.Raw["AvaiableIdxList_Disp"] = new XElement("AvaiableIdxList_Disp");
                }
                XElement lList = lLab.Raw["AvaiableIdxList_Disp"];
                int lId = lList.Elements("IndexObj").Select(i => (int?)i.Attribute("id") ?? 0).DefaultIfEmpty(0).Max() + 1;
                lNew = new XElement("IndexObj", new XAttribute("id", lId), new XAttribute("type", "NONCLUSTERED"), new XAttribute("status", 0), new XAttribute("UIaction", "Add"),
                    TEngineScenario.Text("Name", "IX_" + (lTable == null ? "New" : lTable.Name) + "_" + lId),
                    lTable == null ? null : new XElement("TableObj", new XAttribute("Schema", lTable.Schema), new XAttribute("Database", lTable.Database), new XCData(System.Net.WebUtility.HtmlEncode(lTable.Name))),
                    new XElement("Columns"), new XElement("IncludeColumns"));
                lList.Add(lNew);
                if (lFirst.IdxDisp == null)
                {
                    lFirst.IdxDisp = new XElement("Idx_Disp");
                }
                lFirst.IdxDisp.Add(new XElement("IndexObj", new XAttribute("id", lId), new XAttribute("FileGroup", "")));
                lLab.MarkModified();
            }
            Content(aReq, Light(lLab, lNew == null ? null : new XElement(lNew), lIndexes, Scens(lOut)));
        }

        private void TableIndexes(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            XElement lArg = aGroup.Elements("Scenarios").Elements("Scenario").FirstOrDefault();
            string lTableName = (string)lArg?.Attribute("TableName");
            TEngineScenario lScen = lLab.Find((int?)lArg?.Attribute("id") ?? 0) ?? lLab.Original;
            List<TSampleDatabase.TTable> lTables = string.IsNullOrEmpty(lTableName) ? TablesOf(lLab, new[] { lScen }) :
                new[] { TSampleDatabase.Instance.FindTable(lDb, lTableName) }.Where(t => t != null).ToList();
            int lId = 1;
            Content(aReq, Light(lLab, lTables.SelectMany(t => t.Indexes.Select(i => IndexObj(lId++, t, i, "None")))));
        }

        private void FileGroups(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<TEngineScenario> lScens = aGroup.Element("Scenarios") == null ? new List<TEngineScenario>() : Selected(lLab, aGroup);
            Content(aReq, Light(lLab, DbOf(lLab).FileGroups.Select(f => TEngineScenario.Text("FileGroup", f)), Scens(lScens.Select(s => s.ToXml(null, "none")))));
        }
        #endregion

        #region Bind variables
        /// <summary>
        /// The Binds element: every @name of aScens (with owners and types; values kept from the binds
        /// the client last set), ScenarioIDs_Detected = aDetected.
        /// </summary>
        private XElement BindsFor(TEngineLab aLab, IEnumerable<TEngineScenario> aScens, IEnumerable<TEngineScenario> aDetected, out List<string> aTypes)
        {
            TSampleDatabase.TDatabase lDb = DbOf(aLab);
            XElement lOld = aLab.Raw.ContainsKey("Binds") ? aLab.Raw["Binds"] : new XElement("Binds");
            Dictionary<string, List<int>> lOwners = new Dictionary<string, List<int>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> lTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (TEngineScenario lScen in aScens)
            {
                TSqlAnalyzer lSql = new TSqlAnalyzer(lScen.RunText, lDb);
                foreach (string lName in TSqlAnalyzer.BindNames(lScen.RunText))
                {
                    if (!lOwners.ContainsKey(lName))
                    {
                        lOwners[lName] = new List<int>();
                        lTypes[lName] = lSql.BindType(lName);
                    }
                    lOwners[lName].Add(lScen.Id);
                }
            }
            int lId = 1;
            XElement lBinds = new XElement("Binds", TEngineScenario.Text("ScenarioIDs_Detected", string.Join("|", aDetected.Select(s => s.Id))));
            foreach (KeyValuePair<string, List<int>> lPair in lOwners)
            {
                XElement lPrev = lOld.Elements("Bind").FirstOrDefault(b => string.Equals(TEngineScenario.Value(b.Element("BindName")), lPair.Key, StringComparison.OrdinalIgnoreCase));
                string lValue = lPrev == null ? "" : TEngineScenario.Value(lPrev.Element("BindValue")) ?? "";
                lBinds.Add(new XElement("Bind", new XAttribute("null", lPrev == null ? "False" : (string)lPrev.Attribute("null") ?? "False"), new XAttribute("type", lTypes[lPair.Key]),
                    TEngineScenario.Text("BindID", (lId++).ToString()), TEngineScenario.Text("BindName", lPair.Key), TEngineScenario.Text("BindValue", lValue),
                    TEngineScenario.Text("ScenarioIDs", string.Join("|", lPair.Value)), TEngineScenario.Text("TempTableIDs", "")));
            }
            aTypes = lTypes.Values.Distinct().ToList();
            return lBinds;
        }

        private void DetectBinds(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            if (aGroup.Element("TempTableList") != null)
            {
                XElement lSent = new XElement(aGroup.Element("TempTableList"));
                NameTempTables(lSent);
                if (aReq.Name == "LabTempTableBindVarReq" && lLab.Raw.ContainsKey("TempTableList"))
                {
                    // LabTempTableBindVarReq sends the tables to add: a table of the same name is replaced
                    XElement lList = lLab.Raw["TempTableList"];
                    foreach (XElement lTemp in lSent.Elements("TempTable").ToList())
                    {
                        XElement lOld = lList.Elements("TempTable").FirstOrDefault(t => string.Equals((string)t.Attribute("name"), (string)lTemp.Attribute("name"), StringComparison.OrdinalIgnoreCase));
                        if (lOld != null)
                        {
                            lTemp.SetAttributeValue("id", (string)lOld.Attribute("id"));
                            lOld.ReplaceWith(lTemp);
                        }
                        else
                        {
                            lList.Add(lTemp);
                        }
                    }
                    lSent = lList;
                }
                int lNextId = Math.Max(0, lSent.Elements("TempTable").Select(t => (int?)t.Attribute("id") ?? -1).DefaultIfEmpty(0).Max()) + 1;
                foreach (XElement lTemp in lSent.Elements("TempTable").Where(t => ((int?)t.Attribute("id") ?? -1) < 0))
                {
                    lTemp.SetAttributeValue("id", lNextId++);
                }
                NameTempTables(lSent);
                lLab.Raw["TempTableList"] = lSent;
            }
            List<TEngineScenario> lScens = Selected(lLab, aGroup);
            List<string> lTypes;
            XElement lBinds = BindsFor(lLab, lLab.Scenarios.Where(s => s.Type != "UserDefined" || s.Name != "Bind variables"), lScens, out lTypes);
            foreach (TEngineScenario lScen in lScens)
            {
                lScen.Status = BindDetectStatus(lLab, lScen);
            }
            lLab.Raw["Binds"] = lBinds;
            // The lab's temp tables, and, without a script, the ones the statements read that it does
            // not define yet (the client asks the user for them).
            XElement lTemps = lLab.Raw.ContainsKey("TempTableList") ? new XElement(lLab.Raw["TempTableList"]) : new XElement("TempTableList");
            foreach (string lName in lScens.SelectMany(s => MissingTempTables(lLab, s.RunText)).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                lTemps.Add(ReadTempTable(lName));
            }
            Content(aReq, Light(lLab, new XElement(lBinds), lTypes.Select(t => TEngineScenario.Text("DataType", t)), lTemps,
                Scens(lScens.Select(s => s.ToXml(null, "SQLText")))));
        }

        /// <summary>
        /// Reads each temp table script of the list: the table it makes or drops (name), how
        /// (StatementType CreateTable, SELECT for SELECT ... INTO, DropTable) and its place in the
        /// list (StepOrder, from 1).
        /// </summary>
        private static void NameTempTables(XElement aList)
        {
            int lStep = 0;
            foreach (XElement lTemp in aList.Elements("TempTable"))
            {
                lStep++;
                string lScript = TEngineScenario.Value(lTemp.Element("SQL")) ?? "";
                Match lMatch = Regex.Match(lScript, @"\b(CREATE\s+TABLE|INTO|DROP\s+TABLE)\s+(#{1,2}[\w$#]+)", RegexOptions.IgnoreCase);
                if (lMatch.Success)
                {
                    string lVerb = lMatch.Groups[1].Value.ToUpperInvariant();
                    lTemp.SetAttributeValue("name", lMatch.Groups[2].Value);
                    lTemp.SetAttributeValue("StatementType", lVerb.StartsWith("CREATE") ? "CreateTable" : lVerb.StartsWith("DROP") ? "DropTable" : "SELECT");
                }
                lTemp.SetAttributeValue("StepOrder", lStep);
            }
        }

        /// <summary>
        /// NoTSql when the scenario holds no single statement to tune (no text, or a batch of several
        /// statements that the SQL wizard scans); TempTableUndefined when it reads a #temp table the lab
        /// has not defined; otherwise Done.
        /// </summary>
        private static string BindDetectStatus(TEngineLab aLab, TEngineScenario aScen)
        {
            string lText = aScen.RunText;
            if (lText.Trim() == "" || TSqlAnalyzer.Split(lText).Count > 1)
            {
                return "DetectingBindVarsNoTSql";
            }
            return MissingTempTables(aLab, lText).Count > 0 ? "DetectingBindVarsTempTableUndefined" : "DetectingBindVarsDone";
        }

        /// <summary>
        /// A #temp table a statement reads, as a TempTable with no script (not one the lab defines).
        /// </summary>
        private static XElement ReadTempTable(string aName)
        {
            return new XElement("TempTable", new XAttribute("id", -1), new XAttribute("name", aName), new XAttribute("StatementType", "Unknown"), TEngineScenario.Text("SQL", ""));
        }

        /// <summary>
        /// The #temp tables aText reads that the lab defines no script for.
        /// </summary>
        private static List<string> MissingTempTables(TEngineLab aLab, string aText)
        {
            XElement lTemps = aLab.Raw.ContainsKey("TempTableList") ? aLab.Raw["TempTableList"] : null;
            return TSqlAnalyzer.TempTableNames(aText).Where(t => lTemps == null
                || !lTemps.Descendants("TempTable").Any(e => string.Equals((string)e.Attribute("name"), t, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        private void DummyBinds(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            XElement lSent = aGroup.Elements("Scenarios").Elements("Scenario").FirstOrDefault();
            string lText = Text(lSent, "SQL_Disp") ?? "";
            TEngineScenario lDummy = lLab.Scenarios.FirstOrDefault(s => s.Type == "UserDefined" && s.Name == "Bind variables" && s.SqlDisp == lText) ?? lLab.AddScenario("UserDefined", "Bind variables", lText);
            List<string> lTypes;
            XElement lBinds = BindsFor(lLab, new[] { lDummy }, new[] { lDummy }, out lTypes);
            lDummy.Status = "DetectingBindVarsDone";
            Content(aReq, Light(lLab, lBinds, lTypes.Select(t => TEngineScenario.Text("DataType", t)), Scens(new[] { lDummy.ToXml("Add", "SQLText") })));
        }
        #endregion

        #region Format and scan
        /// <summary>
        /// A plan control lab sends FormatAction: GetFormattedSQL and DoFormat show the formatted
        /// text while the lab keeps the text as typed (and runs it), GetUnFormattedSQL shows the
        /// text as typed again; the reply carries the action back. Without it (a SQL Rewrite lab)
        /// the text itself is formatted.
        /// </summary>
        private void Format(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            string lAction = (string)aGroup.Attribute("FormatAction");
            List<TEngineScenario> lScens = aGroup.Element("Scenarios") == null ? new List<TEngineScenario> { lLab.Original } : Selected(lLab, aGroup);
            foreach (TEngineScenario lScen in lScens)
            {
                string lOld = lScen.SqlDisp;
                if (lAction == null)
                {
                    lScen.SqlDisp = TSqlAnalyzer.Format(lScen.SqlDisp);
                    if (!string.IsNullOrWhiteSpace(lScen.SqlRun))
                    {
                        lScen.SqlRun = TSqlAnalyzer.Format(lScen.SqlRun);
                    }
                }
                else if (lAction == "GetUnFormattedSQL")
                {
                    lScen.SqlDisp = lScen.SqlAsTyped ?? lScen.SqlDisp;
                    lScen.SqlAsTyped = null;
                }
                else
                {
                    lScen.SqlAsTyped = lScen.SqlAsTyped ?? lScen.SqlDisp;
                    lScen.SqlRun = lScen.RunText;
                    lScen.SqlDisp = TSqlAnalyzer.Format(lScen.SqlAsTyped);
                }
                XElement lEl = lScen.ToXml(null, "SQLText");
                lEl.Element("SQL_Disp").SetAttributeValue("modified", lOld != lScen.SqlDisp ? "True" : "False");
                XElement lReply = Light(lLab, Scens(new[] { lEl }));
                lReply.SetAttributeValue("FormatAction", lAction);
                Content(aReq, lReply);
            }
        }

        private void Scan(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            TEngineScenario lScen = Selected(lLab, aGroup).FirstOrDefault() ?? lLab.Original;
            string lText = string.IsNullOrWhiteSpace(lScen.SqlDisp) ? lScen.RunText : lScen.SqlDisp;
            List<Tuple<int, int, string>> lPieces = TSqlAnalyzer.Split(lText);
            int lDone = 0;
            foreach (Tuple<int, int, string> lPiece in lPieces)
            {
                if (Pause(aReq))
                {
                    return;
                }
                lDone++;
                // ScannedSQL as SQLWorkloadSQLServerCommon.Read reads it: SQLText and Message are plain
                // (not HTML-encoded) text; Binds are owned by the statement's ID.
                TSqlAnalyzer lSql = new TSqlAnalyzer(lPiece.Item3, lDb);
                string lProblem = lSql.UnknownTables.Count > 0 ? "Invalid object name '" + lSql.UnknownTables[0] + "'." : null;
                XElement lBinds = new XElement("Binds", TEngineScenario.Text("ScenarioIDs_Detected", lDone.ToString()),
                    TSqlAnalyzer.BindNames(lPiece.Item3).Select((b, i) => new XElement("Bind", new XAttribute("null", "False"), new XAttribute("type", lSql.BindType(b)),
                        TEngineScenario.Text("BindID", (i + 1).ToString()), TEngineScenario.Text("BindName", b), TEngineScenario.Text("BindValue", ""),
                        TEngineScenario.Text("ScenarioIDs", lDone.ToString()), TEngineScenario.Text("TempTableIDs", ""))));
                XElement lSqlEl = new XElement("ScannedSQL", new XAttribute("ID", lDone), new XAttribute("Offset", lPiece.Item1), new XAttribute("Length", lPiece.Item2),
                    new XAttribute("CorrectOffset", lPiece.Item1), new XAttribute("Valid", lProblem == null ? "True" : "False"), new XAttribute("SQLType", lSql.StatementType),
                    new XElement("SQLText", new XCData(lPiece.Item3)),
                    new XElement("Message", lProblem ?? lSql.StatementType + " on " + string.Join(", ", lSql.Tables.Select(t => t.Table.FullName).Distinct())),
                    lBinds, new XElement("TempTableList", TSqlAnalyzer.TempTableNames(lPiece.Item3).Select(ReadTempTable)));
                Content(aReq, Light(lLab, new XElement("Progress", new XAttribute("Stage", "Parsing"), new XAttribute("Percentage", 100 * lDone / lPieces.Count)),
                    new XElement("ScannedSQLs", new XAttribute("Count", lPieces.Count), lSqlEl)));
            }
        }
        #endregion
    }
}

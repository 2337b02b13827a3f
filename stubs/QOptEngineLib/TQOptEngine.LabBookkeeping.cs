// Plain stand-in for the tuning engine and its SQL Server: lab and scenario bookkeeping (create,
// connect, modify, save, load, list, close, delete labs; modify scenarios; raw client data such as
// bind variables, temp tables, cursors, batch-run criteria; schema objects).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace QOptEngineLib
{
    public partial class TQOptEngine
    {
        #region Labs
        /// <summary>
        /// The number of a new lab: past every lab kept or saved, and past every lab made before,
        /// so that a closed lab's number is not given again.
        /// </summary>
        private int NextLabNumber()
        {
            IEnumerable<string> lIds = FLabs.Keys;
            if (Directory.Exists(LabsFolder))
            {
                lIds = lIds.Concat(Directory.GetFiles(LabsFolder, "Tuning*.xml").Select(f => Path.GetFileNameWithoutExtension(f)));
            }
            int lMax = 0;
            foreach (string lId in lIds)
            {
                int lNumber;
                if (lId.StartsWith("Tuning") && int.TryParse(lId.Substring(6), out lNumber))
                {
                    lMax = Math.Max(lMax, lNumber);
                }
            }
            FLastLabNumber = Math.Max(lMax, FLastLabNumber) + 1;
            return FLastLabNumber;
        }

        private void CreateNewLab(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = new TEngineLab { Id = "Tuning" + NextLabNumber().ToString("00000"), Status = "New" };
            lLab.Name = Text(aGroup, "SessionName") ?? lLab.Id;
            lLab.Mode = aGroup == null ? "" : (string)aGroup.Attribute("mode") ?? "";
            // A new lab starts with the default optimization goal unless the request names one.
            lLab.OptGoal = Text(aGroup, "OptGoal");
            if (string.IsNullOrEmpty(lLab.OptGoal))
            {
                lLab.OptGoal = "TotalElapsedTime";
            }
            FLabs[lLab.Id] = lLab;
            Content(aReq, lLab.ToXml(true, new[] { lLab.Original.ToXml("Add") }));
        }

        private void SetConnection(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            string lProfile = Text(aGroup, "ConnectionProfile") ?? lLab.ConnectionProfile;
            string lDbName = ProfileValue(lProfile, "Initial Catalog") ?? ProfileValue(lProfile, "Database");
            if (string.IsNullOrEmpty(lDbName))
            {
                throw new TEngineError("The connection profile names no database (Initial Catalog).");
            }
            TSampleDatabase.TDatabase lDb = TSampleDatabase.Instance.FindDatabase(lDbName);
            if (lDb == null)
            {
                throw new TEngineError("Cannot open database \"" + lDbName + "\" requested by the login. The login failed.");
            }
            string lParsingDb = Text(aGroup, "ParsingDatabase");
            if (!string.IsNullOrEmpty(lParsingDb) && TSampleDatabase.Instance.FindDatabase(lParsingDb) == null)
            {
                throw new TEngineError("Database '" + lParsingDb + "' does not exist. Make sure that the name is entered correctly.");
            }
            // The user comes from the profile's User ID, or from the sample default when that is
            // absent. No password is read and no login is made, so a profile that SQL Server would
            // reject for its credentials still connects here, as long as its database exists in
            // the sample data.
            string lUser = ProfileValue(lProfile, "User ID") ?? TSampleDatabase.Instance.DefaultUser;
            string lOldDb = lLab.ConnHandle >= 0 && FHandles.ContainsKey(lLab.ConnHandle) ? DbOf(lLab).Name : null;
            int lHandle = FHandles.Where(h => h.Value.Profile == lProfile).Select(h => h.Key).DefaultIfEmpty(-1).First();
            if (lHandle < 0)
            {
                lHandle = FNextHandle++;
                FHandles[lHandle] = new THandle { Database = lDb.Name, User = lUser, Profile = lProfile };
            }
            lLab.ConnHandle = lHandle;
            lLab.ConnectionProfile = lProfile;
            lLab.ParsingUser = string.IsNullOrEmpty(Text(aGroup, "ParsingUser")) ? lUser : Text(aGroup, "ParsingUser");
            lLab.ParsingDatabase = string.IsNullOrEmpty(lParsingDb) ? lDb.Name : lParsingDb;
            if (lOldDb != null && !string.Equals(lOldDb, DbOf(lLab).Name, StringComparison.OrdinalIgnoreCase))
            {
                foreach (XElement lPlan in lLab.Scenarios.SelectMany(s => new[] { s.ActualPlan, s.VirtualPlan, s.ExecutionPlan }).Where(p => p != null))
                {
                    lPlan.SetAttributeValue("refreshPlan", "ConnModified");
                }
            }
            lLab.Status = lLab.Status == "New" ? "New" : "Modified";
            Content(aReq, lLab.ToXml(true, null));
        }

        private void SaveLab(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            if (aGroup.Element("UserData") != null)
            {
                lLab.Raw["UserData"] = new XElement(aGroup.Element("UserData"));
            }
            lLab.Status = "Saved";
            lLab.Save(LabsFolder);
            Content(aReq, lLab.ToXml(true, null));
        }

        private void CloseLab(TRequest aReq, XElement aGroup, bool aDelete)
        {
            string lId = (string)aGroup.Attribute("name") ?? "";
            FLabs.Remove(lId);
            string lFile = Path.Combine(LabsFolder, lId + ".xml");
            if (aDelete)
            {
                if (!File.Exists(lFile))
                {
                    throw new TEngineError("Lab " + lId + " has no lab file to delete.");
                }
                File.Delete(lFile);
            }
            Content(aReq, new XElement("Group", new XAttribute("name", lId), new XAttribute("UIaction", aDelete ? "Delete" : "None")));
        }

        private void ModifyLab(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            lLab.Name = Text(aGroup, "SessionName") ?? lLab.Name;
            lLab.OptGoal = Text(aGroup, "OptGoal") ?? lLab.OptGoal;
            foreach (string lName in new[] { "Cursors", "SendBatchObjectScript", "SendSchema", "SendObject", "TriggerSQLText", "SendSQLFromType" })
            {
                if (aGroup.Element(lName) != null)
                {
                    lLab.Raw[lName] = new XElement(aGroup.Element(lName));
                }
            }
            lLab.MarkModified();
            Content(aReq, lLab.ToXml(true, null));
        }

        private void ListOfLabs(TRequest aReq)
        {
            List<XElement> lGroups = new List<XElement>();
            if (Directory.Exists(LabsFolder))
            {
                foreach (string lFile in Directory.GetFiles(LabsFolder, "*.xml").OrderBy(f => f))
                {
                    try
                    {
                        TEngineLab lLab = TEngineLab.Load(lFile);
                        lGroups.Add(new XElement("Group", new XAttribute("name", lLab.Id), new XAttribute("mode", lLab.Mode ?? ""), new XAttribute("status", "Saved"),
                            TEngineScenario.Text("SessionName", lLab.Name), TEngineScenario.Text("ConnectionProfile", lLab.ConnectionProfile ?? ""),
                            new XElement("LastModifiedDate", lLab.LastModified.ToString("yyyy-MM-ddTHH:mm:ss", FInv))));
                    }
                    catch (Exception)
                    {
                        // A file that is not a lab is not listed.
                    }
                }
            }
            Content(aReq, new XElement("Groups", lGroups));
        }

        private void LoadLab(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            Content(aReq, lLab.ToXml(true, lLab.Scenarios.Select(s => s.ToXml(null))));
        }

        private void ReuseLab(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            bool lDeleteOriginal = string.Equals((string)aGroup.Attribute("DeleteOriginal"), "true", StringComparison.OrdinalIgnoreCase);
            TEngineScenario lOrg = lLab.Original;
            List<TEngineScenario> lGone = lLab.Scenarios.Where(s => s.Id != 0).ToList();
            lLab.Scenarios.RemoveAll(s => s.Id != 0);
            lOrg.ClearResults();
            if (lDeleteOriginal)
            {
                lOrg.SqlDisp = lOrg.SqlRun = "";
            }
            lLab.MarkModified();
            Content(aReq, lLab.ToXml(false, lGone.Select(s => s.ToXml("Delete", "none")).Concat(new[] { lOrg.ToXml(null) })));
        }
        #endregion

        #region Scenarios
        private void ModifyScenario(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<XElement> lOut = new List<XElement>();
            foreach (XElement lEl in aGroup.Elements("Scenarios").Elements("Scenario"))
            {
                int lId = (int?)lEl.Attribute("id") ?? 0;
                TEngineScenario lScen = lLab.Find(lId);
                if (lScen == null)
                {
                    lScen = new TEngineScenario { Id = lId, Type = lId == 0 ? "Original" : "UserDefined", Name = lId == 0 ? "Original" : "Scenario " + lId };
                    lLab.Scenarios.Add(lScen);
                    lLab.Scenarios.Sort((a, b) => a.Id.CompareTo(b.Id));
                }
                string lDisp = Text(lEl, "SQL_Disp");
                string lRun = Text(lEl, "SQL_Run");
                string lOldRun = lScen.RunText;
                bool lChanged = false;
                bool lDispChanged = false;
                if (lDisp != null)
                {
                    lDisp = lDisp == " " ? "" : lDisp;
                    lDispChanged = SameText(lDisp, lScen.SqlDisp) == false;
                    // text typed over the formatted text is the text as typed
                    lScen.SqlAsTyped = lDispChanged ? null : lScen.SqlAsTyped;
                    lChanged |= lDispChanged;
                    lScen.SqlDisp = lDisp;
                }
                if (lRun != null)
                {
                    lRun = lRun == " " ? "" : lRun;
                    // the run text this engine reported for the old display text follows the new one
                    if (lChanged && SameText(lRun, lOldRun))
                    {
                        lRun = "";
                    }
                    lChanged |= SameText(lRun, lScen.SqlRun) == false && SameText(lRun, lScen.RunText) == false;
                    lScen.SqlRun = lRun;
                }
                lScen.Comments = Text(lEl, "UserComments") ?? lScen.Comments;
                lScen.BatchScript = Text(lEl, "BatchScript") ?? lScen.BatchScript;
                lScen.ObjectName = Text(lEl, "ObjectName") ?? lScen.ObjectName;
                lScen.Hints = Text(lEl, "Hints") ?? lScen.Hints;
                if (lEl.Element("HintAltObject") != null)
                {
                    lScen.HintAltObject = new XElement(lEl.Element("HintAltObject"));
                }
                if (lDispChanged && lLab.Mode == "PlanGuide")
                {
                    // new text, new tables: the hint spaces are read from it again
                    lScen.HintAltObject = null;
                }
                EnsureHintAlt(lLab, lScen);
                if (lEl.Element("HintAltObject") != null && lLab.Mode == "PlanGuide" && lScen.Type == "UserDefined")
                {
                    string lBefore = lScen.RunText;
                    ApplyUserHints(lScen);
                    lChanged |= !SameText(lBefore, lScen.RunText);
                }
                if (lChanged)
                {
                    lScen.ClearResults();
                }
                lOut.Add(lScen.ToXml(null, "SQLText"));
            }
            lLab.MarkModified();
            Content(aReq, Light(lLab, Scens(lOut)));
        }

        /// <summary>
        /// Texts the client sends back are equal to what it was sent when they differ only in line
        /// ends (an XML reader turns CR LF into LF).
        /// </summary>
        private static bool SameText(string aText, string aOther)
        {
            return string.Equals((aText ?? "").Replace("\r\n", "\n"), (aOther ?? "").Replace("\r\n", "\n"));
        }

        private void ChangeScenarioStatus(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<XElement> lOut = new List<XElement>();
            foreach (XElement lEl in aGroup.Elements("Scenarios").Elements("Scenario"))
            {
                TEngineScenario lScen = lLab.Find((int?)lEl.Attribute("id") ?? -1);
                if (lScen != null)
                {
                    lScen.Status = (string)lEl.Attribute("status") ?? lScen.Status;
                    lOut.Add(lScen.ToXml(null, "none"));
                }
            }
            Content(aReq, Light(lLab, Scens(lOut)));
        }

        private void LoadScenarioDetail(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<XElement> lOut = new List<XElement>();
            IEnumerable<XElement> lAsked = aGroup.Elements("Scenarios").Elements("Scenario");
            foreach (TEngineScenario lScen in Selected(lLab, aGroup))
            {
                XElement lEl = lAsked.FirstOrDefault(e => (int?)e.Attribute("id") == lScen.Id);
                string[] lSections = ((string)lEl?.Attribute("Section") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                EnsureHintAlt(lLab, lScen);
                lOut.Add(lScen.ToXml(null, lSections.Length == 0 ? null : lSections.Concat(new[] { "Runs", "Indexes" }).ToArray()));
            }
            Content(aReq, Light(lLab, Scens(lOut), RelatedObjects(lLab)));
        }

        /// <summary>
        /// The tables and views the SQL of each scenario of the lab reads, each with the ids of the
        /// scenarios that read it.
        /// </summary>
        private XElement RelatedObjects(TEngineLab aLab)
        {
            TSampleDatabase.TDatabase lDb = DbOf(aLab);
            Dictionary<string, string[]> lObjects = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, List<int>> lUsers = new Dictionary<string, List<int>>(StringComparer.OrdinalIgnoreCase);
            foreach (TEngineScenario lScen in aLab.Scenarios)
            {
                TSqlAnalyzer lSql = new TSqlAnalyzer(lScen.RunText, lDb);
                IEnumerable<string[]> lFound = lSql.Tables.Select(t => new[] { "TABLE", t.Table.Database, t.Table.Schema, t.Table.Name }).Concat(
                    lSql.Views.Select(v => new[] { "VIEW", lDb.Name, v.Schema, v.Name }));
                foreach (string[] lObject in lFound)
                {
                    string lKey = string.Join(".", lObject);
                    if (!lUsers.ContainsKey(lKey))
                    {
                        lObjects[lKey] = lObject;
                        lUsers[lKey] = new List<int>();
                    }
                    if (!lUsers[lKey].Contains(lScen.Id))
                    {
                        lUsers[lKey].Add(lScen.Id);
                    }
                }
            }
            return new XElement("SQLRelatedDBObjs", lObjects.Select(o => new XElement("SQLRelatedDBObj", new XAttribute("type", o.Value[0]), TEngineScenario.Text("Database", o.Value[1]),
                TEngineScenario.Text("Owner", o.Value[2]), TEngineScenario.Text("TableName", o.Value[3]), TEngineScenario.Text("ScenarioIDs", string.Join("|", lUsers[o.Key])))));
        }

        private void CreateUserDefined(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            XElement lArg = aGroup.Elements("Scenarios").Elements("Scenario").FirstOrDefault();
            TEngineScenario lRef = lLab.Find((int?)lArg?.Attribute("id") ?? 0) ?? lLab.Original;
            string lAction = (string)lArg?.Attribute("type") ?? "Rewrite";
            TEngineScenario lNew = lLab.AddScenario("UserDefined", "User defined (" + lAction + ") from scenario " + lRef.Id, lRef.SqlDisp);
            lNew.SqlRun = lRef.SqlRun;
            lNew.Hints = lRef.Hints;
            if (lLab.Mode == "PlanGuide")
            {
                lNew.HintAltObject = HintAltObjectOf(lLab, lRef.SqlDisp, lAction == "Parameterized" ? "Parameterized" : "Original");
            }
            lLab.MarkModified();
            Content(aReq, Light(lLab, Scens(new[] { lNew.ToXml("Add") })));
        }

        private void ResetOriginal(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            lLab.Original.ClearResults();
            Content(aReq, Light(lLab, Scens(new[] { lLab.Original.ToXml(null) })));
        }

        private bool IsValid(TEngineLab aLab, TEngineScenario aScen)
        {
            return aScen.RunText.Trim() != "" && new TSqlAnalyzer(aScen.RunText, DbOf(aLab)).UnknownTables.Count == 0;
        }

        private void CheckValid(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<TEngineScenario> lValid = Selected(lLab, aGroup).Where(s => IsValid(lLab, s)).ToList();
            if (lValid.Count == 0)
            {
                Content(aReq);
                return;
            }
            Content(aReq, Light(lLab, Scens(lValid.Select(s => s.ToXml(null, "none")))));
        }

        private string Describe(TEngineLab aLab, TEngineScenario aScen)
        {
            TSqlAnalyzer lSql = new TSqlAnalyzer(aScen.RunText, DbOf(aLab));
            string lTables = string.Join(", ", lSql.Tables.Select(t => t.Table.Name).Distinct());
            return lSql.StatementType + (lTables == "" ? "" : " on " + lTables) + (lSql.Joins.Count > 0 ? ", " + lSql.Joins.Count + " join(s)" : "") +
                (lSql.Hints.Count > 0 ? ", OPTION (" + string.Join(", ", lSql.Hints) + ")" : "");
        }

        private void RefreshDescDetail(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<TEngineScenario> lScens = Selected(lLab, aGroup);
            if (lScens.Count == 0)
            {
                Content(aReq);
                return;
            }
            Content(aReq, Light(lLab, Scens(lScens.Select(s =>
            {
                XElement lEl = s.ToXml(null, "none");
                lEl.Add(TEngineScenario.Text("DescDetail", Describe(lLab, s)));
                return lEl;
            }))));
        }

        private void WithoutPlan(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            Content(aReq, Light(lLab, Scens(lLab.Scenarios.Where(s => s.ActualPlan == null).Select(s => s.ToXml(null, "none")))));
        }

        private void DeleteScenarios(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<TEngineScenario> lGone = Selected(lLab, aGroup).Where(s => s.Id != 0).ToList();
            lLab.Scenarios.RemoveAll(s => lGone.Contains(s));
            lLab.MarkModified();
            Content(aReq, Light(lLab, Scens(lGone.Select(s => s.ToXml("Delete", "none")))));
        }

        private static double Metric(TEngineScenario aScen, string aGoal)
        {
            bool lFirst = aGoal.EndsWith("_First");
            string lName = aGoal.Replace("_First", "");
            lName = lName == "LogicalReads" ? "TotalLogicalReads" : lName == "PhysicalReads" ? "TotalPhysicalReads" : lName;
            XElement lRun = lFirst ? aScen.RunFirst : aScen.RunAll;
            double lValue;
            if (lRun != null && double.TryParse((string)lRun.Element(lName), System.Globalization.NumberStyles.Float, FInv, out lValue))
            {
                return lValue;
            }
            return aScen.PlanCost >= 0 ? 1e9 + aScen.PlanCost : double.MaxValue;
        }

        private void ListOfScenarios(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            string lGoal = ((string)aGroup.Element("OptGoal") ?? lLab.OptGoal ?? "TotalElapsedTime").Trim();
            int lTop = (int?)aGroup.Element("ScenarioListOption")?.Attribute("value") ?? 0;
            List<TEngineScenario> lRanked = lLab.Scenarios.OrderBy(s => Metric(s, lGoal)).ThenBy(s => s.Id).ToList();
            if (lTop > 0)
            {
                lRanked = lRanked.Take(lTop).ToList();
            }
            // the report prints each listed scenario with its SQL text, plan and index scripts
            Content(aReq, Light(lLab, TEngineScenario.Text("OptGoal", lGoal), Scens(lRanked.Select(s => s.ToXml(null, "SQLText", "Plan", "Runs", "Indexes")))));
        }
        #endregion

        #region Client data kept as sent
        private void KeepRaw(TRequest aReq, XElement aGroup, params string[] aNames)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<XElement> lOut = new List<XElement>();
            foreach (string lName in aNames)
            {
                if (aGroup.Element(lName) != null)
                {
                    lLab.Raw[lName] = new XElement(aGroup.Element(lName));
                    lOut.Add(new XElement(aGroup.Element(lName)));
                }
            }
            lLab.MarkModified();
            Content(aReq, Light(lLab, lOut.Where(e => e.Name != "DefaultBindVars")));
        }

        private void ModifyBinds(TRequest aReq, XElement aGroup)
        {
            KeepRaw(aReq, aGroup, "Binds", "LastModifyVars");
        }

        private void LoadTempTables(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            Content(aReq, Light(lLab, lLab.Raw.ContainsKey("TempTableList") ? new XElement(lLab.Raw["TempTableList"]) : new XElement("TempTableList")));
        }

        private static XElement DefaultBatchRunCriteria()
        {
            return new XElement("BatchRunCriteria",
                new XElement("ExeCriteria", new XElement("TerminationMode", "Original"), new XElement("NumOfRunTime", 1), new XElement("BufferRead", "False"),
                    new XElement("NumOfRowLimited", 0), new XElement("RunOnClient", "False")));
        }

        private void BatchRunCriteria(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            if (aReq.Name == "LabModifyBatchRunCriteria")
            {
                XElement lSent = aGroup.Element("BatchRunCriteria") ?? aGroup.Elements().FirstOrDefault(e => e.Name != "Scenarios");
                if (lSent == null)
                {
                    throw new TEngineError("The request carries no batch-run criteria.");
                }
                lLab.Raw["BatchRunCriteria"] = new XElement("BatchRunCriteria", lSent.Name == "BatchRunCriteria" ? lSent.Nodes() : new object[] { new XElement(lSent) });
            }
            XElement lCriteria = aReq.Name == "LabGetDefaultBatchRunCriteria" || !lLab.Raw.ContainsKey("BatchRunCriteria") ? DefaultBatchRunCriteria() : new XElement(lLab.Raw["BatchRunCriteria"]);
            Content(aReq, Light(lLab, lCriteria));
        }

        /// <summary>
        /// Imports the STS file RebarFileLoc names as a new lab, saved and listed like any saved lab,
        /// and replies with it. The stand-in's STS file is XML: a Session element (name; mode
        /// Rewrite or PlanGuide, Rewrite when left out) holding ConnectionProfile, ParsingDatabase
        /// (the profile's database when left out), SQL (the statement to tune) and any Scenario
        /// elements (name; their text is the scenario's SQL).
        /// </summary>
        private void RebarData(TRequest aReq)
        {
            string lPath = TEngineScenario.Value(aReq.Command.Descendants("RebarFileLoc").FirstOrDefault());
            if (string.IsNullOrEmpty(lPath) || !File.Exists(lPath))
            {
                throw new TEngineError("The file '" + lPath + "' does not exist.");
            }
            XElement lSts;
            try
            {
                lSts = XElement.Load(lPath);
            }
            catch (System.Xml.XmlException lEx)
            {
                throw new TEngineError("'" + Path.GetFileName(lPath) + "' is not an STS file: " + lEx.Message);
            }
            if (lSts.Name != "Session" || string.IsNullOrWhiteSpace((string)lSts.Element("SQL")))
            {
                throw new TEngineError("'" + Path.GetFileName(lPath) + "' is not an STS file: it holds no Session with the SQL to tune.");
            }
            TEngineLab lLab = new TEngineLab { Id = "Tuning" + NextLabNumber().ToString("00000"), Status = "Saved", OptGoal = "TotalElapsedTime" };
            lLab.Name = (string)lSts.Attribute("name") ?? Path.GetFileNameWithoutExtension(lPath);
            lLab.Mode = (string)lSts.Attribute("mode") ?? "Rewrite";
            lLab.ConnectionProfile = (string)lSts.Element("ConnectionProfile");
            lLab.ParsingDatabase = (string)lSts.Element("ParsingDatabase") ?? ProfileValue(lLab.ConnectionProfile, "Initial Catalog");
            lLab.Original.SqlDisp = ((string)lSts.Element("SQL")).Trim();
            foreach (XElement lScen in lSts.Elements("Scenario"))
            {
                lLab.AddScenario("UserDefined", (string)lScen.Attribute("name") ?? "", lScen.Value.Trim());
            }
            lLab.Save(LabsFolder);
            Content(aReq, lLab.ToXml(true, null));
        }

        private void AbortOptimizeExecution(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            AbortRequest(aReq.Id);
            Content(aReq, Light(lLab));
        }
        #endregion

        #region Schema objects
        private List<TSampleDatabase.TTable> TablesOf(TEngineLab aLab, IEnumerable<TEngineScenario> aScens)
        {
            TSampleDatabase.TDatabase lDb = DbOf(aLab);
            return aScens.SelectMany(s => new TSqlAnalyzer(s.RunText, lDb).Tables.Select(t => t.Table)).Distinct().ToList();
        }

        private void ListOfObjects(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            List<TSampleDatabase.TTable> lTables = TablesOf(lLab, Selected(lLab, aGroup));
            if (lTables.Count == 0)
            {
                lTables = lDb.Tables;
            }
            Content(aReq, Light(lLab, new XElement("SQLRelatedDBObjs", lTables.Select(t => new XElement("SQLRelatedDBObj", new XAttribute("type", "Table"),
                TEngineScenario.Text("Database", t.Database), TEngineScenario.Text("Owner", t.Schema), TEngineScenario.Text("TableName", t.Name))))));
        }

        private void ObjectScript(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            List<XElement> lOut = new List<XElement>();
            foreach (XElement lEl in aGroup.Elements("Scenarios").Elements("Scenario"))
            {
                string lSchema = Text(lEl, "Schema") ?? "dbo";
                string lName = (Text(lEl, "ObjectName") ?? "").Replace("[", "").Replace("]", "");
                string lScript;
                TSampleDatabase.TView lView = lDb.Views.FirstOrDefault(v => string.Equals(v.Name, lName, StringComparison.OrdinalIgnoreCase) && string.Equals(v.Schema, lSchema, StringComparison.OrdinalIgnoreCase));
                TSampleDatabase.TTable lTable = TSampleDatabase.Instance.FindTable(lDb, lSchema + "." + lName);
                if (lView != null)
                {
                    lScript = lView.Text;
                }
                else if (lTable != null)
                {
                    lScript = "CREATE TABLE " + lTable.FullName + "\r\n(\r\n" + string.Join(",\r\n", lTable.Columns.Select(c => "    [" + c.Name + "] " + c.Type + (c.Nullable ? " NULL" : " NOT NULL"))) + "\r\n)" +
                        string.Concat(lTable.Indexes.Select(i => "\r\nGO\r\nCREATE " + (i.Unique ? "UNIQUE " : "") + i.Type + " INDEX [" + i.Name + "] ON " + lTable.FullName + " (" + string.Join(", ", i.Columns.Select(c => "[" + c + "]")) + ")"));
                }
                else
                {
                    throw new TEngineError("Cannot find the object \"" + lSchema + "." + lName + "\" because it does not exist.");
                }
                TEngineScenario lKept = lLab.Find((int?)lEl.Attribute("id") ?? 0) ?? lLab.Original;
                XElement lScen = lKept.ToXml(null, "none");
                lScen.Add(TEngineScenario.Text("DeployBrowserObjectScript", lScript));
                lOut.Add(lScen);
            }
            Content(aReq, Light(lLab, Scens(lOut)));
        }
        #endregion
    }
}

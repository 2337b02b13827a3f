// Plain stand-in for the tuning engine and its SQL Server: plan guide deployment. Scripts are
// EXEC sp_create_plan_guide built from the scenario's text and hints; "deployed" guides are kept in
// memory per database (GetCatalog PlanGuides lists them, DropPlanGuide removes them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QOptEngineLib
{
    public partial class TQOptEngine
    {
        #region Plan guides
        private Dictionary<string, XElement> GuidesOf(string aDatabase)
        {
            if (!FPlanGuides.ContainsKey(aDatabase))
            {
                FPlanGuides[aDatabase] = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
            }
            return FPlanGuides[aDatabase];
        }

        /// <summary>
        /// The hint a scenario adds: its Hints, else the OPTION clause its run text has and its shown
        /// text has not.
        /// </summary>
        private static string HintOf(TEngineScenario aScen)
        {
            if (!string.IsNullOrEmpty(aScen.Hints))
            {
                return aScen.Hints;
            }
            System.Text.RegularExpressions.Match lOption = System.Text.RegularExpressions.Regex.Match(aScen.RunText, @"\bOPTION\s*\([^)]*\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return lOption.Success && !aScen.SqlDisp.Contains(lOption.Value) ? lOption.Value : null;
        }

        /// <summary>
        /// The hint spaces of a scenario of a plan control lab (the HintAltObject element Scenario reads):
        /// the text without hints, its parameterized form, one TableHints per table the text reads (its hint
        /// position just after the table's name or alias, its indexes to pick from) and the QueryHints at the
        /// end. aAction (Original or Parameterized, else null) says which text the positions refer to.
        /// </summary>
        private XElement HintAltObjectOf(TEngineLab aLab, string aText, string aAction)
        {
            const string lNested = @"\((?:[^()]|\([^()]*\))*\)";
            string lNoHints = System.Text.RegularExpressions.Regex.Replace(aText ?? "", @"\s*\bOPTION\s*" + lNested, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            lNoHints = System.Text.RegularExpressions.Regex.Replace(lNoHints, @"\s+WITH\s*" + lNested, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            lNoHints = lNoHints.TrimEnd().TrimEnd(';').TrimEnd();
            string lParams;
            string lParameterized = TSqlAnalyzer.Parameterize(lNoHints, out lParams);
            string lText = aAction == "Parameterized" ? lParameterized : lNoHints;
            TSampleDatabase.TDatabase lDb = DbOf(aLab);
            TSqlAnalyzer lSql = new TSqlAnalyzer(lText, lDb);
            XElement lTables = new XElement("TableHintsList");
            foreach (TSqlAnalyzer.TTableRef lRef in lSql.Tables)
            {
                int lParts = lRef.Text.Split('.').Length;
                string lAliasType = lRef.Alias != null ? "taAlias" : lParts >= 3 ? "taDatabase" : lParts == 2 ? "taSchema" : "taName";
                lTables.Add(new XElement("TableHints", new XAttribute("HintPosition", lRef.End), new XAttribute("SegmentSize", -1), new XAttribute("TableAliasType", lAliasType),
                    TEngineScenario.Text("Database", lRef.Table.Database ?? lDb.Name), TEngineScenario.Text("Schema", lRef.Table.Schema), TEngineScenario.Text("TableName", lRef.Table.Name),
                    TEngineScenario.Text("TableAlias", lRef.Alias ?? ""), TEngineScenario.Text("InternalAlias", lRef.Alias ?? lRef.Table.Name),
                    new XElement("IndexHintsList", lRef.Table.Indexes.Where(i => !i.Hypothetical).Select(i => new XElement("IndexHints", new XAttribute("Selected", "False"),
                        TEngineScenario.Text("Name", i.Name), new XElement("ReferencedColumns", i.Columns.Select(c => TEngineScenario.Text("ReferencedColumn", c))))))));
            }
            return new XElement("HintAltObject", new XAttribute("Parameterizable", lParams != "" ? "True" : "False"),
                new XAttribute("TemplateType", aAction == "Parameterized" ? "Forced" : ""), new XAttribute("UserDefinedAction", aAction ?? "NotAssigned"),
                new XAttribute("StatementType", lSql.StatementType == "SELECT" ? "SELECT" : "Unknown"),
                new XElement("QueryHints", new XAttribute("HintPosition", lText.Length)), lTables,
                TEngineScenario.Text("OrignalSQL", aText), TEngineScenario.Text("OrignalSQL_Disp", aText), TEngineScenario.Text("OrignalSQLNoHints", lNoHints),
                TEngineScenario.Text("STMTSQL", lParameterized), TEngineScenario.Text("STMTSQL_Disp", lParameterized), TEngineScenario.Text("BindVaribles", lParams),
                TEngineScenario.Text("OrgAlias", ""), TEngineScenario.Text("NewAlias", ""), TEngineScenario.Text("PlanXML", ""));
        }

        /// <summary>
        /// A user defined plan runs its text with the hints of its hint spaces: each table's hints as WITH (...)
        /// after the table, the query hints as OPTION (...) at the end. Hints gets them as plan guide hints:
        /// OPTION (query hints, TABLE HINT (table, hints)).
        /// </summary>
        private static void ApplyUserHints(TEngineScenario aScen)
        {
            XElement lAlt = aScen.HintAltObject;
            bool lParameterized = (string)lAlt.Attribute("UserDefinedAction") == "Parameterized";
            string lText = TEngineScenario.Value(lAlt.Element(lParameterized ? "STMTSQL_Disp" : "OrignalSQLNoHints")) ?? aScen.SqlDisp;
            Func<XElement, List<string>> lHintsOf = e => e == null ? new List<string>() : e.Elements("Hints").Elements("Hint").Select(HintText).ToList();
            List<string> lQuery = lHintsOf(lAlt.Element("QueryHints"));
            List<string> lGuide = new List<string>(lQuery);
            foreach (XElement lTable in lAlt.Elements("TableHintsList").Elements("TableHints").OrderByDescending(t => (int)t.Attribute("HintPosition")))
            {
                List<string> lHints = lHintsOf(lTable);
                int lPosition = Math.Min((int)lTable.Attribute("HintPosition"), lText.Length);
                if (lHints.Count > 0 && lPosition >= 0)
                {
                    string lName = TEngineScenario.Value(lTable.Element("TableAlias"));
                    lText = lText.Insert(lPosition, " WITH (" + string.Join(", ", lHints) + ")");
                    lGuide.Add("TABLE HINT (" + (string.IsNullOrEmpty(lName) ? TEngineScenario.Value(lTable.Element("TableName")) : lName) + ", " + string.Join(", ", lHints) + ")");
                }
            }
            aScen.SqlRun = lText + (lQuery.Count > 0 ? "\r\nOPTION (" + string.Join(", ", lQuery) + ")" : "");
            aScen.Hints = lGuide.Count > 0 ? "OPTION (" + string.Join(", ", lGuide) + ")" : null;
        }

        /// <summary>
        /// One Hint element as SQL: its name and value, OPTIMIZE FOR with its variable (HintKey). The lab
        /// sends INDEX (0), INDEX (1) and the OPTIMIZE FOR values UNKNOWN and NULL as markers
        /// (__QST__INDEX__1__, ...); they read back as what they stand for.
        /// </summary>
        private static string HintText(XElement aHint)
        {
            string lName = (string)aHint.Attribute("Name");
            string lKey = (string)aHint.Attribute("HintKey");
            string lValue = TEngineScenario.Value(aHint);
            switch (lValue)
            {
                case "__QST__INDEX__0__": lValue = "0"; break;
                case "__QST__INDEX__1__": lValue = "1"; break;
                case "__QST__OPTIMIZE__FOR__NULL__": lValue = "NULL"; break;
                case "__QST__OPTIMIZE__FOR__UNKNOWN__": return lName + " (" + lKey + " UNKNOWN)";
            }
            if (lName == "OPTIMIZE FOR" && !string.IsNullOrEmpty(lKey))
            {
                return lName + " (" + lKey + " = " + lValue + ")";
            }
            return lName + (string.IsNullOrEmpty(lValue) ? "" : " (" + lValue + ")");
        }

        /// <summary>
        /// A scenario of a plan control lab that has SQL text and no hint spaces gets them.
        /// </summary>
        private void EnsureHintAlt(TEngineLab aLab, TEngineScenario aScen)
        {
            if (aLab.Mode == "PlanGuide" && aScen.HintAltObject == null && !string.IsNullOrWhiteSpace(aScen.SqlDisp))
            {
                aScen.HintAltObject = HintAltObjectOf(aLab, aScen.SqlDisp, null);
            }
        }

        /// <summary>
        /// LabGenDeployScripts (aDeploy false) and LabDeployBaseline (aDeploy true): for each scenario,
        /// the DeployPlanGuides it sent (or keeps) with scripts, and when deploying, the guides created.
        /// </summary>
        private void DeployPlanGuides(TRequest aReq, XElement aGroup, bool aDeploy)
        {
            TEngineLab lLab = LabOf(aGroup);
            List<XElement> lOut = new List<XElement>();
            foreach (XElement lEl in aGroup.Elements("Scenarios").Elements("Scenario"))
            {
                TEngineScenario lScen = lLab.Find((int?)lEl.Attribute("id") ?? -1);
                if (lScen == null)
                {
                    continue;
                }
                XElement lSent = lEl.Element("DeployPlanGuides") ?? lScen.DeployPlanGuides;
                string lDbName = Text(lSent, "Database");
                TSampleDatabase.TDatabase lDb = string.IsNullOrEmpty(lDbName) ? DbOf(lLab) : TSampleDatabase.Instance.FindDatabase(lDbName);
                string lError = lDb == null ? "Database '" + lDbName + "' does not exist." : !IsValid(lLab, lScen) ? "The scenario's SQL is not valid on database " + lDb.Name + "." : "";
                List<XElement> lGuides = lSent == null ? new List<XElement>() : lSent.Elements("PlanGuide").Select(g => new XElement(g)).ToList();
                if (lGuides.Count == 0)
                {
                    lGuides.Add(PlanGuideXml(lScen.Id.ToString(), "PG_" + lLab.Id + "_" + lScen.Id, lScen.SqlDisp, HintOf(lScen), "NeverDeployed"));
                }
                List<string> lScripts = new List<string>();
                foreach (XElement lGuide in lGuides)
                {
                    string lName = Text(lGuide, "Name");
                    if (string.IsNullOrEmpty(lName))
                    {
                        lName = "PG_" + lLab.Id + "_" + lScen.Id;
                    }
                    if (lDb != null)
                    {
                        lScripts.Add(PlanGuideScript(lDb, lName, Text(lGuide, "QueryText") ?? lScen.SqlDisp, Text(lGuide, "Hints") ?? HintOf(lScen), Text(lGuide, "Type")));
                    }
                    if (aDeploy && lError == "")
                    {
                        lGuide.SetAttributeValue("Status", "DeployedStillExist");
                        lGuide.SetElementValue("ModifyDate", null);
                        lGuide.Add(TEngineScenario.Text("ModifyDate", Now));
                        GuidesOf(lDb.Name)[lName] = new XElement(lGuide);
                    }
                    else if (aDeploy)
                    {
                        lGuide.SetAttributeValue("Status", "DeployError");
                    }
                }
                bool lDeployed = aDeploy && lError == "";
                XElement lResult = new XElement("DeployPlanGuides", new XAttribute("Deployed", lDeployed ? "True" : "False"), new XAttribute("PlanGuideUsed", lDeployed ? "True" : "False"),
                    lGuides, TEngineScenario.Text("Script", string.Join("\r\nGO\r\n", lScripts)),
                    TEngineScenario.Text("DeployXMLPlan", lScen.ActualPlan == null ? "" : lScen.ActualPlan.Elements().First().ToString()),
                    TEngineScenario.Text("ConnectionProfile", Text(lSent, "ConnectionProfile") ?? lLab.ConnectionProfile ?? ""),
                    TEngineScenario.Text("Database", lDb == null ? lDbName : lDb.Name), TEngineScenario.Text("ErrorMessage", lError));
                if (aDeploy)
                {
                    lResult.Add(new XElement("DeployDateTime", Now));
                    lScen.DeployDetails = lScen.DeployDetails ?? new XElement("PlanGuideDeployDetails");
                    lScen.DeployDetails.Add(new XElement(lResult));
                    if (lDeployed && lLab.Original.ActualPlan != null)
                    {
                        lLab.Original.ActualPlan.SetAttributeValue("refreshPlan", "Deployed");
                    }
                }
                lScen.DeployPlanGuides = lResult;
                lOut.Add(lScen.ToXml(null, "PlanGuidesToDeploy"));
            }
            Content(aReq, Light(lLab, new XAttribute("PlanGuideDeployConnChanged", "False"), Scens(lOut)));
        }

        /// <summary>
        /// LabGetDeployDetail: each scenario's deployments, with each guide's state checked against the
        /// guides the database has now.
        /// </summary>
        private void DeployDetail(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            string lDbName = Text(aGroup, "ParsingDatabase");
            TSampleDatabase.TDatabase lDb = TSampleDatabase.Instance.FindDatabase(lDbName) ?? DbOf(lLab);
            List<XElement> lOut = new List<XElement>();
            foreach (TEngineScenario lScen in Selected(lLab, aGroup))
            {
                XElement lDetails = lScen.DeployDetails == null ? new XElement("PlanGuideDeployDetails") : new XElement(lScen.DeployDetails);
                bool lAnyUsed = false;
                foreach (XElement lDeploy in lDetails.Elements("DeployPlanGuides"))
                {
                    string lWhere = Text(lDeploy, "Database") ?? lDb.Name;
                    bool lAll = true, lSome = false;
                    foreach (XElement lGuide in lDeploy.Elements("PlanGuide"))
                    {
                        bool lExists = GuidesOf(lWhere).ContainsKey(Text(lGuide, "Name") ?? "");
                        lGuide.SetAttributeValue("Status", lExists ? "DeployedStillExist" : "DeployedNotExist");
                        lAll &= lExists;
                        lSome |= lExists;
                    }
                    lDeploy.SetAttributeValue("PlanGuideUsed", lSome ? "True" : "False");
                    lAnyUsed |= lSome && string.Equals(lWhere, lDb.Name, StringComparison.OrdinalIgnoreCase);
                }
                XElement lEl = lScen.ToXml(null, "none");
                lEl.Add(new XAttribute("PlanGuideNotUsed", lAnyUsed ? "False" : "True"), lDetails);
                lOut.Add(lEl);
            }
            Content(aReq, Light(lLab, Scens(lOut)));
        }

        /// <summary>
        /// LoadDeployPlanGuideInfo: the plan guides of this lab now on the lab's database.
        /// </summary>
        private void DeployInfo(TRequest aReq, XElement aGroup)
        {
            TEngineLab lLab = LabOf(aGroup);
            TSampleDatabase.TDatabase lDb = DbOf(lLab);
            List<XElement> lGuides = GuidesOf(lDb.Name).Where(p => p.Key.StartsWith("PG_" + lLab.Id + "_")).Select(p => new XElement(p.Value)).ToList();
            Content(aReq, Light(lLab, new XAttribute("PlanGuideDeployConnChanged", "False"),
                new XElement("DeployPlanGuides", new XAttribute("Deployed", lGuides.Count > 0 ? "True" : "False"), new XAttribute("PlanGuideUsed", lGuides.Count > 0 ? "True" : "False"),
                    lGuides, TEngineScenario.Text("Script", ""), TEngineScenario.Text("DeployXMLPlan", ""), TEngineScenario.Text("ConnectionProfile", lLab.ConnectionProfile ?? ""),
                    TEngineScenario.Text("Database", lDb.Name), TEngineScenario.Text("ErrorMessage", ""))));
        }
        #endregion
    }
}

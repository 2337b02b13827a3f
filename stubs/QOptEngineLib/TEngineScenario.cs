// Plain stand-in for the tuning engine and its SQL Server: one scenario of a lab as the stand-in
// keeps it (SQL text, type, status, plans, run statistics, hints, index objects, plan guides), and
// its Scenario element in the format Scenario.FillDatafromXML reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace QOptEngineLib
{
    /// <summary>
    /// Holds one scenario in memory and turns it into a Scenario element and back: ToXml writes the
    /// chosen sections (all when none are named), FromXml reads a saved one, and Text and Value
    /// pair up so that text goes in HTML-encoded inside CDATA and comes out decoded. SQL_Run is
    /// written as RunText, so a blank run text is saved as the display text and reads back that
    /// way. Plans and run times are copied into the element rather than shared. ClearResults drops
    /// plans, runs, cost, errors and status but keeps text, hints and index objects.
    /// </summary>
    public class TEngineScenario
    {
        #region Fields
        public int Id;
        public string Type = "Original";
        public string Name = "";
        public string SqlDisp = "";
        public string SqlRun = "";
        public string SqlDispWithHint;
        // The display text as typed while a plan control lab shows it formatted (null otherwise).
        public string SqlAsTyped;
        public string Status = "";
        public string Comments;
        public string BatchScript;
        public string ObjectName;
        public string Hints;
        public string ErrorDetails;
        public double PlanCost = -1;
        public int ExecutionTimes;
        public bool TestedAll;
        public bool TestedFirst;
        public XElement ActualPlan;
        public XElement VirtualPlan;
        public XElement ExecutionPlan;
        public XElement RunAll;
        public XElement RunFirst;
        public XElement HintAltObject;
        public XElement IdxDisp;
        public XElement DeployPlanGuides;
        public XElement DeployDetails;
        public List<XElement> IndexObjs = new List<XElement>();
        #endregion

        /// <summary>
        /// The text to run: SQL_Run when it has content, else SQL_Disp.
        /// </summary>
        public string RunText
        {
            get { return string.IsNullOrWhiteSpace(SqlRun) ? SqlDisp ?? "" : SqlRun; }
        }

        public static XElement Text(string aName, string aValue)
        {
            return new XElement(aName, new XCData(WebUtility.HtmlEncode(aValue ?? "")));
        }

        public static string Value(XElement aElement)
        {
            return aElement == null ? null : WebUtility.HtmlDecode(aElement.Value);
        }

        public void ClearResults()
        {
            ActualPlan = VirtualPlan = ExecutionPlan = RunAll = RunFirst = null;
            PlanCost = -1;
            TestedAll = TestedFirst = false;
            ErrorDetails = null;
            Status = "";
        }

        #region XML
        /// <summary>
        /// The Scenario element. aSections: null = everything, else any of SQLText, Plan, Runs,
        /// PlanGuidesToDeploy, Indexes. aUIAction is written as UIaction when not null.
        /// </summary>
        public XElement ToXml(string aUIAction, params string[] aSections)
        {
            Func<string, bool> lHas = s => aSections == null || aSections.Length == 0 || aSections.Contains(s);
            XElement lEl = new XElement("Scenario", new XAttribute("id", Id), new XAttribute("type", Type));
            if (!string.IsNullOrEmpty(Status))
            {
                lEl.Add(new XAttribute("status", Status));
            }
            if (aUIAction != null)
            {
                lEl.Add(new XAttribute("UIaction", aUIAction));
            }
            lEl.Add(new XAttribute("testedAllRecords", TestedAll ? "True" : "False"), new XAttribute("testedFirstRecord", TestedFirst ? "True" : "False"));
            lEl.Add(Text("Name", Name));
            if (lHas("SQLText"))
            {
                lEl.Add(Text("SQL_Disp", SqlDisp), Text("SQL_Run", RunText));
                if (SqlDispWithHint != null) lEl.Add(Text("SQL_DispWithHint", SqlDispWithHint));
                if (Hints != null) lEl.Add(Text("Hints", Hints));
                if (Comments != null) lEl.Add(Text("UserComments", Comments));
                if (BatchScript != null) lEl.Add(Text("BatchScript", BatchScript));
                if (ObjectName != null) lEl.Add(Text("ObjectName", ObjectName));
                if (HintAltObject != null) lEl.Add(new XElement(HintAltObject));
            }
            if (lHas("Plan"))
            {
                if (PlanCost >= 0) lEl.Add(new XElement("PlanCost", PlanCost.ToString("0.#######", System.Globalization.CultureInfo.InvariantCulture)));
                if (ActualPlan != null) lEl.Add(new XElement(ActualPlan));
                if (VirtualPlan != null) lEl.Add(new XElement(VirtualPlan));
                if (ExecutionPlan != null) lEl.Add(new XElement(ExecutionPlan));
                if (!string.IsNullOrEmpty(ErrorDetails)) lEl.Add(Text("ErrorDetails", ErrorDetails));
            }
            if (lHas("Runs"))
            {
                if (ExecutionTimes > 0) lEl.Add(new XElement("ExecutionTimes", ExecutionTimes));
                if (RunAll != null || RunFirst != null)
                {
                    lEl.Add(new XElement("RunTimes", RunAll == null ? null : new XElement(RunAll), RunFirst == null ? null : new XElement(RunFirst)));
                }
            }
            if (lHas("Indexes"))
            {
                IndexObjs.ForEach(i => lEl.Add(new XElement(i)));
                if (IdxDisp != null) lEl.Add(new XElement(IdxDisp));
            }
            if (lHas("PlanGuidesToDeploy"))
            {
                if (DeployPlanGuides != null) lEl.Add(new XElement(DeployPlanGuides));
                if (DeployDetails != null) lEl.Add(new XElement(DeployDetails));
            }
            return lEl;
        }

        /// <summary>
        /// Reads a Scenario element written by ToXml (a saved lab).
        /// </summary>
        public static TEngineScenario FromXml(XElement aEl)
        {
            TEngineScenario lScen = new TEngineScenario();
            lScen.Id = (int)aEl.Attribute("id");
            lScen.Type = (string)aEl.Attribute("type") ?? "Original";
            lScen.Status = (string)aEl.Attribute("status") ?? "";
            lScen.TestedAll = (string)aEl.Attribute("testedAllRecords") == "True";
            lScen.TestedFirst = (string)aEl.Attribute("testedFirstRecord") == "True";
            lScen.Name = Value(aEl.Element("Name")) ?? "";
            lScen.SqlDisp = Value(aEl.Element("SQL_Disp")) ?? "";
            lScen.SqlRun = Value(aEl.Element("SQL_Run")) ?? "";
            lScen.SqlDispWithHint = Value(aEl.Element("SQL_DispWithHint"));
            lScen.Hints = Value(aEl.Element("Hints"));
            lScen.Comments = Value(aEl.Element("UserComments"));
            lScen.BatchScript = Value(aEl.Element("BatchScript"));
            lScen.ObjectName = Value(aEl.Element("ObjectName"));
            lScen.ErrorDetails = Value(aEl.Element("ErrorDetails"));
            lScen.HintAltObject = aEl.Element("HintAltObject");
            double lCost;
            if (double.TryParse((string)aEl.Element("PlanCost"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lCost))
            {
                lScen.PlanCost = lCost;
            }
            lScen.ExecutionTimes = (int?)aEl.Element("ExecutionTimes") ?? 0;
            lScen.ActualPlan = aEl.Element("ActualPlan");
            lScen.VirtualPlan = aEl.Element("VirtualPlan");
            lScen.ExecutionPlan = aEl.Element("ExecutionPlan");
            XElement lRuns = aEl.Element("RunTimes");
            if (lRuns != null)
            {
                lScen.RunAll = lRuns.Elements("RunTime").FirstOrDefault(r => (string)r.Attribute("OptimizeFor") == "AllRecords");
                lScen.RunFirst = lRuns.Elements("RunTime").FirstOrDefault(r => (string)r.Attribute("OptimizeFor") == "FirstRecord");
            }
            lScen.IndexObjs = aEl.Elements("IndexObj").ToList();
            lScen.IdxDisp = aEl.Element("Idx_Disp");
            lScen.DeployPlanGuides = aEl.Element("DeployPlanGuides");
            lScen.DeployDetails = aEl.Element("PlanGuideDeployDetails");
            return lScen;
        }
        #endregion
    }
}

// Plain stand-in for the tuning engine and its SQL Server: one tuning lab as the stand-in keeps it
// in memory (name, connection, goal, raw client data such as cursors and bind variables, scenarios),
// its Group element in the format TuningSession reads, and its lab file (that same Group element).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace QOptEngineLib
{
    public class TEngineLab
    {
        #region Fields
        /// <summary>
        /// Group children the client sends as its own XML and gets back unchanged.
        /// </summary>
        public static readonly string[] RawNames = { "UserData", "Cursors", "BatchRunCriteria", "Binds", "LastModifyVars", "TempTableList", "DefaultBindVars",
            "SQLRelatedDBObjs", "AvaiableIdxList_Disp", "SendBatchObjectScript", "SendSchema", "SendObject", "TriggerSQLText", "SendSQLFromType" };

        public string Id;
        public string Name = "";
        public string Mode = "";
        public string Status = "New";
        public string ConnectionProfile;
        public string ParsingUser;
        public string ParsingDatabase;
        public string OptGoal;
        public int ConnHandle = -1;
        public DateTime LastModified = DateTime.Now;
        public Dictionary<string, XElement> Raw = new Dictionary<string, XElement>();
        public List<TEngineScenario> Scenarios = new List<TEngineScenario>();
        #endregion

        public TEngineScenario Find(int aId)
        {
            return Scenarios.FirstOrDefault(s => s.Id == aId);
        }

        public TEngineScenario Original
        {
            get
            {
                TEngineScenario lOrg = Find(0);
                if (lOrg == null)
                {
                    lOrg = new TEngineScenario { Id = 0, Type = "Original", Name = "Original" };
                    Scenarios.Insert(0, lOrg);
                }
                return lOrg;
            }
        }

        public TEngineScenario AddScenario(string aType, string aName, string aText)
        {
            TEngineScenario lScen = new TEngineScenario { Id = Scenarios.Count == 0 ? 1 : Scenarios.Max(s => s.Id) + 1, Type = aType, Name = aName, SqlDisp = aText, SqlRun = aText };
            Scenarios.Add(lScen);
            return lScen;
        }

        /// <summary>
        /// A change to the lab: a saved lab becomes Modified; a lab never saved stays New, so that
        /// closing it asks for a name.
        /// </summary>
        public void MarkModified()
        {
            if (Status != "New")
            {
                Status = "Modified";
            }
        }

        #region XML
        /// <summary>
        /// The Group element. aFull adds the lab's own data (name, connection, goal, raw client data);
        /// aScenarios are written inside Scenarios (none when null).
        /// </summary>
        public XElement ToXml(bool aFull, IEnumerable<XElement> aScenarios)
        {
            XElement lGroup = new XElement("Group", new XAttribute("name", Id), new XAttribute("mode", Mode ?? ""), new XAttribute("status", Status),
                new XAttribute("ConnHandle", ConnHandle));
            if (aFull)
            {
                lGroup.Add(TEngineScenario.Text("SessionName", Name));
                if (!string.IsNullOrEmpty(OptGoal)) lGroup.Add(TEngineScenario.Text("OptGoal", OptGoal));
                if (!string.IsNullOrEmpty(ConnectionProfile)) lGroup.Add(TEngineScenario.Text("ConnectionProfile", ConnectionProfile));
                if (ParsingUser != null) lGroup.Add(TEngineScenario.Text("ParsingUser", ParsingUser));
                if (ParsingDatabase != null) lGroup.Add(TEngineScenario.Text("ParsingDatabase", ParsingDatabase));
                lGroup.Add(new XElement("LastModifiedDate", LastModified.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
                foreach (string lName in RawNames)
                {
                    if (Raw.ContainsKey(lName) && lName != "LastModifyVars" && lName != "DefaultBindVars")
                    {
                        lGroup.Add(new XElement(Raw[lName]));
                    }
                }
                // A lab always has a temp table list, empty until the client defines one.
                if (!Raw.ContainsKey("TempTableList"))
                {
                    lGroup.Add(new XElement("TempTableList"));
                }
            }
            if (aScenarios != null)
            {
                lGroup.Add(new XElement("Scenarios", aScenarios));
            }
            return lGroup;
        }

        /// <summary>
        /// The lab file: the full Group with every scenario in full, plus what the client does not read
        /// back (default bind variables, last modified variables) under EngineData.
        /// </summary>
        public void Save(string aFolder)
        {
            Directory.CreateDirectory(aFolder);
            LastModified = DateTime.Now;
            XElement lGroup = ToXml(true, Scenarios.Select(s => s.ToXml(null)));
            XElement lEngine = new XElement("EngineData");
            foreach (string lName in new[] { "LastModifyVars", "DefaultBindVars" })
            {
                if (Raw.ContainsKey(lName))
                {
                    lEngine.Add(new XElement(Raw[lName]));
                }
            }
            lGroup.Add(lEngine);
            lGroup.Save(Path.Combine(aFolder, Id + ".xml"));
        }

        public static TEngineLab Load(string aFile)
        {
            XElement lGroup = XElement.Load(aFile);
            TEngineLab lLab = new TEngineLab();
            lLab.Id = (string)lGroup.Attribute("name");
            lLab.Mode = (string)lGroup.Attribute("mode") ?? "";
            lLab.Status = "Saved";
            lLab.Name = TEngineScenario.Value(lGroup.Element("SessionName")) ?? "";
            lLab.OptGoal = TEngineScenario.Value(lGroup.Element("OptGoal"));
            lLab.ConnectionProfile = TEngineScenario.Value(lGroup.Element("ConnectionProfile"));
            lLab.ParsingUser = TEngineScenario.Value(lGroup.Element("ParsingUser"));
            lLab.ParsingDatabase = TEngineScenario.Value(lGroup.Element("ParsingDatabase"));
            DateTime lDate;
            if (DateTime.TryParse((string)lGroup.Element("LastModifiedDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out lDate))
            {
                lLab.LastModified = lDate;
            }
            foreach (XElement lEl in lGroup.Elements().Concat(lGroup.Elements("EngineData").Elements()))
            {
                if (RawNames.Contains(lEl.Name.LocalName))
                {
                    lLab.Raw[lEl.Name.LocalName] = lEl;
                }
            }
            XElement lScens = lGroup.Element("Scenarios");
            if (lScens != null)
            {
                lLab.Scenarios = lScens.Elements("Scenario").Select(TEngineScenario.FromXml).ToList();
            }
            return lLab;
        }
        #endregion
    }
}

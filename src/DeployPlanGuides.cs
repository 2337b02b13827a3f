/*
 * Groups plan guides that are deployed together with the script, connection profile, database, XML
 * plan, error message and time of that deployment. It moves the group to and from a
 * DeployPlanGuides XML element. Each PlanGuide child is handed as a string to TDeployPlanGuide,
 * which parses and writes its own element, so both classes share one XML layout. FillDataFromXML
 * appends to the guide list and overwrites scalar fields, so the list constructor gathers the
 * guides of all its strings while keeping the last value read for each setting. DeployStatus folds
 * the state of each guide into one state for the group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// This the TDeployPlanGuide list.
	/// </summary>
	public class DeployPlanGuides
	{

		#region private filed

		/// <summary>
		/// This object creates the list, but Assign makes two groups share one instance.
		/// DeployStatus reads its Count, so the list must not be null.
		/// </summary>
		private List<TDeployPlanGuide> FDeployPlanGuideList;
		private string FScripts;
		private bool FDeployed;
		private bool FPlanGuideUsed;

		private string FDeployConnProfiler;
		private string FDeployDatabase;
		private string FDeployXMLPlan;
		private string FDeployeErrorMessage;
		private DateTime FDeployDateTime;

		#endregion

		#region ctor

		public DeployPlanGuides()
		{
			FDeployPlanGuideList = new List<TDeployPlanGuide>();
			FScripts = string.Empty;
			FDeployed = false;
			FPlanGuideUsed = false;
			FDeployConnProfiler = string.Empty;
			FDeployDatabase = string.Empty;
			FDeployXMLPlan = string.Empty;
			FDeployeErrorMessage = string.Empty;
			// The date keeps LabXML.DefaultDateTime until FillDataFromXML reads a DeployDateTime
			// element.
			FDeployDateTime = LabXML.DefaultDateTime;
		}

		public DeployPlanGuides(string aXml) : this()
		{
			FillDataFromXML(aXml);
		}

		public DeployPlanGuides(TDeployPlanGuide arg) : this()
		{
			FDeployPlanGuideList.Add(arg);
		}

		/// <summary>
		/// Each string is parsed in turn into the same instance. Guides from every string are added
		/// to one list, and later strings overwrite scalar values set by earlier ones.
		/// </summary>
		public DeployPlanGuides(List<string> aXmlList) : this()
		{
			foreach (var i in aXmlList)
				FillDataFromXML(i);
		}

		#endregion

		#region properties

		/// <summary>
		/// Get and set TDeployPlanGuide list.
		/// </summary>
		public List<TDeployPlanGuide> DeployPlanGuideList
		{
			get { return FDeployPlanGuideList; }
			set { FDeployPlanGuideList = value; }
		}

		/// <summary>
		/// Get and set the scripts.
		/// </summary>
		public string Script
		{
			get { return FScripts; }
			set { FScripts = value; }
		}

		public bool Deployed { get { return FDeployed; } }

		public string DeployErrorMessage { get { return FDeployeErrorMessage; } }

		public string ConnectionProfile { get { return FDeployConnProfiler; } }

		public string Database { get { return FDeployDatabase; } }

		public string DeployXMLPlan { get { return FDeployXMLPlan; } }

		public DateTime DeployDateTime { get { return FDeployDateTime; } }

		public EDeployState DeployStatus
		{
			get
			{
				// Each guide is counted under one state. Values other than the three named states
				// are counted as default.
				int defaultCount = 0;
				int errorCount = 0;
				int notExistCount = 0;
				int existCount = 0;
				foreach (var i in FDeployPlanGuideList)
				{
					switch (i.DeployStatus)
					{
						case EDeployState.DeployedError:
							++errorCount;
							break;
						case EDeployState.DeployedNotExist:
							++notExistCount;
							break;
						case EDeployState.DeployedStillExist:
							++existCount;
							break;
						case EDeployState.Default:
						// Any unlisted state value lands here together with Default.
						default:
							++defaultCount;
							break;
					}
				}

				// The order of the checks matters. The three all-same checks come first, so a list
				// made only of errors still reaches the error branch. A mix of default and
				// still-existing guides with no error and no NotExist falls through to Default. An
				// empty list gives 0 == 0 on the first check and returns Default. For example, one
				// DeployedStillExist guide and one DeployedNotExist guide give counts 1 and 1
				// against Count 2 with no errors, so the result is DeployedSomeExist.
				if (defaultCount == FDeployPlanGuideList.Count)
					return EDeployState.Default;
				else if (existCount == FDeployPlanGuideList.Count)
					return EDeployState.DeployedStillExist;
				else if (notExistCount == FDeployPlanGuideList.Count)
					return EDeployState.DeployedNotExist;
				else if (errorCount > 0)
					return EDeployState.DeployedError;
				else if (notExistCount > 0 && existCount > 0)
					return EDeployState.DeployedSomeExist;

				return EDeployState.Default;

			}
		}

		#endregion

		#region methods

		public void ToXML(XmlWriter _Writer)
		{
			_Writer.WriteStartElement("DeployPlanGuides");
			// XmlWriter requires attributes before any child content, so both flags are written
			// ahead of the PlanGuide children.
			_Writer.WriteAttributeString("Deployed",FDeployed.ToString());
			_Writer.WriteAttributeString("PlanGuideUsed",FPlanGuideUsed.ToString());
			foreach (var pg in DeployPlanGuideList)
			{
				pg.ToXML(_Writer);
			}
			// These element names must match the names FillDataFromXML compares against.
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer,"Script", FScripts);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer,"DeployXMLPlan", FDeployXMLPlan);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer,"ConnectionProfile", FDeployConnProfiler);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer,"Database",FDeployDatabase);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer,"ErrorMessage", FDeployeErrorMessage);
			_Writer.WriteEndElement();
		}

		public void FillDataFromXML(string aXml)
		{
			using (StringReader sr = new StringReader(aXml))
			using (XmlReader reader = XmlReader.Create(sr))
			{
				// Elements are matched by name as the reader moves forward node by node. An
				// unknown element is passed over.
				if (reader.gotoNode("DeployPlanGuides"))
					do
					{
						reader.MoveToContent();
						if (reader.NodeType == XmlNodeType.Element)
						{
							if (reader.Name.Equals("DeployPlanGuides"))
							{
								// Only Deployed and PlanGuideUsed are read, and other attributes
								// are ignored.
								while (reader.MoveToNextAttribute())
								{
									if(reader.Name.Equals("Deployed"))
										LabXML.VagueParseBool(reader.Value , out FDeployed, false);
									else if(reader.Name.Equals("PlanGuideUsed"))
										LabXML.VagueParseBool(reader.Value , out FPlanGuideUsed, false);
								}
							}
							else if (reader.Name.Equals("PlanGuide"))
							{
								// The PlanGuide element is turned into a string and parsed by its
								// own class. Guides are appended and the list is never cleared.
								TDeployPlanGuide lDeployPlanGuide = new TDeployPlanGuide(reader.readNodeTreeString());
								FDeployPlanGuideList.Add(lDeployPlanGuide);
							}
							else if (reader.Name.Equals("Script"))
							{
								FScripts = reader.readNodeValue();
							}
							else if (reader.Name.Equals("DeployXMLPlan"))
							{
								FDeployXMLPlan = reader.readNodeValue();
							}
							else if (reader.Name.Equals("ConnectionProfile"))
							{
								FDeployConnProfiler = reader.readNodeValue();
							}
							else if (reader.Name.Equals("Database"))
							{
								FDeployDatabase = reader.readNodeValue();
							}
							else if (reader.Name.Equals("ErrorMessage"))
							{
								FDeployeErrorMessage = reader.readNodeValue();
							}
							else if (reader.Name.Equals("DeployDateTime"))
							{
								FDeployDateTime = reader.readNodeValueToDateTime();
							}
						}
					}
					while (reader.Read());
			}
		}

		/// <summary>
		/// Every field is copied from the source. The guide list becomes the same List instance, so
		/// adding or removing a guide through either object shows in both.
		/// </summary>
		public void Assign(DeployPlanGuides aDeployPlanGuide)
		{
			FScripts = aDeployPlanGuide.FScripts;
			FDeployed = aDeployPlanGuide.FDeployed;
			FPlanGuideUsed = aDeployPlanGuide.FPlanGuideUsed;
			FDeployConnProfiler = aDeployPlanGuide.FDeployConnProfiler;
			FDeployDatabase = aDeployPlanGuide.FDeployDatabase;
			FDeployXMLPlan = aDeployPlanGuide.FDeployXMLPlan;
			FDeployeErrorMessage = aDeployPlanGuide.FDeployeErrorMessage;
			FDeployDateTime = aDeployPlanGuide.FDeployDateTime;
			FDeployPlanGuideList = aDeployPlanGuide.FDeployPlanGuideList;
		}

		#endregion

		#region overload operator

		/// <summary>
		/// Two groups count as equal when their connection profile and database strings match.
		/// Guides, script and deployment state are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (Object.ReferenceEquals(obj, null))
				return false;

			if (obj is DeployPlanGuides)
			{
				DeployPlanGuides tmp = (DeployPlanGuides) obj;
				if (tmp.ConnectionProfile == this.ConnectionProfile &&
					tmp.Database == this.Database)
					return true;

			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion

	}

}

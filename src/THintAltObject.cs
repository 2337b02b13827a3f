/*
 * Holds the hint state for one SQL statement: a query-level hint set, a list of table-level hint
 * sets, several forms of the statement text, bind variables, aliases, a deployable XML plan, and
 * flags for parameterization, deployment and statement type. ToXML writes all of it under a
 * HintAltObject element, with the table hints wrapped in TableHintsList. FillDataFromXML reads it
 * back and hands the QueryHints and TableHints elements to the hint-space classes to parse. Most
 * of the values are read-only from outside and change only when XML is loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	public class THintAltObject 
	{
		#region field

		private TQueryHintSpace FQueryHint;
		private List<TTableHintSpace> FTableList;
		private string FOrginalSQL;
		private string FOrginalSQL_Disp;
		private string FOrginalSQLNoHints;
		private string FPFormSQLText;
		private string FPFormSQLText_Disp;
		private string FBindVars;
		private bool FParameterizable;
		private string FOrgAlias;
		private string FNewAlias;
		private string FDeployXMLPlan;
		private TParameterizationType FParamterizationType;
		private TPlanGuideDeployType FPlanGuideDeployType;
		private TSQLStatementType FSQLStatementType;
		/// <summary>
		/// The constructor does not set this, so it holds the enum's default value until a
		/// UserDefinedAction attribute is read.
		/// </summary>
		private TActionUserDefinedPlan FUserDefineAction;

		#endregion

		#region ctor

		public THintAltObject() : base()
		{
			FQueryHint = new TQueryHintSpace();
			FTableList = new List<TTableHintSpace>();
			FOrginalSQL = string.Empty;
			FOrginalSQL_Disp = string.Empty;
			FOrginalSQLNoHints = string.Empty;
			FPFormSQLText = string.Empty;
			FPFormSQLText_Disp = string.Empty;
			FBindVars = string.Empty;
			FOrgAlias = string.Empty;
			FNewAlias = string.Empty;
			FDeployXMLPlan = string.Empty;
			FParamterizationType = TParameterizationType.NotAssigned;
			FPlanGuideDeployType = TPlanGuideDeployType.Null;
			FSQLStatementType = TSQLStatementType.Unknown;
		}

		public THintAltObject(string strXML) : this()
		{
			FillDataFromXML(strXML);
		}

		#endregion

		#region public

		public TPlanGuideDeployType PlanGuideDeployType { get { return FPlanGuideDeployType; } }

		public List<TTableHintSpace> TableList
		{
			// Each read sorts the list in place with the default comparer of TTableHintSpace.
			// ToXML walks the field directly, so it writes whatever order the list last had.
			get { FTableList.Sort(); return FTableList; }
			set { FTableList = value; }
		}

		public TQueryHintSpace QueryHint
		{
			get { return FQueryHint; }
			set { FQueryHint = value; }
		}

		public TActionUserDefinedPlan UserDefineAction { get { return FUserDefineAction; } }

		public bool Parameterizable { get { return FParameterizable; } }

		public TParameterizationType ParameterizationType { get { return FParamterizationType; } }

		/// <summary>
		/// IndexOf finds an existing entry through the Equals of TTableHintSpace. The first match
		/// is replaced in place; otherwise the hint is appended at the end.
		/// </summary>
		public void AddOrReplaceTableHints(TTableHintSpace aTableHint)
		{
			int index = FTableList.IndexOf(aTableHint);
			if (-1 != index)
			{
				FTableList[index] = aTableHint;
				return;
			}

			FTableList.Add(aTableHint);
		}

		public void ToXML(XmlWriter aWriter)
		{
			aWriter.WriteStartElement("HintAltObject");
			aWriter.WriteAttributeString("Parameterizable", FParameterizable.ToString());
			aWriter.WriteAttributeString("TemplateType", PGXML.ParameterizationTypeToString(FParamterizationType));
			// Written with ToString and read back through PGXML.StringToUserDefinePlanAction.
			aWriter.WriteAttributeString("UserDefinedAction", UserDefineAction.ToString());
			aWriter.WriteAttributeString("DeployType", TDeployPlanGuide.TPlanGuideDeployTypeToString(FPlanGuideDeployType));
			aWriter.WriteAttributeString("StatementType", TSQLSvrCommonString.SQLStatementTypeToString(FSQLStatementType));
			FQueryHint.ToXML(aWriter);
			// The reader skips this wrapper and matches TableHints elements by name wherever they
			// sit.
			aWriter.WriteStartElement("TableHintsList");
			foreach (var i in FTableList)
			{
				i.ToXML(aWriter);
			}
			aWriter.WriteEndElement();
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "OrignalSQL", FOrginalSQL);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "OrignalSQL_Disp", FOrginalSQL_Disp);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "OrignalSQLNoHints", FOrginalSQLNoHints);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "STMTSQL", FPFormSQLText);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "STMTSQL_Disp", FPFormSQLText_Disp);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "BindVaribles", FBindVars);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "OrgAlias", FOrgAlias);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "NewAlias", FNewAlias);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "PlanXML", FDeployXMLPlan);
			aWriter.WriteEndElement();
		}

		public void FillDataFromXML(string strXML)
		{
			using (StringReader sr = new StringReader(strXML))
			using (XmlReader reader = XmlReader.Create(sr))
			{
				// Elements are matched by name as the reader moves forward. The table list is
				// appended to and never cleared, so loading the same XML twice into one object
				// repeats its table hints.
				if (reader.gotoNode("HintAltObject"))
					do
					{
						reader.MoveToContent();
						if (reader.NodeType == XmlNodeType.Element)
						{
							if (reader.Name == "HintAltObject")
							{
								while (reader.MoveToNextAttribute())
								{
									if (reader.Name == "Parameterizable")
										LabXML.VagueParseBool(reader.Value, out FParameterizable, false);
									else if (reader.Name == "TemplateType")
										FParamterizationType = PGXML.StringToParameterizationType(reader.Value);
									else if (reader.Name == "UserDefinedAction")
										FUserDefineAction = PGXML.StringToUserDefinePlanAction(reader.Value);
									else if (reader.Name == "DeployType")
										FPlanGuideDeployType = TDeployPlanGuide.StringToTPlanGuideDeployType(reader.Value);
									else if (reader.Name == "StatementType")
										FSQLStatementType = TSQLSvrCommonString.StringToSQLStatementType(reader.Value);
								}
							}
							else if (reader.Name == "QueryHints")
								FQueryHint.FillDataFromXML(reader.readNodeTreeString());
							else if (reader.Name == "TableHints")
							{
								TTableHintSpace lTableHint = new TTableHintSpace(reader.readNodeTreeString());
								// Each table hint is added without the duplicate check that
								// AddOrReplaceTableHints performs.
								FTableList.Add(lTableHint);
							}
							else if (reader.Name == "BindVaribles")
								FBindVars = reader.readNodeValue();
							else if (reader.Name == "OrignalSQL")
								FOrginalSQL = reader.readNodeValue();
							else if (reader.Name == "OrignalSQL_Disp")
								FOrginalSQL_Disp = reader.readNodeValue();
							else if (reader.Name == "OrignalSQLNoHints")
								FOrginalSQLNoHints = reader.readNodeValue();
							else if (reader.Name == "STMTSQL")
								FPFormSQLText = reader.readNodeValue();
							else if (reader.Name == "STMTSQL_Disp")
								FPFormSQLText_Disp = reader.readNodeValue();
							else if (reader.Name == "OrgAlias")
								FOrgAlias = reader.readNodeValue();
							else if (reader.Name == "NewAlias")
								FNewAlias = reader.readNodeValue();
							else if (reader.Name == "PlanXML")
								FDeployXMLPlan = reader.readNodeValue();
						}
					}
					while (reader.Read());
			}
		}
		#endregion

		#region property

			public string OrginalSQL { get { return FOrginalSQL; } }

			public string OrginalSQL_Disp { get { return FOrginalSQL_Disp; } }

			public string OrginalSQLNoHints { get { return FOrginalSQLNoHints; } }

			public string PFormSQLText { get { return FPFormSQLText; } }

			public string PFormSQLText_Disp { get { return FPFormSQLText_Disp; } }

			public string BindVars { get { return FBindVars; } }

			/// <summary>
			/// Returns true whatever the object holds.
			/// </summary>
			public bool CanTemplate
			{
				get
				{
					return true;
				}
			}

		#endregion
	}
}

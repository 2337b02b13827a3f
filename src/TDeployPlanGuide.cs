/*
 * Describes a single plan guide: its query text, scope object, parameters, hints, XML plan,
 * validity, parameterization template, deployment type, deployment state and the schema and object
 * it targets. ToXML writes a PlanGuide element with ID, Enabled and ValidType attributes and one
 * CDATA element per value. FillDataFromXml reads the same names back, so the element names in the
 * two methods must stay in step. The static pair converts the deployment type to and from the text
 * stored in XML. Clone copies fields directly without passing through XML.
 */
using System;
using System.Xml;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	public class TDeployPlanGuide
	{
		#region field

		private string FID;
		private string FName;
		private string FCreateDate;
		private string FModifyDate;
		private bool FEnabled;
		private string FQueryText; //@stmt
		private PlanGuideType FType; //@type
		private string FObjectName; //@module_or_batch
		/// <summary>
		/// There is no public property for this field. It travels only through the ScopeObjectID
		/// element and Clone.
		/// </summary>
		private string FObjectID; //@module_or_batch
		private string FScopeOrBatch; //@scope_type
		private string FParameters; //@params
		private string FHints; //@hints
		private string FXMLPlan;
		/// <summary>
		/// Validity and its message are read-only from outside. They change only through
		/// FillDataFromXml or Clone.
		/// </summary>
		private TPlanGuideValidType FValidType;
		private string FValidMessage;
		/// <summary>
		/// Stored as text through the PGXML conversions, and there is no public property for it.
		/// </summary>
		private TParameterizationType FTemplateType;
		private TPlanGuideDeployType FDeployType;
		/// <summary>
		/// Only the Status attribute in FillDataFromXml sets this. Otherwise it stays at Default.
		/// </summary>
		private EDeployState FDeployStatus;
		
		private string FDataBaseSchemaName; //@SchemaName
		private string FDataBaseObjectName; //@ObjectName
		/// <summary>
		/// Written as text and parsed back with Convert.ToInt32.
		/// </summary>
		private int	FSelectIndex;


		#endregion
		public string ID
		{
			get { return FID; }
			set { FID = value; }
		}
		public string Name
		{
			get { return FName; }
			set { FName = value; }
		}
		public string CreateDate
		{
			get { return FCreateDate; }
			set { FCreateDate = value; }
		}
		public string ModifyDate
		{
			get { return FModifyDate; }
			set { FModifyDate = value; }
		}
		public bool Enabled
		{
			get { return FEnabled; }
			set { FEnabled = value; }
		}
		public string QueryText
		{
			get { return FQueryText; }
			set { FQueryText = value; }
		}
		public PlanGuideType Type
		{
			get { return FType; }
			set { FType = value; }
		}
		public string Parameters
		{
			get { return FParameters; }
			set { FParameters = value; }
		}
		public string Hints
		{
			get { return FHints; }
			set { FHints = value; }
		}

		public int SelectIndex
		{
			get { return FSelectIndex; }
			set { FSelectIndex = value; }
		}

		public string ScopeBatch
		{
			get { return FScopeOrBatch; }
			set { FScopeOrBatch = value; }
		}
		public string ObjectName
		{
			get { return FObjectName; }
			set { FObjectName = value; }
		}
		public string XMLPlan
		{
			get { return FXMLPlan; }
			set { FXMLPlan = value; }
		}
		public TPlanGuideDeployType DeployType
		{
			get { return FDeployType; }
			set { FDeployType = value; }
		}

		public EDeployState DeployStatus { get { return FDeployStatus; } }
		public TPlanGuideValidType ValidType { get { return FValidType; } }
		public string ValidMessage { get { return FValidMessage; } }

		/// <summary>
		/// Any value other than Hints or UsePlan, Null included, becomes the text "Null".
		/// </summary>
		public static string TPlanGuideDeployTypeToString(TPlanGuideDeployType aType)
		{
			switch (aType)
			{
				case TPlanGuideDeployType.Hints:
					return "Hints";
				case TPlanGuideDeployType.UsePlan:
					return "UsePlan";
				case TPlanGuideDeployType.Null:
				default:
					return "Null";
			}
		}

		/// <summary>
		/// Inverse of TPlanGuideDeployTypeToString. The match is case-sensitive, so "hints", an
		/// empty string or "Null" all give Null.
		/// </summary>
		public static TPlanGuideDeployType StringToTPlanGuideDeployType(string strType)
		{
			switch (strType)
			{
				case "Hints":
					return TPlanGuideDeployType.Hints;
				case "UsePlan":
					return TPlanGuideDeployType.UsePlan;
				default:
					return TPlanGuideDeployType.Null;
			}
		}

		public string DataBaseSchemaName
		{
			get { return FDataBaseSchemaName; }
			set
			{
				FDataBaseSchemaName = value;
			}
		}

		public string DataBaseObjectName
		{
			get { return FDataBaseObjectName; }
			set
			{
				FDataBaseObjectName = value;
			}
		}


		#region ctor

		/// <summary>
		/// Every string field starts empty rather than null. Type starts as SQL, template as
		/// NotAssigned, deployment type as Null and state as Default.
		/// </summary>
		public TDeployPlanGuide()
			: base()
		{
			FID = string.Empty;
			FName = string.Empty;
			FCreateDate = string.Empty;
			FModifyDate = string.Empty;
			FEnabled = false;
			FQueryText = string.Empty;
			FObjectName = string.Empty;
			FObjectID = string.Empty;
			FScopeOrBatch = string.Empty;
			FParameters = string.Empty;
			FHints = string.Empty;
			FXMLPlan = string.Empty;
			FValidType = TPlanGuideValidType.None;
			FValidMessage = string.Empty;
			FType = PlanGuideType.SQL;
			FTemplateType = TParameterizationType.NotAssigned;
			FDeployType = TPlanGuideDeployType.Null;
			FDeployStatus = EDeployState.Default;

			FDataBaseObjectName = string.Empty;
			FDataBaseSchemaName = string.Empty;
			FSelectIndex = 0;
		}

		/// <summary>
		/// The seven given values are set through their properties. ID, dates, plan, validity and
		/// deployment settings keep the defaults from the parameterless constructor.
		/// </summary>
		public TDeployPlanGuide(string aName, string aObjectName, PlanGuideType aType, string aQueryText,
			string aParameters, string aHins, string aBatch)
			: this()
		{
			Name = aName;
			ObjectName = aObjectName;
			Type = aType;
			QueryText = aQueryText;
			Parameters = aParameters;
			Hints = aHins;
			ScopeBatch = aBatch;
		}

		public TDeployPlanGuide(string aXML)
			: this()
		{
			FillDataFromXml(aXML);
		}

		public TDeployPlanGuide Clone()
		{
			// The object initializer can set private fields because it runs inside this class.
			// FDeployStatus and FSelectIndex are not listed, so the clone gets Default and 0 for
			// them.
			return new TDeployPlanGuide()
			{
				FID = this.FID,
				FName = this.FName,
				FCreateDate = this.FCreateDate,
				FModifyDate = this.FModifyDate,
				FQueryText = this.FQueryText,
				FType = this.FType,
				FObjectID = this.FObjectID,
				FObjectName = this.FObjectName,
				FEnabled = this.FEnabled,
				FScopeOrBatch = this.FScopeOrBatch,
				FParameters = this.FParameters,
				FHints = this.FHints,
				FXMLPlan = this.FXMLPlan,
				FValidType = this.FValidType,
				FValidMessage = this.FValidMessage,
				FTemplateType = this.FTemplateType,
				FDeployType = this.FDeployType,
				FDataBaseObjectName = this.FDataBaseObjectName,
				FDataBaseSchemaName = this.FDataBaseSchemaName
			};
		}

		#endregion

		public void ToXML(XmlWriter _Writer)
		{
			_Writer.WriteStartElement("PlanGuide");
			// ID, Enabled and ValidType go into attributes, which XmlWriter requires before the
			// first child element.
			_Writer.WriteAttributeString("ID", FID);
			_Writer.WriteAttributeString("Enabled", FEnabled.ToString());
			_Writer.WriteAttributeString("ValidType", PGXML.TPlanGuideValidTypeToString(FValidType));

			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "Name", FName);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "CreateDate", FCreateDate);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "ModifyDate", FModifyDate);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "QueryText", FQueryText);
			// The enum is written here, and FillDataFromXml reads it back with Enum.Parse, so the
			// stored text must be a PlanGuideType member name.
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "Type", FType);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "ScopeObject", FObjectName);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "ScopeObjectID", FObjectID);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "ScopeOrBatch", FScopeOrBatch);
			// The name "Paramters" must match the case label in FillDataFromXml letter for letter,
			// or parameters are lost on reload.
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "Paramters", FParameters);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "Hints", FHints);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "XMLPlan", FXMLPlan);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "ValidMessage", FValidMessage);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "SchemaName", FDataBaseSchemaName);
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "ObjectName", FDataBaseObjectName);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "SelectIndex", FSelectIndex.ToString());
            
			// The template type is stored through PGXML and read back with
			// StringToParameterizationType.
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "TemplateType",
				PGXML.ParameterizationTypeToString(FTemplateType));
			LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "DeployType", TPlanGuideDeployTypeToString(FDeployType));

			_Writer.WriteEndElement();
		}

        public void FillDataFromXml(string aXML)
        {
            using (System.IO.StringReader _StringReader = new System.IO.StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(_StringReader))
            {
                // Each element is routed by name through the switch. Unknown names fall through
                // unmatched, and fields with no element keep their defaults.
                if (reader.gotoNode("PlanGuide"))
                    do
                    {
                        reader.MoveToContent();
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            switch (reader.Name)
                            {
                                case "PlanGuide":
                                    // Attributes may come in any order, and unlisted ones are
                                    // ignored.
                                    while (reader.MoveToNextAttribute())
                                    {
                                        if (reader.Name == "ID")
                                            FID = reader.Value;
                                        else if (reader.Name == "Enabled")
                                            LabXML.VagueParseBool(reader.Value, out FEnabled, false);
                                        else if (reader.Name == "Status")
                                            FDeployStatus = PGXML.StringToEDeployState(reader.Value);
                                        else if (reader.Name == "ValidType")
                                            FValidType = PGXML.StringToPlanGuideValidType(reader.Value);
                                    }
                                    break;
                                case "Name":
                                    FName = reader.readNodeValue();
                                    break;
                                case "CreateDate":
                                    FCreateDate = reader.readNodeValue();
                                    break;
                                case "ModifyDate":
                                    FModifyDate = reader.readNodeValue();
                                    break;
                                case "QueryText":
                                    FQueryText = reader.readNodeValue();
                                    break;
                                case "Type":
                                    // Enum.Parse is case-sensitive here and throws
                                    // ArgumentException for text that names no PlanGuideType
                                    // member.
                                    FType = (PlanGuideType)Enum.Parse(typeof(PlanGuideType), reader.readNodeValue());
                                    break;
                                case "ScopeObject":
                                    FObjectName = reader.readNodeValue();
                                    break;
                                case "ScopeObjectID":
                                    FObjectID = reader.readNodeValue();
                                    break;
                                case "ScopeOrBatch":
                                    FScopeOrBatch = reader.readNodeValue();
                                    break;
                                case "Paramters":
                                    FParameters = reader.readNodeValue();
                                    break;
                                case "Hints":
                                    FHints = reader.readNodeValue();
                                    break;
                                case "XMLPlan":
                                    FXMLPlan = reader.readNodeValue();
                                    break;
                                case "ValidMessage":
                                    FValidMessage = reader.readNodeValue();
                                    break;
                                case "TemplateType":
                                    FTemplateType = PGXML.StringToParameterizationType(reader.readNodeValue());
                                    break;
                                case "DeployType":
                                    FDeployType = StringToTPlanGuideDeployType(reader.readNodeValue());
                                    break;
                                case "ObjectName":
                                    FDataBaseObjectName = reader.readNodeValue();
                                    break;
                                case "SchemaName":
                                    FDataBaseSchemaName = reader.readNodeValue();
                                    break;
                                case "SelectIndex":
                                    // Convert.ToInt32 throws FormatException on non-numeric text.
                                    // For example, "3" becomes 3.
                                    FSelectIndex = Convert.ToInt32(reader.readNodeValue());
                                    break;
                            }//PlanGuide
                        }
                    }
                    while (reader.Read());
            }
        }

		/// <summary>
		/// Maps validity to display text: True gives "Valid", False gives "Invalid", and None or
		/// any other value gives an empty string.
		/// </summary>
		public string GetValidTypeMessage()
		{
			switch (FValidType)
			{
				case TPlanGuideValidType.True:
					return "Valid";

				case TPlanGuideValidType.False:
					return "Invalid";

				case TPlanGuideValidType.None:
				default:
					return "";
			}
		}
	}
}

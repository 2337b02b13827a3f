/*
 * Models hint data in three classes. HintsVariable is one query variable: a name, a value, a data
 * type, selected/unknown/null flags and column statistics, serialised to a ParaHints element and
 * rendered as hint text. THintCreator builds Hints objects and passes each one through
 * ConvertEditorByHints. TBaseHintSpace keeps an ordered list of Hints, fills it from a Hints XML
 * subtree through its creator, copies and merges lists, and serves child nodes and cell values to
 * a DevExpress virtual tree. The creator must come from an InitializeHintCreator override, because
 * the base returns null and GetHintList calls the creator for every Hint element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.IO;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class HintsVariable : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// These constants double as PropertyChanged names. C_SELECTED is also the XML attribute
        /// name, and C_VARIABLEAVALUE is the only key in the error table.
        /// </summary>
        public const string C_SELECTED = "Selected";
        public const string C_UNKNOWN = "IsUnknown";
        public const string C_NULL = "IsNull";
        public const string C_VARIABLENAME = "VariableName";
        public const string C_DATATYPE = "DataType";
        public const string C_VARIABLEAVALUE = "VariableValue";

        string FVariableName;
        string FVariableValue;
        string FDataType;
        bool FSelected;
        /// <summary>
        /// Defaults to true. It is set only from the UIVisible XML attribute or by Clone, since the
        /// property has no setter.
        /// </summary>
        bool FUIVisiable;
        /// <summary>
        /// The column name, column type and the max/min/avg values are only carried through
        /// FillDataFromXML, ToXML and Clone; no property exposes them.
        /// </summary>
        string FColName;
        string FColDataType;
        bool FIsUnknown;
        bool FIsNull;
        /// <summary>
        /// Display text used by HintsVariableToStrWithFormat. It is neither read from nor written
        /// to XML, and its setter raises no notification.
        /// </summary>
        string FVarialbeValueDisplay;

        string FParamMaxValue;
        string FParamMinValue;
        string FParamAvgValue;


        public HintsVariable()
        {
            FVariableName = string.Empty;
            FVariableValue = string.Empty;
            FDataType = string.Empty;
            FSelected = false;
            FIsUnknown = false;
            FIsNull = false;
            FColName = string.Empty;
            FColDataType = string.Empty;
            FParamMaxValue = string.Empty;
            FParamMinValue = string.Empty;
            FParamAvgValue = string.Empty;
            FVarialbeValueDisplay = string.Empty;
            FUIVisiable = true;
            // The error table is seeded with an empty entry for VariableValue, because
            // SetColumnError only updates keys that are already present.
            propertyErrors = new Hashtable();
            propertyErrors.Add(C_VARIABLEAVALUE, "");

        }

        public HintsVariable(string aXml)
            : this()
        {
            FillDataFromXML(aXml);
            // FillDataFromXML runs first. The table is then replaced with a fresh one holding only
            // the empty VariableValue entry.
            propertyErrors = new Hashtable();
            propertyErrors.Add(C_VARIABLEAVALUE, "");
        }


        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public string VarialbeValueDisplay
        {
            get { return FVarialbeValueDisplay; }
            set { FVarialbeValueDisplay = value; }
        }

        public bool IsUnknown
        {
            get { return FIsUnknown; }
            set
            {
                if (FIsUnknown != value)
                {
                    FIsUnknown = value;
                    NotifyPropertyChanged(C_UNKNOWN);
                }
            }
        }
        public bool IsNull
        {
            get { return FIsNull; }
            set
            {
                if (FIsNull != value)
                {
                    FIsNull = value;
                    NotifyPropertyChanged(C_NULL);
                }
            }
        }

        public bool Selected
        {
            get { return FSelected; }
            set
            {
                if (FSelected != value)
                {
                    FSelected = value;
                    NotifyPropertyChanged(C_SELECTED);
                }
            }
        }


        public bool UIVisiable
        {
            get { return FUIVisiable; }
        }

        public string VariableName
        {
            get { return FVariableName; }
            set
            {
                if (FVariableName != value)
                {
                    FVariableName = value;
                    NotifyPropertyChanged(C_VARIABLENAME);
                }
            }
        }

        /// <summary>
        /// Copies field by field with no PropertyChanged. The copy shares the same propertyErrors
        /// Hashtable, so a column error set on one object is seen by the other.
        /// </summary>
        public HintsVariable Clone()
        {
            return new HintsVariable()
            {
                FVariableName = FVariableName,
                FVariableValue = FVariableValue,
                FDataType = FDataType,
                FSelected = FSelected,
                FUIVisiable = FUIVisiable,
                FColName = FColName,
                FColDataType = FColDataType,
                FIsUnknown = FIsUnknown,
                FIsNull = FIsNull,
                FVarialbeValueDisplay = FVarialbeValueDisplay,
                FParamMaxValue = FParamMaxValue,
                FParamMinValue = FParamMinValue,
                FParamAvgValue = FParamAvgValue,
                   propertyErrors = propertyErrors,
                    FNoteError = FNoteError
            };
        }

        public string DataType
        {
            get { return FDataType; }
            set
            {
                if (FDataType != value)
                {
                    FDataType = value;
                    NotifyPropertyChanged(C_DATATYPE);
                }
            }
        }

        public string VariableValue
        {
            get { return FVariableValue; }
            set
            {
                if (FVariableValue != value)
                {
                    FVariableValue = value;
                    NotifyPropertyChanged(C_VARIABLEAVALUE);
                }
            }
        }

        public override string ToString()
        {
            StringBuilder paramName = new StringBuilder();
            if (FIsUnknown == true)
            {
                paramName.Append(VariableName);
                paramName.Append(" ");
                paramName.Append("UNKNOWN");
            }
            else if (FIsNull == true)
            {
                paramName.Append(VariableName);
                paramName.Append(" = ");
                paramName.Append("NULL");
            }
            else
            {
                paramName.Append(VariableName);
                paramName.Append(" = ");
                if ( DataType.ToUpper()== "CHAR" || DataType.ToUpper() == "VARCHAR" )
                {
                paramName.Append( TQueryHintSpace.QuotationString(VariableValue));
                }
                else if(DataType.ToUpper() == "NVARCHAR" || DataType.ToUpper() == "NCHAR")
                {
                    paramName.Append("N");
                    paramName.Append(TQueryHintSpace.QuotationString(VariableValue));
                }
                else
                {
                paramName.Append(VariableValue);
                }
            }
            return paramName.ToString();
        }
        public string HintsVariableToStrWithFormat()
        {
            StringBuilder paramName = new StringBuilder();
            if (IsUnknown == true)
            {
                paramName.Append(VariableName);
                paramName.Append(" ");
                paramName.Append("UNKNOWN");
            }
            else if (FIsNull == true)
            {
                paramName.Append(VariableName);
                paramName.Append(" = ");
                paramName.Append("NULL");
            }
            else
            {
                paramName.Append(VariableName);
                paramName.Append("=");
                paramName.Append(VarialbeValueDisplay);
            }
            return paramName.ToString();
        }

        /// <summary>
        /// Equality is by VariableName only. The argument is cast without a check: null makes the
        /// VariableName access throw NullReferenceException, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public override bool Equals(object obj)
        {
            HintsVariable tempParamItem = (HintsVariable)obj;
            if (this.VariableName == tempParamItem.VariableName)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the reference-based hash from object, not a value derived from VariableName.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Finds the first ParaHints node and reads every node after it until the reader ends. ID,
        /// Value, the column fields and the statistics go straight to fields, so they raise no
        /// PropertyChanged. ValueDataType goes through DataType and Selected through its property,
        /// and both notify on change. UIVisible sets its field directly.
        /// </summary>
        protected void FillDataFromXML(string aXml)
        {
            using (StringReader stre = new StringReader(aXml))
            {
                using (XmlReader reader = XmlReader.Create(stre))
                {
                    if (ZenmeMex.Common.TXMLOperator.gotoNode(reader, "ParaHints"))
                    {
                        do
                        {
                            reader.MoveToContent();
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name == "ParaHints")
                                {
                                    while (reader.MoveToNextAttribute())
                                    {
                                        if (reader.Name == C_SELECTED)
                                        {
                                            bool Tempvalue = false;
                                            LabXML.VagueParseBool(reader.Value,out Tempvalue,false);
                                            Selected =Tempvalue;
                                        }
                                        else if (reader.Name == "UIVisible")
                                        {
                                            bool Tempvalue = false;
                                            LabXML.VagueParseBool(reader.Value,out Tempvalue,false);
                                            FUIVisiable = Tempvalue;
                                        }
                                    }

                                }
                                else if (reader.Name == "ID")
                                {
                                    FVariableName = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "Value")
                                {
                                    FVariableValue = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "ValueDataType")
                                {
                                    DataType = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "ColumnName")
                                {
                                    FColName = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "ColumnDataType")
                                {
                                    FColDataType = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "MaxValue")
                                {
                                    FParamMaxValue = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "MinValue")
                                {
                                    FParamMinValue = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "AvgValue")
                                {
                                    FParamAvgValue = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                            }
                        }
                        while (reader.Read());
                    }
                }
            }
        }

        /// <summary>
        /// Flags are written as attributes reading True or False. Every text field becomes a child
        /// element written through LabXML.WriteAsCDataWithHTMLEncodeInElement, matching the names
        /// FillDataFromXML accepts. IsUnknown, IsNull and VarialbeValueDisplay have no XML form
        /// here, so a write-then-read cycle brings them back as false, false and empty.
        /// </summary>
        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("ParaHints");
            aWriter.WriteAttributeString(C_SELECTED, FSelected.ToString());
            aWriter.WriteAttributeString("UIVisible", FUIVisiable.ToString());
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "ID", FVariableName);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "Value", FVariableValue);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "ValueDataType", FDataType);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "ColumnName", FColName);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "ColumnDataType", FColDataType);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "MaxValue", FParamMaxValue);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "MinValue", FParamMinValue);
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "AvgValue", FParamAvgValue);
            aWriter.WriteEndElement();
        }
        #region Implement of IDataErrorInfo Interface.
        /// <summary>
        /// Returns the stored message for a column, or an empty string for any name without an
        /// entry.
        /// </summary>
        public string GetColumnError(string elem)
        {
            if (propertyErrors.ContainsKey(elem))
                return (string)propertyErrors[elem];
            else
                return "";
        }

        /// <summary>
        /// Backs IDataErrorInfo.Error. It is null until assigned, for example by ClearErrors, and
        /// assigning the current value returns early.
        /// </summary>
        public string NoteError
        {
            get
            {
                return FNoteError;
            }
            set
            {
                if (FNoteError == value)
                    return;
                FNoteError = value;
            }
        }

        /// <summary>
        /// Resets both the VariableValue error and NoteError to empty strings.
        /// </summary>
        public void ClearErrors()
        {
            SetColumnError(C_VARIABLEAVALUE, "");
            NoteError = "";
        }

        /// <summary>
        /// Only a name already in the table is updated, so any column other than VariableValue is
        /// ignored. No notification follows the change.
        /// </summary>
        public void SetColumnError(string elem, string error)
        {
            if (propertyErrors.ContainsKey(elem))
            {
                string lastError = (string)propertyErrors[elem];
                if (lastError == error)
                    return;
                propertyErrors[elem] = error;
            }
        }

        Hashtable propertyErrors = null;

        string FNoteError;

        /// <summary>
        /// These explicit IDataErrorInfo members route binding validation to NoteError and
        /// GetColumnError.
        /// </summary>
        string System.ComponentModel.IDataErrorInfo.Error
        {
            get { return NoteError; }
        }

        string System.ComponentModel.IDataErrorInfo.this[string columnName]
        {
            get { return GetColumnError(columnName); }
        }
        #endregion
    }

    /// <summary>
    /// Usage of the Factory mode: implements the product concept
    /// </summary>
    public class THintCreator : IHintCreator
    {
        /// <summary>
        /// The hint type given at construction, returned unchanged by HintType.
        /// </summary>
        HintsType FHintType;
        public THintCreator(HintsType aType)
        {
            FHintType = aType;
        }

        /// <summary>
        /// Each CreateHint overload builds a Hints with the matching constructor, then passes that
        /// same object to its own ConvertEditorByHints before returning it.
        /// </summary>
        public Hints CreateHint(String aHintName)
        {
            Hints aHints = new Hints();
            aHints.ConvertEditorByHints(aHints);
            return aHints;
        }

        public Hints CreateHint(THintType aHintType)
        {
            Hints aHints = new Hints(aHintType);
            aHints.ConvertEditorByHints(aHints);
            return aHints;
        }

        public Hints CreateHint(THintType aHintType, String aHintValue)
        {
            Hints aHints = new Hints(aHintType, aHintValue);
            aHints.ConvertEditorByHints(aHints);
            return aHints;
        }
        public Hints CreateHint(THintType aHintType, String aHintKey, String aHintValue)
        {
            Hints aHints = new Hints(aHintType, aHintKey, aHintValue);
            aHints.ConvertEditorByHints(aHints);
            return aHints;
        }
        public Hints CreateHint(THintType aHintType, int aHintPosMark, String aHintKey, String aHintValue)
        {
            Hints aHints = new Hints(aHintType, aHintPosMark, aHintKey, aHintValue);
            aHints.ConvertEditorByHints(aHints);
            return aHints;
        }
        /// <summary>
        /// Unlike the CreateHint overloads, this skips ConvertEditorByHints. It takes the name from
        /// rcString.PlanGuide_SelectHints, with a hyperlink name editor and no value editor.
        /// </summary>
        public Hints CreateDefaultHint()
        {
            Hints aHints = new Hints()
            {
                HintsName = rcString.PlanGuide_SelectHints,
                HintValueEditType = HintsEditType.None,
                HintNameEditType = HintsEditType.HyperLink
            };

            return aHints;
        }
        public HintsType HintType
        {
            get
            {
                return FHintType;
            }
        }
    }

    public class TBaseHintSpace : DataNodes<HintsType, Hints>
    {
        List<Hints> FHintList;
        /// <summary>
        /// FHintPosition starts at -1. FUIFormationHintsPostition stays 0 unless it is set or
        /// copied from another space.
        /// </summary>
        int         FHintPosition;
        int         FUIFormationHintsPostition;
        IHintCreator FHintCreator;

        /// <summary>
        /// InitializeHintCreator is virtual and is called here, so a derived override runs before
        /// the derived constructor body. That override must not rely on fields the body assigns.
        /// </summary>
        public TBaseHintSpace()
        {
            FHintList = new List<Hints>();
            FHintPosition = -1;
            FHintCreator = InitializeHintCreator();
        }

        /// <summary>
        /// Construction list
        /// </summary>
        /// <param name="aBase"></param>
        public TBaseHintSpace(TBaseHintSpace aBase)
            : this()
        {
            // The copy holds the same Hints objects as aBase, not clones. Its creator comes from
            // InitializeHintCreator rather than from aBase, and a null aBase gives an empty space.
            if (aBase != null)
            {
                foreach (Hints _Hints in aBase.FHintList)
                {
                    FHintList.Add(_Hints);
                }
                FHintPosition = aBase.FHintPosition;
                FUIFormationHintsPostition = aBase.FUIFormationHintsPostition;
            }
        }

        public int UIFormationHintsPostition
        {
            set { FUIFormationHintsPostition = value; }
            get { return FUIFormationHintsPostition; }
        }

        /// <summary>
        /// Builds a plain TBaseHintSpace even for a derived instance unless a derived class
        /// overrides this.
        /// </summary>
        public virtual TBaseHintSpace Clone()
        {
            return new TBaseHintSpace(this);
        }
    
        /// <summary>
        /// 合并TBaseHintSpace
        /// </summary>
        /// <param name="bs"></param>
		public void Merge( TBaseHintSpace bs) 
        {
			// Appends clones of bs's hints after the existing ones. It then takes bs's positions
			// and creator, replacing this object's own.
			foreach (Hints _Hints in bs.HintList) 
            {
				this.HintList.Add(_Hints.Clone());
			}
			this.HintPostion =bs.HintPostion;
			this.FUIFormationHintsPostition = bs.FUIFormationHintsPostition;
			this.FHintCreator = bs.FHintCreator;
		}

        /// <summary>
        /// Whether it contains any prompt
        /// </summary>
        /// <returns></returns>
        public bool ContainAnyHints()
        {
            // True when at least one hint is held, whatever its type.
            return FHintList.Count > 0;
        }

        public List<Hints> HintList
        {
            get
            {
                return FHintList;
            }

            set
            {
                FHintList = value;
            }
        }

        public int HintPostion
        {
            get
            {
               return FHintPosition;
            }

            set
            {
               FHintPosition = value;
            }
        }

        /// <summary>
        /// Acquiring hints of the specified type from HintList
        /// </summary>
        /// <param name="aHintType"></param>
        /// <returns></returns>
        public IEnumerable<Hints> GetHintsList(THintType aHintType)
        {
            // Filters lazily, scanning the list only while the result is enumerated. Adding or
            // removing hints during that enumeration makes List<T> throw
            // InvalidOperationException.
            foreach (Hints _Hint in FHintList)
            {															 
                if (_Hint.HintTypeAndConvertHintsName == aHintType)
                {
                    yield return _Hint;
                }
            }
        }

        /// <summary>
        /// Read the joint clause
        /// </summary>
        /// <param name="aReader"></param>
        /// <returns></returns>
        protected bool ReadFromXML(XmlReader aReader)
        {
            // Returns true for any non-element node and for a Hints element; the Hints element's
            // whole subtree is read as a string and parsed by GetHintList. It returns false only
            // for an element with another name.
            bool result = true;
            if (aReader.NodeType == XmlNodeType.Element)
            {
                if (aReader.Name == "Hints")
                {
                    GetHintList(ZenmeMex.Common.TXMLOperator.readNodeTreeString(aReader));
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Appends one hint per Hint element and keeps existing entries, so reading the same XML
        /// twice doubles the list.
        /// </summary>
        private void GetHintList(String aHintList)
        {
            using (StringReader stre = new StringReader(aHintList))
            using (XmlReader reader = XmlReader.Create(stre))
            {
                do
                {
                    reader.MoveToContent();
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "Hint")
                        {
                            // Defaults used when an attribute is absent: the htNull type, position
                            // -1 and an empty key.
                            THintType hintType = THintType.htNull;
                            int hintPosMark = -1;
                            String hintKey = String.Empty;
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name == "Name")
                                {
                                    hintType = Hints.StringToHintType(reader.Value);
                                }
                                else if (reader.Name == "HintPosMark")
                                {
                                    // Convert.ToInt32 throws FormatException for non-numeric text
                                    // and OverflowException outside the Int32 range.
                                    hintPosMark = Convert.ToInt32(reader.Value);
                                }
                                else if (reader.Name == "HintKey")
                                {
                                    hintKey = reader.Value;
                                }
                            }
                            String hintValue = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                            // The creator supplied by InitializeHintCreator turns type, position,
                            // key and value into the stored hint.
                            FHintList.Add(FHintCreator.CreateHint(hintType, hintPosMark, hintKey, hintValue));
                        }
                    }
                } while (reader.Read());
            }
        }

        /// <summary>
        /// Writes nothing in the base class; ToXML and InitHintNode are hooks that derived spaces
        /// may override.
        /// </summary>
        public virtual void ToXML(XmlWriter aWriter)
        {
        }
        public virtual IHintCreator InitializeHintCreator()
        {
            return null;
        }

        /// <summary>
        /// To initialize the hint node, empty implementation（Null Object pattern：Do nothing to avoid any side effects）
        /// </summary>
        public virtual void InitHintNode()
        {
        }

        protected override void OnVirtualTreeGetChildNodes(DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info)
        {
            // For a Hints node, the tree receives its Nodes collection as the children, as is.
            Hints tempNode = info.Node as Hints;
            info.Children = tempNode.Nodes;
        }

        protected override void OnVirtualTreeGetCellValue(DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info)
        {
            Hints tempNode = info.Node as Hints;

            // Only the HintsName and HintsValue columns are mapped; any other column leaves
            // CellData unset.
            switch (info.Column.FieldName)
            {
                case "HintsName":
                    info.CellData = tempNode.HintsName;
                    break;
                case "HintsValue":
                    info.CellData = tempNode.HintsValue;
                    break;
            }
        }

        protected override void OnVirtualTreeSetCellValue(DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info)
        {
            Hints tempNode = info.Node as Hints;

            switch (info.Column.FieldName)
            {
                case "HintsName":
                    tempNode.HintsName = (String)info.NewCellData;
                    break;
                case "HintsValue":
                    // A cleared HintsValue cell is stored as "0", and any other value is stored
                    // through ToString. A HintsName edit is cast to String.
                    if (info.NewCellData == null)
                    {
                        tempNode.HintsValue = "0";
                    }
                    else
                        tempNode.HintsValue = info.NewCellData.ToString();
                    break;
            }
        }
    }
}

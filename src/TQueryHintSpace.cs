/*
 * Holds the query-level hint settings of a SQL statement (query hints, the OPTIMIZE FOR variable
 * list and one TTableHintSpace per table reference) and turns them into an OPTION (...) clause or
 * XML. FillDataFromXML and ToXML mirror each other: the ParaHintsList and TableHintsList sections
 * go to helpers that build HintsVariable and TTableHintSpace objects, and other elements go to the
 * base class's ReadFromXML. InitHintNode then marks the variables and indexes named by the stored
 * hints as selected. MergeVaribleList copies a user's choices back onto the variable list.
 * ToString renders the base HintList, expands OPTIMIZE FOR groups through GetParameterStringValue,
 * and appends each table's ToQueryHintsString output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;
using System.IO;
using ZenmeMex.SQLSvr.Common;
using DevExpress.XtraPrinting;
using ActiproSoftware.SyntaxEditor;
using ZenmeMex.SQLSvr.Domain.Common;
using System.ComponentModel;
namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Query-level hint space whose equality depends on HintPostion alone, so two instances at the
    /// same position compare equal whatever hints they hold.
    /// </summary>
    public class TQueryHintSpace : TBaseHintSpace
    {
        public TQueryHintSpace()
            : base()
        {
            FVariableList = new BindingList<HintsVariable>();
            FTableHintsList = new BindingList<TTableHintSpace>();
        }

        /// <summary>
        /// Copy constructor that puts the source's variable and table entries themselves into fresh
        /// lists, unlike Clone, which adds item.Clone() results; a null source gives empty lists.
        /// </summary>
        public TQueryHintSpace(TQueryHintSpace aHintSpace)
            : base(aHintSpace)
        {
            FVariableList = new BindingList<HintsVariable>();
            FTableHintsList = new BindingList<TTableHintSpace>();
            if (aHintSpace != null)
            {
                foreach (HintsVariable vVar in aHintSpace.FVariableList)
                {
                    FVariableList.Add(vVar);
                }
                foreach (TTableHintSpace vTableHints in aHintSpace.FTableHintsList)
                {
                    FTableHintsList.Add(vTableHints);
                }
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first so both lists exist before FillDataFromXML
        /// appends parsed items to them.
        /// </summary>
        public TQueryHintSpace(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }

        private BindingList<HintsVariable> FVariableList;
        private BindingList<TTableHintSpace> FTableHintsList;

        /// <summary>
        /// Returns true as soon as one table entry reports ContainAnyHints, and false for an empty
        /// TableHintsList.
        /// </summary>
        public bool ContainTableHints()
        {
            bool vRetValue = false;
            for (int i = 0; i < this.TableHintsList.Count; i++)
            {
                if (this.TableHintsList[i].ContainAnyHints() == true)
                {
                    vRetValue = true; break;
                }
            }
            return vRetValue;
        }

        /// <summary>
        /// Restores selection state after loading: each OPTIMIZE FOR hint whose HintsKey names a
        /// known variable selects it, and each index hint of every table selects the matching
        /// index.
        /// </summary>
        public override void InitHintNode()
        { 
            //init OptimizeFor
            HintsVariable vHintsVariable;
            List<Hints> vHintsList = new List<Hints>(GetHintsList(THintType.htOptimizeFor));
            foreach (Hints vHints in vHintsList)
            {
                vHintsVariable = FindHintVariable(vHints.HintsKey);
                if (vHintsVariable != null)
                {
                    vHintsVariable.Selected = true;
                    // The two sentinel values map to the UNKNOWN and NULL forms; each branch
                    // clears the other flag so at most one of IsUnknown and IsNull ends up set.
                    if (vHints.HintsValue == "__QST__OPTIMIZE__FOR__UNKNOWN__")
                    {
                        vHintsVariable.IsUnknown = true;
                        vHintsVariable.IsNull = false;
                        vHintsVariable.VariableValue = "UNKNOWN";
                        vHintsVariable.VarialbeValueDisplay = "UNKNOWN";
                    }
                    else if (vHints.HintsValue == "__QST__OPTIMIZE__FOR__NULL__")
                    {
                        vHintsVariable.IsUnknown = false;
                        vHintsVariable.IsNull = true;
                        vHintsVariable.VariableValue = "NULL";
                        vHintsVariable.VarialbeValueDisplay = "NULL";
                    }
                    else if (vHints.HintsValue != rcString.C_ClickAddVariable)
                    {
                        vHintsVariable.VariableValue = vHints.HintsValue;
                        vHintsVariable.VarialbeValueDisplay = vHints.HintsValue;
                    }
                }

            }

            //init index
            HintsIndex vIndex;
            foreach (TTableHintSpace vTSP in TableHintsList)
            {
                vHintsList = new List<Hints>(vTSP.GetHintsList(THintType.htIndex));

                foreach (Hints vHints in vHintsList)
                {
                    // Index hints carry the index name in HintsValue, and FindHintsIndex accepts
                    // it plain or bracketed.
                    vIndex = vTSP.FindHintsIndex(vHints.HintsValue);
                    if (vIndex != null)
                    {
                        vIndex.Selected = true;
                    }
                }
            }



        }

        /// <summary>
        /// Merge copies the base state, then each variable and table entry is added as its own
        /// Clone() result rather than as the item itself, as the copy constructor does.
        /// </summary>
        public override TBaseHintSpace Clone()
        {
            TQueryHintSpace vRetValue = new TQueryHintSpace();
            vRetValue.Merge(this);
            foreach (HintsVariable item in this.FVariableList)
            {
                vRetValue.VariableList.Add(item.Clone());
            }

            foreach (TTableHintSpace item in this.FTableHintsList)
            {
                vRetValue.TableHintsList.Add((TTableHintSpace)item.Clone());
            }
            return vRetValue;
        }

        public void MergeVaribleList(BindingList<HintsVariable> aSelectVariable)
        {
            foreach (HintsVariable vVar in VariableList)
            {
                vVar.Selected = false;
                vVar.IsNull = false;
                vVar.IsUnknown = false;
                vVar.VariableValue = string.Empty;
                vVar.VarialbeValueDisplay = string.Empty;
            }
            foreach (HintsVariable vSrcVar in VariableList)
            {
                foreach (HintsVariable vDesIndex in aSelectVariable)
                {
                    if (vSrcVar.VariableName == vDesIndex.VariableName)
                    {
                        vSrcVar.Selected = true;
                        vSrcVar.IsNull = vDesIndex.IsNull;
                        vSrcVar.IsUnknown = vDesIndex.IsUnknown;
                        vSrcVar.VariableValue = vDesIndex.VariableValue;
                        vSrcVar.VarialbeValueDisplay = vDesIndex.VarialbeValueDisplay;
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// The setters replace the list instance, so serialization, ToString and the lookups all
        /// read whatever list was set last.
        /// </summary>
        public BindingList<TTableHintSpace> TableHintsList
        {
            get { return FTableHintsList; }
            set { FTableHintsList = value; }
        }
        public BindingList<HintsVariable> VariableList
        {
            get { return FVariableList; }
            set { FVariableList = value; }
        }

        /// <summary>
        /// Only HintPostion is compared; hints, variables and tables are ignored. Any object that
        /// is not a TQueryHintSpace, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            TQueryHintSpace queryhints = obj as TQueryHintSpace;

            if (queryhints == null)
                return false;
            if (this.HintPostion == queryhints.HintPostion)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Finds the first table entry equal to ts, which TTableHintSpace.Equals decides by
        /// HintPostion, and hands it ts's HintList; nothing changes if no entry matches.
        /// </summary>
        public void UpdateTableHintsHintsObject(TTableHintSpace ts)
        {
            foreach(TTableHintSpace ths in TableHintsList)
            {
                if(ths.Equals(ts))
                {
                    ths.HintList= ts.HintList;
                    break;
                }
            }

        }

        /// <summary>
        /// Linear lookup by exact VariableName that returns the first match when names repeat and
        /// null when none matches.
        /// </summary>
        public HintsVariable GetHintsVariable(string aVariableName)
        {
            foreach (HintsVariable item in this.FVariableList)
            {
                if (item.VariableName == aVariableName)
                {
                    return item;
                }
            }
            return null;
        }

        public string GetParameterStringValue(out BindingList<HintsVariable> hintsVarList, List<Hints> aSelectHints)
        {
         
            StringBuilder vSB = new StringBuilder(); 
            hintsVarList = new BindingList<HintsVariable>();

            HintsVariable vHintsVar;
            string vHintsValue;
            HintsVariable vhVariable;
          
            foreach (Hints item in aSelectHints)
            {
                vHintsVar = new HintsVariable();
                if (vSB.Length != 0)
                {
                    vSB.Append(", ");
                }
                vSB.Append(item.HintsKey);
                vHintsVar.VariableName = item.HintsKey;
                vHintsVar.Selected = true;
                if (item.HintsValue == "__QST__OPTIMIZE__FOR__UNKNOWN__")
                {

                    vSB.Append(" ");
                    vSB.Append("UNKNOWN");
                    vHintsVar.IsUnknown = true;
                    vHintsVar.VariableValue = "UNKNOWN";
                    vHintsVar.VarialbeValueDisplay = "UNKNOWN";
                }
                else if (item.HintsValue == "__QST__OPTIMIZE__FOR__NULL__")
                {

                    vSB.Append(" = ");
                    vSB.Append("NULL");
                    vHintsVar.IsNull = true;
                    vHintsVar.VariableValue = "NULL";
                    vHintsVar.VarialbeValueDisplay = "NULL";
                }
                else
                {
                    vSB.Append(" = ");
                    vHintsValue = string.Empty;

                    // The declared variable's DataType decides the quoting; a hint whose key
                    // matches no variable has its value appended unquoted.
                    vhVariable = GetHintsVariable(item.HintsKey);
                    // A value equal to rcString.C_ClickAddVariable counts as no value, so
                    // vHintsValue stays empty and that empty value is what gets quoted or
                    // appended.
                    if (item.HintsValue != rcString.C_ClickAddVariable)
                    {
                       vHintsValue = item.HintsValue;
                        vHintsVar.VariableValue = item.HintsValue;
                        vHintsVar.VarialbeValueDisplay = item.HintsValue;
                    }

                    if (vhVariable != null)
                    {
                        // CHAR and VARCHAR values are wrapped through QuotationString, and
                        // NVARCHAR and NCHAR values get an N prefix before the quotes. The match
                        // ignores case because of ToUpper, so nvarchar and NVARCHAR behave alike.
                        if (vhVariable.DataType.ToUpper() == "CHAR" || vhVariable.DataType.ToUpper() == "VARCHAR")
                        {
                            vSB.Append(TQueryHintSpace.QuotationString(vHintsValue));
                        }
                        else if (vhVariable.DataType.ToUpper() == "NVARCHAR" || vhVariable.DataType.ToUpper() == "NCHAR")
                        {
                            vSB.Append("N");
                            vSB.Append(TQueryHintSpace.QuotationString(vHintsValue));
                        }
                        else
                        {
                            vSB.Append(vHintsValue);
                        }
                    }
                    else
                    {
                        vSB.Append(vHintsValue);
                    }
                }
                hintsVarList.Add(vHintsVar);
            }
            return vSB.ToString();
        }

        /// <summary>
        /// Renders every OPTIMIZE FOR hint of the base HintList as one list, with no grouping.
        /// </summary>
        public string GetParameterStringValue(out BindingList<HintsVariable> hintsVarList)
        {
            List<Hints> selected = new List<Hints>(); 
            List<Hints> vHintsList = new List<Hints>(GetHintsList(THintType.htOptimizeFor));
            foreach (Hints item in vHintsList)
            {
                selected.Add(item);
            }
            return GetParameterStringValue(out hintsVarList,selected);
        }

        /// <summary>
        /// Parses XML in the shape ToXML writes. Nothing is read unless TXMLOperator.gotoNode finds
        /// a QueryHints element; from there each element is dispatched by name until the reader
        /// runs out. Parsed variables and tables are appended to the existing lists, not put in
        /// their place.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            XmlReader vReader = null;
            StringReader strrdr = null;
            strrdr = new StringReader(aXML);


            try
            {
                vReader = XmlReader.Create(strrdr);
                if (TXMLOperator.gotoNode(vReader, "QueryHints"))
                {
                    do
                    {
                        // MoveToContent skips whitespace and comment nodes so the element checks
                        // see the next content node.
                        vReader.MoveToContent();
                        if (vReader.NodeType == XmlNodeType.Element)
                        {

                            if (vReader.Name == "QueryHints")
                            {

                                while (vReader.MoveToNextAttribute())
                                {
                                    if (vReader.Name == "HintPosition")
                                    {
                                        // A non-numeric HintPosition makes Convert.ToInt32 throw;
                                        // the value is also copied into UIFormationHintsPostition.
                                        this.HintPostion = Convert.ToInt32(vReader.Value);
                                        UIFormationHintsPostition = this.HintPostion;
                                    }

                                }
                            }
                            else if (vReader.Name == "ParaHintsList")
                            {
                                GetBindVariables(TXMLOperator.readNodeTreeString(vReader));
                            }

                            else if (vReader.Name == "TableHintsList")
                            {
                                GetTableHintsList(TXMLOperator.readNodeTreeString(vReader));
                            }
                            else
                            {
                                // Any other element, including the Hints section, goes to the base
                                // class's ReadFromXML.
                                ReadFromXML(vReader);
                            }
                        }
                    } while (vReader.Read());
                }
            }
            finally
            {
                // Both readers are closed even when parsing throws.
                if (vReader != null)
                {
                    vReader.Close();
                }
                if (strrdr != null)
                {
                    strrdr.Close();
                }
            }

        }

        public override IHintCreator InitializeHintCreator()
        {
            return new THintCreator(HintsType.QueryHints);
        }

        /// <summary>
        /// Produces 'OPTION (query hints, table hints)', or an empty string when neither part has
        /// content. Query hints come from HintList in order. The first OPTIMIZE FOR hint expands
        /// into one entry per group returned by PGXML.HintGroupVariable, joined with ', '. Later
        /// OPTIMIZE FOR hints add nothing because vOptimizeForProCessed is then set.
        /// </summary>
        public override string ToString()
        {
            bool vOptimizeForProCessed = false;
            StringBuilder vSB = new StringBuilder();
            StringBuilder vSBTableHints = new StringBuilder();
            StringBuilder vSBOFValue = new StringBuilder();
            StringBuilder vHPValue = new StringBuilder (); 
            string vRetValue;
            if (ContainAnyHints())
            {
                string strHintsValue;

                BindingList<HintsVariable> vHintsVarList;

                foreach (Hints item in HintList)
                {
                    strHintsValue = string.Empty;
                    if (item.HintTypeAndConvertHintsName == THintType.htOptimizeFor)
                    {
                        if (!vOptimizeForProCessed)
                        {
                            foreach (var list in PGXML.HintGroupVariable(this).Values)
                            {
                                // The builder is reused across groups, so it is emptied before
                                // each one.
                                vSBOFValue.Remove(0, vSBOFValue.Length);
                                vSBOFValue.Append(Hints.HintToString(THintType.htOptimizeFor));
                                vSBOFValue.Append(" (");
                                // The variable list output is discarded here; only the rendered
                                // text is used.
                                string vValue = GetParameterStringValue(out vHintsVarList, list);
                                vSBOFValue.Append(vValue);
                                vSBOFValue.Append(")");
                                if (!string.IsNullOrEmpty(strHintsValue))
                                {
                                    strHintsValue = strHintsValue + ", " + vSBOFValue.ToString();
                                }
                                else
                                {
                                    strHintsValue = vSBOFValue.ToString();
                                }
                            }
                            vOptimizeForProCessed = true;
                        }
                    }
                    else
                    {
                        // Other hint types render through Hints.ToString; empty results are
                        // skipped so no stray separator appears.
                        strHintsValue = item.ToString();
                    }
                    if (!string.IsNullOrEmpty(strHintsValue))
                    {
                        if (vSB.Length != 0)
                        {
                            vSB.Append(", ");
                        }
                        vSB.Append(strHintsValue);
                    }
                }
            }
            {
                // Table entries contribute their TABLE HINT text even when this space has no query
                // hints of its own.
                if (this.TableHintsList.Count > 0)
                {
                    for (int ithsCnt = 0; ithsCnt < this.TableHintsList.Count; ithsCnt++)
                    {
                        string vValue = this.TableHintsList[ithsCnt].ToQueryHintsString();
                        if (!string.IsNullOrEmpty(vValue))
                        {
                            if (vSBTableHints.Length != 0)
                            {
                                vSBTableHints.Append(", ");
                            }
                            vSBTableHints.Append(vValue);
                        }
                    }
                }

                // Example: query text Q and table text T give 'OPTION (Q, T)', T alone gives
                // 'OPTION (T)', and neither gives an empty string.
                if (!string.IsNullOrEmpty(vSBTableHints.ToString()) || !string.IsNullOrEmpty(vSB.ToString()))
                {
                    vHPValue.Append("OPTION (");
                    vHPValue.Append(vSB.ToString());
                    if (!string.IsNullOrEmpty(vSBTableHints.ToString()))
                    {
                        if (!string.IsNullOrEmpty(vSB.ToString()))
                        {
                            vHPValue.Append(", ");
                        }
                        vHPValue.Append(vSBTableHints.ToString());
                    }
                    vHPValue.Append(")");
                }
                vRetValue = vHPValue.ToString();
                return vRetValue;
            }
        }

        
        /// <summary>
        /// Each ParaHints element in the ParaHintsList subtree becomes a HintsVariable built from
        /// its own XML and is appended to FVariableList in document order.
        /// </summary>
        private void GetBindVariables(string aXML)
        {
            XmlReader vReader = null;
            StringReader strrdr = null;
            strrdr = new StringReader(aXML);


            try
            {
                vReader = XmlReader.Create(strrdr);
                do
                {
                    vReader.MoveToContent();

                    if (vReader.NodeType == XmlNodeType.Element)
                    {

                        if (vReader.Name == "ParaHints")
                        {
                            string vXML = TXMLOperator.readNodeTreeString(vReader);
                            HintsVariable vBind = new HintsVariable(vXML);
                            FVariableList.Add(vBind);
                        }
                    }
                } while (vReader.Read());
            }
            finally
            {
                if (vReader != null)
                {
                    vReader.Close();
                }
                if (strrdr != null)
                {
                    strrdr.Close();
                }
            }
        }

        /// <summary>
        /// Each TableHints element in the TableHintsList subtree becomes a TTableHintSpace built
        /// from its own XML and is appended in document order.
        /// </summary>
        private void GetTableHintsList(string aXML)
        {
            XmlReader vReader = null;
            StringReader strrdr = null;
            strrdr = new StringReader(aXML);


            try
            {
                vReader = XmlReader.Create(strrdr);
                do
                {
                    vReader.MoveToContent();

                    if (vReader.NodeType == XmlNodeType.Element)
                    {
                        if (vReader.Name == "TableHints")
                        {
                            string vXML = TXMLOperator.readNodeTreeString(vReader);
                            TTableHintSpace vTableHints = new TTableHintSpace(vXML);
                            FTableHintsList.Add(vTableHints);
                        }
                    }
                } while (vReader.Read());
            }
            finally
            {
                if (vReader != null)
                {
                    vReader.Close();
                }
                if (strrdr != null)
                {
                    strrdr.Close();
                }
            }
        }

        /// <summary>
        /// Performs the same exact-name lookup as GetHintsVariable and is used by InitHintNode.
        /// </summary>
        private HintsVariable FindHintVariable(string strKey)
        {
            foreach (HintsVariable it in FVariableList)
            {
                if (it.VariableName == strKey)
                {
                    return it;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a QueryHints element holding the HintPosition attribute, then the base class
        /// output, then the Hints, TableHintsList and ParaHintsList sections that FillDataFromXML
        /// reads back. Child objects write their own elements inside each wrapper.
        /// </summary>
        public override void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("QueryHints");
            aWriter.WriteAttributeString("HintPosition", this.HintPostion.ToString());
            base.ToXML(aWriter);
            aWriter.WriteStartElement("Hints");
            foreach (Hints vHints in HintList)
            {
                vHints.ToXML(aWriter);
            }
            aWriter.WriteEndElement();
            aWriter.WriteStartElement("TableHintsList");
            foreach (TTableHintSpace vTableHint in FTableHintsList)
            {
                vTableHint.ToXML(aWriter);
            }
            aWriter.WriteEndElement();
            aWriter.WriteStartElement("ParaHintsList");
            foreach (HintsVariable item in FVariableList)
            {
                item.ToXML(aWriter);
            }
            aWriter.WriteEndElement();
            aWriter.WriteEndElement();
        }

        /// <summary>
        /// Wraps the value, after escaping by TDBAccessHelper.QuotationString, in single quotes to
        /// form a string literal.
        /// </summary>
        public static string QuotationString(string strValue)
        {
            return "'" + TDBAccessHelper.QuotationString(strValue) + "'";
        }

        /// <summary>
        /// Trim removes every leading and trailing single quote, not just one pair, before
        /// TDBAccessHelper unescapes the rest. For example, ''ab'' and 'ab' both reach the helper
        /// as ab.
        /// </summary>
        public static string UnQuotationString(string strValue)
        {
            return TDBAccessHelper.unQuotationString(strValue.Trim('\''));
        }

        /// <summary>
        /// Reverses the quoting GetParameterStringValue applies, choosing by data type while
        /// ignoring case. For NVARCHAR and NCHAR, TrimStart drops all leading N characters first,
        /// so N'x' reaches UnQuotationString as 'x'. Other types pass through unchanged.
        /// </summary>
        public static string UnEncodeOptimizeForValue(string aDataType,string aVariableValue)
        {
            if (aDataType.ToUpper() == "CHAR" || aDataType.ToUpper() == "VARCHAR")
            {
                return UnQuotationString(aVariableValue);
            }
            else if (aDataType.ToUpper() == "NVARCHAR" || aDataType.ToUpper() == "NCHAR")
            {
                return UnQuotationString(aVariableValue.TrimStart( 'N'));
            }
            else
            {
                return aVariableValue;
            }
        }

        /// <summary>
        /// Looks up the variable's declared type; an unknown name returns the value exactly as
        /// given.
        /// </summary>
        public string RetrieveOptimizeForValue(string aVaraibleName, string aVariableValue)
        {
            HintsVariable vHintsVariable = GetHintsVariable(aVaraibleName);
            if (vHintsVariable != null)
            {
               return UnEncodeOptimizeForValue (vHintsVariable.DataType,aVariableValue);
            }
            else
            {
                return aVariableValue;
            }
        }

    }
}

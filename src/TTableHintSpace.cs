/*
 * Holds the hints for one table reference: database, schema, name, alias, internal alias, segment
 * size, alias type and a list of candidate indexes, on top of the base hint list. ToXML and
 * FillDataFromXML round-trip a TableHints element, and IndexHints children are turned into
 * HintsIndex objects. InitHintNode and MergeIndexList keep each index's Selected flag in line with
 * the stored index hints or a user's choice. ToString renders the hints as a WITH (...) table
 * clause, and ToQueryHintsString renders them as a TABLE HINT (name, ...) entry that
 * TQueryHintSpace places in its OPTION clause; both expand index hints in groups through PGXML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZenmeMex.SQLSvr.Domain.Common;

using ZenmeMex.Common;
using System.IO;
using System.Text;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using System.ComponentModel;
namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// IComparable orders entries by UIFormationHintsPostition, while Equals compares HintPostion.
    /// </summary>
    public class TTableHintSpace : TBaseHintSpace,IComparable
    {
        public TTableHintSpace()
            : base()
        {
            this.FDatabase = string.Empty;
            this.FSchema = string.Empty;
            this.FTableName = string.Empty;
            this.FTableAlias = string.Empty;
            this.FInteralID = string.Empty;
            // A segment size of -1 is the default; it is written to XML as is when no SegmentSize
            // attribute was read.
            this.FSegmentSize = -1;
            this.FTableAliasType = TableAliasType.taNil;
            this.FIndexList = new BindingList<HintsIndex>();
        }

        /// <summary>
        /// Copies the name fields, the segment size and the source's index objects themselves; the
        /// alias type is not copied and stays taNil. A null source leaves every default in place.
        /// </summary>
        public TTableHintSpace(TTableHintSpace aTableHint)
            : base(aTableHint)
        {
            this.FDatabase = string.Empty;
            this.FSchema = string.Empty;
            this.FTableName = string.Empty;
            this.FTableAlias = string.Empty;
            this.FInteralID = string.Empty;
            this.FSegmentSize = -1;
            this.FTableAliasType = TableAliasType.taNil;
            this.FIndexList = new BindingList<HintsIndex>();
            if (aTableHint != null)
            {
                this.FDatabase = aTableHint.FDatabase;
                this.FSchema = aTableHint.FSchema;
                this.FTableName = aTableHint.FTableName;
                this.FTableAlias = aTableHint.FTableAlias;
                this.FInteralID = aTableHint.FInteralID;
                this.FSegmentSize = aTableHint.FSegmentSize;
                foreach (HintsIndex vIndex in aTableHint.FIndexList)
                {
                    this.FIndexList.Add(vIndex);
                }
               
            }
        }

        #region "create clone"

        /// <summary>
        /// Unlike the copy constructor, Clone also copies the alias type and fills IndexList with
        /// index clones through CopyIndexes, while Merge brings over the base state.
        /// </summary>
        public override TBaseHintSpace Clone()
        {
            TTableHintSpace vRet = new TTableHintSpace();
            vRet.Merge(this);
            vRet.FDatabase = this.FDatabase;
            vRet.FSchema = this.FSchema;
            vRet.FTableName = this.FTableName;
            vRet.FTableAlias = this.TableAlias;
            vRet.FInteralID = this.FInteralID;
            vRet.FSegmentSize = this.FSegmentSize;
            vRet.FTableAliasType = this.TableAliasType;
            vRet.CopyIndexes(this);
            return vRet;
        }

        #endregion

        /// <summary>
        /// Chains to the parameterless constructor so every field has its default and FIndexList
        /// exists before FillDataFromXML appends to it.
        /// </summary>
        public TTableHintSpace(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }
        private string FDatabase;
        private string FSchema;
        private string FTableName;
        private string FTableAlias;
        private string FInteralID;
        /// <summary>
        /// Stored as a long and parsed with Convert.ToInt64.
        /// </summary>
        private long FSegmentSize;
        private TableAliasType FTableAliasType;
        private BindingList<HintsIndex> FIndexList;

       /// <summary>
       /// Replacing the list changes what FindHintsIndex, MergeIndexList, ToXML and InitHintNode
       /// see.
       /// </summary>
       public BindingList<HintsIndex> IndexList
        {
            get { return FIndexList; }
            set { FIndexList = value; }
        }

        public string TableAlias
        {
            get { return FTableAlias; }
        }

        public TableAliasType TableAliasType
        {
            get { return FTableAliasType; }
        }


        public string TableName
        {
            get
            {
                return FTableName;
            }
        }

        
        /// <summary>
        /// Marks as selected each index whose name matches an index hint's HintsValue. Hints naming
        /// unknown indexes are ignored, and no flag is cleared first.
        /// </summary>
        public override void InitHintNode()
        { 
            //init index
            HintsIndex vIndex;
            List<Hints> vHintsList = new List<Hints>(GetHintsList(THintType.htIndex));
            foreach (Hints vHints in vHintsList)
            {
                vIndex = FindHintsIndex(vHints.HintsValue);
                if (vIndex != null)
                {
                    vIndex.Selected = true;
                }
            }
                   
        }

        /// <summary>
        /// Resets every Selected flag, then selects each own index whose IndexName exactly equals
        /// one in aIndexList. Example: own indexes IX1 and IX2 with input [IX2, IX9] leave only IX2
        /// selected, and IX9 is ignored.
        /// </summary>
        public void MergeIndexList(BindingList<HintsIndex> aIndexList)
        {
            foreach (HintsIndex vIndex in IndexList)
            {
                vIndex.Selected = false;
            }
            foreach (HintsIndex vSrcIndex in aIndexList)
            {
                foreach (HintsIndex vDesIndex in IndexList)
                {
                    if (vDesIndex.IndexName == vSrcIndex.IndexName)
                    {
                        vDesIndex.Selected = true;
                        break;
                    }
                }
            }
        }

       /// <summary>
       /// Equal only to another TTableHintSpace with the same HintPostion; names, alias and hints
       /// are not compared. TQueryHintSpace.UpdateTableHintsHintsObject finds its target through
       /// this.
       /// </summary>
       public override bool Equals(object obj)
        {
           TTableHintSpace vOther = obj as TTableHintSpace;
           if (vOther == null)
               return false;
           if (this.HintPostion == vOther.HintPostion)
               return true;
           else
               return false;
        }

       /// <summary>
       /// Appends a Clone of each index in aThs without clearing this list first.
       /// </summary>
       public void CopyIndexes(TTableHintSpace aThs)
       {
           foreach (HintsIndex vIndex in aThs.IndexList)
           {
               this.IndexList.Add(vIndex.Clone());
           }
       }

       /// <summary>
       /// Writes a TableHints element with HintPosition, SegmentSize and TableAliasType attributes,
       /// then the five name fields as CDATA child elements through LabXML, then the Hints and
       /// IndexHintsList sections; FillDataFromXML reads the same names back.
       /// </summary>
       public override void ToXML(XmlWriter aWriter)
       {
           aWriter.WriteStartElement("TableHints");
           aWriter.WriteAttributeString("HintPosition", this.HintPostion.ToString());
           aWriter.WriteAttributeString("SegmentSize", this.FSegmentSize.ToString());
           aWriter.WriteAttributeString("TableAliasType", PGXML.TableAliasTypeToString(FTableAliasType));
           LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "Database", FDatabase);
           LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "Schema", FSchema);
           LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "TableName", FTableName);
           LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "TableAlias", FTableAlias);
           LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "InternalAlias", FInteralID);
          aWriter.WriteStartElement("Hints");
          foreach (Hints vHints in HintList)
          {
              vHints.ToXML(aWriter);
          }
          aWriter.WriteEndElement();
           aWriter.WriteStartElement("IndexHintsList");
           foreach (HintsIndex vIndex in FIndexList)
           {
               vIndex.ToXML(aWriter);
           }
           aWriter.WriteEndElement();
           aWriter.WriteEndElement();
       }

       /// <summary>
       /// Reads the TableHints attributes and named child elements in one pass. Each IndexHints
       /// subtree becomes a HintsIndex appended to FIndexList, and any element not named here goes
       /// to the base ReadFromXML. A non-numeric HintPosition or SegmentSize makes the Convert
       /// calls throw.
       /// </summary>
       public void FillDataFromXML(string aXML)
       {
           XmlReader vReader = null;
           StringReader strrdr = null;
           strrdr = new StringReader(aXML);
           try
           {
               vReader = XmlReader.Create(strrdr);
               do
               {
                   // MoveToContent skips non-content nodes so the name checks see the next
                   // element.
                   vReader.MoveToContent();
                   if (vReader.NodeType == XmlNodeType.Element)
                   {
                       if (vReader.Name == "TableHints")
                       {
                           while (vReader.MoveToNextAttribute())
                           {
                               if (vReader.Name == "HintPosition")
                               {
                                   // The position also seeds UIFormationHintsPostition, which
                                   // CompareTo orders by.
                                   this.HintPostion = Convert.ToInt32(vReader.Value);
                                   UIFormationHintsPostition = this.HintPostion;
                               }
                               else if (vReader.Name == "SegmentSize")
                               {
                                   this.FSegmentSize = Convert.ToInt64(vReader.Value);
                               }
                               else if (vReader.Name == "TableAliasType")
                               {
                                   this.FTableAliasType = PGXML.StringToTableAliasType(vReader.Value);
                               }
                           }
                       }
                       else if (vReader.Name == "Database")
                       {
                           this.FDatabase = TXMLOperator.readNodeValue(vReader);
                       }
                       else if (vReader.Name == "Schema")
                       {
                           this.FSchema = TXMLOperator.readNodeValue(vReader);
                       }
                       else if (vReader.Name == "TableAlias")
                       {
                           this.FTableAlias = TXMLOperator.readNodeValue(vReader);
                       }
                       else if (vReader.Name == "TableName")
                       {
                           FTableName = TXMLOperator.readNodeValue(vReader);
                       }
                       else if (vReader.Name == "InternalAlias")
                       {
                           FInteralID = TXMLOperator.readNodeValue(vReader);
                       }
                       else if (vReader.Name == "IndexHints")
                       {
                           string vXML = TXMLOperator.readNodeTreeString(vReader);
                           HintsIndex vIndex = new HintsIndex(vXML);
                           this.FIndexList.Add(vIndex);
                       }
                       else
                       {
                           ReadFromXML(vReader);
                       }
                   }
               } while (vReader.Read());
           }
           finally
           {
               // Both readers are closed even if parsing throws.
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
       /// Builds the WITH (...) clause for this table, or an empty string when no hint produces
       /// text. Index hints whose value is neither sentinel are rendered all together at the first
       /// such hint: each group from PGXML.HintsGroupHintsIndex becomes the htIndex hint name
       /// followed by that group's index list in parentheses, and later such hints add nothing.
       /// Index hints holding a sentinel value render through their own ToString.
       /// </summary>
       public override string ToString()
       {
           bool vIndexHintsProCessed = false;
           StringBuilder vSB = new StringBuilder();
           StringBuilder vIndexSB = new StringBuilder();
           StringBuilder vFSSB = new StringBuilder();
           string vRetValue;
           if (ContainAnyHints())
           {
               string strHintsValue;

               BindingList<HintsIndex> vIndexList;
               foreach (Hints item in HintList)
               {
                   strHintsValue = string.Empty;
                   if (item.HintTypeAndConvertHintsName == THintType.htIndex)
                   {
                       if (item.HintsValue != "__QST__INDEX__0__" && item.HintsValue != "__QST__INDEX__1__")
                       {
                           if (!vIndexHintsProCessed)
                           {
                              foreach(List<Hints> list in PGXML.HintsGroupHintsIndex(this).Values)
                               {
                                   vIndexSB.Remove(0, vIndexSB.Length);
                                   vIndexSB.Append(Hints.HintToString(THintType.htIndex));
                                   vIndexSB.Append(" (");
                                   string vValue = PGXML.GetIndexStringValue(list, out vIndexList);
                                   vIndexSB.Append(vValue);
                                   vIndexSB.Append(")");
                                   if (!string.IsNullOrEmpty(strHintsValue))
                                   {
                                       strHintsValue = strHintsValue + ", " + vIndexSB.ToString();
                                   }
                                   else
                                   {
                                       strHintsValue = vIndexSB.ToString();
                                   }
                               }
                               vIndexHintsProCessed = true;
                           }
                       }
                       else
                       {
                           strHintsValue = item.ToString();
                       }

                   }
                   else if (item.HintTypeAndConvertHintsName == THintType.htForceSeek)
                   {
                       if (string.IsNullOrEmpty(item.HintsValue))
                       {
                           strHintsValue = item.ToString();
                       }
                       else
                       {
                           vFSSB = new StringBuilder();
                           vFSSB.Append(Hints.HintToString(THintType.htForceSeek));
                           vFSSB.Append(" (");
                           vFSSB.Append(item.HintsKey.BracketString());
                           vFSSB.Append(" (");
                           vFSSB.Append(PGXML.BrackColumn(item.FSelectColumn));
                           vFSSB.Append(")");
                           vFSSB.Append(")");
                           strHintsValue = vFSSB.ToString();
                       }
                   }
                   else
                   {
                       strHintsValue = item.ToString();
                   }


                   // The first non-empty entry opens 'WITH (' and later ones are preceded by ', ';
                   // the closing parenthesis is added only if something was opened. Example:
                   // entries A and B give 'WITH (A, B)'.
                   if (!string.IsNullOrEmpty(strHintsValue))
                   {
                       if (vSB.Length == 0)
                       {
                           vSB.Append("WITH (");
                       }
                       else
                       {
                           vSB.Append(", ");
                       }
                       vSB.Append(strHintsValue);
                   } 
               }
               if (vSB.Length > 0)
               {
                   vSB.Append(")");
               }
           }
           vRetValue = vSB.ToString();
           return vRetValue;
       }

        /// <summary>
        /// Chooses the display name from TableAliasType: taDatabase gives database.schema.table,
        /// taSchema gives schema.table, taName gives the table name, and taNil and taAlias give the
        /// alias. Example: taSchema with schema dbo and table Orders gives dbo.Orders. Any other
        /// value yields an empty string.
        /// </summary>
        public string GetUIDisplayTableName()
        {
             StringBuilder vSB = new StringBuilder();
            switch(this.TableAliasType)
            {
                case TableAliasType.taDatabase:
                    vSB.Append(this.FDatabase);
                    vSB.Append(".");
                    vSB.Append(this.FSchema);
                    vSB.Append(".");
                    vSB.Append(this.TableName);
                    break;

                case TableAliasType.taSchema:
                    vSB.Append(this.FSchema);
                    vSB.Append(".");
                    vSB.Append(this.TableName);
                    break;
                case TableAliasType.taName:
                    vSB.Append(this.TableName);
                    break;
                case TableAliasType.taNil:
                case TableAliasType.taAlias:
                    vSB.Append(this.TableAlias);
                    break;                        
            }
            return vSB.ToString();

        }

        /// <summary>
        /// Renders the same entries as ToString but wraps them as 'TABLE HINT (' +
        /// GetUIDisplayTableName() + ', ' + entries + ')' for use inside the query's OPTION clause.
        /// It returns an empty string when no entry produces text, which is how
        /// TQueryHintSpace.ToString skips the table.
        /// </summary>
        public string ToQueryHintsString()
        {
            bool vIndexHintsProCessed = false;
            StringBuilder vSB = new StringBuilder();
            StringBuilder vIndexSB = new StringBuilder();
            StringBuilder vFSSB = new StringBuilder();
            string vRetValue;
            if (ContainAnyHints())
            {
                string strHintsValue;

                BindingList<HintsIndex> vIndexList;
                foreach (Hints item in HintList)
                {
                    strHintsValue = string.Empty;
                    if (item.HintTypeAndConvertHintsName == THintType.htIndex)
                    {
                        if (item.HintsValue != "__QST__INDEX__0__" && item.HintsValue != "__QST__INDEX__1__")
                        {
                            if (!vIndexHintsProCessed)
                            {
                                foreach (List<Hints> list in PGXML.HintsGroupHintsIndex(this).Values)
                                {
                                    vIndexSB.Remove(0, vIndexSB.Length);
                                    vIndexSB.Append(Hints.HintToString(THintType.htIndex));
                                    vIndexSB.Append(" (");
                                    string vValue = PGXML.GetIndexStringValue(list, out vIndexList);
                                    vIndexSB.Append(vValue);
                                    vIndexSB.Append(")");
                                    if (!string.IsNullOrEmpty(strHintsValue))
                                    {
                                        strHintsValue = strHintsValue + ", " + vIndexSB.ToString();
                                    }
                                    else
                                    {
                                        strHintsValue = vIndexSB.ToString();
                                    }
                                }
                                vIndexHintsProCessed = true;
                            }
                        }
                        else
                        {
                            strHintsValue = item.ToString();
                        }
                    }
                    else if (item.HintTypeAndConvertHintsName == THintType.htForceSeek)
                    {
                        if (!string.IsNullOrEmpty(item.HintsValue))
                        {
                            vFSSB = new StringBuilder();
                            vFSSB.Append(Hints.HintToString(THintType.htForceSeek));
                            vFSSB.Append(" (");
                            vFSSB.Append(item.HintsKey.BracketString());
                            vFSSB.Append(" (");
                            vFSSB.Append(PGXML.BrackColumn(item.FSelectColumn));
                            vFSSB.Append(")");
                            vFSSB.Append(")");
                            strHintsValue = vFSSB.ToString();
                        }
                        else
                        {
                            strHintsValue = item.ToString();
                        }
                    }
                    else
                    {
                        strHintsValue = item.ToString();
                    }

                    if (!string.IsNullOrEmpty(strHintsValue))
                    {
                        // Example: display name dbo.Orders with entries A and B gives 'TABLE HINT
                        // (dbo.Orders, A, B)'.
                        if (vSB.Length == 0)
                        {
                            vSB.Append("TABLE HINT (");
                            vSB.Append(GetUIDisplayTableName());
                            vSB.Append(", ");
                        }
                        else
                        {
                            vSB.Append(", ");
                        }
                        vSB.Append(strHintsValue);
                    }
                }
                if (vSB.Length > 0)
                {
                    vSB.Append(")");
                }
            }
            vRetValue = vSB.ToString();
            return vRetValue;
        }

        public override IHintCreator InitializeHintCreator()
        {
            return new THintCreator(HintsType.TableHints);
        }

        /// <summary>
        /// Returns the first index whose IndexName equals strIndexName either as is or after
        /// BracketString, so hints storing either form match; returns null if none does.
        /// </summary>
        public HintsIndex FindHintsIndex(string strIndexName)
        {
            foreach (HintsIndex it in FIndexList)
            {
                if ( (it.IndexName == strIndexName) ||(it.IndexName.BracketString()== strIndexName))
                {
                    return it;
                }
            }
            return null;
        }

        /// <summary>
        /// Orders table entries by UIFormationHintsPostition, ascending. Any object that is not a
        /// TTableHintSpace, null included, gets -1, so this instance compares as the smaller one.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            if (obj is TTableHintSpace)
            {
                TTableHintSpace objHints = obj as TTableHintSpace;

                if (this.UIFormationHintsPostition < objHints.UIFormationHintsPostition)
                {
                    return -1;
                }
                else if (this.UIFormationHintsPostition == objHints.UIFormationHintsPostition)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
    }
}

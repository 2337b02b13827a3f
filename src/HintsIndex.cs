/*
 * Holds one index hint entry (an index name, a selected flag and the columns it references) and
 * converts it to and from an IndexHints XML element. Setters raise PropertyChanged only when the
 * value actually changes. The XML constructor fills the object through FillDataFromXML, which
 * appends each ReferencedColumn to the bound list and rebuilds the comma-joined ReferencedColumns
 * string. ToXML writes the list back, not the joined string.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class HintsIndex : INotifyPropertyChanged
    {
        /// <summary>
        /// These constants double as PropertyChanged property names. C_IndexSelected is also the
        /// XML attribute name, and C_ReferencedColumns is also the wrapping element written by
        /// ToXML.
        /// </summary>
        public const string C_IndexSelected = "Selected";
        public const string C_IndexName = "IndexName";
        public const string C_ReferencedColumns = "ReferencedColumns";

        string FIndexName;
        bool FIsSelected;
        string FReferencedColumns;

        /// <summary>
        /// Backing list for ReferecedColumnsList. The XML reader appends to it, and ToXML writes
        /// one ReferencedColumn element per entry.
        /// </summary>
        BindingList<String> FReferecedColumnsList;
        
        public HintsIndex()
        {
            FIndexName = String.Empty;
            FIsSelected = false;
            FReferencedColumns = String.Empty;
            FReferecedColumnsList = new BindingList<string>();
        }
        public HintsIndex(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }

        /// <summary>
        /// Moves to the first IndexHints node, then reads node by node to the end of the input. A
        /// Name element sets IndexName through the property, so PropertyChanged fires when the name
        /// differs from the current one.
        /// </summary>
        protected void FillDataFromXML(String aXML)
        {

            using (StringReader stre = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(stre))
                {
                    if (ZenmeMex.Common.TXMLOperator.gotoNode(reader, "IndexHints"))
                    {
                        do
                        {
                            reader.MoveToContent();
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name == "IndexHints")
                                {
                                    while (reader.MoveToNextAttribute())
                                    {
                                        if (reader.Name == C_IndexSelected)
                                        {
                                            bool Tempvalue = false;
                                            // VagueParseBool is given false as its last argument.
                                            // The parsed value is applied through Selected, which
                                            // notifies only on a change.
                                            LabXML.VagueParseBool(reader.Value,out Tempvalue,false);
                                            Selected = Tempvalue;
                                        }
                                    }

                                }
                                else if (reader.Name == "Name")
                                {
                                    IndexName = ZenmeMex.Common.TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == "ReferencedColumn")
                                {
                                    FReferecedColumnsList.Add(ZenmeMex.Common.TXMLOperator.readNodeValue(reader));
                                    // The joined string is rebuilt from the whole list on every
                                    // ReferencedColumn element. Columns a then b give "a" after
                                    // the first and "a,b" after the second, with no comma after
                                    // the last entry.
                                    StringBuilder refercedStr = new StringBuilder();
                                    for (int typeIndex = 0; typeIndex < FReferecedColumnsList.Count; typeIndex++)
                                    {
                                        refercedStr.Append(FReferecedColumnsList[typeIndex]);
                                        if (typeIndex != FReferecedColumnsList.Count - 1)
                                        {
                                            refercedStr.Append(",");
                                        }
                                    }
                                    ReferencedColumns = refercedStr.ToString();
                                }
                            }
                        }
                        while (reader.Read());

                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged( String name )
        {
            if ( PropertyChanged != null )
                PropertyChanged( this, new PropertyChangedEventArgs( name ) );
        }

        /// <summary>
        /// The setter swaps the list without raising PropertyChanged and without rebuilding
        /// ReferencedColumns.
        /// </summary>
        public BindingList<String> ReferecedColumnsList
        {
            get { return FReferecedColumnsList; }
            set { FReferecedColumnsList = value; }
        }      

        public string IndexName
        {
            get { return FIndexName; }
            set { 
                if (FIndexName != value)
                {
                    FIndexName = value;
                    NotifyPropertyChanged( C_IndexName );
                }
            }
        }

        public bool Selected
        {
            get { return FIsSelected; }
            set { 
                if (FIsSelected != value)
                {
                    FIsSelected = value;
                    NotifyPropertyChanged( C_IndexSelected );
                }
            }
        }

        public string ReferencedColumns
        {
            get { return FReferencedColumns; }
            set { 
                if (FReferencedColumns != value)
                {
                    FReferencedColumns = value;
                    NotifyPropertyChanged( C_ReferencedColumns );
                }
            }
        }

        /// <summary>
        /// Two entries are equal when their index names match; Selected and columns are ignored. A
        /// null argument gives false, and an object that is not a HintsIndex makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            HintsIndex tempIndexItem = (HintsIndex)obj;
            if (tempIndexItem.FIndexName == FIndexName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies fields directly, bypassing the setters, so no PropertyChanged fires. The copy
        /// refers to the same BindingList instance as this object, so column edits through either
        /// one show in both.
        /// </summary>
        public HintsIndex Clone()
        {
            return new HintsIndex()
            {
            FIndexName  = FIndexName  ,
            FIsSelected = FIsSelected ,
            FReferencedColumns = FReferencedColumns,
            FReferecedColumnsList = FReferecedColumnsList 
            };
        }

        /// <summary>
        /// Selected is written with bool.ToString(), so it reads True or False. Name and each
        /// column go through LabXML.WriteAsCDataWithHTMLEncodeInElement, with the columns placed
        /// inside a ReferencedColumns element. The two final WriteEndElement calls close that
        /// wrapper first and then IndexHints.
        /// </summary>
        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("IndexHints");
            aWriter.WriteAttributeString(C_IndexSelected, FIsSelected.ToString());   
            LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "Name", FIndexName);
            aWriter.WriteStartElement( C_ReferencedColumns);
            foreach (string str in FReferecedColumnsList)
            {
                LabXML.WriteAsCDataWithHTMLEncodeInElement(aWriter, "ReferencedColumn", str);
            }
            aWriter.WriteEndElement();
            aWriter.WriteEndElement();
        }

        /// <summary>
        /// Shows as the index name, which is an empty string for a new instance.
        /// </summary>
        public override string ToString()
        {
            return IndexName;
        }

    }
}

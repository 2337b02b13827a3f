using System;
using System.Xml;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A scenario's use of an index of the lab (TIndexObject) by its id, with the file group the
    /// scenario puts it on. In the lab XML it is &lt;IndexObj id="n" FileGroup=".."/&gt; inside a
    /// scenario's Idx_Disp. Two references are equal when their ids are.
    /// </summary>
    public class TIndexReference
    {
        private int FID;
        private string FFileGroup;

        public TIndexReference(int aID, string aFileGroup)
        {
            FID = aID;
            FFileGroup = aFileGroup ?? string.Empty;
        }

        /// <summary>
        /// Reads the attributes of the IndexObj element the reader is on.
        /// </summary>
        public TIndexReference(XmlReader aReader)
        {
            int lID;
            FID = int.TryParse(aReader.GetAttribute("id"), out lID) ? lID : -1;
            FFileGroup = aReader.GetAttribute("FileGroup") ?? string.Empty;
        }

        public int ID
        {
            get { return FID; }
            set { FID = value; }
        }

        public string FileGroup
        {
            get { return FFileGroup; }
            set { FFileGroup = value ?? string.Empty; }
        }

        public TIndexReference Clone()
        {
            return new TIndexReference(FID, FFileGroup);
        }

        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("IndexObj");
            aWriter.WriteAttributeString("id", FID.ToString());
            aWriter.WriteAttributeString("FileGroup", FFileGroup);
            aWriter.WriteEndElement();
        }

        public override bool Equals(object obj)
        {
            TIndexReference lOther = obj as TIndexReference;
            return lOther != null && lOther.FID == FID;
        }

        public override int GetHashCode()
        {
            return FID;
        }
    }
}

/*
 * Holds the run count for batch multiple execution, always clamped to the range 3..99 when set
 * through the property. It converts the count to and from a single BatchRunMultipleOption XML
 * element carrying a NumberOfRun attribute.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using System.IO;
    using System.Text;
    using System.Xml;
    using ZenmeMex.Common;

    public class TBatchRunMultipleOption
    {
        private int FNumberOfRun;

        public int NumberOfRun
        {
            get
            {
                return this.FNumberOfRun;
            }

            set
            {
                // Values outside the range are clamped: 1 becomes 3, 150 becomes 99, and 50 is
                // kept.
                this.FNumberOfRun = System.Math.Min(System.Math.Max(3, value), 99);
            }
        }

        public TBatchRunMultipleOption()
        {
            // The default is 5, which is already inside the range.
            this.NumberOfRun = 5;
        }

        public TBatchRunMultipleOption(int aNumberOfRun)
        {
            this.NumberOfRun = aNumberOfRun;
        }

        /// <summary>
        /// The field starts at 0 and is never clamped when the XML lacks the element or attribute,
        /// so NumberOfRun can read 0 after this constructor.
        /// </summary>
        public TBatchRunMultipleOption(string aXML)
        {
            this.FromXML(aXML);
        }

        public void Assign(TBatchRunMultipleOption aOption)
        {
            // aOption must not be null. Its value is already clamped, so reassigning it leaves it
            // unchanged.
            this.NumberOfRun = aOption.NumberOfRun;
        }

        public TBatchRunMultipleOption Clone()
        {
            return new TBatchRunMultipleOption(this.NumberOfRun);
        }

        public string ToXML(TSQLLabUIActions aCommand)
        {
            // Only the two batch multiple-execution commands produce XML; every other command gets
            // an empty string.
            if (aCommand == TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord || aCommand == TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords)
            {
                StringBuilder buffer = new StringBuilder();
                using (XmlWriter textWriter = XmlWriter.Create(buffer, TXMLOperator.InterWriteSettings))
                {
                    // Create the XML document
                    textWriter.WriteStartDocument();

                    textWriter.WriteStartElement("BatchRunMultipleOption");
                    textWriter.WriteAttributeString("NumberOfRun", this.NumberOfRun.ToString());

                    textWriter.WriteEndElement();

                    textWriter.WriteEndDocument();

                    textWriter.Close();
                }

                return buffer.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public void FromXML(string aXML)
        {
            using (StringReader sreader = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(sreader))
            {
                // When gotoNode reports no BatchRunMultipleOption element, nothing is read and the
                // current value stays.
                if (TXMLOperator.gotoNode(reader, "BatchRunMultipleOption"))
                {
                    do
                    {
                        reader.MoveToContent();
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name.Equals("BatchRunMultipleOption"))
                            {
                                // Every attribute of each matching element is scanned, so with
                                // repeated elements the last NumberOfRun wins.
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name == "NumberOfRun")
                                    {
                                        string value = reader.Value;
                                        // An empty attribute is skipped and leaves the current
                                        // value in place.
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            int numOfRun;
                                            // A failed parse leaves numOfRun at 0, which the
                                            // setter raises to 3. For example, "abc" gives 3 and
                                            // "7" gives 7.
                                            int.TryParse(value, out numOfRun);
                                            this.NumberOfRun = numOfRun;
                                        }
                                    }
                                }
                            }
                        }
                    } while (reader.Read());
                }
            }
        }
    }
}

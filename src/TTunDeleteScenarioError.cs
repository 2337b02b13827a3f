namespace ZenmeMex.SQLSvr.SQLLab
{
    using System.IO;
    using System.Xml;
    using ZenmeMex.SQLSvr.Common;
    using ZenmeMex.SQLSvr.Domain.Common;

    /// <summary>
    /// Reads the error returned when a scenario deletion fails and keeps the scenario that could
    /// not be deleted.
    /// </summary>
    public class TTunDeleteScenarioError : TCOMError
    {
        /// <summary>
        /// The scenario which is failed to delete.
        /// </summary>
        private Scenario FScenarioFailedtoDelete;

        /// <summary>
        /// The list of scenarios which are deleted.
        /// This only contains the scenario ID, description and XML.
        /// </summary>
        private TuningSession FScenariobsDeleted;

        /// <summary>
        /// The list of scenarios which cannot be deleted.
        /// </summary>
        private TuningSession FScenariosNotDeleted;

        public TTunDeleteScenarioError()
        {
            FScenarioFailedtoDelete = null;
            FScenariobsDeleted = null;
            FScenariosNotDeleted = null;
        }

        /// <summary>
        /// Gets the scenario which is failed to delete
        /// </summary>
        public Scenario ScenarioFailedtoDelete
        {
            get
            {
                return FScenarioFailedtoDelete;
            }
        }

        /// <summary>
        /// Gets and sets the list of scenarios which are deleted.
        /// </summary>
        public TuningSession ScenariosDeleted
        {
            get
            {
                return FScenariobsDeleted;
            }

            set
            {
                FScenariobsDeleted = value;
            }
        }

        /// <summary>
        /// Gets and sets the list of scenarios which cannot be deleted.
        /// </summary>
        public TuningSession ScenariosNotDeleted
        {
            get
            {
                return FScenariosNotDeleted;
            }

            set
            {
                FScenariosNotDeleted = value;
            }
        }

        /// <summary>
        /// Load the XML.
        /// </summary>
        /// <remarks>
        /// it is error if the element name is 'Error'
        /// </remarks>
        public bool loadXML(string aXML)
        {
            bool ret = false;

            // The base class must accept the XML first. If it does not, this returns false and the
            // failed scenario stays unset.
            if (base.loadXML(aXML))
            {
                using (StringReader sreader = new StringReader(aXML))
                using (XmlReader reader = XmlReader.Create(sreader))
                {
                    reader.MoveToContent();
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Scanning stops at the first element named Error. The whole input
                            // string, not just that element, is then used to build the Scenario.
                            if (reader.Name == "Error")
                            {
                                ret = true;
                            }

                            if (ret)
                            {
                                FScenarioFailedtoDelete = new Scenario(aXML);
                                break;
                            }
                        }
                    } while (reader.Read());
                }
            }

            return ret;
        }
    }
}

using System.IO;
using System.Xml;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// An engine error reply: any reply that holds an element named Error.
    /// </summary>
    public class TCOMError
    {
        public TCOMError()
        {
        }

        /// <summary>
        /// True when aXML is well-formed XML holding an element named Error. Anything else,
        /// including null, empty or malformed text, is not an error reply.
        /// </summary>
        public bool loadXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return false;
            }
            try
            {
                using (StringReader lStringReader = new StringReader(aXML))
                using (XmlReader lReader = XmlReader.Create(lStringReader))
                {
                    while (lReader.Read())
                    {
                        if (lReader.NodeType == XmlNodeType.Element && lReader.Name == "Error")
                        {
                            return true;
                        }
                    }
                }
            }
            catch (XmlException)
            {
                return false;
            }
            return false;
        }
    }
}

/*
 * Builds a Command XML document for SQL Server whose Name attribute is either SQLScalability or
 * CapacityTest. The document carries the connection details, the parsing database and user, the
 * bind variables and the named SQL statements. The constructor stores the connection values,
 * encrypts the password with ConnMgrSQLSvr.BMFEncrypt and creates empty BindVars and SQLs lists,
 * which callers fill before calling ToXML. The aNewerThan57 flag chooses between two layouts of
 * the same document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ZenmeMex.SQLSvr.Business.Common;
using ConnMgrSQLSvr = ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager;
using ZenmeMex.Common;


namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// As a struct, copies share the BindVars and SQLs lists because those fields hold references.
    /// A default(TBMFContext) leaves both lists null, and ToXML then fails at its first foreach.
    /// </summary>
    public struct TBMFContext
    {
        private const string BMF_NAME = "Name";
        private const string BMF_NULL = "null";
        public string UserName;
        /// <summary>
        /// After the constructor runs, this holds the BMFEncrypt output, not the plain text.
        /// </summary>
        public string Password;
        public string ConnectionName;
        public string Mode;
        public string ParsingDatabase;
        public string ParsingUser;
        public List<BindVariables> BindVars;
        public List<TSqlAlt> SQLs;

        /// <summary>
        /// this() zero-initializes every field of the struct first, which C# requires before a
        /// struct constructor body assigns its fields.
        /// </summary>
        public TBMFContext(string aUser, string aPassword, string aConnectionProfile, string aDatabase, string aParsingUser, string aMode)
            : this()
        {
            UserName = aUser;

            // A null or empty password is stored as "" without encryption.
            if (!string.IsNullOrEmpty(aPassword))
                Password = ConnMgrSQLSvr.BMFEncrypt(aPassword);
            else
                Password = "";
            ConnectionName = aConnectionProfile;
            ParsingDatabase = aDatabase;
            ParsingUser = aParsingUser;
            Mode = aMode;                   
            BindVars = new List<BindVariables>();
            SQLs = new List<TSqlAlt>();
        }

        public string ToXML(bool aNewerThan57)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Command");
                // The newer layout names the command SQLScalability and adds CallingProgram. The
                // older one names it CapacityTest and adds a Mode attribute to Connection.
                // Everything else is written the same way.
                if (aNewerThan57)
                {
                    writer.WriteAttributeString(BMF_NAME, "SQLScalability");
                }
                else
                {
                    writer.WriteAttributeString(BMF_NAME, "CapacityTest");
                }
                writer.WriteAttributeString("Type", "SQLServer");
                if (aNewerThan57)
                {
                    writer.WriteAttributeString("CallingProgram", "SQL Optimizer");
                }

                writer.WriteStartElement("Connection");
                writer.WriteAttributeString("Server", ConnectionName);
                writer.WriteAttributeString("User", UserName);
                writer.WriteAttributeString("Password", Password);
                if (!aNewerThan57)
                {
                    writer.WriteAttributeString("Mode", Mode);
                }
                writer.WriteEndElement();

                // Context and User carry the parsing database and the parsing user, not the login
                // user.
                TXMLOperator.WriteNode(writer, "Context", ParsingDatabase, true);
                TXMLOperator.WriteNode(writer, "User", ParsingUser, true);

                //binds
                writer.WriteStartElement("Binds");
                foreach (BindVariables var in BindVars)
                {
                    // A bind without an Id or a DataType is skipped entirely, so Binds can end up
                    // empty.
                    if (var.Id != null && var.DataType != null)
                    {
                        writer.WriteStartElement("Bind");
                        writer.WriteAttributeString("id", var.Id);

                        var.IsNull = var.IsNull || var.IsNull;
                        // The null attribute is written for every bind that passes the check
                        // above, as "True" or "False".
                        if (var.IsNull) writer.WriteAttributeString(BMF_NULL, "True");
                        else writer.WriteAttributeString(BMF_NULL, "False");

                        writer.WriteStartElement("Datatype");
                        // DataType goes into CDATA as is, without the HTML encoding applied to the
                        // SQL text below.
                        writer.WriteCData(var.DataType);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Value");
                        var.Value = var.Value == null ? null : var.Value;
                        // "" + Value turns null into an empty string; other values use their
                        // ToString text.
                        writer.WriteCData("" + var.Value);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();

                //sqls
                writer.WriteStartElement("Sqls");
                foreach (TSqlAlt var in SQLs)
                {
                    // Statements without a name or text are skipped. The name goes into the
                    // SQLName attribute and the text is HTML-encoded inside CDATA.
                    if (var.Name != null && var.Text != null)
                    {
                        writer.WriteStartElement("Sql");
                        writer.WriteAttributeString("SQLName", var.Name);
                        writer.WriteCData(TXMLOperator.HtmlEncode(var.Text));
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
            return sb.ToString();
        }
    }
}

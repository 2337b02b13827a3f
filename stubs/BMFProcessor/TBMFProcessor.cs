// Plain stand-in for the load-testing component that runs the lab's scalability tests. The program
// loads this class by reflection when BMFProcessor.dll sits beside it and hands it the command XML
// (<Command Name="SQLScalability|CapacityTest" Type=".."><Connection Server User Password [Mode]/>
// <Context/><User/><Binds><Bind id null><Datatype/><Value/></Bind></Binds><Sqls><Sql SQLName/></Sqls>).
// It runs no test and gives no results: it shows what it was asked to test in a window of its own.
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BMFProcessor
{
    public class TBMFProcessor
    {
        #region Constants
        public const string C_WindowName = "frmScalabilityTest";
        #endregion

        /// <summary>
        /// Takes the command and shows, in a window that stays open beside the program, what it
        /// asks to test.
        /// </summary>
        public void ProcessCommand(string aCommandXML)
        {
            Form lWindow = new Form();
            lWindow.Name = C_WindowName;
            lWindow.Text = "Scalability test (stand-in)";
            lWindow.Size = new Size(700, 450);
            TextBox lText = new TextBox();
            lText.Multiline = true;
            lText.ReadOnly = true;
            lText.ScrollBars = ScrollBars.Both;
            lText.Dock = DockStyle.Fill;
            lText.Lines = Describe(aCommandXML).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            lWindow.Controls.Add(lText);
            lWindow.Show();
        }

        /// <summary>
        /// The command as text: the tool, the connection, the database and user, each SQL with its
        /// name and the binds. The password is not shown.
        /// </summary>
        private static string Describe(string aCommandXML)
        {
            XElement lCommand = XElement.Parse(aCommandXML);
            XElement lConnection = lCommand.Element("Connection");
            StringBuilder lText = new StringBuilder();
            lText.AppendLine("Tool: " + (string)lCommand.Attribute("Name") + " (" + (string)lCommand.Attribute("Type") + ")");
            lText.AppendLine("Connection: server " + (string)lConnection.Attribute("Server") + ", user " + (string)lConnection.Attribute("User"));
            lText.AppendLine("Database: " + (string)lCommand.Element("Context"));
            lText.AppendLine("User: " + (string)lCommand.Element("User"));
            foreach (XElement lSql in lCommand.Element("Sqls").Elements("Sql"))
            {
                lText.AppendLine("SQL " + (string)lSql.Attribute("SQLName") + ":");
                lText.AppendLine(WebUtility.HtmlDecode(lSql.Value));
            }
            foreach (XElement lBind in lCommand.Element("Binds").Elements("Bind"))
            {
                lText.AppendLine("Bind " + (string)lBind.Attribute("id") + " (" + (string)lBind.Element("Datatype") + ") = "
                    + ((string)lBind.Attribute("null") == "True" ? "NULL" : (string)lBind.Element("Value")));
            }
            return lText.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using ZenmeMex.SQLSvr.Domain.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The SQL of a scenario: the shown text, the text that is run, an alternative text, the plan,
    /// and the classification the engine gave it. The classification document is
    /// &lt;SQL ID="n" Class="..." SQLRunCost="..." HasConversion="false"&gt;
    ///   &lt;SQLClassification Type="..." Title="..."&gt;description&lt;/SQLClassification&gt;&lt;/SQL&gt;.
    /// </summary>
    public class TSQL
    {
        #region Fields
        private int FSQLID = -1;
        private TSQLText FOriginalSQL;
        private TSQLText FSQLForRun;
        private TSQLText FAlternativeSQL;
        private string FPlanXML = string.Empty;
        private string FOrgXML = string.Empty;
        private double FSQLRunCost = -1;
        private TClassificationType FClassificationType = TClassificationType.Normal;
        private TClassification FClassification;
        #endregion

        #region Constructors
        public TSQL()
        {
        }

        public TSQL(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }
        #endregion

        #region Properties
        public int SQLID
        {
            get { return FSQLID; }
            set { FSQLID = value; }
        }

        public TSQLText OriginalSQL
        {
            get { return FOriginalSQL; }
            set { FOriginalSQL = value; }
        }

        public TSQLText SQLForRun
        {
            get { return FSQLForRun; }
            set { FSQLForRun = value; }
        }

        public TSQLText AlternativeSQL
        {
            get { return FAlternativeSQL; }
            set { FAlternativeSQL = value; }
        }

        public string PlanXML
        {
            get { return FPlanXML; }
            set { FPlanXML = value ?? string.Empty; }
        }

        /// <summary>
        /// The classification document last read by FillDataFromXML.
        /// </summary>
        public string OrgXML
        {
            get { return FOrgXML; }
        }

        public double SQLRunCost
        {
            get { return FSQLRunCost; }
        }

        public TClassificationType ClassificationType
        {
            get { return FClassificationType; }
            set { FClassificationType = value; }
        }

        /// <summary>
        /// Null until a classification is read.
        /// </summary>
        public TClassification Classification
        {
            get { return FClassification; }
            set { FClassification = value; }
        }
        #endregion

        #region XML
        /// <summary>
        /// Reads the classification document (see the class summary). The SQL texts and the plan
        /// are not part of it and stay as they are.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return;
            }
            XmlDocument lDoc = new XmlDocument();
            lDoc.LoadXml(aXML);
            FOrgXML = aXML;
            XmlElement lRoot = lDoc.DocumentElement;
            int lID;
            if (int.TryParse(lRoot.GetAttribute("ID"), out lID))
            {
                FSQLID = lID;
            }
            double lCost;
            if (double.TryParse(lRoot.GetAttribute("SQLRunCost"), out lCost))
            {
                FSQLRunCost = lCost;
            }
            string lClass = lRoot.GetAttribute("Class");
            XmlElement lClassNode = lRoot.Name == C_Classification.Node ? lRoot : lRoot[C_Classification.Node];
            if (lClassNode != null)
            {
                if (string.IsNullOrEmpty(lClass))
                {
                    lClass = lClassNode.GetAttribute(C_Classification.Type);
                }
                FClassificationType = ParseClassificationType(lClass);
                FClassification = new TClassification(FClassificationType,
                    WebUtility.HtmlDecode(lClassNode.GetAttribute(C_Classification.Title)),
                    WebUtility.HtmlDecode(lClassNode.InnerText).Trim());
            }
            else
            {
                FClassificationType = ParseClassificationType(lClass);
            }
        }

        /// <summary>
        /// Accepts the member names of TClassificationType in any case; anything else is Normal.
        /// </summary>
        public static TClassificationType ParseClassificationType(string aText)
        {
            TClassificationType lType;
            if (!string.IsNullOrEmpty(aText) && Enum.TryParse<TClassificationType>(aText.Trim(), true, out lType))
            {
                return lType;
            }
            return TClassificationType.Normal;
        }

        /// <summary>
        /// The information pages about this SQL, each id being aPageIdPrefix plus an HtmlPageID
        /// name. Now only the Classification page:
        /// &lt;Classification&gt;&lt;Type/&gt;&lt;Title/&gt;&lt;Desc/&gt;&lt;/Classification&gt;, or &lt;NO_DATA /&gt;.
        /// </summary>
        public List<THtmlPage> SQLInfoToXMLs(string aPageIdPrefix)
        {
            List<THtmlPage> lPages = new List<THtmlPage>();
            THtmlPage lPage = new THtmlPage(aPageIdPrefix + HtmlPageID.Classification.ToString());
            if (FClassification == null)
            {
                lPage.XmlDoc = "<NO_DATA />";
            }
            else
            {
                StringBuilder lSB = new StringBuilder();
                XmlWriterSettings lSettings = new XmlWriterSettings();
                lSettings.OmitXmlDeclaration = true;
                using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
                {
                    lWriter.WriteStartElement("Classification");
                    lWriter.WriteElementString("Type", FClassificationType.ToString());
                    lWriter.WriteStartElement("Title");
                    lWriter.WriteCData(FClassification.Title);
                    lWriter.WriteEndElement();
                    lWriter.WriteStartElement("Desc");
                    lWriter.WriteCData(FClassification.Description);
                    lWriter.WriteEndElement();
                    lWriter.WriteEndElement();
                }
                lPage.XmlDoc = lSB.ToString();
            }
            lPages.Add(lPage);
            return lPages;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The "SQL Information" window of SQL Details. HTMLInformation collects the lab's
    /// information (classification, alerts, optimization, plan guide and index details); each
    /// change raises HTMLInfo.OnUpdateHtml with pages of XML, which this control keeps by page id
    /// and shows as read-only text, one section per page, in the order of HtmlPageID. The pages
    /// shown depend on the session mode (plan guide details only in plan guide mode).
    /// </summary>
    public class ucHtmlLabInfo : BaseXtraUserControl
    {
        #region Types
        /// <summary>
        /// The pages of the window; a page id is the file name prefix followed by one of these.
        /// </summary>
        public enum HtmlPageID
        {
            Classification,
            Alert,
            OptimizationDetails,
            PlanGuideDetails,
            IndexDetails
        }

        /// <summary>
        /// The panel that shows the text, with a help link at its bottom.
        /// </summary>
        public class THtmlPanel : Panel
        {
            private RichTextBox FText;
            private LinkLabel FHelp;

            public event EventHandler OnHelpClick;

            public THtmlPanel()
            {
                FText = new RichTextBox();
                FText.Dock = DockStyle.Fill;
                FText.ReadOnly = true;
                FText.BorderStyle = BorderStyle.None;
                FText.BackColor = SystemColors.Window;
                FText.DetectUrls = false;
                FText.WordWrap = true;
                FHelp = new LinkLabel();
                FHelp.Dock = DockStyle.Bottom;
                FHelp.Height = 18;
                FHelp.Text = "Help";
                FHelp.LinkClicked += delegate
                {
                    if (OnHelpClick != null)
                    {
                        OnHelpClick(this, EventArgs.Empty);
                    }
                };
                Controls.Add(FText);
                Controls.Add(FHelp);
            }

            public string DisplayText
            {
                get { return FText.Text; }
                set { FText.Text = value ?? string.Empty; }
            }
        }
        #endregion

        #region Fields
        private readonly HTMLInfo FHTMLInformation = new HTMLInfo();
        private readonly Dictionary<string, string> FPages = new Dictionary<string, string>();
        private string FPrefix = string.Empty;
        private LabMode FMode = LabMode.None;
        private THtmlPanel FPanel;
        #endregion

        public ucHtmlLabInfo()
        {
            FPanel = new THtmlPanel();
            FPanel.Dock = DockStyle.Fill;
            FPanel.Name = "InnerHtmlPanel";
            Controls.Add(FPanel);
            Name = "ucHtmlLabInfo";
            Size = new Size(400, 250);
            FHTMLInformation.OnUpdateHtml += HTMLInformation_OnUpdateHtml;
            ShowPages();
        }

        #region Properties
        /// <summary>
        /// The information shown; setting its members updates the window.
        /// </summary>
        public HTMLInfo HTMLInformation
        {
            get { return FHTMLInformation; }
        }

        public THtmlPanel InnerHtmlPanel
        {
            get { return FPanel; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Chooses the pages for a session mode; aPrefix is the file name prefix of the pages.
        /// </summary>
        public void SetSessionMode(string aPrefix, LabMode aMode)
        {
            FPrefix = aPrefix ?? string.Empty;
            FMode = aMode;
            RunInUI(ShowPages);
        }

        /// <summary>
        /// Forgets the pages of a file name prefix and the collected information.
        /// </summary>
        public void Clear(string aPrefix)
        {
            string lPrefix = aPrefix ?? string.Empty;
            List<string> lKeys = new List<string>(FPages.Keys);
            foreach (string lKey in lKeys)
            {
                if (lKey.StartsWith(lPrefix, StringComparison.Ordinal))
                {
                    FPages.Remove(lKey);
                }
            }
            FHTMLInformation.ClearData();
            RunInUI(ShowPages);
        }
        #endregion

        #region Rendering
        private void HTMLInformation_OnUpdateHtml(string aPageFilenamePrefix, List<THtmlPage> aNewPages)
        {
            if (aNewPages == null)
            {
                return;
            }
            foreach (THtmlPage lPage in aNewPages)
            {
                if (lPage != null)
                {
                    FPages[lPage.PageId] = lPage.XmlDoc;
                }
            }
            RunInUI(ShowPages);
        }

        private void RunInUI(MethodInvoker aAction)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(aAction);
            }
            else
            {
                aAction();
            }
        }

        private bool IsPageShown(HtmlPageID aPage)
        {
            if (aPage == HtmlPageID.PlanGuideDetails)
            {
                return FMode == LabMode.PlanGuide;
            }
            return true;
        }

        private void ShowPages()
        {
            StringBuilder lSB = new StringBuilder();
            foreach (HtmlPageID lPage in Enum.GetValues(typeof(HtmlPageID)))
            {
                if (!IsPageShown(lPage))
                {
                    continue;
                }
                string lXml;
                if (!FPages.TryGetValue(FPrefix + lPage.ToString(), out lXml))
                {
                    continue;
                }
                string lText = PageToText(lXml);
                if (lText.Length == 0)
                {
                    continue;
                }
                lSB.AppendLine(PageTitle(lPage));
                lSB.AppendLine(lText);
            }
            FPanel.DisplayText = lSB.Length == 0 ? "No information available." : lSB.ToString().TrimEnd();
        }

        private static string PageTitle(HtmlPageID aPage)
        {
            switch (aPage)
            {
                case HtmlPageID.Classification:
                    return "SQL Classification";
                case HtmlPageID.Alert:
                    return "Alerts";
                case HtmlPageID.OptimizationDetails:
                    return "Optimization Details";
                case HtmlPageID.PlanGuideDetails:
                    return "Plan Guide Details";
                default:
                    return "Index Details";
            }
        }

        /// <summary>
        /// The text of one page: every element as a line (its text, or its name when it has
        /// none), its attributes as "name: value" lines below it, nested elements indented. A
        /// page holding NO_DATA, or text that is not XML with tags removed, is shown as such.
        /// </summary>
        private static string PageToText(string aXml)
        {
            if (string.IsNullOrEmpty(aXml))
            {
                return string.Empty;
            }
            XmlDocument lDoc = new XmlDocument();
            try
            {
                lDoc.LoadXml(aXml);
            }
            catch (XmlException)
            {
                return StripTags(aXml);
            }
            if (lDoc.DocumentElement == null || lDoc.DocumentElement.Name == "NO_DATA")
            {
                return string.Empty;
            }
            StringBuilder lSB = new StringBuilder();
            AppendElement(lSB, lDoc.DocumentElement, 1, true);
            return lSB.ToString().TrimEnd();
        }

        private static void AppendElement(StringBuilder aSB, XmlElement aElement, int aLevel, bool aIsRoot)
        {
            string lIndent = new string(' ', aLevel * 2);
            bool lHasChildElements = false;
            foreach (XmlNode lChild in aElement.ChildNodes)
            {
                if (lChild is XmlElement)
                {
                    lHasChildElements = true;
                    break;
                }
            }
            string lText = lHasChildElements ? string.Empty : aElement.InnerText.Trim();
            if (!aIsRoot)
            {
                aSB.Append(lIndent).AppendLine(lText.Length > 0 ? SplitName(aElement.Name) + ": " + lText : SplitName(aElement.Name));
            }
            else if (lText.Length > 0)
            {
                aSB.Append(lIndent).AppendLine(lText);
            }
            foreach (XmlAttribute lAttribute in aElement.Attributes)
            {
                aSB.Append(lIndent).Append(aIsRoot ? string.Empty : "  ").Append(SplitName(lAttribute.Name)).Append(": ").AppendLine(lAttribute.Value);
            }
            foreach (XmlNode lChild in aElement.ChildNodes)
            {
                XmlElement lElement = lChild as XmlElement;
                if (lElement != null)
                {
                    AppendElement(aSB, lElement, aIsRoot ? aLevel : aLevel + 1, false);
                }
            }
        }

        /// <summary>
        /// "totalSQLGenerated" becomes "Total SQL Generated".
        /// </summary>
        private static string SplitName(string aName)
        {
            StringBuilder lSB = new StringBuilder();
            for (int i = 0; i < aName.Length; i++)
            {
                char c = aName[i];
                if (c == '_')
                {
                    lSB.Append(' ');
                    continue;
                }
                bool lBreak = i > 0 && char.IsUpper(c) && (char.IsLower(aName[i - 1]) || (i + 1 < aName.Length && char.IsLower(aName[i + 1]) && char.IsUpper(aName[i - 1])));
                if (lBreak && lSB.Length > 0 && lSB[lSB.Length - 1] != ' ')
                {
                    lSB.Append(' ');
                }
                lSB.Append(i == 0 ? char.ToUpperInvariant(c) : c);
            }
            return lSB.ToString();
        }

        private static string StripTags(string aText)
        {
            StringBuilder lSB = new StringBuilder();
            bool lInTag = false;
            foreach (char c in aText)
            {
                if (c == '<')
                {
                    lInTag = true;
                }
                else if (c == '>')
                {
                    lInTag = false;
                    lSB.Append(' ');
                }
                else if (!lInTag)
                {
                    lSB.Append(c);
                }
            }
            return System.Net.WebUtility.HtmlDecode(lSB.ToString()).Trim();
        }
        #endregion
    }
}

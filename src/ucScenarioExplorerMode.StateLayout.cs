/*
 * Saves and restores the scenario explorer panel's run state as an XML string, and handles the
 * panel's line clicks and popup menus. The StateLayout getter writes six state enums, the progress
 * percent, the current scenario's fields and a start time as child elements of one root. The
 * setter reads them back, rebuilds the current Scenario and shows or hides the executing bar.
 * BeginUpdateStateLayout keeps a separate XmlDocument in FStateLayoutXML for
 * UpdateStateLayoutXMLByNode to edit, and EndUpdateStateLayout returns and releases it, so these
 * calls must come in that order. The remaining handlers keep check buttons in step with the grid's
 * display flags and pass line clicks to OnModeSelectScenario.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;

using ZenmeMex.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        /// <summary>
        /// Outside design mode the getter writes twelve child elements under a root named
        /// C_XML_ScenarioMode, and in design mode it returns empty text. The setter ignores null or
        /// empty text, so assigning the design-mode value leaves the state unchanged.
        /// </summary>
        [DefaultValue("")]
        [Browsable(false)]
        public string StateLayout
        {
            get
            {
                if (!DesignMode)
                {
                    XmlElement lElement = null;
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.AppendChild(xmlDocument.CreateElement(C_XML_ScenarioMode));

                    lElement = xmlDocument.CreateElement(C_XML_OriginalSQLState);
                    // The enum's text form written here is what Enum.Parse reads back in the
                    // setter.
                    lElement.InnerText = FOriginalSQLState.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_AutoOptimizeState);
                    lElement.InnerText = FAutoOptimizeState.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_OptimizeState);
                    lElement.InnerText = FOptimizeState.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_IndexState);
                    lElement.InnerText = FIndexState.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_BatchRunState);
                    lElement.InnerText = FBatchRunState.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_ExecuteState);
                    lElement.InnerText = FExecuteState.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_ProgressBarPercentage);
                    lElement.InnerText = ProgressBarPercent.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_ExecuteCurrentScenarioID);
                    // With no current scenario, the sentinel C_NoCurrenScenarioValue is written in
                    // place of an ID, and the name and counts fall back to empty text and "0". The
                    // setter treats the sentinel as meaning no scenario.
                    lElement.InnerText = CurrectlyExecutingSQL != null ? CurrectlyExecutingSQL.ScenarioID.ToString() : C_NoCurrenScenarioValue.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_ExecuteCurrentScenarioName);
                    lElement.InnerText = CurrectlyExecutingSQL != null ? CurrectlyExecutingSQL.ScenarioName : string.Empty;
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_ExecuteCurrentScenarioRunCount);
                    lElement.InnerText = CurrectlyExecutingSQL != null ? CurrectlyExecutingSQL.RunNumber.ToString() : "0";
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    lElement = xmlDocument.CreateElement(C_XML_ExecuteCurrentScenarioTotalRun);
                    lElement.InnerText = CurrectlyExecutingSQL != null ? CurrectlyExecutingSQL.TotalToRun.ToString() : "0";
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    // Store start time tick value
                    lElement = xmlDocument.CreateElement(C_XML_ExecuteCurrentScenarioStartTime);
                    // Ticks round-trip exactly, but Kind is not stored, so the setter gets a
                    // DateTime of unspecified Kind. Example: DateTime.MinValue has 0 ticks, is
                    // written as "0", and new DateTime(0) gives DateTime.MinValue again.
                    lElement.InnerText = FExecutingStart.Ticks.ToString();
                    xmlDocument.DocumentElement.AppendChild(lElement);

                    // We need to turn off this as we stop but dotn't disable the executing control 
                    timerMain.Enabled = false;

                    // OuterXml returns the whole document as one string, with no XML declaration
                    // because none was added.
                    return xmlDocument.OuterXml;
                }
                return string.Empty;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string startTime = string.Empty;

                    XmlDocument xmlDocument = new XmlDocument();
                    // With XmlResolver set to null, LoadXml resolves no external DTDs or entities.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(value);

                    // A missing element gives empty text, which Enum.Parse rejects with an
                    // ArgumentException. Any fields assigned on earlier lines keep their new
                    // values when that happens.
                    FOriginalSQLState = (SEOriginalSQLState)Enum.Parse(typeof(SEOriginalSQLState), GetNodeValue(xmlDocument.DocumentElement, C_XML_OriginalSQLState));
                    FAutoOptimizeState = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(xmlDocument.DocumentElement, C_XML_AutoOptimizeState));
                    FOptimizeState = (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState), GetNodeValue(xmlDocument.DocumentElement, C_XML_OptimizeState));
                    FIndexState = (SEIndexState)Enum.Parse(typeof(SEIndexState), GetNodeValue(xmlDocument.DocumentElement, C_XML_IndexState));
                    FBatchRunState = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(xmlDocument.DocumentElement, C_XML_BatchRunState));
                    FExecuteState = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(xmlDocument.DocumentElement, C_XML_ExecuteState));

                    // Cleared first so that a layout with no current scenario does not leave an
                    // earlier scenario in place.
                    FCurrectlyExecutingSQL = null;

                    int lScenarioID;
                    // A missing or unparsable ID, or the sentinel, means no scenario. Once an ID
                    // is accepted, the run count and total use int.Parse, which throws if either
                    // element is missing.
                    if (int.TryParse(GetNodeValue(xmlDocument.DocumentElement, C_XML_ExecuteCurrentScenarioID), out lScenarioID) && lScenarioID != C_NoCurrenScenarioValue)
                    {
                        FCurrectlyExecutingSQL = new Scenario(lScenarioID);
                        FCurrectlyExecutingSQL.ScenarioName = GetNodeValue(xmlDocument.DocumentElement, C_XML_ExecuteCurrentScenarioName);
                        FCurrectlyExecutingSQL.RunNumber = int.Parse(GetNodeValue(xmlDocument.DocumentElement, C_XML_ExecuteCurrentScenarioRunCount));
                        FCurrectlyExecutingSQL.TotalToRun = int.Parse(GetNodeValue(xmlDocument.DocumentElement, C_XML_ExecuteCurrentScenarioTotalRun));
                    }

                    // Read whether or not a scenario was restored. Empty or missing text sets
                    // DateTime.MinValue, while non-numeric text makes long.Parse throw.
                    startTime = GetNodeValue(xmlDocument.DocumentElement, C_XML_ExecuteCurrentScenarioStartTime);
                    if (!string.IsNullOrEmpty(startTime))
                    {
                        FExecutingStart = new DateTime(long.Parse(startTime));
                    }
                    else
                    {
                        FExecutingStart = DateTime.MinValue;
                    }

                    // int.Parse throws a FormatException if this element is missing, because
                    // GetNodeValue then returns empty text.
                    ProgressBarPercent = int.Parse(GetNodeValue(xmlDocument.DocumentElement, C_XML_ProgressBarPercentage));

                    // If we were executing, then restart again
                    if (FCurrectlyExecutingSQL != null)
                    {
                        // A restored scenario shows and enables the executing bar and turns
                        // timerMain back on after the getter switched it off. With no scenario,
                        // the bar is hidden and timerMain is left as it is.
                        ShowExecutingbar(true);
                        EnableExecutingBar();
                        timerMain.Enabled = true;
                    }
                    else
                    {
                        ShowExecutingbar(false);
                    }

                    // This step and RefreshUI run in both branches, after all fields have been
                    // restored.
                    EnableCurrentExecuteAbortButton();

                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// True only between BeginUpdateStateLayout and EndUpdateStateLayout, since it tests
        /// whether FStateLayoutXML holds a document.
        /// </summary>
        public bool IsUpdatingStateLayout
        {
            get
            {
                if (FStateLayoutXML == null) { return false; } else { return true; }
            }
        }

        /// <summary>
        /// Starts a batch edit on a copy of a saved layout; with no saved layout (empty text) the
        /// copy starts from the live panel state. Node updates go into this document, not into the
        /// live panel state. Calling it again discards any edit that has not yet been ended.
        /// </summary>
        public void BeginUpdateStateLayout(string aXML)
        {
            // Reading StateLayout here also turns timerMain off. In design mode it returns empty
            // text, and LoadXml then throws an XmlException.
            string lXML = string.IsNullOrEmpty(aXML) ? StateLayout : aXML;
            FStateLayoutXML = new XmlDocument();
            FStateLayoutXML.XmlResolver = null;
            FStateLayoutXML.LoadXml(lXML);
        }

        public string EndUpdateStateLayout()
        {
            // Needs BeginUpdateStateLayout first; otherwise FStateLayoutXML is null and this
            // throws a NullReferenceException. The returned text is not applied to the live state:
            // assign it to StateLayout to apply it. Clearing the field makes IsUpdatingStateLayout
            // false again.
            string resultXML = FStateLayoutXML.OuterXml;
            FStateLayoutXML = null;
            return resultXML;
        }


        #region -- private methods to access the element Store XML--
        /// <summary>
        /// Update XML node value by NodeName and Value
        /// </summary>
        private void UpdateStateLayoutXMLByNode(string aNodeName, string aValue)
        {
            // We only allow to update inside BeginUpdateStateLayout method

            XmlNode llXmlNode = FStateLayoutXML.DocumentElement.SelectSingleNode(string.Format(C_XML_FormatStr_GetNode, C_XML_ScenarioMode, aNodeName));
            // The node is found with the same path that GetNodeValue uses. This only changes an
            // element that already exists; if none matches, llXmlNode is null and the assignment
            // throws.
            llXmlNode.InnerText = aValue;
        }

        /// <summary>
        /// Returns the InnerText of the first node that matches C_XML_FormatStr_GetNode, formatted
        /// with the root name and aNodeName and searched from aParentNode. Returns empty text when
        /// nothing matches, so callers cannot tell a missing element from an empty one.
        /// </summary>
        private string GetNodeValue(XmlNode aParentNode, string aNodeName)
        {
            string resultValue = string.Empty;

            XmlNode llXmlNode = aParentNode.SelectSingleNode(string.Format(C_XML_FormatStr_GetNode, C_XML_ScenarioMode, aNodeName));
            if (llXmlNode != null)
            {
                resultValue = llXmlNode.InnerText;
            }

            return resultValue;
        }
        #endregion

        private void slOriginal_Click(object sender, EventArgs e)
        {
            // The sender must be a SimpleLine whose Tag holds a Scenario. Otherwise the casts
            // throw before the null check on OnModeSelectScenario is reached.
            SimpleLine llLine = (SimpleLine)sender;
            Scenario llScenario = (Scenario)llLine.Tag;

            // Clicks are ignored when no handler is attached to OnModeSelectScenario.
            if(OnModeSelectScenario != null)
            {
                OnModeSelectScenario(sender, llScenario);
            }
        }

        /// <summary>
        /// Same behaviour as slOriginal_Click: the sender must be a SimpleLine whose Tag holds a
        /// Scenario, and the click is ignored when no handler is attached.
        /// </summary>
        private void slBest_Click(object sender, EventArgs e)
        {
            SimpleLine llLine = (SimpleLine)sender;
            Scenario llScenario = (Scenario)llLine.Tag;

            if (OnModeSelectScenario != null)
            {
                OnModeSelectScenario(sender, llScenario);
            }
        }

        #region Down show record popMenu functions

        private void hyperLayout_Click(object sender, EventArgs e)
        {
            // PointToScreen is applied to the link's own client origin, so the result is used
            // only to place the popup just under the link.
            Point llPoint = this.hyperLayout.PointToScreen(Point.Empty);

            // Sets the one button that matches the grid's two flags and clears the other two. The
            // matched button's handler is detached while it is checked so that its state is not
            // written back to the grid. The cleared buttons' handlers act only when checked, so
            // they change nothing. When both flags are false, no branch runs and the buttons keep
            // their states.
            if (ScenarioExplorerGrid.ShowAllRecords && ScenarioExplorerGrid.ShowFirstRecord)
            {
                try
                {
                    btnCheckAllandFirst.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(btnCheckAllandFirst_CheckedChanged);
                    btnCheckAllandFirst.Checked = true;
                    btnCheckAllRecords.Checked = false;
                    btnShowFirstRecord.Checked = false;
                }
                finally
                {
                    btnCheckAllandFirst.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(btnCheckAllandFirst_CheckedChanged);
                }
            }
            else if (ScenarioExplorerGrid.ShowAllRecords && !ScenarioExplorerGrid.ShowFirstRecord)
            {
                try
                {
                    btnCheckAllRecords.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(btnCheckAllRecords_CheckedChanged);
                    btnCheckAllRecords.Checked = true;
                    btnCheckAllandFirst.Checked = false;
                    btnShowFirstRecord.Checked = false;
                }
                finally
                {
                    btnCheckAllRecords.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(btnCheckAllRecords_CheckedChanged);
                }
            }
            else if (!ScenarioExplorerGrid.ShowAllRecords && ScenarioExplorerGrid.ShowFirstRecord)
            {
                try
                {
                    btnShowFirstRecord.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(btnShowFirstRecord_CheckedChanged);
                    btnShowFirstRecord.Checked = true;
                    btnCheckAllRecords.Checked = false;
                    btnCheckAllandFirst.Checked = false;
                }
                finally
                {
                    btnShowFirstRecord.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(btnShowFirstRecord_CheckedChanged);
                }
            }

            // Adding the link's height places the popup's top-left corner at the link's
            // bottom-left corner.
            this.popShowRecords.ShowPopup(new Point(llPoint.X, llPoint.Y + this.hyperLayout.Height));
        }

        private void hyperLayout_MouseEnter(object sender, EventArgs e)
        {
            // Turning UseFont off while the pointer is over the link stops the appearance's font
            // from being used. MouseLeave turns it back on.
            hyperLayout.Properties.Appearance.Options.UseFont = false;
        }

        private void hyperLayout_MouseLeave(object sender, EventArgs e)
        {
            hyperLayout.Properties.Appearance.Options.UseFont = true;
        }

        /// <summary>
        /// Each of these three handlers sets both grid flags when its button becomes checked, and
        /// does nothing when its button is cleared.
        /// </summary>
        private void btnCheckAllRecords_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnCheckAllRecords.Checked)
            {
                ScenarioExplorerGrid.ShowAllRecords = true;
                ScenarioExplorerGrid.ShowFirstRecord = false;
            }
        }

        private void btnShowFirstRecord_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnShowFirstRecord.Checked)
            {
                ScenarioExplorerGrid.ShowAllRecords = false;
                ScenarioExplorerGrid.ShowFirstRecord = true;
            }
        }

        private void btnCheckAllandFirst_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnCheckAllandFirst.Checked)
            {
                ScenarioExplorerGrid.ShowAllRecords = true;
                ScenarioExplorerGrid.ShowFirstRecord = true;
            }
        }
        #endregion

        #region Status Bar showing Alternatives
        /// <summary>
        /// Each alternative handler changes the grid's filter only when its button is checked.
        /// UpdateShowAltervativeText runs on every change, including unchecking.
        /// </summary>
        private void btnCheckShowAll_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnCheckShowAll.Checked)
            {
                ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.All;
            }
            UpdateShowAltervativeText();
        }

        private void btnCheckFaster_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnCheckFaster.Checked)
            {
                ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.FasterAlt;
            }
            UpdateShowAltervativeText();
        }

        private void btnCheckParamerter_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnCheckParamerter.Checked)
            {
                ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.Pameterater;
            }
            UpdateShowAltervativeText();
        }

        private void btnCheckNonparamter_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (btnCheckNonparamter.Checked)
            {
                ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.NonPameterater;
            }
            UpdateShowAltervativeText();
        }
        #endregion

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Edits the SQL Lab execution order and termination criteria. LoadSetting copies values from the
 * shared TParaSQLab.Instance into the radio groups, spin edits and time edit. SaveSetting writes
 * them back and persists them only when something differs. The same values are also exchanged as
 * XML: UpdateSetting reads named options, while ToBatchRunCriteriaXML and FromBatchRunCriteriaXML
 * write and read one OrderTermination element. UpdateControl locks both panels unless the batch
 * run setting is "Custom", and SetExecuteCompletion enables each input only when its termination
 * choice is selected. The user-defined time is kept as a count of seconds and converted to and
 * from the mm:ss time editor.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucPrefSQLLabOrderTermination : ucPrefBase
    {
        /// <summary>
        /// Message returned by ValidateInput when the user-defined time is zero minutes and zero
        /// seconds.
        /// </summary>
        private const string cMsg_InvaildUserDefinedTime = "Invalid User Defined Time";

        /// <summary>
        /// Prefix for the debug log entry written by UpdateSetting.
        /// </summary>
        private const string FModule = "SQL Lab - Termination Criteria";
        
        /// <summary>
        /// These must match the values of the rdgCompExecution items, because SetExecuteCompletion
        /// compares the selected item's value against them.
        /// </summary>
        private const string C_CancelWhenExeed = "CancelWhenExceed";
        private const string C_CancelByUserDefinedTime = "CancelByUserDefinedTime";
        
        /// <summary>
        /// Element and attribute names used by both XML methods; changing one breaks reading of XML
        /// written with the other.
        /// </summary>
        private const string Z_Order = "Order";
        private const string Z_OrderTermination = "OrderTermination";
        private const string Z_Termination = "Termination";
        
        #region constructor
        public ucPrefSQLLabOrderTermination()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        #endregion
        
        #region Override methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Order matters here: the controls are filled first, so that SetExecuteCompletion and
        /// UpdateControl see the loaded choices when they set enabled state. Any exception is
        /// logged and returned as the message with false.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            TBaseLogMessage.SendLog(LogCategory.Debug, "Loading SQLLab - Order and Termination");
            try
            {
                SetRadioGroup(rdgExecutionOrder, TParaSQLab.Instance.ExecutionOrder);
                SetRadioGroup(rdgCompExecution, TParaSQLab.Instance.CompleteExecution);
                SetSpinEdit(speCancelWhenExceed, TParaSQLab.Instance.CancelWhenExceedValue);
                SetSpinEdit(speExecutionExceed, TParaSQLab.Instance.ExecutionExceedSecondValue);
                // CancelWhenExceedTime is a string of seconds; an empty string leaves the editor
                // at its designer value.
                LoadUserDefinedTime(TParaSQLab.Instance.CancelWhenExceedTime);
                
                SetExecuteCompletion();
                UpdateControl(TParaSQLab.Instance .BatchRunSettings.Value);
                initHelp();
                aErrMsg = "";
                return true;
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.Debug, e);
                aErrMsg = e.Message;
                return false;
            }
        }
        
        public override ValidateResult ValidateInput(out string aErrMsg) {
        	TBaseLogMessage.SendLog(LogCategory.Debug, "SQLLab - Order and Termination : Validate input.");
            try
            {
            	aErrMsg = "";
            	// Only minutes and seconds are checked, so 00:00 fails even when another
            	// termination choice is selected and the time editor is disabled.
            	if (timeUserDefined.Time.Minute == 0 && timeUserDefined.Time.Second == 0)
            	{
                    aErrMsg = cMsg_InvaildUserDefinedTime;
                    // Moves focus to the offending editor so the user can correct it at once.
                    timeUserDefined.Focus();
                    return ValidateResult.Invalid;
            	}
            	return ValidateResult.Valid;
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.Debug, e);
                aErrMsg = e.Message;
                return ValidateResult.Invalid;
            }
        }
        
        public override bool SaveSetting(out string aErrMsg)
        {
            TBaseLogMessage.SendLog(LogCategory.Debug, "SQLLab - Order and Termination : Save setting.");
            try
            {
                // An unchanged page returns success without writing to TParaSQLab or the registry.
                if (!SettingChanged())
                {
                    aErrMsg = "";
                    return true;
                }
                
                // Radio choices are stored by item value (for example "CompleteAll"), not by index
                // or caption.
                TParaSQLab.Instance.CompleteExecution.Value = rdgCompExecution.Properties.Items[rdgCompExecution.SelectedIndex].Value.ToString();
                TParaSQLab.Instance.CancelWhenExceedValue.Value = speCancelWhenExceed.Value;
                TParaSQLab.Instance.ExecutionExceedSecondValue.Value = speExecutionExceed.Value;
                // Stored as whole seconds, e.g. 02:15 in the editor becomes "135".
                TParaSQLab.Instance.CancelWhenExceedTime = getUserDefinedTime().ToString();
                TParaSQLab.Instance.ExecutionOrder.Value = rdgExecutionOrder.Properties.Items[rdgExecutionOrder.SelectedIndex].Value.ToString();
                // Persists only after all five values are assigned, so the saved set stays
                // consistent.
                TParaSQLab.Instance.SaveOrderTerminationValuesToReg();
                aErrMsg = "";
                return true;
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendException(LogCategory.Debug, e);
                aErrMsg = e.Message;
                return false;
            }
        }
        #endregion
        
        #region public methods
        /// <summary>
        /// Any value other than "Custom" disables both panels and shows the red predefined-mode
        /// labels; "Custom" re-enables them and recomputes which inputs are active.
        /// </summary>
        public void UpdateControl(string aBatchRunSetting)
        {
            if (aBatchRunSetting == "Custom") {
            	grdRowRetrievalPanl.Enabled = true;
            	grpContentPanl.Enabled = true;
                SetExecuteCompletion();
                lblWarningMain.Visible = false;
                lblSQLTerminationCriteria.Visible = false;
            }
            else {
            	grdRowRetrievalPanl.Enabled = false;
            	grpContentPanl.Enabled = false;
                lblWarningMain.Visible = true;
                lblSQLTerminationCriteria.Visible = true;
            }
        }
        
        /// <summary>
        /// Reads the ExecutionOrderandTermination element and applies each option whose name
        /// matches one of five display names; unknown names are ignored, and if the element is
        /// absent nothing changes.
        /// </summary>
        public void UpdateSetting(string aXml)
        {
        	TBaseLogMessage.SendLog(LogCategory.Debug, FModule+": "+"UpdateSetting");
            using (StringReader sReader = new StringReader(aXml))
            {
                using (XmlReader reader = XmlReader.Create(sReader))
                {
                    // Positions the reader on the first node before searching for the element.
                    reader.Read();

                    String nodeName = "ExecutionOrderandTermination";
                    if (TParaHelper.ReadToNode(reader, TParaNodeType.Element, nodeName))
                    {
                        String paraName, paraValue;
                        while (TParaHelper.ReadNextOption(reader, out paraName, out paraValue))
                        {
                            if (paraName == "Execution order for SQL") UpdateRadioGroup(rdgExecutionOrder, paraValue);
                            if (paraName == "Complete execution order") UpdateRadioGroup(rdgCompExecution, paraValue);
                            if (paraName == "Percentage of the original SQL run time") UpdateSpinEdit(speCancelWhenExceed, paraValue);
                            if (paraName == "User defined time") UpdateTimeEdit(timeUserDefined, paraValue);
                            if (paraName == "Cancelation delay") UpdateSpinEdit(speExecutionExceed, paraValue);
                        }
                    }
                }
            }
        }
        #endregion
        
        #region private methods
        /// <summary>
        /// Hours are dropped: 00:01:30 gives 1 * 60 + 30 = 90.
        /// </summary>
        private int getUserDefinedTime() {
        	return (timeUserDefined.Time.Minute * 60 ) + timeUserDefined.Time.Second;
        }

        /// <summary>
        /// Compares each stored value with the current control value; the time is compared as the
        /// string of seconds, so "90" and 01:30 count as equal.
        /// </summary>
        private bool SettingChanged() {
            if (TParaSQLab.Instance.CompleteExecution.Value != rdgCompExecution.Properties.Items[rdgCompExecution.SelectedIndex].Value.ToString() ||
                TParaSQLab.Instance.CancelWhenExceedValue.Value != speCancelWhenExceed.Value) return true;
            if (TParaSQLab.Instance.ExecutionExceedSecondValue.Value != speExecutionExceed.Value) return true;
            if (TParaSQLab.Instance.CancelWhenExceedTime != getUserDefinedTime().ToString()) return true;
            if (TParaSQLab.Instance.ExecutionOrder.Value !=  rdgExecutionOrder.Properties.Items[rdgExecutionOrder.SelectedIndex].Value.ToString()) return true;
            return false;
        }

        /// <summary>
        /// The percentage spin edit is active only for "CancelWhenExceed" and the time editor only
        /// for "CancelByUserDefinedTime".
        /// </summary>
        private void SetExecuteCompletion() {
            speCancelWhenExceed.Enabled = (rdgCompExecution.Properties.Items[rdgCompExecution.SelectedIndex].Value.ToString() == C_CancelWhenExeed);
            timeUserDefined.Enabled = (rdgCompExecution.Properties.Items[rdgCompExecution.SelectedIndex].Value.ToString() == C_CancelByUserDefinedTime);
            
            // Index 3 is the fourth item, "CompleteAll"; any other choice enables the cancellation
            // delay label and spin edit.
            if (rdgCompExecution.SelectedIndex!= 3)
            {
                speExecutionExceed.Enabled = true;
                labExecutionExceed.Enabled = true;
            }
        }

        /// <summary>
        /// The string must parse as a 16-bit integer, otherwise Convert throws. Example: "90" is
        /// added to a default DateTime, giving 00:01:30, which the mm:ss mask shows as 01:30.
        /// </summary>
        private void LoadUserDefinedTime(string strTime) {
        	if (strTime == "") return;
            DateTime dtTime = new DateTime();
            dtTime = dtTime.AddSeconds(Convert.ToInt16(strTime));
            timeUserDefined.Time = dtTime;
        }
        #endregion
        
        #region event processing
        #endregion
        /// <summary>
        /// Keeps editor enablement in step with the chosen termination mode whenever the user
        /// changes it.
        /// </summary>
        void rdgCompExecution_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetExecuteCompletion();
        }
        
        /// <summary>
        /// Points the help provider at the SQL help file and assigns the order/termination topic to
        /// this control.
        /// </summary>
        void initHelp()
        {
            hpOrderTermination.HelpNamespace = ZenmeMex.SQLSvr.Common.TSqlsvrCommon.GetSqlHelpFile();
            ZenmeMex.SQLSvr.Common.THelpFile.AssignHelpTopic(hpOrderTermination, this, ZenmeMex.SQLSvr.Common.HelpTopics.idh_preference_lt_execution_order_terminationcriteria);
        }

        #region XMl Convert
        /// <summary>
        /// Writes one OrderTermination element whose attributes hold the selected item values, the
        /// percentage, the user time in seconds and the cancellation delay.
        /// </summary>
        public void ToBatchRunCriteriaXML(XmlWriter writer)
        {
            writer.WriteStartElement(Z_OrderTermination);
            writer.WriteAttributeString(Z_Order, rdgExecutionOrder.Properties.Items[rdgExecutionOrder.SelectedIndex].Value.ToString());
            writer.WriteAttributeString(Z_Termination, rdgCompExecution.Properties.Items[rdgCompExecution.SelectedIndex].Value.ToString());
            writer.WriteAttributeString(TParaBase.SSParameterKey.CancelWhenExceed.ToString(), speCancelWhenExceed.Value.ToString());
            writer.WriteAttributeString(TParaBase.SSParameterKey.UserDefinedTime.ToString(), getUserDefinedTime().ToString());
            writer.WriteAttributeString(TParaBase.SSParameterKey.ExecutionExceedSecond.ToString(), speExecutionExceed.Value.ToString());
            writer.WriteEndElement();

        }

        /// <summary>
        /// Switches to the "Custom" state first, so the panels are enabled and show the loaded
        /// values.
        /// </summary>
        public void FromBatchRunCriteriaXML(XmlReader reader)
        {
            UpdateControl("Custom");

            // When no OrderTermination node is found, the controls keep their values and only
            // enablement and help are refreshed.
            if (TXMLOperator.gotoNode(reader, Z_OrderTermination))
            {
                // The do/while keeps reading until the reader is exhausted, applying any matching
                // attribute names on each node it reaches.
                do
                {
                    //Node "OrderTermination"
                    reader.MoveToContent();
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == Z_Order)
                        {
                            UpdateRadioGroup(rdgExecutionOrder, reader.Value);
                        }
                        else if (reader.Name == Z_Termination)
                        {
                            UpdateRadioGroup(rdgCompExecution, reader.Value);
                        }
                        else if (reader.Name == TParaBase.SSParameterKey.CancelWhenExceed.ToString())
                        {
                            UpdateSpinEdit(speCancelWhenExceed, reader.Value);
                        }
                        else if (reader.Name == TParaBase.SSParameterKey.UserDefinedTime.ToString())
                        {
                            // The time attribute holds seconds, so it goes through the same
                            // conversion as the stored setting.
                            LoadUserDefinedTime(reader.Value);                            
                        }
                        else if (reader.Name == TParaBase.SSParameterKey.ExecutionExceedSecond.ToString())
                        {
                            UpdateSpinEdit(speExecutionExceed, reader.Value);
                        }
                    }
                    
                } while (reader.Read());

            }

            // Recomputes enablement after the radio groups and edits have been updated from XML.
            SetExecuteCompletion();
            initHelp();

        }
        #endregion        
    }
}

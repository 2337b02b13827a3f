/*
 * Holds the latest optimization, plan guide, index recommendation, classification, alert and
 * ANSI92 data, and turns each changed section into a THtmlPage that carries an XML document. Each
 * property setter first compares the new value with the stored one and sets that section's updated
 * flag. It then stores a copy or the value and, when the flag is set, builds the section's page at
 * once and raises OnUpdateHtml with it. Every page builder clears its own flag, so a flag stays
 * set only until the next build. The parameterless ToHtml batches the classification,
 * optimization, index and alert sections whose flags are still set. Page IDs are the localized
 * single-optimizer prefix followed by a page ID name.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using ZenmeMex.Common;
    using ZenmeMex.SQLSvr.Common;

    /// <summary>
    /// This class stores information which will convert in Html when the PO information update 
    /// </summary>
    public class HTMLInfo
    {
        // Define a delegate type.
        public delegate void delegate_UpdateHtml(string pageFilenamePrefix, List<THtmlPage> aNewPages);

        // Define an event of that delegate type.
        public event delegate_UpdateHtml OnUpdateHtml;

        /// <summary>
        /// Optimization Detail
        /// </summary>
        /// <seealso cref="TOptimizationDetail"/>
        private TOptimizationDetail FOptimizationDetail;

        /// <summary>
        /// Plan Guide Detail
        /// </summary>
        /// <seealso cref="TPlanGuideDetail"/>
        private TPlanGuideDetail FPlanGuideDetail;

        /// <summary>
        /// Index Recommendation Detail
        /// </summary>
        /// <seealso cref="TIndexRecomDetail"/>
        private TIndexRecomDetail FIndexRecomDetail;

        /// <summary>
        /// Classification Detail
        /// </summary>
        /// <seealso cref="TSQL"/>
        private TSQL FClassificationDetail;

        /// <summary>
        /// Alert information which used to handle 
        /// "NoResultException", "WarningException", DatabaseErrorStatus warning/error etc
        /// </summary>
        private List<string> FAlert;

        /// <summary>
        /// SQLServer ANSI92 Compatibility information
        /// </summary>
        private string FANSI92Compatibility;

        /// <summary>
        /// Has the Alert information updated?
        /// </summary>
        private bool FIsAlertUpdated;

        /// <summary>
        /// Has the Classficaiton information updated?
        /// </summary>
        private bool FIsClassificationUpdated;

        /// <summary>
        /// Has the Index Recommendation Detail information updated?
        /// </summary>
        private bool FIsIndexDetailsUpdated;

        /// <summary>
        /// Has the Optimization Detail information updated?
        /// </summary>
        private bool FIsOptimizationDetailsUpdated;

        /// <summary>
        /// Has the Plan Guide Detail information updated?
        /// </summary>
        private bool FIsPlanGuideDetailsUpdated;

        /// <summary>
        /// Is the alert information the diferent with the compare one?
        /// </summary>
        /// <param name="aCompared">The compare one.</param>
        /// <returns>True if it is difference, False if they are same.</returns>
        private bool IsAlertDifferent(List<string> aCompared)
        {
            // The same reference, including both being null, means no difference, and the content
            // check is skipped.
            if (ReferenceEquals(this.FAlert, aCompared))
            {
                return false;
            }
            else if (this.FAlert == null || aCompared == null)
            {
                // Exactly one side null counts as a difference.
                return true;
            }

            bool ret = false;
            // Lists of different length differ at once; otherwise strings are compared by value,
            // position by position. So ["a","b"] against ["b","a"] counts as different, while two
            // separate empty lists count as the same.
            if (this.FAlert.Count != aCompared.Count)
            {
                ret = true;
            }
            else
            {
                for (int i = 0; i < this.FAlert.Count; i++)
                {
                    if (this.FAlert[i] != aCompared[i])
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Is the detail of optimization info different with the compare one?
        /// </summary>
        /// <param name="aCompared">The compare one.</param>
        /// <returns>True if it is difference, False if they are same.</returns>
        private bool IsOptimizationDetailsDifferent(TOptimizationDetail aCompared)
        {
            bool ret = false;

            // Both null gives false, and a null stored value against a non-null new one gives
            // true. When a value is stored, the result is whatever its IsSameData reports against
            // the new value.
            if ((this.FOptimizationDetail == null && aCompared != null) ||
                (this.FOptimizationDetail != null && !this.FOptimizationDetail.IsSameData(aCompared)))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Is the detail of plan guide info different with the compare one?
        /// </summary>
        /// <param name="aCompared">The compare one.</param>
        /// <returns>True if it is difference, False if they are same.</returns>
        private bool IsPlanGuideDetailsDifferent(TPlanGuideDetail aCompared)
        {
            bool ret = false;

            // Same rule as the optimization check: both null is not a difference, and otherwise
            // the stored detail's IsSameData decides.
            if ((this.FPlanGuideDetail == null && aCompared != null) ||
                (this.FPlanGuideDetail != null && !this.FPlanGuideDetail.IsSameData(aCompared)))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Is the detail of index recommendation info different with the compare one?
        /// </summary>
        /// <param name="aCompared">The compare one.</param>
        /// <returns>True if it is difference, False if they are same.</returns>
        private bool IsIndexDetailsDifferent(TIndexRecomDetail aCompared)
        {
            bool ret = false;

            // Same rule again: both null is not a difference, and otherwise the stored detail's
            // IsSameData decides.
            if ((this.FIndexRecomDetail == null && aCompared != null) ||
                (this.FIndexRecomDetail != null && !this.FIndexRecomDetail.IsSameData(aCompared)))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Is the detail of classification info different with the compare one?
        /// </summary>
        /// <param name="aCompared">The compare one.</param>
        /// <returns>True if it is difference, False if they are same.</returns>
        private bool IsClassificationDetailsDifferent(TSQL aCompared)
        {
            // Starts as "different" and is cleared only in two cases. One is that both sides are
            // null. The other is that both are non-null with equal SQLID and ClassificationType,
            // and a Classification that is null on both sides or equal on both.
            bool ret = true;
            if ((this.FClassificationDetail == null && aCompared == null) ||
                (this.FClassificationDetail != null && aCompared != null &&
                this.FClassificationDetail.SQLID == aCompared.SQLID &&
                this.FClassificationDetail.ClassificationType == aCompared.ClassificationType &&
                ((this.FClassificationDetail.Classification == null && aCompared.Classification == null) ||
                (this.ClassificationDetail.Classification != null && aCompared.Classification != null &&
                this.ClassificationDetail.Classification == aCompared.Classification))))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Initialization
        /// </summary>
        public HTMLInfo()
        {
            // All fields get their start values through Init, which ClearData shares.
            this.Init();
        }

        /// <summary>
        /// Set all private members to initial value (what the constructor do).
        /// </summary>
        private void Init()
        {
            // Init never touches OnUpdateHtml, so subscribers stay attached across ClearData, and
            // nothing is raised by the reset.
            this.FOptimizationDetail = null;
            this.FPlanGuideDetail = null;
            this.FIndexRecomDetail = null;
            this.FClassificationDetail = null;
            // Alert starts as an empty list rather than null. Assigning another empty list
            // afterwards therefore counts as no difference.
            this.FAlert = new List<string>(0);
            this.FANSI92Compatibility = null;
            this.FIsAlertUpdated = false;
            this.FIsClassificationUpdated = false;
            this.FIsIndexDetailsUpdated = false;
            this.FIsOptimizationDetailsUpdated = false;
            this.FIsPlanGuideDetailsUpdated = false;
        }

        #region Public Property

        /// <summary>
        /// Get/Set Optimization Detail information
        /// </summary>
        /// <seealso cref="TOptimizationDetail"/>
        public TOptimizationDetail OptimizationDetail
        {
            get { return this.FOptimizationDetail; }

            set
            {
                // The comparison must run before the field is overwritten, because it needs the
                // old value.
                this.FIsOptimizationDetailsUpdated = this.IsOptimizationDetailsDifferent(value);
                if (value != null)
                {
                    // The caller's object is never kept. Its data is copied through Copy into an
                    // instance this class owns, which is created on first use and reused
                    // afterwards.
                    if (this.FOptimizationDetail == null)
                    {
                        this.FOptimizationDetail = new TOptimizationDetail();
                    }

                    this.FOptimizationDetail.Copy(value);
                }
                else
                {
                    // A null assignment stores null, and the page builder then emits the "<NO_DATA
                    // />" body.
                    this.FOptimizationDetail = value;
                }

                // The builder called inside resets the flag, so IsOptimizationDetailsUpdated reads
                // false again once the setter returns.
                if (this.IsOptimizationDetailsUpdated)
                {
                    ToHtml(OptimizationDetailToHtml());
                }
            }
        }

        /// <summary>
        /// Get/Set Plan Guide Detail Information
        /// </summary>
        /// <seealso cref="TPlanGuideDetail"/>
        public TPlanGuideDetail PlanGuideDetail
        {
            get { return this.FPlanGuideDetail; }

            set
            {
                // Same compare-then-copy sequence as OptimizationDetail, storing into an owned
                // TPlanGuideDetail.
                this.FIsPlanGuideDetailsUpdated = this.IsPlanGuideDetailsDifferent(value);
                if (value != null)
                {
                    if (this.FPlanGuideDetail == null)
                    {
                        this.FPlanGuideDetail = new TPlanGuideDetail();
                    }

                    this.FPlanGuideDetail.Copy(value);
                }
                else
                {
                    this.FPlanGuideDetail = value;
                }

                if (this.IsPlanGuideDetailsUpdated)
                {
                    // PlanGuideDetailToHtml clears the flag, so this page is raised only here and
                    // never by the parameterless ToHtml.
                    ToHtml(PlanGuideDetailToHtml());
                }
            }
        }

        /// <summary>
        /// Get/Set Index Recommendation Detail Information
        /// </summary>
        /// <seealso cref="TIndexRecomDetail"/>
        public TIndexRecomDetail IndexRecomDetail
        {
            get { return this.FIndexRecomDetail; }

            set
            {
                // Same compare-then-copy sequence, storing into an owned TIndexRecomDetail.
                this.FIsIndexDetailsUpdated = this.IsIndexDetailsDifferent(value);
                if (value != null)
                {
                    if (this.FIndexRecomDetail == null)
                    {
                        this.FIndexRecomDetail = new TIndexRecomDetail();
                    }

                    this.FIndexRecomDetail.Copy(value);
                }
                else
                {
                    this.FIndexRecomDetail = value;
                }

                if (this.IsIndexDetailsUpdated)
                {
                    ToHtml(IndexDetailToHtml());
                }
            }
        }

        /// <summary>
        /// Get/Set Classification Detail Information
        /// </summary>
        /// <seealso cref="TSQL"/>
        public TSQL ClassificationDetail
        {
            get { return this.FClassificationDetail; }

            set
            {
                this.FIsClassificationUpdated = this.IsClassificationDetailsDifferent(value);

                // When OrgXML is non-empty, a fresh TSQL is rebuilt from that XML. Otherwise the
                // caller's object itself, or null, is stored.
                if (value != null && value.OrgXML != null && value.OrgXML != String.Empty)
                {
                    this.FClassificationDetail = new TSQL(value.OrgXML);
                }
                else
                {
                    this.FClassificationDetail = value;
                }

                if (this.IsClassificationUpdated)
                {
                    // ClassificationInfoToHtml can return null, and ToHtml(THtmlPage) then raises
                    // nothing.
                    ToHtml(ClassificationInfoToHtml());
                }
            }
        }

        /// <summary>
        /// Get/Set Alert information
        /// </summary>
        public List<string> Alert
        {
            get { return this.FAlert; }

            set
            {
                // Reassigning the very list the getter returned is ignored entirely. Changes made
                // in place to that list therefore never rebuild the alert page.
                if (!ReferenceEquals(this.FAlert, value))
                {
                    this.FIsAlertUpdated = this.IsAlertDifferent(value);

                    if (value != null)
                    {
                        // The strings are copied into a new list, so later edits to the caller's
                        // list do not change the stored alerts.
                        this.FAlert = new List<string>(value.ToArray());
                    }
                    else
                    {
                        // Null is kept as null; the alert builder treats it like an empty list.
                        this.FAlert = value;
                    }

                    if (this.IsAlertUpdated)
                    {
                        ToHtml(ConstructAlertInfoToHtml());
                    }
                }
            }
        }

        /// <summary>
        /// Protperty for the "ANSI92Compatibility" content.
        /// </summary>
        public string ANSI92Compatibility
        {
            get { return this.FANSI92Compatibility; }
            set
            {
                // String inequality is by value, and a change to or from null also counts. The
                // ANSI92 notes share the alert page, so any change forces that page to be rebuilt
                // even when the alert list is unchanged.
                if (this.FANSI92Compatibility != value)
                {
                    this.FANSI92Compatibility = value;
                    this.FIsAlertUpdated = true;
                    this.ToHtml(ConstructAlertInfoToHtml());
                }
            }
        }

        /// <summary>
        /// Has the Alert information updated?
        /// </summary>
        public bool IsAlertUpdated
        {
            get { return this.FIsAlertUpdated; }
        }

        /// <summary>
        /// Has the Classficaiton information updated?
        /// </summary>
        public bool IsClassificationUpdated
        {
            get { return this.FIsClassificationUpdated; }
        }

        /// <summary>
        /// Has the Index Recommendation Detail information updated?
        /// </summary>
        public bool IsIndexDetailsUpdated
        {
            get { return this.FIsIndexDetailsUpdated; }
        }

        /// <summary>
        /// Has the Optimization Detail information updated?
        /// </summary>
        public bool IsOptimizationDetailsUpdated
        {
            get { return this.FIsOptimizationDetailsUpdated; }
        }

        /// <summary>
        /// Has the Plan Guide Detail information updated?
        /// </summary>
        public bool IsPlanGuideDetailsUpdated
        {
            get { return this.FIsPlanGuideDetailsUpdated; }
        }

        #endregion

        /// <summary>
        /// XML generation is delegated to TSQL.SQLInfoToXMLs, which returns several pages. Only the
        /// one whose PageId equals the prefix plus the Classification page ID is kept. Null is
        /// returned when no detail is stored or no page matches.
        /// </summary>
        protected THtmlPage ClassificationInfoToHtml()
        {
            THtmlPage ret = null;

            if (this.FClassificationDetail != null)
            {
                List<THtmlPage> clsResults = this.FClassificationDetail.SQLInfoToXMLs(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer"));

                int indexOfClassification = clsResults.FindIndex(page => page.PageId == HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer") + ZenmeMex.SQLSvr.Domain.Common.HtmlPageID.Classification.ToString());

                if (indexOfClassification != -1)
                {
                    ret = clsResults[indexOfClassification];
                }
            }
                
            // The flag is cleared on every path, including when no page was found.
            this.FIsClassificationUpdated = false;

            return ret;
        }

        /// <summary>
        /// The output shape is Alerts, holding an Alert branch and then an ANSI92 branch, each with
        /// a NoteList of Note/Desc CDATA items. A branch is omitted when its source is empty, and
        /// "&lt;NO_DATA /&gt;" is used when both are empty. A page is always returned.
        /// </summary>
        protected THtmlPage ConstructAlertInfoToHtml()
        {
            THtmlPage ret = null;
            StringBuilder mainBuffer = null;
            mainBuffer = new StringBuilder();

            // For example, no alerts with ANSI92 set to "X" still writes the Alerts root,
            // containing only the ANSI92 branch.
            if((this.Alert != null && this.Alert.Count > 0) || !string.IsNullOrEmpty(FANSI92Compatibility))
            {
                // Build the Alert information to XML
                using (XmlWriter textWriter = XmlWriter.Create(mainBuffer, TXMLOperator.InterWriteSettings))
                {
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("Alerts");

                    // The check is repeated inside the writer because the outer test lets in the
                    // case where only ANSI92 text exists.
                    if (this.Alert != null && this.Alert.Count > 0)
                    {
                        textWriter.WriteStartElement("Alert");

                        textWriter.WriteStartElement("NoteList");
                        foreach (string text in this.FAlert)
                        {
                            textWriter.WriteStartElement("Note");

                            textWriter.WriteStartElement("Desc");
                            // Each alert string becomes one Note, so the alert list count equals
                            // the number of Note elements under Alert.
                            textWriter.WriteCData(text);
                            textWriter.WriteEndElement();

                            textWriter.WriteEndElement();
                        }

                        textWriter.WriteEndElement();

                        textWriter.WriteEndElement();
                    }

                    if (!string.IsNullOrEmpty(FANSI92Compatibility))
                    {
                        textWriter.WriteStartElement("ANSI92");

                        textWriter.WriteStartElement("NoteList");
                        // Text is split on CRLF only, and empty pieces are dropped. "A\r\n\r\nB"
                        // yields notes "A" and "B", while "A\nB" stays a single note.
                        var array = FANSI92Compatibility.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string text in array)
                        {
                            textWriter.WriteStartElement("Note");

                            textWriter.WriteStartElement("Desc");
                            textWriter.WriteCData(text);
                            textWriter.WriteEndElement();

                            textWriter.WriteEndElement();
                        }

                        textWriter.WriteEndElement();

                        textWriter.WriteEndElement();
                    }

                    textWriter.WriteEndElement();
                    textWriter.WriteEndDocument();
                    // Output is flushed into mainBuffer before the buffer is read below.
                    textWriter.Flush();
                    textWriter.Close();
                }
            }
            else
            {
                // A new builder replaces the empty one, so the page body is exactly the
                // placeholder element.
                mainBuffer = new StringBuilder("<NO_DATA />");
            }

            // Build the page
            ret = new THtmlPage(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer") + ucHtmlLabInfo.HtmlPageID.Alert.ToString());
            // XmlDoc receives whichever buffer was filled, either the alert XML or the
            // placeholder.
            ret.XmlDoc = mainBuffer.ToString();

            // The flag is cleared so the parameterless ToHtml does not emit this page again until
            // another change.
            this.FIsAlertUpdated = false;

            return ret;
        }

        /// <summary>
        /// Construct the HTML structure of Optimization Deatil information
        /// </summary>
        protected THtmlPage OptimizationDetailToHtml()
        {
            // All values are gathered in a Hashtable first, because attributes must be written
            // immediately after WriteStartElement. Hashtable enumeration order is not insertion
            // order, so attribute order in the output is not fixed.
            THtmlPage ret = null;
            StringBuilder mainBuffer = null;
            Hashtable ht = null;
            IDictionaryEnumerator enumerator = null;


            mainBuffer = new StringBuilder();
            if (this.FOptimizationDetail != null)
            {
                ht = new Hashtable();

                // Build the Optimization information to XML
                using (XmlWriter textWriter = XmlWriter.Create(mainBuffer, TXMLOperator.InterWriteSettings))
                {
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("OptimizationDetails");

                    // Keys must stay distinct, because Hashtable.Add throws on a repeated key.
                    ht.Add("intelligenceLevel", this.FOptimizationDetail.OptIntelligenceLvString);

                    // The four timing attributes appear only when both start and end differ from
                    // LabXML.DefaultDateTime. The durations use the HH:mm:ss.ff pattern, while
                    // start and end go through their plain ToString.
                    if (this.OptimizationDetail.StartOptimize != LabXML.DefaultDateTime && this.FOptimizationDetail.EndOptimize != LabXML.DefaultDateTime)
                    {
                        ht.Add("startOptimize", this.FOptimizationDetail.StartOptimize);
                        ht.Add("endOptimize", this.FOptimizationDetail.EndOptimize);
                        ht.Add("totalOptimizationTime", this.FOptimizationDetail.TotalOptimizationTime.ToString("HH:mm:ss.ff"));
                        ht.Add("averageOptimizationTime", this.FOptimizationDetail.AverageOptimizationTime.ToString("HH:mm:ss.ff"));
                    }

                    // A count of -1 is left out of the output.
                    if (this.OptimizationDetail.TotalSQLGenerated != -1)
                    {
                        ht.Add("totalSQLGenerated", this.FOptimizationDetail.TotalSQLGenerated);
                    }

                    if (this.OptimizationDetail.TotalSQLRemain != -1)
                    {
                        ht.Add("totalSQLRemain", this.FOptimizationDetail.TotalSQLRemain);
                    }

                    // totalSQLDifferentPlan is written only when both of the counts above were
                    // written.
                    if (this.OptimizationDetail.TotalSQLGenerated != -1 && this.FOptimizationDetail.TotalSQLRemain != -1)
                    {
                        ht.Add("totalSQLDifferentPlan", this.FOptimizationDetail.TotalSQLDifferentPlan);
                    }

                    // showWarning is true when any one of the four quota flags is set; for
                    // example, only HintsQuota true gives "True".
                    ht.Add("showWarning", this.FOptimizationDetail.JoinPathQuota || this.FOptimizationDetail.ParallelQuota || this.FOptimizationDetail.HintsQuota || this.FOptimizationDetail.SQLRulesQuota);
                    ht.Add("SQLRulesQuota", this.FOptimizationDetail.SQLRulesQuota);
                    ht.Add("totalSQLRulesQuota", this.FOptimizationDetail.intTotalSQLRulesQuota);
                    ht.Add("joinPathQuota", this.FOptimizationDetail.JoinPathQuota.ToString());
                    ht.Add("totalJoinPathQuota", this.FOptimizationDetail.intTotalJoinPathQuota);
                    ht.Add("hintsQuota", this.FOptimizationDetail.HintsQuota.ToString());
                    ht.Add("totalHintsQuota", this.FOptimizationDetail.intTotalHintsQuota);
                    ht.Add("parallelQuota", this.FOptimizationDetail.ParallelQuota);
                    ht.Add("totalParallelQuota", this.FOptimizationDetail.intTotalParallelQuota);

                    enumerator = ht.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        // Every value goes through ToString, so bools appear as "True" or "False"
                        // and numbers in their default form.
                        textWriter.WriteAttributeString((string)enumerator.Key, enumerator.Value.ToString());
                    }

                    textWriter.WriteEndElement();
                    textWriter.WriteEndDocument();
                    textWriter.Flush();
                    textWriter.Close();
                }
            }
            else
            {
                // With no detail, the placeholder replaces the XML and no Hashtable is created.
                mainBuffer = new StringBuilder("<NO_DATA />");
            }

            ret = new THtmlPage(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer") + ucHtmlLabInfo.HtmlPageID.OptimizationDetails.ToString());
            ret.XmlDoc = mainBuffer.ToString();
            // The flag is reset whether real XML or the placeholder was produced.
            this.FIsOptimizationDetailsUpdated = false;

            return ret;
        }

        /// <summary>
        /// Construct the HTML structure of Plan Guide Deatil information
        /// </summary>
        protected THtmlPage PlanGuideDetailToHtml()
        {
            // Same construction as OptimizationDetailToHtml, with the root PlanGuideDetails and no
            // quota or showWarning attributes.
            THtmlPage ret = null;
            StringBuilder mainBuffer = null;
            Hashtable ht = null;
            IDictionaryEnumerator enumerator = null;

            mainBuffer = new StringBuilder();
            if (this.FPlanGuideDetail != null)
            {
                ht = new Hashtable();

                // Build the Plan Guide information to XML
                using (XmlWriter textWriter = XmlWriter.Create(mainBuffer, TXMLOperator.InterWriteSettings))
                {
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("PlanGuideDetails");

                    ht.Add("intelligenceLevel", this.FPlanGuideDetail.OptIntelligenceLvString);

                    // The timing attributes again need both start and end to differ from
                    // LabXML.DefaultDateTime.
                    if (this.FPlanGuideDetail.StartPlanGuide != LabXML.DefaultDateTime && this.FPlanGuideDetail.EndPlanGuide != LabXML.DefaultDateTime)
                    {
                        ht.Add("startPlanGuide", this.FPlanGuideDetail.StartPlanGuide);
                        ht.Add("endPlanGuide", this.FPlanGuideDetail.EndPlanGuide);
                        ht.Add("totalPlanGuideTime", this.FPlanGuideDetail.TotalPlanGuideTime.ToString("HH:mm:ss.ff"));
                        ht.Add("averagePlanGuideTime", this.FPlanGuideDetail.AveragePlanGuideTime.ToString("HH:mm:ss.ff"));
                    }

                    if (this.FPlanGuideDetail.TotalSQLGenerated != -1)
                    {
                        ht.Add("totalSQLGenerated", this.FPlanGuideDetail.TotalSQLGenerated);
                    }

                    if (this.FPlanGuideDetail.TotalSQLRemain != -1)
                    {
                        ht.Add("totalSQLRemain", this.FPlanGuideDetail.TotalSQLRemain);
                    }

                    // totalSQLDifferentPlan needs both counts to be present.
                    if (this.FPlanGuideDetail.TotalSQLGenerated != -1 && this.FPlanGuideDetail.TotalSQLRemain != -1)
                    {
                        ht.Add("totalSQLDifferentPlan", this.FPlanGuideDetail.TotalSQLDifferentPlan);
                    }

                    enumerator = ht.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        textWriter.WriteAttributeString((string)enumerator.Key, enumerator.Value.ToString());
                    }

                    textWriter.WriteEndElement();
                    textWriter.WriteEndDocument();
                    textWriter.Flush();
                    textWriter.Close();
                }
            }
            else
            {
                mainBuffer = new StringBuilder("<NO_DATA />");
            }

            ret = new THtmlPage(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer") + ucHtmlLabInfo.HtmlPageID.PlanGuideDetails.ToString());
            ret.XmlDoc = mainBuffer.ToString();
            this.FIsPlanGuideDetailsUpdated = false;
            // ht stays null on the placeholder path, hence the guard before Clear.
            if (ht != null)
            {
                ht.Clear();
            }

            ht = null;

            return ret;
        }

        /// <summary>
        /// Construct the HTML structure of Index Recommendation Deatil information
        /// </summary>
        protected THtmlPage IndexDetailToHtml()
        {
            // Same construction again, with the root IndexDetails, five optional counts and the
            // index quota attributes.
            THtmlPage ret = null;
            StringBuilder mainBuffer = null;
            Hashtable ht = null;
            IDictionaryEnumerator enumerator = null;

            mainBuffer = new StringBuilder();
            if (this.FIndexRecomDetail != null)
            {
                ht = new Hashtable();

                // Build the Index information to XML
                using (XmlWriter textWriter = XmlWriter.Create(mainBuffer, TXMLOperator.InterWriteSettings))
                {
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("IndexDetails");

                    ht.Add("intelligenceLevel", this.FIndexRecomDetail.IdxIntelligenceLvString);

                    if (this.FIndexRecomDetail.StartIndexing != LabXML.DefaultDateTime && this.FIndexRecomDetail.EndIndexing != LabXML.DefaultDateTime)
                    {
                        ht.Add("startIndex", this.FIndexRecomDetail.StartIndexing);
                        ht.Add("endIndex", this.FIndexRecomDetail.EndIndexing);
                        ht.Add("totalIndexTime", this.FIndexRecomDetail.TotalIndexTime.ToString("HH:mm:ss.ff"));
                        ht.Add("averageIndexTime", this.FIndexRecomDetail.AverageIndexTime.ToString("HH:mm:ss.ff"));
                    }

                    if (this.FIndexRecomDetail.NoofIdxInvestigate != -1)
                    {
                        ht.Add("noofIdxInvestigate", this.FIndexRecomDetail.NoofIdxInvestigate);
                    }

                    if (this.FIndexRecomDetail.NoofIdxSetUniquePlan != -1)
                    {
                        ht.Add("noofIdxSetUniquePlan", this.FIndexRecomDetail.NoofIdxSetUniquePlan);
                    }

                    // The presence test reads NoofIdxSetwithAltPlan, but the value written comes
                    // from CorrectNoofIdxSetwithAltPlan.
                    if (this.FIndexRecomDetail.NoofIdxSetwithAltPlan != -1)
                    {
                        ht.Add("noofIdxSetwithAltPlan", this.FIndexRecomDetail.CorrectNoofIdxSetwithAltPlan);
                    }

                    if (this.FIndexRecomDetail.NoofIdxUsedforAltPlan != -1)
                    {
                        ht.Add("noofIdxUsedforAltPlan", this.FIndexRecomDetail.NoofIdxUsedforAltPlan);
                    }

                    if (this.FIndexRecomDetail.RowSample != -1)
                    {
                        // RowSample is written under the attribute name rowsSampled.
                        ht.Add("rowsSampled", this.FIndexRecomDetail.RowSample);
                    }

                    // showWarning is true when either investigation quota flag is set.
                    ht.Add("showWarning", this.FIndexRecomDetail.IdxInvestageQuota || this.FIndexRecomDetail.IdxSetInvestageQuota);
                    ht.Add("idxInvestageQuota", this.FIndexRecomDetail.IdxInvestageQuota);
                    ht.Add("totalIdxInvestageQuota", this.FIndexRecomDetail.TotalIdxInvestageQuota);
                    ht.Add("idxSetInvestageQuota", this.FIndexRecomDetail.IdxSetInvestageQuota);
                    ht.Add("totalIdxSetInvestageQuota", this.FIndexRecomDetail.TotalIdxSetInvestageQuota);

                    enumerator = ht.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        textWriter.WriteAttributeString((string)enumerator.Key, enumerator.Value.ToString());
                    }

                    textWriter.WriteEndElement();
                    textWriter.WriteEndDocument();
                    textWriter.Flush();
                    textWriter.Close();
                }
            }
            else
            {
                mainBuffer = new StringBuilder("<NO_DATA />");
            }

            ret = new THtmlPage(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer") + ucHtmlLabInfo.HtmlPageID.IndexDetails.ToString());
            ret.XmlDoc = mainBuffer.ToString();
            this.FIsIndexDetailsUpdated = false;

            return ret;
        }

        /// <summary>
        /// Stores tht information in Html structure and XML document.
        /// </summary>
        public List<THtmlPage> ToHtml()
        {
            // Pages are built in a fixed order: classification, optimization, index, then alert.
            // Plan guide is not part of this batch. Because each builder clears its flag, calling
            // this twice in a row gives an empty list the second time.
            List<THtmlPage> htmlOfInfo = new List<THtmlPage>();

            if (this.IsClassificationUpdated)
            {
                htmlOfInfo.Add(ClassificationInfoToHtml());
            }

            if (this.IsOptimizationDetailsUpdated)
            {
                htmlOfInfo.Add(OptimizationDetailToHtml());
            }
            
            if (this.IsIndexDetailsUpdated)
            {
                htmlOfInfo.Add(IndexDetailToHtml());
            }
                
            if (this.IsAlertUpdated)
            {
                htmlOfInfo.Add(ConstructAlertInfoToHtml());
            }
               
            // One event carries the whole batch. The list is returned even when there is no
            // subscriber or the list is empty.
            if (htmlOfInfo.Count > 0 && OnUpdateHtml != null)
            {
                OnUpdateHtml(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer"), htmlOfInfo);
            }

            return htmlOfInfo;
        }

        protected void ToHtml(THtmlPage aPage)
        {
            // A null page, as from ClassificationInfoToHtml, raises no event.
            if (null != aPage)
            {
                List<THtmlPage> htmlOfInfo = new List<THtmlPage>();

                htmlOfInfo.Add(aPage);

                if (htmlOfInfo.Count > 0 && OnUpdateHtml != null)
                {
                    OnUpdateHtml(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer"), htmlOfInfo);
                }
            }
        }

        /// <summary>
        /// Reset all private member to default values.
        /// </summary>
        public void ClearData()
        {
            // Data and updated flags return to their start values without raising OnUpdateHtml.
            this.Init();
        }
    }
}

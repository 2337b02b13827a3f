/*
 * Holds the figures of one run as read from a GenIdxResult XML element: start and end times, a
 * level, several counts and quotas, two flags and a row sample. Every int field starts at -1 and
 * both times at LabXML.DefaultDateTime, and these act as "unset" markers. FillfromXML overwrites
 * only the values the XML actually carries. Update relies on the same markers to merge just the
 * set values of another instance, while Copy and IsSameData treat every field, markers included,
 * as ordinary data. The read-only properties derive an elapsed time, a per-set average and a
 * display label from the stored fields.
 */
using System;
using System.IO;
using System.Xml;
using ZenmeMex.Common;
using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.SQLLab {
    public class TIndexRecomDetail {
        #region Private properties
        /// <summary>
        /// Both times hold LabXML.DefaultDateTime until set; Update treats that value as "not
        /// supplied".
        /// </summary>
        private DateTime FStartIndexing;
        private DateTime FEndIndexing;

        /// <summary>
        /// Each int below stays -1 until set, and Update skips any source value of -1, so -1 cannot
        /// be merged in as a real value.
        /// </summary>
        private int FIdxIntelligenceLv;
        private int FNoofIdxInvestigate;
        private int FNoofIdxSetwithAltPlan;
        private int FNoofIdxSetUniquePlan;
        private int FNoofIdxUsedforAltPlan;
        private int FTotalIdxInvestageQuota;
        private int FTotalIdxSetInvestageQuota;
        /// <summary>
        /// The two flags have no unset marker and default to false, so Update always copies them.
        /// </summary>
        private bool FIdxInvestageQuota;
        private bool FIdxSetInvestageQuota;
        private int FRowSample;
        #endregion Private properties

        #region Properties
        public DateTime StartIndexing {
            get { return FStartIndexing; }
            set { FStartIndexing = value; }
        }

        public DateTime EndIndexing {
            get { return FEndIndexing; }
            set { FEndIndexing = value; }
        }

        public int IdxIntelligenceLv {
            get { return FIdxIntelligenceLv; }
            set { FIdxIntelligenceLv = value; }
        }

        public int NoofIdxInvestigate {
            get { return FNoofIdxInvestigate; }
            set { FNoofIdxInvestigate = value; }
        }

        public int NoofIdxSetwithAltPlan {
            get { return FNoofIdxSetwithAltPlan; }
            set { FNoofIdxSetwithAltPlan = value; }
        }

        public int NoofIdxSetUniquePlan {
            get { return FNoofIdxSetUniquePlan; }
            set { FNoofIdxSetUniquePlan = value; }
        }

        public int NoofIdxUsedforAltPlan {
            get { return FNoofIdxUsedforAltPlan; }
            set { FNoofIdxUsedforAltPlan = value; }
        }

        public int TotalIdxInvestageQuota {
            get { return FTotalIdxInvestageQuota; }
            set { FTotalIdxInvestageQuota = value; }
        }

        public int TotalIdxSetInvestageQuota {
            get { return FTotalIdxSetInvestageQuota; }
            set { FTotalIdxSetInvestageQuota = value; }
        }

        public bool IdxInvestageQuota {
            get { return FIdxInvestageQuota; }
            set { FIdxInvestageQuota = value; }
        }

        public bool IdxSetInvestageQuota {
            get { return FIdxSetInvestageQuota; }
            set { FIdxSetInvestageQuota = value; }
        }

        public int RowSample {
            get { return FRowSample; }
            set { FRowSample = value; }
        }

        /// <summary>
        /// Subtracts the unique-plan count from the alternate-plan count, e.g. 10 - 3 = 7; when
        /// both are still -1 the result is 0.
        /// </summary>
        public int CorrectNoofIdxSetwithAltPlan {
            get {
                return (NoofIdxSetwithAltPlan - NoofIdxSetUniquePlan);
            }
        }

        /// <summary>
        /// Any negative level, including the -1 default, yields "Custom"; a level of 2 yields
        /// "Level 2".
        /// </summary>
        public string IdxIntelligenceLvString {
            get {
                if (IdxIntelligenceLv >= 0) {
                    return string.Format("Level {0}", IdxIntelligenceLv.ToString());
                } else {
                    return "Custom";
                }
            }
        }

        /// <summary>
        /// Subtracts only the time of day of StartIndexing from EndIndexing, so the result's
        /// TimeOfDay is the elapsed time. For example, start 10:15 and end 10:45 give 00:30 on the
        /// end date, and start 23:50 with end 00:10 the next day gives 00:20 on the start date.
        /// </summary>
        public DateTime TotalIndexTime {
            get {
                return EndIndexing.Subtract(StartIndexing.TimeOfDay);
            }
        }

        /// <summary>
        /// Divides the ticks of the elapsed time of day by NoofIdxSetwithAltPlan (not the corrected
        /// count), e.g. 30 minutes over 6 sets gives 5 minutes. A zero or negative count returns
        /// the whole elapsed time instead. The result is a DateTime built from ticks, so only its
        /// time of day is meaningful.
        /// </summary>
        public DateTime AverageIndexTime {
            get {
                if (NoofIdxSetwithAltPlan > 0) {
                    return new DateTime(TotalIndexTime.TimeOfDay.Ticks / NoofIdxSetwithAltPlan);
                } else {
                    return new DateTime(TotalIndexTime.TimeOfDay.Ticks / 1);
                }
            }
        }
        #endregion Properties

        /// <summary>
        /// Sets every field to its unset marker so FillfromXML and Update can tell supplied values
        /// from missing ones.
        /// </summary>
        public TIndexRecomDetail() {
            FStartIndexing = LabXML.DefaultDateTime;
            FEndIndexing = LabXML.DefaultDateTime;
            FIdxIntelligenceLv = -1;
            FNoofIdxInvestigate = -1;
            FNoofIdxSetwithAltPlan = -1;
            FNoofIdxSetUniquePlan = -1;
            FNoofIdxUsedforAltPlan = -1;
            FTotalIdxInvestageQuota = -1;
            FTotalIdxSetInvestageQuota = -1;
            FRowSample = -1;
            FIdxInvestageQuota = false;
            FIdxSetInvestageQuota = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so any value absent from the XML keeps
        /// its unset marker.
        /// </summary>
        public TIndexRecomDetail(string aXML): this() {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Jumps to the first GenIdxResult node, then reads every following node to the end of the
        /// input. Attributes on any GenIdxResult element set the matching fields, and the text of
        /// any RowSample element sets RowSample. Attributes whose value is empty leave their field
        /// unchanged.
        /// </summary>
        public void FillfromXML(string aXML) {
            string lStr;
            using (XmlReader lReader = XmlReader.Create(new StringReader(aXML))) {
                if (TXMLOperator.gotoNode(lReader, "GenIdxResult")) {
                    do {
                        // Skips whitespace and other non-content nodes so the element check below
                        // sees the next real node.
                        lReader.MoveToContent();
                        if (lReader.NodeType == XmlNodeType.Element) {
                            if (lReader.Name.Equals("GenIdxResult")) {
                                // Start and End are read again on each attribute step through the
                                // TXMLOperator helper, so an element with no attributes leaves
                                // both times as they were.
                                while (lReader.MoveToNextAttribute()) {
                                    StartIndexing = TXMLOperator.readAttributeToDateTime(lReader, "Start");
                                    EndIndexing = TXMLOperator.readAttributeToDateTime(lReader, "End");
                                    if (lReader.Name=="IdxIntelligenceLv") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lIdxIntelligenceLv;
                                            // TryParse writes 0 when the text is not a number, so
                                            // a value such as "abc" stores 0 rather than keeping
                                            // -1.
                                            int.TryParse(lStr, out lIdxIntelligenceLv);
                                            IdxIntelligenceLv = lIdxIntelligenceLv;
                                        }
                                    } else if (lReader.Name=="NoofIdxInvestigate") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lNoofIdxInvestigate;
                                            int.TryParse(lStr, out lNoofIdxInvestigate);
                                            NoofIdxInvestigate = lNoofIdxInvestigate;
                                        }
                                    } else if (lReader.Name=="NoofIdxSetwithAltPlan") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lNoofIdxSetwithAltPlan;
                                            int.TryParse(lStr, out lNoofIdxSetwithAltPlan);
                                            NoofIdxSetwithAltPlan = lNoofIdxSetwithAltPlan;
                                        }
                                    } else if (lReader.Name=="NoofIdxSetUniquePlan") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lNoofIdxSetUniquePlan;
                                            int.TryParse(lStr, out lNoofIdxSetUniquePlan);
                                            NoofIdxSetUniquePlan = lNoofIdxSetUniquePlan;
                                        }
                                    } else if (lReader.Name=="NoofIdxUsedforAltPlan") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lNoofIdxUsedforAltPlan;
                                            int.TryParse(lStr, out lNoofIdxUsedforAltPlan);
                                            NoofIdxUsedforAltPlan = lNoofIdxUsedforAltPlan;
                                        }
                                    } else if (lReader.Name=="TotalIdxInvestageQuota") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lTotalIdxInvestageQuota;
                                            int.TryParse(lStr, out lTotalIdxInvestageQuota);
                                            TotalIdxInvestageQuota = lTotalIdxInvestageQuota;
                                        }
                                    } else if (lReader.Name=="TotalIdxSetInvestageQuota") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            int lTotalIdxSetInvestageQuota;
                                            int.TryParse(lStr, out lTotalIdxSetInvestageQuota);
                                            TotalIdxSetInvestageQuota = lTotalIdxSetInvestageQuota;
                                        }
                                    } else if (lReader.Name=="IdxInvestageQuota") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            bool lIdxInvestageQuota;
                                            // The text is handed to LabXML.VagueParseBool with
                                            // false as its third argument, and the parsed result
                                            // is stored.
                                            LabXML.VagueParseBool(lStr, out lIdxInvestageQuota, false);
                                            IdxInvestageQuota = lIdxInvestageQuota;
                                        }
                                    } else if (lReader.Name=="IdxSetInvestageQuota") {
                                        lStr = lReader.Value;
                                        if (!string.IsNullOrEmpty(lStr)) {
                                            bool lIdxSetInvestageQuota;
                                            LabXML.VagueParseBool(lStr, out lIdxSetInvestageQuota, false);
                                            IdxSetInvestageQuota = lIdxSetInvestageQuota;
                                        }
                                    }
                                }
                            } else if (lReader.Name == "RowSample") {
                                // Parses straight into the field; text that is not a number sets
                                // RowSample to 0.
                                int.TryParse(TXMLOperator.readNodeValue(lReader), out FRowSample);
                            }
                        }
                    } while (lReader.Read());
                }
            }
        }

        /// <summary>
        /// Merges another instance into this one. A field is taken only when the source value
        /// differs from its unset marker, so merging a partly filled result keeps the values
        /// already held here. The argument must not be null, because its members are read without a
        /// check.
        /// </summary>
        public void Update(TIndexRecomDetail aDetail) {
            if (aDetail.StartIndexing!=LabXML.DefaultDateTime) 
                StartIndexing = aDetail.StartIndexing;
            if (aDetail.EndIndexing!=LabXML.DefaultDateTime) 
                EndIndexing = aDetail.EndIndexing;
            if (aDetail.IdxIntelligenceLv!=-1) 
                IdxIntelligenceLv = aDetail.IdxIntelligenceLv;
            if (aDetail.NoofIdxInvestigate!=-1) 
                NoofIdxInvestigate = aDetail.NoofIdxInvestigate;
            if (aDetail.NoofIdxSetUniquePlan!=-1) 
                NoofIdxSetUniquePlan = aDetail.NoofIdxSetUniquePlan;
            if (aDetail.NoofIdxSetwithAltPlan!=-1) 
                NoofIdxSetwithAltPlan = aDetail.NoofIdxSetwithAltPlan;
            if (aDetail.NoofIdxUsedforAltPlan!=-1) 
                NoofIdxUsedforAltPlan = aDetail.NoofIdxUsedforAltPlan;
            if (aDetail.TotalIdxInvestageQuota!=-1) 
                TotalIdxInvestageQuota = aDetail.TotalIdxInvestageQuota;
            if (aDetail.TotalIdxSetInvestageQuota!=-1) 
                TotalIdxSetInvestageQuota = aDetail.TotalIdxSetInvestageQuota;
            if (aDetail.RowSample != -1)
                RowSample = aDetail.RowSample;

            // The flags have no marker, so they are always overwritten, even with the source's
            // default of false.
            IdxInvestageQuota = aDetail.IdxInvestageQuota;
            IdxSetInvestageQuota = aDetail.IdxSetInvestageQuota;
            
        }

        /// <summary>
        /// Copies every field as it is, unset markers included, unlike Update; a null source leaves
        /// this instance unchanged.
        /// </summary>
        public virtual void Copy(TIndexRecomDetail aFrom) {
            if(aFrom != null) {
                StartIndexing = aFrom.StartIndexing;
                EndIndexing = aFrom.EndIndexing;
                IdxIntelligenceLv = aFrom.IdxIntelligenceLv;
                IdxInvestageQuota = aFrom.IdxInvestageQuota;
                IdxSetInvestageQuota = aFrom.IdxSetInvestageQuota;
                NoofIdxInvestigate = aFrom.NoofIdxInvestigate;
                NoofIdxSetUniquePlan = aFrom.NoofIdxSetUniquePlan;
                NoofIdxSetwithAltPlan = aFrom.NoofIdxSetwithAltPlan;
                NoofIdxUsedforAltPlan = aFrom.NoofIdxUsedforAltPlan;
                TotalIdxInvestageQuota = aFrom.TotalIdxInvestageQuota;
                TotalIdxSetInvestageQuota = aFrom.TotalIdxSetInvestageQuota;
                RowSample = aFrom.RowSample;
            }
        }

        /// <summary>
        /// Returns true only when the argument is non-null and all twelve stored fields are equal.
        /// The derived properties are not compared separately because they follow from these
        /// fields.
        /// </summary>
        public bool IsSameData(TIndexRecomDetail aCompared) {
            bool lResult = false;
            if( aCompared != null &&
                aCompared.EndIndexing == EndIndexing &&
                aCompared.IdxIntelligenceLv == IdxIntelligenceLv &&
                aCompared.IdxInvestageQuota == IdxInvestageQuota &&
                aCompared.IdxSetInvestageQuota == IdxSetInvestageQuota &&
                aCompared.NoofIdxInvestigate == NoofIdxInvestigate &&
                aCompared.NoofIdxSetUniquePlan == NoofIdxSetUniquePlan &&
                aCompared.NoofIdxSetwithAltPlan == NoofIdxSetwithAltPlan &&
                aCompared.NoofIdxUsedforAltPlan == NoofIdxUsedforAltPlan &&
                aCompared.StartIndexing == StartIndexing &&
                aCompared.TotalIdxInvestageQuota == TotalIdxInvestageQuota &&
                aCompared.TotalIdxSetInvestageQuota == TotalIdxSetInvestageQuota &&
                aCompared.RowSample == RowSample) {
                    lResult = true;
            }
            return lResult;
        }
    }
}

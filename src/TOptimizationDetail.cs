/*
 * Holds the statistics of one optimization run: start and end times, counts of generated and
 * remaining statements, four quota flags with their totals, and an intelligence level. The
 * constructor sets every integer to -1 and both times to LabXML.DefaultDateTime as "no value"
 * markers. FillfromXML overwrites only the attributes found on an OptimizationDetail element.
 * Update merges another detail and skips its markers, Copy takes every value as it is, and
 * IsSameData compares them all. Derived properties give the elapsed time, the average time per
 * statement and the count of statements with a different plan.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using ZenmeMex.SQLSvr.Common;
using System.IO;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TOptimizationDetail
    {
        private DateTime FStartOptimize;
        private DateTime FEndOptimize;
        /// <summary>
        /// A value of -1 here means nothing has been read; Update depends on this marker to tell
        /// unset values from real ones.
        /// </summary>
        private int FTotalSQLGenerated;
        private int FSplitRuleSQLGenerated;
        private int FTotalSQLRemain;
        private bool FSQLRulesQuota;
        private int FintTotalSQLRulesQuota;
        private bool FHintsQuota;
        private int FintTotalHintsQuota;
        private int FOptIntelligenceLv;
        private bool FJoinPathQuota;
        private int FintTotalJoinPathQuota;
        private bool FParallelQuota;
        private int FintTotalParallelQuota;

        public DateTime StartOptimize { get { return FStartOptimize; } set { FStartOptimize = value; } }
        public DateTime EndOptimize { get { return FEndOptimize; } set { FEndOptimize = value; } }
        public int TotalSQLGenerated { get { return FTotalSQLGenerated; } set { FTotalSQLGenerated = value; } }
        public int SplitRuleSQLGenerated { get { return FSplitRuleSQLGenerated; } set { FSplitRuleSQLGenerated = value; } }
        public int TotalSQLRemain { get { return FTotalSQLRemain; } set { FTotalSQLRemain = value; } }
        public bool SQLRulesQuota { get { return FSQLRulesQuota; } set { FSQLRulesQuota = value; } }
        public int intTotalSQLRulesQuota { get { return FintTotalSQLRulesQuota; } set { FintTotalSQLRulesQuota = value; } }
        public bool HintsQuota { get { return FHintsQuota; } set { FHintsQuota = value; } }
        public int intTotalHintsQuota { get { return FintTotalHintsQuota; } set { FintTotalHintsQuota = value; } }
        public int OptIntelligenceLv { get { return FOptIntelligenceLv; } set { FOptIntelligenceLv = value; } }
        public bool JoinPathQuota { get { return FJoinPathQuota; } set { FJoinPathQuota = value; } }
        public int intTotalJoinPathQuota { get { return FintTotalJoinPathQuota; } set { FintTotalJoinPathQuota = value; } }
        public bool ParallelQuota { get { return FParallelQuota; } set { FParallelQuota = value; } }
        public int intTotalParallelQuota { get { return FintTotalParallelQuota; } set { FintTotalParallelQuota = value; } }

        public string OptIntelligenceLvString
        {
            get
            {
                // The default of -1, or any other negative value, shows as "Custom"; 3 shows as
                // "Level 3".
                if (OptIntelligenceLv >= 0)
                    return string.Format("Level {0}", OptIntelligenceLv.ToString());
                return "Custom";
            }
        }
        public DateTime TotalOptimizationTime
        {
            // Only the start's time of day is subtracted, so Start 10:00:00 and End 10:05:30 on
            // the same day give 00:05:30 on the end's date; only the TimeOfDay of the result
            // carries the duration.
            get { return EndOptimize.Subtract(StartOptimize.TimeOfDay); }
        }
        public DateTime AverageOptimizationTime
        {
            get
            {
                // For example, 5:30 is 330 seconds, and 330 seconds over 11 statements gives 30
                // seconds, returned as a DateTime 30 seconds after DateTime.MinValue; when the
                // count is 0 or the -1 marker, the branch below divides by 1 and returns the whole
                // time.
                if (TotalSQLGenerated > 0)
                {
                    return new DateTime(TotalOptimizationTime.TimeOfDay.Ticks / this.TotalSQLGenerated);
                }
                else
                    return new DateTime(TotalOptimizationTime.TimeOfDay.Ticks / 1);
            }
        }

        public int TotalSQLDifferentPlan
        {
            // 20 generated and 5 remaining give 15; when both are still -1 the result is 0.
            get { return TotalSQLGenerated - TotalSQLRemain; }
        }

        /// <summary>
        /// These markers let Update and callers tell values that were never read from real zeros.
        /// </summary>
        public TOptimizationDetail()
        {
            StartOptimize = LabXML.DefaultDateTime;
            FEndOptimize = LabXML.DefaultDateTime;
            FTotalSQLGenerated = -1;
            FSplitRuleSQLGenerated = -1;
            FTotalSQLRemain = -1;
            FSQLRulesQuota = false;
            FintTotalSQLRulesQuota = -1;
            FHintsQuota = false;
            FintTotalHintsQuota = -1;
            FOptIntelligenceLv = -1;
            FJoinPathQuota = false;
            FintTotalJoinPathQuota = -1;
            FParallelQuota = false;
            FintTotalParallelQuota = -1;
        }

        public TOptimizationDetail(string aXML)
            : this()
        {
            // FillfromXML is virtual, so a derived override runs here before the derived class's
            // constructor body has run.
            this.FillfromXML(aXML);
        }

        public virtual void FillfromXML(string aXML)
        {
            // The using block owns and disposes the reader; malformed XML in aXML makes the reader
            // throw XmlException when it reaches the bad markup.
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(aXML)))
            {
                if (TXMLOperator.gotoNode(reader, "OptimizationDetail"))
                {
                    String lstr = "";
                    // The do-while looks at the node the reader is on before the first Read. It
                    // runs to the end of the string, so every later OptimizationDetail element is
                    // applied too, and later values overwrite earlier ones.
                    do
                    {
                        // MoveToContent skips whitespace, comments and processing instructions, so
                        // the element check below sees the next content node.
                        reader.MoveToContent();

                        if (reader.NodeType == XmlNodeType.Element && reader.Name.Equals("OptimizationDetail"))
                        {
                            this.StartOptimize = TXMLOperator.readAttributeToDateTime(reader, "Start");
                            this.EndOptimize = TXMLOperator.readAttributeToDateTime(reader, "End");
                            // Attribute names are matched case-sensitively, and unknown names are
                            // ignored; Start and End were read above and have no branch here.
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name == "SQLGenerated")
                                {
                                    lstr = reader.Value;
                                    // An empty value leaves the field as it was, such as the -1
                                    // marker; a non-numeric value such as "abc" makes TryParse
                                    // output 0, so the field becomes 0, which Update then treats
                                    // as a real value.
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.TotalSQLGenerated = lint;
                                    }
                                }
                                else if (reader.Name == "SplitRuleSQLGenerated")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.SplitRuleSQLGenerated = lint;
                                    }
                                }
                                else if (reader.Name == "SQLRemained")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.TotalSQLRemain = lint;
                                    }
                                }
                                else if (reader.Name == "RuleQuotaReached")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        bool lbool = false;
                                        // Flag attributes are parsed by LabXML.VagueParseBool,
                                        // with false passed as the fallback argument, rather than
                                        // by bool.Parse.
                                        LabXML.VagueParseBool(lstr, out lbool, false);
                                        this.SQLRulesQuota = lbool;
                                    }
                                }
                                else if (reader.Name == "RuleQuota")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.intTotalSQLRulesQuota = lint;
                                    }
                                }
                                else if (reader.Name == "HintQuotaReached")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        bool lbool = false;
                                        LabXML.VagueParseBool(lstr, out lbool, false);
                                        this.HintsQuota = lbool;
                                    }
                                }
                                else if (reader.Name == "HintQuota")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.intTotalHintsQuota = lint;
                                    }
                                }
                                else if (reader.Name == "OptIntelligenceLv")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.OptIntelligenceLv = lint;
                                    }
                                }
                                else if (reader.Name == "JoinPathQuotaReached")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        bool lbool = false;
                                        LabXML.VagueParseBool(lstr, out lbool, false);
                                        this.JoinPathQuota = lbool;
                                    }
                                }
                                else if (reader.Name == "JoinPathQuota")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.intTotalJoinPathQuota = lint;
                                    }
                                }
                                else if (reader.Name == "ParallelQuotaReached")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        bool lbool = false;
                                        LabXML.VagueParseBool(lstr, out lbool, false);
                                        this.ParallelQuota = lbool;
                                    }
                                }
                                else if (reader.Name == "ParallelQuota")
                                {
                                    lstr = reader.Value;
                                    if (!string.IsNullOrEmpty(lstr))
                                    {
                                        int lint = 0;
                                        int.TryParse(lstr, out lint);
                                        this.intTotalParallelQuota = lint;
                                    }
                                }
                            }
                        }
                    } while (reader.Read());
                }
            }
        }

        public virtual void Update(TOptimizationDetail aDetail)
        {
            // aDetail must not be null. Each time or integer is taken only when it differs from
            // its marker, so a partly filled detail leaves this instance's other values in place.
            if (aDetail.StartOptimize != LabXML.DefaultDateTime)
                this.StartOptimize = aDetail.StartOptimize;
            if (aDetail.EndOptimize != LabXML.DefaultDateTime)
                this.EndOptimize = aDetail.EndOptimize;
            if (aDetail.TotalSQLGenerated != -1)
                this.TotalSQLGenerated = aDetail.TotalSQLGenerated;
            if (aDetail.SplitRuleSQLGenerated != -1)
                this.SplitRuleSQLGenerated = aDetail.SplitRuleSQLGenerated;
            if (aDetail.TotalSQLRemain != -1)
                this.TotalSQLRemain = aDetail.TotalSQLRemain;

            // The boolean flags have no marker and are always taken. Merging a detail parsed from
            // only SQLRemained="3" sets TotalSQLRemain to 3 and resets all four flags to false.
            this.SQLRulesQuota = aDetail.SQLRulesQuota;
            if (aDetail.intTotalSQLRulesQuota != -1)
                this.intTotalSQLRulesQuota = aDetail.intTotalSQLRulesQuota;

            this.HintsQuota = aDetail.HintsQuota;
            if (aDetail.intTotalHintsQuota != -1)
                this.intTotalHintsQuota = aDetail.intTotalHintsQuota;

            if (aDetail.OptIntelligenceLv != -1)
                this.OptIntelligenceLv = aDetail.OptIntelligenceLv;

            this.JoinPathQuota = aDetail.JoinPathQuota;
            if (aDetail.intTotalJoinPathQuota != -1)
                this.intTotalJoinPathQuota = aDetail.intTotalJoinPathQuota;

            this.ParallelQuota = aDetail.ParallelQuota;
            if (aDetail.intTotalParallelQuota != -1)
                this.intTotalParallelQuota = aDetail.intTotalParallelQuota;
        }

        public virtual void Copy(TOptimizationDetail aFrom)
        {
            // Unlike Update, this copies the markers as well; a null source leaves this instance
            // unchanged.
            if (aFrom != null)
            {
                this.StartOptimize = aFrom.StartOptimize;
                this.EndOptimize = aFrom.EndOptimize;
                this.TotalSQLGenerated = aFrom.TotalSQLGenerated;
                this.SplitRuleSQLGenerated = aFrom.SplitRuleSQLGenerated;
                this.TotalSQLRemain = aFrom.TotalSQLRemain;
                this.SQLRulesQuota = aFrom.SQLRulesQuota;
                this.intTotalSQLRulesQuota = aFrom.intTotalSQLRulesQuota;
                this.HintsQuota = aFrom.HintsQuota;
                this.intTotalHintsQuota = aFrom.intTotalHintsQuota;
                this.OptIntelligenceLv = aFrom.OptIntelligenceLv;
                this.JoinPathQuota = aFrom.JoinPathQuota;
                this.intTotalJoinPathQuota = aFrom.intTotalJoinPathQuota;
                this.ParallelQuota = aFrom.ParallelQuota;
                this.intTotalParallelQuota = aFrom.intTotalParallelQuota;
            }
        }

        public bool IsSameData(TOptimizationDetail aCompared)
        {
            bool lbool = false;
            // All fourteen fields must match, and a null argument gives false; DateTime equality
            // compares ticks only, so times that differ only in Kind count as equal.
            if (aCompared != null)
            {
                if (aCompared.EndOptimize == this.EndOptimize
                    && aCompared.HintsQuota == this.HintsQuota
                    && aCompared.intTotalHintsQuota == this.intTotalHintsQuota
                    && aCompared.intTotalJoinPathQuota == this.intTotalJoinPathQuota
                    && aCompared.intTotalParallelQuota == this.intTotalParallelQuota
                    && aCompared.intTotalSQLRulesQuota == this.intTotalSQLRulesQuota
                    && aCompared.JoinPathQuota == this.JoinPathQuota
                    && aCompared.OptIntelligenceLv == this.OptIntelligenceLv
                    && aCompared.ParallelQuota == this.ParallelQuota
                    && aCompared.SplitRuleSQLGenerated == this.SplitRuleSQLGenerated
                    && aCompared.SQLRulesQuota == this.SQLRulesQuota
                    && aCompared.StartOptimize == this.StartOptimize
                    && aCompared.TotalSQLGenerated == this.TotalSQLGenerated
                    && aCompared.TotalSQLRemain == this.TotalSQLRemain)
                {
                    lbool = true;
                }
            }
            return lbool;
        }
    }
}

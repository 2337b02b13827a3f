/*
 * Holds the statistics of one plan guide run: start and end times, generated and remaining
 * statement counts, a hint quota flag and total, and an intelligence level. It uses the same -1
 * and LabXML.DefaultDateTime markers as TOptimizationDetail, which Update relies on. Its values
 * are read from a PlanGuideDetail element through an XmlReader the caller passes in, rather than
 * from a string.
 */
using System;
using System.Xml;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TPlanGuideDetail
    {
        private DateTime FStartPlanGuide;
        private DateTime FEndPlanGuide;
        private int FTotalSQLGenerated;
        private int FTotalSQLRemain;
        private bool FHintsQuota;
        private int FintTotalHintsQuota;
        private int FOptIntelligenceLv;

        public DateTime StartPlanGuide { get { return FStartPlanGuide; } set { FStartPlanGuide = value; } }
        public DateTime EndPlanGuide { get { return FEndPlanGuide; } set { FEndPlanGuide = value; } }
        public int TotalSQLGenerated { get { return FTotalSQLGenerated; } set { FTotalSQLGenerated = value; } }
        public int TotalSQLRemain { get { return FTotalSQLRemain; } set { FTotalSQLRemain = value; } }
        public bool HintsQuota { get { return FHintsQuota; } set { FHintsQuota = value; } }
        public int intTotalHintsQuota { get { return FintTotalHintsQuota; } set { FintTotalHintsQuota = value; } }
        public int OptIntelligenceLv { get { return FOptIntelligenceLv; } set { FOptIntelligenceLv = value; } }

        public string OptIntelligenceLvString
        {
            get
            {
                if (OptIntelligenceLv >= 0)
                    return string.Format("Level {0}", OptIntelligenceLv.ToString());
                return "Custom";
            }
        }

        public DateTime TotalPlanGuideTime
        {
            get
            {
                // Start 09:00:00 and End 09:04:00 on the same day give 00:04:00 on the end's date;
                // AveragePlanGuideTime uses only its TimeOfDay.
                return FEndPlanGuide.Subtract(FStartPlanGuide.TimeOfDay);
            }
        }

        public DateTime AveragePlanGuideTime
        {
            get
            {
                // For example, 4 minutes is 240 seconds, and 240 seconds over 8 statements gives
                // 30 seconds; a count of 0 or the -1 marker gives a zero DateTime, not the whole
                // time as in TOptimizationDetail.
                return new DateTime(FTotalSQLGenerated <= 0 ? 0 : TotalPlanGuideTime.TimeOfDay.Ticks / this.FTotalSQLGenerated);
            }
        }

        public int TotalSQLDifferentPlan
        {
            get
            {
                // 12 generated and 4 remaining give 8; when both are still -1 the result is 0.
                return FTotalSQLGenerated - FTotalSQLRemain;
            }
        }

        public TPlanGuideDetail()
        {
            FStartPlanGuide = LabXML.DefaultDateTime;
            FEndPlanGuide = LabXML.DefaultDateTime;
            FTotalSQLGenerated = -1;
            FTotalSQLRemain = -1;
            FHintsQuota = false;
            FintTotalHintsQuota = -1;
            FOptIntelligenceLv = -1;
        }

        public TPlanGuideDetail(XmlReader _Reader)
            : this()
        {
            // The constructor consumes the caller's reader; see FillFromXML for where it leaves
            // the reader.
            this.FillFromXML(_Reader);
        }

        public void FillFromXML(XmlReader _Reader)
        {
            // This method does not dispose the reader, which stays owned by the caller. Once
            // gotoNode succeeds, the loop keeps calling Read until it returns false, so the reader
            // is exhausted on return and later nodes cannot be read from it.
            if (TXMLOperator.gotoNode(_Reader, "PlanGuideDetail"))
            {
                String lstr = "";
                do
                {
                    _Reader.MoveToContent();

                    if (_Reader.NodeType == XmlNodeType.Element && _Reader.Name.Equals("PlanGuideDetail"))
                    {
                        FStartPlanGuide = TXMLOperator.readAttributeToDateTime(_Reader, "Start");
                        FEndPlanGuide = TXMLOperator.readAttributeToDateTime(_Reader, "End");
                        while (_Reader.MoveToNextAttribute())
                        {
                            if (_Reader.Name == "SQLGenerated")
                            {
                                lstr = _Reader.Value;
                                if (!string.IsNullOrEmpty(lstr))
                                {
                                    int lint = 0;
                                    int.TryParse(lstr, out lint);
                                    this.FTotalSQLGenerated = lint;
                                }
                            }
                            else if (_Reader.Name == "SQLRemained")
                            {
                                lstr = _Reader.Value;
                                if (!string.IsNullOrEmpty(lstr))
                                {
                                    int lint = 0;
                                    int.TryParse(lstr, out lint);
                                    this.FTotalSQLRemain = lint;
                                }
                            }
                            else if (_Reader.Name == "HintQuotaReached")
                            {
                                lstr = _Reader.Value;
                                if (!string.IsNullOrEmpty(lstr))
                                {
                                    // Uppercasing makes "true", "True" and "TRUE" all read as
                                    // true, while "1" or "yes" read as false; an empty value keeps
                                    // the earlier flag.
                                    this.FHintsQuota = lstr.ToUpper() == "TRUE";
                                }
                            }
                            else if (_Reader.Name == "HintQuota")
                            {
                                lstr = _Reader.Value;
                                if (!string.IsNullOrEmpty(lstr))
                                {
                                    int lint = 0;
                                    int.TryParse(lstr, out lint);
                                    this.FintTotalHintsQuota = lint;
                                }
                            }
                            else if (_Reader.Name == "OptIntelligenceLv")
                            {
                                lstr = _Reader.Value;
                                if (!string.IsNullOrEmpty(lstr))
                                {
                                    int lint = 0;
                                    int.TryParse(lstr, out lint);
                                    this.FOptIntelligenceLv = lint;
                                }
                            }
                        }
                    }
                } while (_Reader.Read());
            }
        }

        public void Update(TPlanGuideDetail aDetail)
        {
            // aDetail must not be null. The hint flag has no marker and is always copied, so
            // merging a detail that lacked HintQuotaReached clears the flag.
            if (aDetail.FStartPlanGuide != LabXML.DefaultDateTime)
                this.FStartPlanGuide = aDetail.FStartPlanGuide;
            if (aDetail.FEndPlanGuide != LabXML.DefaultDateTime)
                this.FEndPlanGuide = aDetail.FEndPlanGuide;
            if (aDetail.FTotalSQLGenerated != -1)
                this.FTotalSQLGenerated = aDetail.FTotalSQLGenerated;
            if (aDetail.FTotalSQLRemain != -1)
                this.FTotalSQLRemain = aDetail.FTotalSQLRemain;
            this.FHintsQuota = aDetail.FHintsQuota;
            if (aDetail.FintTotalHintsQuota != -1)
                this.FintTotalHintsQuota = aDetail.FintTotalHintsQuota;
            if (aDetail.FOptIntelligenceLv != -1)
                this.FOptIntelligenceLv = aDetail.FOptIntelligenceLv;
        }

        public void Copy(TPlanGuideDetail aFrom)
        {
            // The markers are copied as well; a null source leaves this instance unchanged.
            if (aFrom != null)
            {
                FStartPlanGuide = aFrom.FStartPlanGuide;
                FEndPlanGuide = aFrom.FEndPlanGuide;
                FTotalSQLGenerated = aFrom.FTotalSQLGenerated;
                FTotalSQLRemain = aFrom.FTotalSQLRemain;
                FHintsQuota = aFrom.FHintsQuota;
                FintTotalHintsQuota = aFrom.FintTotalHintsQuota;
                FOptIntelligenceLv = aFrom.FOptIntelligenceLv;
            }
        }

        public bool IsSameData(TPlanGuideDetail aCompared)
        {
            bool lbool = false;
            if (aCompared != null)
            {
                // All seven fields must match, and a null argument gives false.
                if (aCompared.FEndPlanGuide == this.FEndPlanGuide
                    && aCompared.FHintsQuota == this.FHintsQuota
                    && aCompared.FintTotalHintsQuota == this.FintTotalHintsQuota
                    && aCompared.FOptIntelligenceLv == this.FOptIntelligenceLv
                    && aCompared.FStartPlanGuide == this.FStartPlanGuide
                    && aCompared.FTotalSQLGenerated == this.FTotalSQLGenerated
                    && aCompared.FTotalSQLRemain == this.FTotalSQLRemain)
                {
                    lbool = true;
                }
            }
            return lbool;
        }
    }
}

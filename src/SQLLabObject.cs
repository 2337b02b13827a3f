/*
 * Holds the measured results of one SQL execution, along with the run options and UI layout data
 * kept alongside it. TCompileStats, TExecutionStats and TIOStats start their figures at -1, which
 * means not measured. TExecSQLResults gathers these with row count, status and remark, reads them
 * from execution XML in LoadFromXML, and merges another result in Assign, copying only figures
 * that are not -1. Per-table I/O is parsed into TIOStatsList and sorted by table name, so two
 * lists line up for comparison. TUserData round-trips layout strings through XML, and
 * BindingListWithOnRemove raises an event after each removal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZenmeMex.SQLWorkload;
using System.IO;
using System.Xml;
using System.ComponentModel;
using ZenmeMex.Common.Business;
using ZenmeMex.Common;


namespace ZenmeMex.SQLSvr.SQLLab
{

    /// <summary>
    /// Compile timings; both start at -1, which Assign treats as no value.
    /// </summary>
    public class TCompileStats
    {
        public double CpuTime;
        public double ElapsedTime;

        public TCompileStats()
        {
            CpuTime = -1;
            ElapsedTime = -1;
        }

        /// <summary>
        /// The doubles are compared exactly with ==, so timings that differ only in the last digit
        /// are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TCompileStats))
            {
                return false;
            }

            TCompileStats aCompileStats = obj as TCompileStats;
            return (this.CpuTime == aCompileStats.CpuTime)
                   &&(this.ElapsedTime == aCompileStats.ElapsedTime);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class TExecutionStats
    {
        public double CpuTime;
        public double ElapsedTime;
        public TExecutionStats()
        {
            CpuTime=-1;
            ElapsedTime = -1;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TExecutionStats))
            {
                return false;
            }

            TExecutionStats aExecutionStats = obj as TExecutionStats;
            return (this.CpuTime ==aExecutionStats.CpuTime)
                && (this.ElapsedTime ==aExecutionStats.ElapsedTime);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Counters for one table, or the run totals when held in TExecSQLResults.TotalIOStats, whose
    /// TableName LoadFromXML never sets.
    /// </summary>
    public class TIOStats : IComparable
    {
        public long Scans;
        public long LogicReads;
        public long PhysicalReads;
        public long AheadReads;
        public string TableName;

        /// <summary>
        /// Every counter starts at -1, the not-measured value that Assign checks for.
        /// </summary>
        public TIOStats()       
        {
          Scans =-1;
          LogicReads=-1;
          PhysicalReads=-1;
          AheadReads=-1;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves counters missing from aXml at the
        /// long default 0 rather than -1.
        /// </summary>
        public TIOStats(string aXml)
        {
          LoadFromXML(aXml);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TIOStats))
            {
                return false;
            }

            TIOStats aIOStats = obj as TIOStats;
            // Equal only when the table name and all four counters match.
            return (this.TableName == aIOStats.TableName)
                   && (this.Scans == aIOStats.Scans)
                   && (this.LogicReads == aIOStats.LogicReads)
                   && (this.PhysicalReads == aIOStats.PhysicalReads)
                   && (this.AheadReads == aIOStats.AheadReads);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private void LoadFromXML(string aXml)
        {
            string aValue;
            using (StringReader aReader = new StringReader(aXml))
            {
                using (XmlReader aXmlReader = System.Xml.XmlReader.Create(aReader))
                {
                    // The current node is tested before Read is called, and each node is checked
                    // against every name. The XML names LogicalReads and ReadAheadReads fill
                    // LogicReads and AheadReads.
                    do
                    {
                        if (aXmlReader.Name == "TableName")
                        {
                            aValue = TXMLOperator.readNodeValue(aXmlReader);
                            TableName = aValue;
                        }

                        if (aXmlReader.Name == "Scans")
                        {
                            aValue = TXMLOperator.readNodeValue(aXmlReader);
                            long aLong;
                            // long.TryParse leaves 0 in aLong when the text is not a number, so an
                            // unreadable counter becomes 0.
                            long.TryParse(aValue, out aLong);
                            Scans = aLong;
                        }

                        if (aXmlReader.Name == "PhysicalReads")
                        {
                            aValue = TXMLOperator.readNodeValue(aXmlReader);
                            long aLong;
                            long.TryParse(aValue, out aLong);
                            PhysicalReads = aLong;
                        }

                        if (aXmlReader.Name == "LogicalReads")
                        {
                            aValue = TXMLOperator.readNodeValue(aXmlReader);
                            long aLong;
                            long.TryParse(aValue, out aLong);
                            LogicReads = aLong;
                        }

                        if (aXmlReader.Name == "ReadAheadReads")
                        {
                            aValue = TXMLOperator.readNodeValue(aXmlReader);
                            long aLong;
                            long.TryParse(aValue, out aLong);
                            AheadReads = aLong;
                        }

                    }
                    while (aXmlReader.Read());
                }
            }
        }

        #region IComparable 成员
        /// <summary>
        /// Orders by TableName through string.CompareTo, which TIOStatsList.Sort relies on; aobj
        /// must be a TIOStats or the cast throws.
        /// </summary>
        public int CompareTo(object aobj)
        {
            TIOStats aItem = (TIOStats)aobj;
            return TableName.CompareTo(aItem.TableName);
        }

        #endregion
    }

    /// <summary>
    /// Per-table I/O counters of one execution, built from RecIO elements.
    /// </summary>
    public class TIOStatsList : List<TIOStats>
    {
        public void LoadFromXML(string aXml)
        {
            using (StringReader aReader = new StringReader(aXml))
            {
                using (XmlReader aXmlReader = XmlReader.Create(aReader))
                {
                    do
                    {
                        // Each RecIO subtree becomes one TIOStats, appended to whatever the list
                        // already holds.
                        if (aXmlReader.Name == "RecIO")
                        {
                            this.Add(new TIOStats(TXMLOperator.readNodeTreeString(aXmlReader)));
                        }
                    }
                    while (aXmlReader.Read());
                }
            }

            // Sorting by TableName puts lists loaded from different runs into the same order,
            // which the position-by-position Equals depends on.
            this.Sort();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TIOStatsList))
            {
                return false;
            }

            TIOStatsList aIOStatsList = obj as TIOStatsList;
            if (aIOStatsList.Count != this.Count)
            {
                return false;
            }

            bool boIsEquals = true;
            // Items are compared by position, so the same counters in a different order compare
            // unequal; a count mismatch has already returned false above.
            for (int i = 0; i < aIOStatsList.Count; i++)
            {
                if (!this[i].Equals(aIOStatsList[i]))
                {
                    boIsEquals = false;
                    break;
                }
            }

            return boIsEquals;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// The read-only properties such as CompileCPUTime and LogicalReads read through to the stats
    /// objects, so they throw NullReferenceException if one of those objects has been set to null.
    /// </summary>
    public class TExecSQLResults
    {
	    private  const string C_ExecuteResult_Node = "ExecuteResult";
        private const string C_RowCount = "RowCount";

        private const string C_Status = "Status";
        private const string C_ResultCompare = "resultComp";
        private const string C_CompileStats_Node = "CompileStats";
        private const string C_ExecutionStats_Node = "ExecutionStats";
        private const string C_IOStatus_Node = "IOStats";
        private const string C_PlanStats = "PlanStats";
        private const string C_CpuTime = "CpuTime";
        private const string C_ElapsedTime = "ElapsedTime";
        private const string C_TotalCost = "TotalCost";

        public const string C_Scans = "Scans";
        private const string C_TotalScans = "TotalScans";
        private const string C_TotalLogicalReads = "TotalLogicalReads";
        private const string C_TotalPhysicalReads = "TotalPhysicalReads";
        private const string C_TotalReadAHeadReads = "TotalReadAheadReads";

        public const string C_ReadAHeadReads = "ReadAheadReads";
        private const string C_ScanCount = "Scans";
        public const string C_LogicalReads = "LogicalReads";
        public const string C_PhysicalReads = "PhysicalReads";

        private const string C_CompileElapsed = "CompileElapsedTime";
        private const string C_CompileCPU = "CompileCPUTime";
        private const string C_ExecutionCPU = "ExecutionCPUTime";
        private const string C_ExecutionElapsed = "ExecutionElapsedTime";
        private const string C_TotalElapsed = "TotalElapsedTime";
        private const string C_MaxRowRetrieve = "MaxRowRetrieve";


        /// <summary>
        /// Values of the Status attribute on SessionStat, each mapped to one TExecuteSQLStatus in
        /// LoadFromXML.
        /// </summary>
        private const string C_SessionStat = "SessionStat";
        private const string C_Status_NotExecute = "exNotExecute";
        private const string C_Status_Success = "exSuccess";
        private const string C_Status_CancelByUser = "exCancelByUser";
        private const string C_Status_CancelByBenchMark = "exCancelByBenchMark";
        private const string C_Status_Exception = "exException";

        private long FRowCount;
        private TExecuteSQLStatus FStatus;
        private TCompileStats FComplieStats;
        private TExecutionStats FExecutionStats;
        private TIOStats FTotalIOStats;
        private TIOStatsList FIOStatsList;
        private TExecSQLResultCompare FResultCompare;
        private long FMaxRowRetrieve;
        private string FRemark;
        private double FTotalElapsedTime;

        public string Remark
        {
            get
            {
                return FRemark;
            }
            set
            {
                FRemark = value;
            }
        }

        public double TotalElapsedTime
        {
            get
            {
                return FTotalElapsedTime;
            }
            set
            {
                FTotalElapsedTime = value;
            }
        }

        public long MaxRowRetrieve
        {
           get
           {
               return FMaxRowRetrieve;
           }

            set
            {
               FMaxRowRetrieve = value;
            }
        }

        public long RowCount
        {
            get
            {
                return this.FRowCount;
            }
            set
            {
                this.FRowCount = value;
            }
        }

        public TExecuteSQLStatus Status
        {
            get
            {
                return this.FStatus;
            }
            set
            {
               this.FStatus=value;
            }
         }

        public TExecSQLResultCompare ResultCompare
        {
            get
            {
                return this.FResultCompare;
            }
            set
            {
                this.FResultCompare=value;
            }
        }

        public TCompileStats CompileStats
        {
            get
            {
                return this.FComplieStats;
            }
            set
            {
                this.FComplieStats = value;
            }
        }

        public TExecutionStats ExecutionStats
        {
            get
            {
               return this.FExecutionStats ;
            }
            set
            {
               this.FExecutionStats=value;
            }
        }

        public TIOStatsList IOStatsList
        {
           get
           {
               return this.FIOStatsList;
           }
           set
           {
              this.FIOStatsList=value;
           }
        }

        public TIOStats TotalIOStats
        {
           get
           {
               return this.FTotalIOStats;
           }
           set
           {
                this.FTotalIOStats=value;
           }
        }

        
        /// <summary>
        /// Reads through to CompileStats and returns -1 until a compile time has been loaded or
        /// assigned.
        /// </summary>
        public double CompileCPUTime
        {
            get
            {
               return  CompileStats.CpuTime;
            }
        }

        public double CompileElapsedTime
        {
            get
            {
                return CompileStats.ElapsedTime;
            }
        }

        public double ExecutionCPUTime
        {
            get
            {
                return ExecutionStats.CpuTime;
            }
        }

        public double ExecutionElapsedTime
        {
            get
            {
                return ExecutionStats.ElapsedTime;
            }
        }       

        /// <summary>
        /// ScanCount and the three properties after it report the totals in TotalIOStats, not sums
        /// over IOStatsList.
        /// </summary>
        public long ScanCount
        {
            get
            {
               return TotalIOStats.Scans;
            }
        }

        public long LogicalReads
        {
            get
            {
                return TotalIOStats.LogicReads;
            }
        }

        public long PhysicalReads
        {
            get
            {
                return TotalIOStats.PhysicalReads;
            }
        }

        public long AheadReads
        {
            get
            {
                return TotalIOStats.AheadReads;
            }
        }

        /// <summary>
        /// InitData gives every field its not-set value before any loading.
        /// </summary>
        public TExecSQLResults()
        {
            InitData();
        }

        /// <summary>
        /// Elements absent from aXml leave the InitData defaults in place, such as -1 for RowCount.
        /// </summary>
        public TExecSQLResults(string aXml)
            : this()
        {
            LoadFromXML(aXml, false);
        }

        /// <summary>
        /// MemberwiseClone copies field values only, so the copy shares the same stats objects and
        /// I/O list as the original; changing a timing on one shows on the other.
        /// </summary>
        public TExecSQLResults ShallowCopy()
        {
           return (TExecSQLResults)this.MemberwiseClone();
        }

        /// <summary>
        /// Resets counters and times to -1, status to not executed, the comparison to unknown, and
        /// the stats objects to fresh ones. MaxRowRetrieve and Remark are left as they are.
        /// </summary>
        public void InitData()
        {
            FRowCount = -1;
            FTotalElapsedTime = -1;
            FStatus = TExecuteSQLStatus.TSC_EXE_NOT;
            FResultCompare = TExecSQLResultCompare.TRCUnknown;
            FComplieStats = new TCompileStats();
            FExecutionStats = new TExecutionStats();
            FTotalIOStats = new TIOStats();
            FIOStatsList = new TIOStatsList();
        }


        /// <summary>
        /// Remark and MaxRowRetrieve take no part in equality; the I/O lists compare position by
        /// position.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TExecSQLResults))
            {
                return false;
            }

            TExecSQLResults aExecSQLResults = obj as TExecSQLResults;
            return (this.FRowCount.Equals(aExecSQLResults.FRowCount))
                    && (this.FTotalElapsedTime.Equals(aExecSQLResults.FTotalElapsedTime))
                    && (this.FStatus.Equals(aExecSQLResults.FStatus))
                    && (this.FResultCompare.Equals(aExecSQLResults.FResultCompare))
                    && (this.FComplieStats.Equals(aExecSQLResults.FComplieStats))
                    && (this.FExecutionStats.Equals(aExecSQLResults.FExecutionStats))
                    && (this.FTotalIOStats.Equals(aExecSQLResults.FTotalIOStats))
                    && (this.FIOStatsList.Equals(aExecSQLResults.FIOStatsList));

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }




        /// <summary>
        /// Merges aResults field by field, and -1 in aResults never overwrites a figure held here.
        /// For example, if this object has ExecutionStats.CpuTime 120 and aResults has -1, 120
        /// stays; if aResults has 95, it becomes 95.
        /// </summary>
        public void Assign(TExecSQLResults aResults)
        {
            if (ReferenceEquals(this, aResults))
            {
                return;
            }
            
            // Figures are copied into this object's existing stats objects instead of taking over
            // references, so those objects must not be null here.
            if (aResults.CompileStats != null)
            {
                if (aResults.CompileStats.CpuTime != -1)
                {
                    this.CompileStats.CpuTime = aResults.CompileStats.CpuTime;
                }

                if (aResults.CompileStats.ElapsedTime != -1)
                {
                    this.CompileStats.ElapsedTime = aResults.CompileStats.ElapsedTime;
                }
            }
            
            // Total elapsed time follows the same -1 rule.
            if (aResults.TotalElapsedTime!= -1 && aResults.TotalElapsedTime != -1)
            {
                this.TotalElapsedTime = aResults.TotalElapsedTime;
            }
            
            if (aResults.ExecutionStats != null)
            {
                if (aResults.ExecutionStats.CpuTime != -1)
                {
                    this.ExecutionStats.CpuTime = aResults.ExecutionStats.CpuTime;
                }

                if (aResults.ExecutionStats.ElapsedTime != -1)
                {
                    this.ExecutionStats.ElapsedTime = aResults.ExecutionStats.ElapsedTime;
                }
            }

            // Only the four counters are merged; TableName of the totals is not copied.
            if (aResults.TotalIOStats != null)
            {
                if (aResults.TotalIOStats.LogicReads != -1)
                {
                    this.TotalIOStats.LogicReads = aResults.TotalIOStats.LogicReads;
                }

                if (aResults.TotalIOStats.PhysicalReads != -1)
                {
                    this.TotalIOStats.PhysicalReads = aResults.TotalIOStats.PhysicalReads;
                }

                if (aResults.TotalIOStats.AheadReads != -1)
                {
                    this.TotalIOStats.AheadReads = aResults.TotalIOStats.AheadReads;
                }

                if (aResults.TotalIOStats.Scans != -1)
                {
                    this.TotalIOStats.Scans = aResults.TotalIOStats.Scans;
                }
            }

            // The per-table list is replaced only when aResults has entries; both results then
            // hold the same TIOStats instances.
            if (aResults.FIOStatsList.Count > 0)
            {
                this.FIOStatsList.Clear();

                foreach (TIOStats aItem in aResults.FIOStatsList)
                {
                    FIOStatsList.Add(aItem);
                }
            }


            // An empty or null incoming remark keeps the current one.
            if (!string.IsNullOrEmpty(aResults.Remark))
            {
               this.Remark = aResults.Remark;
            }

            if (aResults != null)
            {
                if (aResults.RowCount != -1)
                {
                    this.RowCount = aResults.RowCount;
                }
                // MaxRowRetrieve is taken as is, without the -1 check applied to the other
                // figures.
                this.MaxRowRetrieve = aResults.MaxRowRetrieve;

                // A not-executed status in aResults never overrides the current status.
                if (aResults.Status != TExecuteSQLStatus.TSC_EXE_NOT)
                {
                    this.Status = aResults.Status;
                }
            }
        }

        /// <summary>
        /// Elements missing from aXml leave their fields as they were, so loading onto a used
        /// object mixes old and new figures.
        /// </summary>
        public void LoadFromXML(string aXml, bool IsClearMode)
        {
            string aValue;
            using (StringReader aStringReader = new StringReader(aXml))
            {
                using (XmlReader aXmlReader = XmlReader.Create(aStringReader))
                {
                    // MoveToContent skips the XML declaration and whitespace so the first node
                    // tested is the root element.
                    aXmlReader.MoveToContent();
                    do
                    {
                         if (aXmlReader.NodeType == XmlNodeType.Element)
                         {
                            if (aXmlReader.Name.Equals(C_SessionStat))
                            {
                                 // If the Status attribute is missing or holds an unknown value,
                                 // the switch falls to default and FStatus keeps its value.
                                 aXmlReader.MoveToAttribute(C_Status);

                                switch (aXmlReader.Value)
                                {
                                    case C_Status_NotExecute :
                                        { 
                                            FStatus = TExecuteSQLStatus.TSC_EXE_NOT; break;
                                        }
                                    case C_Status_Success :
                                        {
                                            FStatus = TExecuteSQLStatus.TSC_EXE_SUCCESS; 
                                            break;
                                        }

                                    case C_Status_CancelByUser :
                                        {
                                            FStatus = TExecuteSQLStatus.TSC_CANCELED_BY_USER; 
                                            break;
                                        }
                                    case C_Status_CancelByBenchMark :
                                        { 
                                            FStatus = TExecuteSQLStatus.TSC_CANCEL_EXCEED_BENCHMARK; 
                                            break;
                                        }
                                    case C_Status_Exception :
                                        { 
                                            FStatus = TExecuteSQLStatus.TSC_EXE_ERROR;
                                            break;
                                        }
                                    default :
                                        break;
                                }

                                // In a do-while, continue jumps to the Read() condition, so each
                                // node is handled by at most one branch.
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_MaxRowRetrieve))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                long aLong;
                                long.TryParse(aValue, out aLong);
                                MaxRowRetrieve = aLong;
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_TotalElapsed))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                // Times go through TCommon.TryParseDoubleWithConversion. Counts
                                // use long.TryParse, which yields 0 for text that is not a number.
                                TotalElapsedTime = TCommon.TryParseDoubleWithConversion(aValue);
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_ExecutionCPU))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                FExecutionStats.CpuTime = TCommon.TryParseDoubleWithConversion(aValue);
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_ExecutionElapsed))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                FExecutionStats.ElapsedTime = TCommon.TryParseDoubleWithConversion(aValue);
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_CompileCPU))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                FComplieStats.CpuTime = TCommon.TryParseDoubleWithConversion(aValue);
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_CompileElapsed))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                FComplieStats.ElapsedTime = TCommon.TryParseDoubleWithConversion(aValue);
                                continue;
                            }

                            // The run totals carry a Total prefix in the XML, which keeps them
                            // apart from the per-table names inside RecIO.
                            if (aXmlReader.Name.Equals(C_TotalScans))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                long aLong;
                                long.TryParse(aValue, out aLong);
                                FTotalIOStats.Scans = aLong;
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_TotalPhysicalReads))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                long aLong;
                                long.TryParse(aValue, out aLong);
                                FTotalIOStats.PhysicalReads = aLong;
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_TotalLogicalReads))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                long aLong;
                                long.TryParse(aValue, out aLong);
                                FTotalIOStats.LogicReads = aLong;
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_TotalReadAHeadReads))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                long aLong;
                                long.TryParse(aValue, out aLong);
                                FTotalIOStats.AheadReads = aLong;
                                continue;
                            }

                            if (aXmlReader.Name.Equals(C_RowCount))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                long aLong;
                                long.TryParse(aValue, out aLong);
                                RowCount = aLong;
                                continue;
                            }

                            // The remark element name is written inline rather than taken from a
                            // constant.
                            if (aXmlReader.Name.Equals("Remark"))
                            {
                                aValue = TXMLOperator.readNodeValue(aXmlReader);
                                this.Remark = aValue;
                                continue;
                            }

                            if (aXmlReader.Name.Equals("RecIOStatus"))
                            {
                                // The RecIOStatus subtree goes to TIOStatsList.LoadFromXML, which
                                // appends its RecIO entries and re-sorts. Loading twice onto the
                                // same object therefore adds the entries again.
                                FIOStatsList.LoadFromXML(TXMLOperator.readNodeTreeString(aXmlReader));
                                continue;
                            }
                        }
                    } while (aXmlReader.Read());
                }
            }
        }
    }

    /// <summary>
    /// Options for running SQL. The constructor sets every switch to false and every number to -1,
    /// the not-set value used throughout these types.
    /// </summary>
    public class TExecSqlOptions
    {
        public string ExecDatabase;
        public string ExecUser;
        public TExecSQLTimes ExecSQLTimes;
        public bool bolRetrievalRow;
        public int intRetrievalRowCount;
        public bool bolCancelScenario;
        public int intCancelExecOverPercent;
        public int intCancelExecOverTime;
        public int intCancelByUserTime;        
        public int intDelayCancelTime;
        public bool bolShowCancelScenario;
        public bool bolShowCancelScenarioResult;
        public bool bolShowDiffScearioResult;
        public bool bolRetrivStatsCancelScenario;
        public int intMutiExecSQLTimes;

        public TExecSqlOptions()
        {
            ExecDatabase = "";
            ExecUser = "";
            ExecSQLTimes = TExecSQLTimes.NoAssign;
            bolRetrievalRow = false;
            intRetrievalRowCount = -1;
            bolCancelScenario = false;
            intCancelExecOverPercent = -1;
            intCancelExecOverTime = -1;
            intCancelByUserTime = -1;
            intDelayCancelTime = -1;
            bolShowCancelScenario = false;
            bolShowDiffScearioResult = false;
            bolShowCancelScenarioResult = false;
            bolRetrivStatsCancelScenario = false;
            intMutiExecSQLTimes = -1;
        }
    }

    /// <summary>
    /// Layout strings for the scenario mode panel and the two scenario grids, kept under a UserData
    /// element.
    /// </summary>
    public class TUserData
    {
        private const string CST_ScenarioModeLayout = "ScenarioModeLayout";
        private const string CST_ScenarioGridBarLayout = "ScenarioGridBarLayout";
        private const string CST_CompareScenarioGridBarLayout = "CompareScenarioGridBarLayout";
        private string FScenarioModeLayout;     //Mode的FloatingLaypic面板布局
        private string FScenarioGridBarLayout;
        private string FCompareScenarioGridBarLayout;  

        public string ScenarioModeLayout
        {
            get { return this.FScenarioModeLayout; }
            set { this.FScenarioModeLayout = value; }
        }

        public string ScenarioGridBarLayout
        {
            get { return this.FScenarioGridBarLayout; }
            set { this.FScenarioGridBarLayout = value; }
        }

        public string CompareScenarioGridBarLayout
        {
            get { return FCompareScenarioGridBarLayout; }
            set { FCompareScenarioGridBarLayout = value; }
        }
        
        /// <summary>
        /// Only the mode layout starts empty; the two grid layouts stay null until set or read.
        /// </summary>
        public TUserData()
        {
            FScenarioModeLayout = string.Empty;
        }

        public TUserData(string aXML):this()
        {
            FillfromXML(aXML);
        }

        public void FillfromXML(string aXML)
        {
            using (XmlReader oXmlReader = XmlReader.Create(new StringReader(aXML)))
            {
               // Reading starts at the UserData element located by gotoNode; when it is not found,
               // every field keeps its value.
               if (TXMLOperator.gotoNode(oXmlReader, "UserData"))
               {
                  do
                  {
                        oXmlReader.MoveToContent();
                        if (oXmlReader.NodeType == XmlNodeType.Element)
                        {
                            if (oXmlReader.Name.Equals(CST_ScenarioModeLayout))
                            {
                                FScenarioModeLayout = TXMLOperator.readNodeValue(oXmlReader);
                                // continue goes straight to the Read() condition, moving the loop
                                // to the next node.
                                continue;
                            }
                            if (oXmlReader.Name.Equals(CST_ScenarioGridBarLayout))
                            {
                                FScenarioGridBarLayout = TXMLOperator.readNodeValue(oXmlReader);
                                continue;
                            }
                            if (oXmlReader.Name.Equals(CST_CompareScenarioGridBarLayout))
                            {
                                FCompareScenarioGridBarLayout = TXMLOperator.readNodeValue(oXmlReader);
                                continue;
                            }
                        }

                   } while (oXmlReader.Read());
                }
            }
        }

        public string ToXML()
        {
            StringBuilder oSB = new StringBuilder();
            using (XmlWriter xmlOut = XmlWriter.Create(oSB, TXMLOperator.InterWriteSettings))
            {
                xmlOut.WriteStartDocument();
                xmlOut.WriteStartElement("UserData");

                // Each layout is written through LabXML under the same element name that
                // FillfromXML looks for, inside the UserData root.
                LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlOut, CST_ScenarioModeLayout, FScenarioModeLayout);
                LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlOut, CST_ScenarioGridBarLayout, FScenarioGridBarLayout);
                LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlOut, CST_CompareScenarioGridBarLayout, FCompareScenarioGridBarLayout);

                xmlOut.WriteEndElement();
                xmlOut.WriteEndDocument();
                xmlOut.Close();
            }
            return oSB.ToString();
        }
    }

    /// <summary>
    /// An extended List with an event when item removed
    /// </summary>
    public class BindingListWithOnRemove<T> : System.ComponentModel.BindingList<T>
    {
        public delegate void RemovedItemHandler(int index, T Item);
        /// <summary>
        /// Raised after the base list has removed the item and, when RaiseListChangedEvents is on,
        /// sent its ListChanged notice. Clear goes through ClearItems rather than RemoveItem, so
        /// this event does not fire for Clear.
        /// </summary>
        public event RemovedItemHandler OnAfterRemove;

        protected override void RemoveItem(int index)
        {
            // The item is captured before base.RemoveItem, because afterwards this[index] holds
            // the next item or is out of range; handlers get the removed item with the index it
            // had.
            T Item = this[index];
            base.RemoveItem(index);
            if (OnAfterRemove != null)
                OnAfterRemove(index, Item);
        }
    }
}

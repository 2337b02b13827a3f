// Plain stand-in for the tuning engine and its SQL Server: builds an estimated plan for a statement
// from the tables, joins and filters found in its text and the row counts and indexes of the data
// file (plus any hypothetical indexes), and derives run statistics from that plan. Everything is
// computed, deterministic, and showplan-like: nested RelOp elements under ShowPlanXML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace QOptEngineLib
{
    public class TPlanBuilder
    {
        #region Nested types
        public class TNode
        {
            public string PhysicalOp;
            public string LogicalOp;
            public double Rows;
            public double IO;
            public double CPU;
            public double Cost;
            public double Executions = 1;
            public string Object;
            public string Index;
            public string Predicate;
            public TSampleDatabase.TTable Table;
            public double LogicalReads;
            public List<TNode> Children = new List<TNode>();
        }
        #endregion

        #region Fields
        private static readonly CultureInfo FInv = CultureInfo.InvariantCulture;
        private readonly TSqlAnalyzer FSql;
        private readonly TSampleDatabase.TDatabase FDb;
        public TNode Root;
        #endregion

        /// <summary>
        /// aHypothetical: extra indexes (with their table as the TableName of a pair) used as if they
        /// existed, for virtual plans.
        /// </summary>
        public TPlanBuilder(TSqlAnalyzer aSql, TSampleDatabase.TDatabase aDb, List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> aHypothetical)
        {
            FSql = aSql;
            FDb = aDb;
            FHypo = aHypothetical ?? new List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>>();
            Build();
        }

        private readonly List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> FHypo;

        public double Cost { get { return Root == null ? 0 : Root.Cost; } }

        #region Building
        private IEnumerable<TSampleDatabase.TIndex> IndexesOf(TSampleDatabase.TTable aTable)
        {
            return aTable.Indexes.Concat(FHypo.Where(p => p.Key == aTable).Select(p => p.Value));
        }

        private static double Selectivity(TSampleDatabase.TTable aTable, TSqlAnalyzer.TColumnRef aFilter)
        {
            TSampleDatabase.TColumn lCol = aTable.FindColumn(aFilter.Column);
            double lDistinct = Math.Max(1, lCol == null ? 10 : lCol.Distinct);
            switch (aFilter.Op)
            {
                case "=":
                    return 1.0 / lDistinct;
                case "IN":
                    return Math.Min(1, 3.0 / lDistinct);
                case "LIKE":
                    return 0.1;
                case "<>":
                case "!=":
                    return 0.9;
                default:
                    return 0.3;
            }
        }

        private TSampleDatabase.TIndex SeekIndex(TSampleDatabase.TTable aTable, IEnumerable<string> aColumns)
        {
            return IndexesOf(aTable).Where(i => aColumns.Contains(i.Columns[0], StringComparer.OrdinalIgnoreCase))
                .OrderBy(i => i.Hypothetical ? 0 : 1).ThenBy(i => i.Type == "CLUSTERED" ? 0 : 1).FirstOrDefault();
        }

        private TNode Access(TSqlAnalyzer.TTableRef aRef, string aSeekColumn, double aExecutions)
        {
            TSampleDatabase.TTable lTab = aRef.Table;
            List<TSqlAnalyzer.TColumnRef> lFilters = FSql.Filters.Where(f => f.Table == aRef).ToList();
            double lSel = lFilters.Aggregate(1.0, (s, f) => s * Selectivity(lTab, f));
            TNode lNode = new TNode { Table = lTab, Object = "[" + FDb.Name + "]." + lTab.FullName, Executions = aExecutions };
            lNode.Predicate = string.Join(" AND ", lFilters.Select(f => "[" + f.Column + "] " + f.Op + " ?"));
            List<string> lSeekCols = lFilters.Where(f => f.Op == "=" || f.Op == "IN").Select(f => f.Column).ToList();
            if (aSeekColumn != null)
            {
                lSeekCols.Insert(0, aSeekColumn);
            }
            lSeekCols.AddRange(lFilters.Where(f => f.Op != "=" && f.Op != "IN" && f.Op != "<>" && f.Op != "!=").Select(f => f.Column));
            TSampleDatabase.TIndex lIdx = SeekIndex(lTab, lSeekCols);
            double lPages = Math.Max(1, lTab.Rows / 60.0);
            TSampleDatabase.TIndex lClustered = lTab.Indexes.FirstOrDefault(i => i.Type == "CLUSTERED");
            lNode.PhysicalOp = lTab.HasClustered ? "Clustered Index Scan" : "Table Scan";
            lNode.LogicalOp = lNode.PhysicalOp;
            lNode.Index = lClustered == null ? null : "[" + lClustered.Name + "]";
            lNode.IO = 0.003125 + lPages * 0.000740741;
            lNode.CPU = 0.0001581 + lTab.Rows * 0.0000011;
            lNode.Rows = Math.Max(1, lTab.Rows * lSel * (aSeekColumn != null ? 1.0 / Math.Max(1, lTab.FindColumn(aSeekColumn)?.Distinct ?? 10) : 1));
            lNode.LogicalReads = Math.Ceiling(lPages) * aExecutions;
            if (lIdx != null)
            {
                // A seek is taken when it is cheaper than the scan (key lookups make wide ranges dear).
                string lLead = lIdx.Columns[0];
                TSampleDatabase.TColumn lCol = lTab.FindColumn(lLead);
                double lSeekSel = aSeekColumn != null && string.Equals(lLead, aSeekColumn, StringComparison.OrdinalIgnoreCase)
                    ? 1.0 / Math.Max(1, lCol == null ? 10 : lCol.Distinct)
                    : lFilters.Where(f => string.Equals(f.Column, lLead, StringComparison.OrdinalIgnoreCase)).Aggregate(1.0, (s, f) => s * Selectivity(lTab, f));
                double lSeekRows = Math.Max(1, lTab.Rows * lSeekSel);
                bool lClusteredSeek = lIdx.Type == "CLUSTERED";
                double lIO = 0.003125 + lSeekRows / 60.0 * 0.000740741 + (lClusteredSeek ? 0 : lSeekRows * 0.003125 * 0.05);
                double lCPU = 0.0001581 + lSeekRows * 0.0000011;
                if (lIO + lCPU < lNode.IO + lNode.CPU)
                {
                    lNode.PhysicalOp = lClusteredSeek ? "Clustered Index Seek" : "Index Seek";
                    lNode.LogicalOp = lNode.PhysicalOp;
                    lNode.Index = "[" + lIdx.Name + "]";
                    lNode.IO = lIO;
                    lNode.CPU = lCPU;
                    lNode.Rows = Math.Max(1, lSeekRows * Math.Min(1, lSel / Math.Max(lSeekSel, 1e-12)));
                    lNode.LogicalReads = (3 + Math.Ceiling(lSeekRows / 60.0) + (lClusteredSeek ? 0 : lSeekRows)) * aExecutions;
                }
            }
            lNode.Cost = (lNode.IO + lNode.CPU) * aExecutions;
            return lNode;
        }

        private static TNode Wrap(string aPhysical, string aLogical, double aRows, double aCPU, params TNode[] aChildren)
        {
            TNode lNode = new TNode { PhysicalOp = aPhysical, LogicalOp = aLogical, Rows = Math.Max(1, aRows), CPU = aCPU };
            lNode.IO = aPhysical == "Sort" || aLogical == "Aggregate" ? 0.0112613 : 0;
            lNode.Children.AddRange(aChildren);
            lNode.Cost = lNode.CPU + lNode.IO + aChildren.Sum(c => c.Cost);
            return lNode;
        }

        private void Build()
        {
            List<string> lHints = FSql.Hints;
            List<TSqlAnalyzer.TTableRef> lTables = FSql.Tables.ToList();
            if (lTables.Count == 0)
            {
                Root = new TNode { PhysicalOp = "Constant Scan", LogicalOp = "Constant Scan", Rows = 1, CPU = 0.0000011, Cost = 0.0000011 };
                return;
            }
            if (!lHints.Contains("FORCE ORDER"))
            {
                lTables = lTables.OrderBy(t => Access(t, null, 1).Rows).ToList();
            }
            string lJoinHint = lHints.FirstOrDefault(h => h == "HASH JOIN" || h == "MERGE JOIN" || h == "LOOP JOIN");
            List<TSqlAnalyzer.TTableRef> lDone = new List<TSqlAnalyzer.TTableRef> { lTables[0] };
            TNode lCurrent = Access(lTables[0], null, 1);
            for (int i = 1; i < lTables.Count; i++)
            {
                TSqlAnalyzer.TTableRef lNext = lTables[i];
                TSqlAnalyzer.TJoin lJoin = FSql.Joins.FirstOrDefault(j => (j.Left.Table == lNext && lDone.Contains(j.Right.Table)) || (j.Right.Table == lNext && lDone.Contains(j.Left.Table)));
                string lInnerCol = lJoin == null ? null : (lJoin.Left.Table == lNext ? lJoin.Left.Column : lJoin.Right.Column);
                string lOuterCol = lJoin == null ? null : (lJoin.Left.Table == lNext ? lJoin.Right.Column : lJoin.Left.Column);
                TSqlAnalyzer.TTableRef lOuterRef = lJoin == null ? null : (lJoin.Left.Table == lNext ? lJoin.Right.Table : lJoin.Left.Table);
                TNode lInnerScan = Access(lNext, null, 1);
                double lInnerDistinct = lInnerCol == null ? 1 : Math.Max(1, lNext.Table.FindColumn(lInnerCol).Distinct);
                double lOuterDistinct = lOuterCol == null ? 1 : Math.Max(1, lOuterRef.Table.FindColumn(lOuterCol).Distinct);
                double lOut = lJoin == null ? lCurrent.Rows * lInnerScan.Rows : lCurrent.Rows * lInnerScan.Rows / Math.Max(lInnerDistinct, lOuterDistinct);
                bool lInnerSeekable = lInnerCol != null && SeekIndex(lNext.Table, new[] { lInnerCol }) != null;
                string lLogical = lJoin == null ? "Cross Join" : "Inner Join";
                TNode lLoop = Wrap("Nested Loops", lLogical, lOut, 0.00000418 * lCurrent.Rows, lCurrent, Access(lNext, lInnerSeekable ? lInnerCol : null, Math.Max(1, lCurrent.Rows)));
                TNode lHash = Wrap("Hash Match", lLogical, lOut, lCurrent.Rows * 0.0000178 + lInnerScan.Rows * 0.0000058 + lOut * 0.0000011, lCurrent, lInnerScan);
                // Without a hint the cheaper of nested loops and hash join is taken (a cross join loops).
                string lType = lJoinHint ?? (lJoin == null || lLoop.Cost <= lHash.Cost ? "LOOP JOIN" : "HASH JOIN");
                if (lType == "LOOP JOIN")
                {
                    lCurrent = lLoop;
                }
                else if (lType == "MERGE JOIN")
                {
                    TNode lLeft = lCurrent;
                    TNode lRight = lInnerScan;
                    lLeft = Wrap("Sort", "Sort", lLeft.Rows, lLeft.Rows * Math.Log(lLeft.Rows + 1, 2) * 0.0000156, lLeft);
                    lRight = Wrap("Sort", "Sort", lRight.Rows, lRight.Rows * Math.Log(lRight.Rows + 1, 2) * 0.0000156, lRight);
                    lCurrent = Wrap("Merge Join", lLogical, lOut, (lLeft.Rows + lRight.Rows) * 0.0000044, lLeft, lRight);
                }
                else
                {
                    lCurrent = lHash;
                }
                lDone.Add(lNext);
            }
            if (FSql.HasGroupBy)
            {
                lCurrent = Wrap("Hash Match", "Aggregate", Math.Max(1, lCurrent.Rows / 10), lCurrent.Rows * 0.0000178, lCurrent);
            }
            if (FSql.HasOrderBy)
            {
                lCurrent = Wrap("Sort", "Sort", lCurrent.Rows, lCurrent.Rows * Math.Log(lCurrent.Rows + 1, 2) * 0.0000156, lCurrent);
            }
            if (FSql.Top > 0)
            {
                lCurrent = Wrap("Top", "Top", Math.Min(lCurrent.Rows, FSql.Top), 0.0000001 * FSql.Top, lCurrent);
            }
            if (FSql.StatementType == "UPDATE" || FSql.StatementType == "DELETE" || FSql.StatementType == "INSERT")
            {
                string lVerb = FSql.StatementType == "UPDATE" ? "Update" : FSql.StatementType == "DELETE" ? "Delete" : "Insert";
                TNode lWrite = Wrap("Clustered Index " + lVerb, lVerb, lCurrent.Rows, 0.01 + lCurrent.Rows * 0.00001, lCurrent);
                lWrite.Object = lCurrent.Object ?? (FSql.Tables.Count > 0 ? "[" + FDb.Name + "]." + FSql.Tables[0].Table.FullName : null);
                lCurrent = lWrite;
            }
            // The threshold is fixed at a cost of 5, which is the default of SQL Server's cost
            // threshold for parallelism. This stub ignores that server setting and the number of
            // processors, and it adds one Gather Streams at the root only, with no exchanges lower
            // in the plan.
            if (lCurrent.Cost > 5 && !lHints.Contains("MAXDOP 1"))
            {
                lCurrent = Wrap("Parallelism", "Gather Streams", lCurrent.Rows, 0.0285 + lCurrent.Rows * 0.0000001, lCurrent);
            }
            Root = lCurrent;
        }
        #endregion

        #region Plan XML
        private static string N(double aValue)
        {
            return aValue.ToString("0.#######", FInv);
        }

        private XElement ToXml(TNode aNode, ref int aId)
        {
            // Object, Index and Predicate are written as attributes of RelOp here. SQL Server's
            // showplan instead puts the object and the predicate in child elements of an operator
            // element (such as IndexScan) under RelOp, alongside an output list that this stub
            // leaves out.
            XElement lEl = new XElement("RelOp",
                new XAttribute("NodeId", aId++),
                new XAttribute("PhysicalOp", aNode.PhysicalOp),
                new XAttribute("LogicalOp", aNode.LogicalOp),
                new XAttribute("EstimateRows", N(aNode.Rows)),
                new XAttribute("EstimateIO", N(aNode.IO)),
                new XAttribute("EstimateCPU", N(aNode.CPU)),
                new XAttribute("EstimateExecutions", N(aNode.Executions)),
                new XAttribute("EstimatedTotalSubtreeCost", N(aNode.Cost)));
            if (aNode.Object != null)
            {
                lEl.Add(new XAttribute("Object", aNode.Object));
            }
            if (aNode.Index != null)
            {
                lEl.Add(new XAttribute("Index", aNode.Index));
            }
            if (!string.IsNullOrEmpty(aNode.Predicate))
            {
                lEl.Add(new XAttribute("Predicate", aNode.Predicate));
            }
            foreach (TNode lChild in aNode.Children)
            {
                lEl.Add(ToXml(lChild, ref aId));
            }
            return lEl;
        }

        /// <summary>
        /// ShowPlanXML/BatchSequence/Batch/Statements/StmtSimple/QueryPlan/RelOp..., or an error
        /// statement when an object is unknown.
        /// </summary>
        public XElement PlanXml(bool aVirtual)
        {
            int lId = 0;
            XElement lStmt = new XElement("StmtSimple",
                new XAttribute("StatementText", FSql.Text),
                new XAttribute("StatementType", FSql.StatementType),
                new XAttribute("StatementSubTreeCost", N(Cost)),
                new XAttribute("StatementEstRows", N(Root.Rows)),
                new XAttribute("Virtual", aVirtual ? "true" : "false"),
                new XElement("QueryPlan", new XAttribute("CachedPlanSize", 16 + 8 * CountNodes(Root)), ToXml(Root, ref lId)));
            // Unlike SQL Server's showplan, these elements have no XML namespace. The Build
            // attribute holds fixed text rather than a server build number.
            return new XElement("ShowPlanXML", new XAttribute("Version", "1.2"), new XAttribute("Build", "stand-in"),
                new XElement("BatchSequence", new XElement("Batch", new XElement("Statements", lStmt))));
        }

        private static int CountNodes(TNode aNode)
        {
            return 1 + aNode.Children.Sum(c => CountNodes(c));
        }

        private static IEnumerable<TNode> All(TNode aNode)
        {
            yield return aNode;
            foreach (TNode lChild in aNode.Children)
            {
                foreach (TNode lNode in All(lChild))
                {
                    yield return lNode;
                }
            }
        }
        #endregion

        #region Run statistics
        /// <summary>
        /// The cost as the run meets it: hash joins and sorts take longer than estimated (memory
        /// grants), repeated inner seeks of nested loops shorter (warm pages). So a hinted rewrite can
        /// run faster than the cheaper estimated plan.
        /// </summary>
        private static double Weighted(TNode aNode)
        {
            double lOwn = Math.Max(0, aNode.Cost - aNode.Children.Sum(c => c.Cost));
            double lFactor = aNode.PhysicalOp == "Hash Match" ? 1.35 : aNode.PhysicalOp == "Sort" ? 1.3 : aNode.Executions > 1 ? 0.55 : 1;
            return lOwn * lFactor + aNode.Children.Sum(c => Weighted(c));
        }

        private static string Ms(double aValue)
        {
            return Math.Round(aValue).ToString(FInv);
        }

        /// <summary>
        /// One RunTime element (TExecSQLResults format) for AllRecords or FirstRecord. Times are in
        /// milliseconds, whole numbers. aRun (1-based) varies the physical reads: later runs find the
        /// pages in cache.
        /// </summary>
        public XElement RunTime(string aOptimizeFor, int aRun, bool aRecompile, string aStatus)
        {
            bool lFirst = aOptimizeFor == "FirstRecord";
            List<TNode> lNodes = All(Root).ToList();
            bool lBlocking = lNodes.Any(n => n.PhysicalOp == "Sort" || n.PhysicalOp == "Hash Match");
            // A stable small spread (-3%..+3%) from the text, so equal plans of different texts differ a little.
            int lHash = FSql.Text.Trim().Aggregate(17, (h, c) => unchecked(h * 31 + c));
            double lSpread = 1 + (Math.Abs(lHash % 7) - 3) / 100.0;
            double lAll = (Weighted(Root) * 180 + Root.Rows * 0.002 + 1) * lSpread;
            bool lParallel = Root.PhysicalOp == "Parallelism";
            double lExecElapsed = (lFirst ? (lBlocking ? lAll * 0.85 : lAll * 0.05 + 1) : lAll) * (lParallel ? 0.6 : 1);
            double lExecCpu = lExecElapsed * (lParallel ? 2.4 : 0.7);
            double lCompileCpu = 1 + FSql.Tables.Count * 2 + (aRecompile ? 5 : 0);
            double lCompileElapsed = lCompileCpu + 1;
            XElement lIO = new XElement("RecIOStatus");
            long lScans = 0, lLogical = 0, lPhysical = 0, lAhead = 0;
            foreach (IGrouping<TSampleDatabase.TTable, TNode> lGroup in lNodes.Where(n => n.Table != null).GroupBy(n => n.Table))
            {
                long lReads = (long)Math.Ceiling(lGroup.Sum(n => n.LogicalReads) * (lFirst && !lBlocking ? 0.05 : 1));
                long lScan = (long)lGroup.Sum(n => n.PhysicalOp.Contains("Scan") ? n.Executions : n.Executions);
                long lPhys = aRun <= 1 ? (long)Math.Ceiling(lReads * 0.02) : 0;
                long lRead = aRun <= 1 && lGroup.Any(n => n.PhysicalOp.Contains("Scan")) ? (long)Math.Ceiling(lReads * 0.9) : 0;
                lScans += lScan;
                lLogical += lReads;
                lPhysical += lPhys;
                lAhead += lRead;
                lIO.Add(new XElement("RecIO", new XElement("TableName", lGroup.Key.Name), new XElement("Scans", lScan), new XElement("PhysicalReads", lPhys),
                    new XElement("LogicalReads", lReads), new XElement("ReadAheadReads", lRead)));
            }
            long lRows = lFirst ? 1 : (long)Math.Round(Root.Rows);
            return new XElement("RunTime", new XAttribute("OptimizeFor", aOptimizeFor),
                new XElement("SessionStat", new XAttribute("Status", aStatus)),
                new XElement("MaxRowRetrieve", lRows),
                new XElement("TotalElapsedTime", Ms(lExecElapsed + lCompileElapsed)),
                new XElement("ExecutionCPUTime", Ms(lExecCpu)),
                new XElement("ExecutionElapsedTime", Ms(lExecElapsed)),
                new XElement("CompileCPUTime", Ms(lCompileCpu)),
                new XElement("CompileElapsedTime", Ms(lCompileElapsed)),
                new XElement("TotalScans", lScans),
                new XElement("TotalPhysicalReads", lPhysical),
                new XElement("TotalLogicalReads", lLogical),
                new XElement("TotalReadAheadReads", lAhead),
                new XElement("RowCount", lRows),
                new XElement("Remark", new XCData(System.Net.WebUtility.HtmlEncode("Run " + aRun + " on the stand-in server (estimated from plan cost " + N(Cost) + ")."))),
                lIO);
        }
        #endregion

        #region Index advice
        /// <summary>
        /// Candidate indexes: for each table, the filtered columns (equality first) and the join
        /// columns that no existing index leads with.
        /// </summary>
        public static List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> Candidates(TSqlAnalyzer aSql)
        {
            List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>> lResult = new List<KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>>();
            foreach (TSqlAnalyzer.TTableRef lRef in aSql.Tables)
            {
                List<string> lCols = aSql.Filters.Where(f => f.Table == lRef).OrderBy(f => f.Op == "=" ? 0 : 1).Select(f => f.Column)
                    .Concat(aSql.Joins.Where(j => j.Left.Table == lRef).Select(j => j.Left.Column))
                    .Concat(aSql.Joins.Where(j => j.Right.Table == lRef).Select(j => j.Right.Column))
                    .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                foreach (string lCol in lCols)
                {
                    if (lRef.Table.Indexes.Any(i => string.Equals(i.Columns[0], lCol, StringComparison.OrdinalIgnoreCase)) ||
                        lResult.Any(p => p.Key == lRef.Table && string.Equals(p.Value.Columns[0], lCol, StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    List<string> lKey = new List<string> { lCol };
                    lKey.AddRange(lCols.Where(c => c != lCol && aSql.Filters.Any(f => f.Table == lRef && f.Column == c && f.Op == "=")).Take(1));
                    TSampleDatabase.TIndex lIdx = new TSampleDatabase.TIndex { Name = "IX_" + lRef.Table.Name + "_" + string.Join("_", lKey), Type = "NONCLUSTERED", Columns = lKey, Hypothetical = true };
                    lResult.Add(new KeyValuePair<TSampleDatabase.TTable, TSampleDatabase.TIndex>(lRef.Table, lIdx));
                }
            }
            return lResult;
        }

        public static string CreateIndexScript(TSampleDatabase.TTable aTable, TSampleDatabase.TIndex aIndex)
        {
            return "CREATE " + (aIndex.Unique ? "UNIQUE " : "") + (aIndex.Type ?? "NONCLUSTERED") + " INDEX [" + aIndex.Name + "] ON " + aTable.FullName + " (" + string.Join(", ", aIndex.Columns.Select(c => "[" + c + "] ASC")) + ")";
        }
        #endregion
    }
}

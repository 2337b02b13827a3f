// Plain stand-in for the tuning engine and its SQL Server: a small reader of T-SQL text. It finds the
// tables (with aliases), join conditions, filtered columns and @bind variables of a statement, formats
// it, splits a batch into statements, and writes hinted rewrites. It is no parser; it reads words.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QOptEngineLib
{
    public class TSqlAnalyzer
    {
        #region Nested types
        public class TTableRef
        {
            public string Text;
            public string Alias;
            public TSampleDatabase.TTable Table;
            /// <summary>Where the reference (name and alias) ends in the text: where a table hint goes.</summary>
            public int End;
        }

        public class TColumnRef
        {
            public TTableRef Table;
            public string Column;
            public string Op;
        }

        public class TJoin
        {
            public TColumnRef Left;
            public TColumnRef Right;
        }
        #endregion

        #region Fields
        private static readonly string[] FKeywords = {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "IS", "NULL", "LIKE", "BETWEEN", "EXISTS", "JOIN", "INNER", "LEFT", "RIGHT",
            "FULL", "OUTER", "CROSS", "APPLY", "ON", "AS", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL", "DISTINCT", "TOP", "INSERT",
            "INTO", "VALUES", "UPDATE", "SET", "DELETE", "CASE", "WHEN", "THEN", "ELSE", "END", "ASC", "DESC", "OPTION", "WITH", "NOLOCK",
            "DECLARE", "EXEC", "EXECUTE", "BEGIN", "COMMIT", "ROLLBACK", "TRANSACTION", "COUNT", "SUM", "AVG", "MIN", "MAX", "CAST", "CONVERT",
            "HASH", "MERGE", "LOOP", "FORCE", "RECOMPILE", "MAXDOP", "OFFSET", "FETCH", "NEXT", "ROWS", "ONLY", "OVER", "PARTITION", "GO" };
        private static readonly string[] FClauses = { "SELECT", "FROM", "WHERE", "GROUP BY", "HAVING", "ORDER BY", "OPTION", "INNER JOIN", "LEFT OUTER JOIN",
            "RIGHT OUTER JOIN", "FULL OUTER JOIN", "LEFT JOIN", "RIGHT JOIN", "CROSS JOIN", "JOIN", "UNION ALL", "UNION", "SET", "VALUES" };
        private static readonly Regex FTokenRegex = new Regex(@"--[^\n]*|/\*.*?\*/|'(?:[^']|'')*'|\[[^\]]*\](?:\.\[[^\]]*\]|\.\w+)*|@@?\w+|[A-Za-z_#][\w#$]*(?:\.(?:\[[^\]]*\]|[A-Za-z_#][\w#$]*))*|\d+(?:\.\d+)?|<=|>=|<>|!=|\S", RegexOptions.Singleline);

        public string Text;
        public string StatementType = "SELECT";
        public List<TTableRef> Tables = new List<TTableRef>();
        public List<TJoin> Joins = new List<TJoin>();
        public List<TColumnRef> Filters = new List<TColumnRef>();
        public bool HasOrderBy;
        public bool HasGroupBy;
        public long Top = -1;
        public List<string> Hints = new List<string>();
        public List<string> UnknownTables = new List<string>();
        /// <summary>The views the statement reads; their tables are in Tables.</summary>
        public List<TSampleDatabase.TView> Views = new List<TSampleDatabase.TView>();
        #endregion

        public TSqlAnalyzer(string aText, TSampleDatabase.TDatabase aDb)
        {
            Text = aText ?? "";
            Analyse(aDb);
        }

        #region Analysis
        private static bool IsKeyword(string aWord)
        {
            return FKeywords.Contains(aWord.ToUpperInvariant());
        }

        public static List<string> Tokens(string aText)
        {
            return TokenMatches(aText).Select(m => m.Value).ToList();
        }

        private static List<Match> TokenMatches(string aText)
        {
            List<Match> lResult = new List<Match>();
            foreach (Match lMatch in FTokenRegex.Matches(aText ?? ""))
            {
                if (!lMatch.Value.StartsWith("--") && !lMatch.Value.StartsWith("/*"))
                {
                    lResult.Add(lMatch);
                }
            }
            return lResult;
        }

        private void Analyse(TSampleDatabase.TDatabase aDb)
        {
            List<Match> lMatches = TokenMatches(Text);
            List<string> lTok = lMatches.Select(m => m.Value).ToList();
            List<string> lUp = lTok.Select(t => t.ToUpperInvariant()).ToList();
            string lFirst = lUp.FirstOrDefault(t => t == "SELECT" || t == "INSERT" || t == "UPDATE" || t == "DELETE" || t == "MERGE");
            StatementType = lFirst ?? (lUp.Count > 0 ? lUp[0] : "");
            HashSet<string> lCte = new HashSet<string>(Regex.Matches(Text, @"(\w+)\s+AS\s*\(", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value.ToUpperInvariant()));
            for (int i = 0; i < lTok.Count; i++)
            {
                string lWord = lUp[i];
                if (lWord == "FROM" || lWord == "JOIN" || lWord == "APPLY" || (lWord == "UPDATE" && i == lUp.IndexOf("UPDATE")) || (lWord == "INTO" && i > 0 && lUp[i - 1] == "INSERT"))
                {
                    int j = i + 1;
                    while (j < lTok.Count)
                    {
                        if (!Regex.IsMatch(lTok[j], @"^[\[A-Za-z_#]") || IsKeyword(lTok[j]))
                        {
                            break;
                        }
                        TTableRef lRef = new TTableRef { Text = lTok[j], Table = TSampleDatabase.Instance.FindTable(aDb, lTok[j]) };
                        j++;
                        if (j < lTok.Count && lUp[j] == "AS")
                        {
                            j++;
                        }
                        if (j < lTok.Count && Regex.IsMatch(lTok[j], @"^[A-Za-z_]\w*$") && !IsKeyword(lTok[j]))
                        {
                            lRef.Alias = lTok[j];
                            j++;
                        }
                        lRef.End = lMatches[j - 1].Index + lMatches[j - 1].Length;
                        if (lRef.Table != null && !Tables.Any(t => t.Table == lRef.Table && t.Alias == lRef.Alias))
                        {
                            Tables.Add(lRef);
                        }
                        else if (lRef.Table == null && TSampleDatabase.Instance.FindView(aDb, lRef.Text) != null)
                        {
                            // A view reads its tables: they stand in the statement under the view's alias,
                            // joined as the view's text joins them.
                            TSampleDatabase.TView lView = TSampleDatabase.Instance.FindView(aDb, lRef.Text);
                            TSqlAnalyzer lBody = new TSqlAnalyzer(lView.Text, aDb);
                            lBody.Tables.ForEach(t => { t.Alias = lRef.Alias; t.End = lRef.End; });
                            Tables.AddRange(lBody.Tables);
                            Joins.AddRange(lBody.Joins);
                            Views.Add(lView);
                        }
                        else if (lRef.Table == null && !lRef.Text.StartsWith("#") && !lCte.Contains(lRef.Text.ToUpperInvariant()))
                        {
                            UnknownTables.Add(lRef.Text);
                        }
                        if (lWord != "FROM" || j >= lTok.Count || lTok[j] != ",")
                        {
                            break;
                        }
                        j++;
                    }
                }
                else if (lWord == "TOP" && i + 1 < lTok.Count)
                {
                    string lCount = lTok[i + 1] == "(" && i + 2 < lTok.Count ? lTok[i + 2] : lTok[i + 1];
                    // TOP 0 and an unreadable count both leave Top at -1 here, meaning no TOP; SQL
                    // Server returns no rows for TOP 0.
                    long.TryParse(lCount, out Top);
                    if (Top == 0)
                    {
                        Top = -1;
                    }
                }
                else if (lWord == "ORDER" && i + 1 < lTok.Count && lUp[i + 1] == "BY")
                {
                    HasOrderBy = true;
                }
                else if (lWord == "GROUP" && i + 1 < lTok.Count && lUp[i + 1] == "BY")
                {
                    HasGroupBy = true;
                }
                else if ((lWord == "COUNT" || lWord == "SUM" || lWord == "AVG" || lWord == "MIN" || lWord == "MAX") && i + 1 < lTok.Count && lTok[i + 1] == "(")
                {
                    HasGroupBy = true;
                }
            }
            // Comparisons: column op column is a join, column op value is a filter.
            for (int i = 1; i + 1 < lTok.Count; i++)
            {
                string lOp = lUp[i];
                if (lOp != "=" && lOp != "<" && lOp != ">" && lOp != "<=" && lOp != ">=" && lOp != "<>" && lOp != "!=" && lOp != "LIKE" && lOp != "IN" && lOp != "BETWEEN")
                {
                    continue;
                }
                TColumnRef lLeft = ResolveColumn(lTok[i - 1]);
                TColumnRef lRight = lOp == "IN" || lOp == "BETWEEN" ? null : ResolveColumn(lTok[i + 1]);
                if (lLeft != null && lRight != null && lLeft.Table != lRight.Table)
                {
                    Joins.Add(new TJoin { Left = lLeft, Right = lRight });
                }
                else if (lLeft != null && lRight == null)
                {
                    lLeft.Op = lOp;
                    Filters.Add(lLeft);
                }
                else if (lRight != null && lLeft == null)
                {
                    lRight.Op = lOp;
                    Filters.Add(lRight);
                }
            }
            // The hint list ends at the first ')', so a hint with its own parentheses is cut short
            // here, whereas SQL Server reads the whole clause.
            Match lOption = Regex.Match(Text, @"\bOPTION\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
            if (lOption.Success)
            {
                Hints = lOption.Groups[1].Value.Split(',').Select(h => Regex.Replace(h.Trim().ToUpperInvariant(), @"\s+", " ")).ToList();
            }
        }

        /// <summary>
        /// Finds the table a column token (col, alias.col or schema.table.col) belongs to.
        /// </summary>
        private TColumnRef ResolveColumn(string aToken)
        {
            if (string.IsNullOrEmpty(aToken) || aToken.StartsWith("@") || aToken.StartsWith("'") || char.IsDigit(aToken[0]) || IsKeyword(aToken))
            {
                return null;
            }
            string[] lParts = aToken.Replace("[", "").Replace("]", "").Split('.');
            string lColumn = lParts[lParts.Length - 1];
            if (lParts.Length >= 2)
            {
                string lOwner = lParts[lParts.Length - 2];
                TTableRef lRef = Tables.FirstOrDefault(t => string.Equals(t.Alias, lOwner, StringComparison.OrdinalIgnoreCase) && t.Table.FindColumn(lColumn) != null)
                    ?? Tables.FirstOrDefault(t => string.Equals(t.Table.Name, lOwner, StringComparison.OrdinalIgnoreCase));
                return lRef != null && lRef.Table.FindColumn(lColumn) != null ? new TColumnRef { Table = lRef, Column = lRef.Table.FindColumn(lColumn).Name } : null;
            }
            TTableRef lOnly = Tables.FirstOrDefault(t => t.Table.FindColumn(lColumn) != null);
            return lOnly != null ? new TColumnRef { Table = lOnly, Column = lOnly.Table.FindColumn(lColumn).Name } : null;
        }

        /// <summary>
        /// The table columns the select list names (col, alias.col), in order: a view's columns.
        /// </summary>
        public List<TSampleDatabase.TColumn> SelectColumns()
        {
            Match lList = Regex.Match(Text, @"\bSELECT\s+(.*?)\s+FROM\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return lList.Groups[1].Value.Split(',').Select(c => ResolveColumn(c.Trim())).Where(c => c != null)
                .Select(c => c.Table.Table.FindColumn(c.Column)).ToList();
        }
        #endregion

        #region Bind variables
        /// <summary>
        /// The distinct @names in the text (not @@ globals, not inside strings or comments), in order of
        /// first use.
        /// </summary>
        public static List<string> BindNames(string aText)
        {
            List<string> lResult = new List<string>();
            foreach (string lTok in Tokens(aText))
            {
                if (lTok.StartsWith("@") && !lTok.StartsWith("@@") && !lResult.Contains(lTok, StringComparer.OrdinalIgnoreCase))
                {
                    lResult.Add(lTok);
                }
            }
            return lResult;
        }

        /// <summary>
        /// The distinct #temp tables the text reads, in order of first use; a table it makes itself
        /// (SELECT ... INTO, CREATE TABLE) is not read.
        /// </summary>
        public static List<string> TempTableNames(string aText)
        {
            List<string> lTokens = Tokens(aText);
            List<string> lResult = new List<string>();
            for (int i = 0; i < lTokens.Count; i++)
            {
                string lPrev = i > 0 ? lTokens[i - 1].ToUpperInvariant() : "";
                bool lMade = lPrev == "TABLE" || (lPrev == "INTO" && (i < 2 || lTokens[i - 2].ToUpperInvariant() != "INSERT"));
                if (lTokens[i].StartsWith("#") && !lMade && !lResult.Contains(lTokens[i], StringComparer.OrdinalIgnoreCase))
                {
                    lResult.Add(lTokens[i]);
                }
            }
            return lResult;
        }

        /// <summary>
        /// Data type of a bind variable: the type of the column it is compared with, or of a column of a
        /// table in the statement with the same name; nvarchar(4000) otherwise.
        /// </summary>
        public string BindType(string aName)
        {
            string lBare = aName.TrimStart('@');
            List<string> lTok = Tokens(Text);
            for (int i = 0; i < lTok.Count; i++)
            {
                if (!string.Equals(lTok[i], aName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                foreach (int lOther in new[] { i - 2, i + 2 })
                {
                    TColumnRef lCol = lOther >= 0 && lOther < lTok.Count ? ResolveColumn(lTok[lOther]) : null;
                    if (lCol != null)
                    {
                        return lCol.Table.Table.FindColumn(lCol.Column).Type;
                    }
                }
            }
            foreach (TTableRef lRef in Tables)
            {
                TSampleDatabase.TColumn lCol = lRef.Table.FindColumn(lBare);
                if (lCol != null)
                {
                    return lCol.Type;
                }
            }
            return "nvarchar(4000)";
        }
        #endregion

        #region Format and scan
        /// <summary>
        /// Upper-cases keywords (outside strings and comments) and starts each clause on its own line.
        /// </summary>
        public static string Format(string aText)
        {
            StringBuilder lSb = new StringBuilder();
            foreach (Match lMatch in FTokenRegex.Matches(aText ?? ""))
            {
                string lTok = lMatch.Value;
                string lOut = IsKeyword(lTok) && !lTok.StartsWith("[") ? lTok.ToUpperInvariant() : lTok;
                string lSoFar = lSb.ToString();
                bool lCall = lTok == "(" && Regex.IsMatch(lSoFar, @"\b(COUNT|SUM|AVG|MIN|MAX|CAST|CONVERT|[A-Za-z_]\w*\.[A-Za-z_]\w*)$", RegexOptions.IgnoreCase);
                if (lOut == "GO")
                {
                    lSb.Append("\r\nGO\r\n");
                    continue;
                }
                if (lSb.Length > 0 && lTok != "," && lTok != ")" && lTok != ";" && lTok != "." && !lCall && !lSoFar.EndsWith("(") && !lSoFar.EndsWith("\n"))
                {
                    lSb.Append(' ');
                }
                lSb.Append(lOut);
                if (lTok.StartsWith("--") || lTok == ";")
                {
                    lSb.Append("\r\n");
                }
            }
            string lResult = lSb.ToString();
            foreach (string lClause in FClauses)
            {
                string lPattern = @"(?<!^)(?<![\n(]|\bINNER |\bLEFT |\bRIGHT |\bFULL |\bCROSS |\bOUTER |\bLEFT OUTER |\bRIGHT OUTER |\bFULL OUTER |\bUNION )\b" + lClause.Replace(" ", @"\s+") + @"\b";
                lResult = Regex.Replace(lResult, lPattern, m => "\r\n" + m.Value, RegexOptions.Multiline);
            }
            lResult = Regex.Replace(lResult, @"\(\s*\r\nSELECT", "(SELECT");
            lResult = Regex.Replace(lResult, @" ?\r\n ?", "\r\n");
            lResult = Regex.Replace(lResult, @"\b(AND|OR)\b(?=[^()]*$)", "\r\n    $1", RegexOptions.Multiline);
            return Regex.Replace(lResult, @"[ \t]+(?=\r?$)", "", RegexOptions.Multiline).Trim();
        }

        /// <summary>
        /// Splits a batch into statements on ';' (outside strings and comments) and on GO lines. Each
        /// piece is (offset, length, text), with the offsets into aText.
        /// </summary>
        public static List<Tuple<int, int, string>> Split(string aText)
        {
            List<Tuple<int, int, string>> lResult = new List<Tuple<int, int, string>>();
            string lText = aText ?? "";
            int lStart = 0;
            Regex lCut = new Regex(@"'(?:[^']|'')*'|--[^\n]*|/\*.*?\*/|;|^[ \t]*GO[ \t]*\r?$", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);
            foreach (Match lMatch in lCut.Matches(lText))
            {
                if (lMatch.Value == ";" || lMatch.Value.Trim().ToUpperInvariant() == "GO")
                {
                    AddPiece(lResult, lText, lStart, lMatch.Index);
                    lStart = lMatch.Index + lMatch.Length;
                }
            }
            AddPiece(lResult, lText, lStart, lText.Length);
            return lResult;
        }

        private static void AddPiece(List<Tuple<int, int, string>> aList, string aText, int aFrom, int aTo)
        {
            string lPiece = aText.Substring(aFrom, aTo - aFrom);
            string lTrim = lPiece.Trim();
            if (Tokens(lTrim).Count == 0)
            {
                return;
            }
            int lOffset = aFrom + lPiece.IndexOf(lTrim, StringComparison.Ordinal);
            aList.Add(Tuple.Create(lOffset, lTrim.Length, lTrim));
        }
        #endregion

        #region Rewrites
        /// <summary>
        /// The hinted rewrites that apply to this statement, as (name, hint, text). Join hints and FORCE
        /// ORDER only for a SELECT with a join; RECOMPILE when it has bind variables; MAXDOP 1 when it
        /// reads a table of 100000 rows or more. A hint the text already has is skipped.
        /// </summary>
        public List<Tuple<string, string, string>> Rewrites()
        {
            List<string> lHints = new List<string>();
            if (StatementType == "SELECT" && Tables.Count >= 2)
            {
                lHints.AddRange(new[] { "HASH JOIN", "MERGE JOIN", "LOOP JOIN", "FORCE ORDER" });
            }
            if (BindNames(Text).Count > 0)
            {
                lHints.Add("RECOMPILE");
            }
            if (Tables.Any(t => t.Table.Rows >= 100000))
            {
                lHints.Add("MAXDOP 1");
            }
            List<Tuple<string, string, string>> lResult = new List<Tuple<string, string, string>>();
            foreach (string lHint in lHints.Where(h => !Hints.Contains(h)))
            {
                lResult.Add(Tuple.Create("OPTION (" + lHint + ")", lHint, AddHint(Text, lHint)));
            }
            return lResult;
        }

        /// <summary>
        /// The text with each literal (string or number, not a TOP count) replaced by @0, @1, ... in order;
        /// aParams gets their declarations ("@0 int,@1 varchar(4)").
        /// </summary>
        public static string Parameterize(string aText, out string aParams)
        {
            string lText = aText ?? "";
            StringBuilder lSB = new StringBuilder();
            List<string> lParams = new List<string>();
            List<Match> lMatches = TokenMatches(lText);
            int lLast = 0;
            for (int i = 0; i < lMatches.Count; i++)
            {
                string lTok = lMatches[i].Value;
                string lType = lTok.StartsWith("'") ? "varchar(" + Math.Max(1, lTok.Length - 2) + ")" :
                    Regex.IsMatch(lTok, @"^\d+$") ? "int" : Regex.IsMatch(lTok, @"^\d+\.\d+$") ? "numeric(38," + (lTok.Length - lTok.IndexOf('.') - 1) + ")" : null;
                if (lType == null || (i > 0 && lMatches[i - 1].Value.ToUpperInvariant() == "TOP"))
                {
                    continue;
                }
                lSB.Append(lText, lLast, lMatches[i].Index - lLast).Append("@" + lParams.Count);
                lParams.Add("@" + lParams.Count + " " + lType);
                lLast = lMatches[i].Index + lTok.Length;
            }
            lSB.Append(lText.Substring(lLast));
            aParams = string.Join(",", lParams);
            return lSB.ToString();
        }

        /// <summary>
        /// Adds a query hint: inside an existing OPTION (...) clause, or as a new one at the end.
        /// </summary>
        public static string AddHint(string aText, string aHint)
        {
            string lText = (aText ?? "").TrimEnd().TrimEnd(';').TrimEnd();
            Match lOption = Regex.Match(lText, @"\bOPTION\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
            if (lOption.Success)
            {
                return lText.Substring(0, lOption.Groups[1].Index + lOption.Groups[1].Length) + ", " + aHint + lText.Substring(lOption.Groups[1].Index + lOption.Groups[1].Length);
            }
            return lText + "\r\nOPTION (" + aHint + ")";
        }
        #endregion
    }
}

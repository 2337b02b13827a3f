/*
 * Two separate jobs that share only the static back colour and the key word set. For diffs,
 * HighlightSQLDiff passes to HighlightSQLDiffInOneSide. That method has MatchLines flag the lines
 * on a longest common run of lines, then has MarkLines paint each editor's unflagged lines. For
 * RTF, HighlightSQLInRtfUnicode walks the SQL one position at a time. It copies keep texts found
 * by KeepAt unchanged, colours whole key words and escapes everything else through EscapeRtf.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ActiproSoftware.SyntaxEditor;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Marks where two SQL texts differ, and colours SQL key words in RTF.
    /// </summary>
    public static class SQLHighlightUtils
    {
        /// <summary>
        /// The background painted on lines that are not common to both texts.
        /// </summary>
        private static readonly Color C_DiffBackColor = Color.FromArgb(255, 255, 200);
        /// <summary>
        /// The set ignores case, so "select" and "Select" are coloured like "SELECT".
        /// </summary>
        private static readonly HashSet<string> FKeyWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "EXISTS", "JOIN", "INNER", "OUTER", "LEFT", "RIGHT",
            "FULL", "CROSS", "ON", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL", "DISTINCT", "TOP", "AS", "INSERT",
            "INTO", "VALUES", "UPDATE", "SET", "DELETE", "WITH", "OPTION", "CASE", "WHEN", "THEN", "ELSE", "END",
            "IS", "NULL", "LIKE", "BETWEEN", "ASC", "DESC", "CREATE", "INDEX", "TABLE", "DROP", "ALTER", "BEGIN",
            "DECLARE", "EXEC", "EXECUTE", "APPLY", "LOOP", "HASH", "MERGE", "FORCE", "ORDER", "INCLUDE", "NOLOCK"
        };

        #region Differences between two editors
        /// <summary>
        /// Lines that are not common to both texts (compared trimmed, ignoring case) get a
        /// coloured background in both editors.
        /// </summary>
        public static void HighlightSQLDiff(SyntaxEditor aEditor1, SyntaxEditor aEditor2)
        {
            HighlightSQLDiffInOneSide(aEditor1, aEditor2, true, true);
        }

        /// <summary>
        /// As HighlightSQLDiff, but marks only the editors whose flag is true (aMark1 for
        /// aEditor1, aMark2 for aEditor2); an editor not marked is shown plain.
        /// </summary>
        public static void HighlightSQLDiffInOneSide(SyntaxEditor aEditor1, SyntaxEditor aEditor2, bool aMark1, bool aMark2)
        {
            // With either editor null, neither editor is changed.
            if (aEditor1 == null || aEditor2 == null)
                return;
            string[] lLines1 = aEditor1.Lines;
            string[] lLines2 = aEditor2.Lines;
            // The flags start false; MatchLines turns them true only for matched lines.
            bool[] lCommon1 = new bool[lLines1.Length];
            bool[] lCommon2 = new bool[lLines2.Length];
            MatchLines(lLines1, lLines2, lCommon1, lCommon2);
            MarkLines(aEditor1, lLines1, lCommon1, aMark1);
            MarkLines(aEditor2, lLines2, lCommon2, aMark2);
        }

        /// <summary>Longest common run of lines; the lines on it are flagged as common.</summary>
        private static void MatchLines(string[] aLines1, string[] aLines2, bool[] aCommon1, bool[] aCommon2)
        {
            int n = aLines1.Length, m = aLines2.Length;
            // lLen[i, j] is the length of the longest common run of the lines from i on and from j
            // on. The extra zero row and column end the recursion, so lLen[0, 0] is the full
            // length.
            int[,] lLen = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = m - 1; j >= 0; j--)
                {
                    if (SameLine(aLines1[i], aLines2[j]))
                        lLen[i, j] = lLen[i + 1, j + 1] + 1;
                    else
                        lLen[i, j] = Math.Max(lLen[i + 1, j], lLen[i, j + 1]);
                }
            }
            // Walks forward, pairing equal lines and otherwise stepping the side that keeps the
            // longer run; a tie steps aLines1. With {A, B, C} against {A, C}: A pairs, B against C
            // steps a because lLen[2,1]=1 beats lLen[1,2]=0, C pairs, so only B stays unflagged.
            int a = 0, b = 0;
            while (a < n && b < m)
            {
                if (SameLine(aLines1[a], aLines2[b]))
                {
                    aCommon1[a++] = true;
                    aCommon2[b++] = true;
                }
                else if (lLen[a + 1, b] >= lLen[a, b + 1])
                    a++;
                else
                    b++;
            }
        }

        private static bool SameLine(string aLine1, string aLine2)
        {
            // Trimming and ignoring case mean changed indentation or case is not a difference.
            return string.Equals(aLine1.Trim(), aLine2.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static void MarkLines(SyntaxEditor aEditor, string[] aLines, bool[] aCommon, bool aMark)
        {
            // Marking works through the selection, so selection and Modified are saved and put
            // back at the end; without this the caret would move and the editor would look edited.
            int lSelStart = aEditor.SelectionStart;
            int lSelLength = aEditor.SelectionLength;
            bool lModified = aEditor.Modified;
            // Every line is reset to the editor's own back colour first, which clears earlier
            // marks and leaves an editor whose aMark is false plain.
            aEditor.SelectAll();
            aEditor.SelectionBackColor = aEditor.BackColor;
            if (aMark)
            {
                for (int i = 0; i < aLines.Length; i++)
                {
                    // Blank lines are never painted, even when not common.
                    if (aCommon[i] || aLines[i].Trim().Length == 0)
                        continue;
                    int lStart = aEditor.GetFirstCharIndexFromLine(i);
                    // A negative start index is skipped.
                    if (lStart < 0)
                        continue;
                    // Only the line's own characters are selected, so the line break is not
                    // coloured.
                    aEditor.Select(lStart, aLines[i].Length);
                    aEditor.SelectionBackColor = C_DiffBackColor;
                }
            }
            aEditor.Select(lSelStart, lSelLength);
            aEditor.Modified = lModified;
        }
        #endregion

        #region RTF
        /// <summary>
        /// aSQL as RTF, key words in blue. Every text of aKeepList stays in the RTF exactly as it
        /// is, so the caller can find and replace it afterwards.
        /// </summary>
        public static string HighlightSQLInRtfUnicode(string aSQL, List<string> aKeepList)
        {
            StringBuilder lRtf = new StringBuilder();
            // RTF header: Courier New, colour 1 black and colour 2 blue; \fs20 is 10 point,
            // because RTF sizes are in half-points.
            lRtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fmodern Courier New;}}{\colortbl ;\red0\green0\blue0;\red0\green0\blue255;}\f0\fs20\cf1 ");
            string lSQL = aSQL ?? string.Empty;
            int i = 0;
            while (i < lSQL.Length)
            {
                // Keep texts are checked before anything else, so one holding a key word, brace or
                // backslash is copied raw and never escaped.
                string lKeep = KeepAt(lSQL, i, aKeepList);
                if (lKeep != null)
                {
                    lRtf.Append(lKeep);
                    i += lKeep.Length;
                    continue;
                }
                char c = lSQL[i];
                // A word starts with a letter or '_' and goes on through letters, digits and '_'.
                if (char.IsLetter(c) || c == '_')
                {
                    int lStart = i;
                    while (i < lSQL.Length && (char.IsLetterOrDigit(lSQL[i]) || lSQL[i] == '_'))
                        i++;
                    string lWord = lSQL.Substring(lStart, i - lStart);
                    // Only whole words are matched, so "SELECTED" stays black; "select" becomes
                    // "\cf2 select\cf1 ".
                    if (FKeyWords.Contains(lWord))
                        lRtf.Append(@"\cf2 ").Append(EscapeRtf(lWord)).Append(@"\cf1 ");
                    else
                        lRtf.Append(EscapeRtf(lWord));
                    continue;
                }
                // CR is dropped and LF becomes \par, so CRLF and LF each give one paragraph break.
                if (c == '\r')
                {
                    i++;
                    continue;
                }
                if (c == '\n')
                    lRtf.Append("\\par\r\n");
                else
                    lRtf.Append(EscapeRtf(c.ToString()));
                i++;
            }
            // Closes the group opened in the header.
            lRtf.Append("}");
            return lRtf.ToString();
        }

        /// <summary>The longest text of aKeepList that starts at aPos, or null.</summary>
        private static string KeepAt(string aText, int aPos, List<string> aKeepList)
        {
            string lBest = null;
            if (aKeepList == null)
                return null;
            // The longest match wins: at "@p10", with "@p1" and "@p10" both kept, "@p10" is taken.
            foreach (string lKeep in aKeepList)
            {
                if (!string.IsNullOrEmpty(lKeep) && string.CompareOrdinal(aText, aPos, lKeep, 0, lKeep.Length) == 0
                    && (lBest == null || lKeep.Length > lBest.Length))
                    lBest = lKeep;
            }
            return lBest;
        }

        private static string EscapeRtf(string aText)
        {
            StringBuilder lSB = new StringBuilder();
            foreach (char c in aText)
            {
                // Backslash and braces are RTF control characters and are escaped with a
                // backslash.
                if (c == '\\' || c == '{' || c == '}')
                    lSB.Append('\\').Append(c);
                else if (c > 127)
                    lSB.Append(@"\u").Append((int)(short)c).Append('?');
                else
                    lSB.Append(c);
            }
            return lSB.ToString();
        }
        #endregion
    }
}

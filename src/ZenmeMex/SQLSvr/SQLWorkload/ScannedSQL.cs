using System;
using System.Collections.Generic;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLWorkload
{
    /// <summary>
    /// One statement found when a script is scanned: where it sits in the scanned text, its text,
    /// whether it can be tuned, and the temp tables and bind variables it needs. Built from a
    /// ScannedSQL element by SQLWorkloadSQLServerCommon.Read; the scan grid binds to its
    /// properties.
    /// </summary>
    public class ScannedSQL
    {
        #region Fields
        private string FID = string.Empty;
        private string FSQLText = string.Empty;
        private int FOffset;
        private int FLength;
        private int FCorrectOffset;
        private bool FIsValid = true;
        private string FSQLType = string.Empty;
        private string FMessage = string.Empty;
        private List<TTempTable> FTempTableList;
        private List<BindVariables> FBindVarList;
        #endregion

        #region Properties
        /// <summary>
        /// Position of the statement in the scan, as text ("0", "1", ...).
        /// </summary>
        public string ID
        {
            get { return FID; }
            set { FID = value ?? string.Empty; }
        }

        public string SQLText
        {
            get { return FSQLText; }
            set { FSQLText = value ?? string.Empty; }
        }

        /// <summary>
        /// The statement text on one line, for the grid.
        /// </summary>
        public string DisplayText
        {
            get { return FSQLText.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Trim(); }
        }

        /// <summary>
        /// Character offset of the statement in the scanned text as the engine reported it.
        /// </summary>
        public int Offset
        {
            get { return FOffset; }
            set { FOffset = value; }
        }

        /// <summary>
        /// Offset of the statement in the editor's text (line ends counted as the editor counts
        /// them); the highlight and the caret use this one.
        /// </summary>
        public int CorrectOffset
        {
            get { return FCorrectOffset; }
            set { FCorrectOffset = value; }
        }

        public int Length
        {
            get { return FLength; }
            set { FLength = value; }
        }

        /// <summary>
        /// False when the statement cannot be tuned (for example a DDL statement or a parse error);
        /// Message then says why.
        /// </summary>
        public bool IsValid
        {
            get { return FIsValid; }
            set { FIsValid = value; }
        }

        public string SQLType
        {
            get { return FSQLType; }
            set { FSQLType = value ?? string.Empty; }
        }

        public string Message
        {
            get { return FMessage; }
            set { FMessage = value ?? string.Empty; }
        }

        public List<TTempTable> TempTableList
        {
            get { return FTempTableList; }
            set { FTempTableList = value; }
        }

        public List<BindVariables> BindVarList
        {
            get { return FBindVarList; }
            set { FBindVarList = value; }
        }
        #endregion

        public override string ToString()
        {
            return FID + ": " + DisplayText;
        }
    }
}

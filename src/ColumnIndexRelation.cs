/*
 * Tracks the indexes a single table column belongs to and turns that into tooltip text and a font
 * colour. It also flags data types that cannot serve as an index key or an included column.
 * NewIndexRelation appends an index name and key position to a lazily created list, and clears the
 * cached tooltip title and text so they are rebuilt on the next read. The indexed and leading
 * states are worked out from that list on every read. The constraint checks compare the lowercased
 * data type against two fixed arrays of type names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Index column relation
    /// </summary>
    public class ColumnIndexRelation
    {
        /// <summary>
        /// The placeholder receives either " and included" or an empty string from
        /// DisplayedConstraintTitle.
        /// </summary>
        private const string Const_ConstraintTitle = "This column can not be indexed{0}:";
        private const string Const_ConstraintText = "Its data type is {0}";

        #region Internal Data Type
        /// <summary>
        /// One index containing the column, with the column's position in it; a position of 1
        /// counts as leading and any other value, including 0, does not.
        /// </summary>
        class IndexRelation
        {
            public string IndexName;
            private int Position;

            public bool IsLeading
            {
                get
                {
                    return Position == 1;
                }
            }

            public IndexRelation(string aIndexName, int aPosition)
            {
                this.IndexName = aIndexName;
                this.Position = aPosition;
            }
        }
        #endregion

        #region Instance Properties
        public string ColumnName
        {
            get
            {
                return FColumnName;
            }
        }

        public string DataType
        {
            get
            {
                return FDataType;
            }
        }

        /// <summary>
        /// Red when at least one index has this column at position 1, blue when it is indexed only
        /// at other positions, and black when no relation has been added.
        /// </summary>
        public Color DisplayFontColor
        {
            get
            {
                Color lclr = Color.Black;
                if (IsIndexed)
                {
                    lclr = IsLeading ? Color.Red : Color.Blue;
                }
                else
                {
                    lclr = Color.Black;
                }
                return lclr;
            }
        }

        public bool IsIndexed
        {
            get
            {
                // The list is only created by NewIndexRelation, so a null list and an empty list
                // both mean not indexed.
                return (IndexRelations != null && IndexRelations.Count > 0);
            }
        }

        public bool IsLeading
        {
            get
            {
                // Stops at the first relation with position 1; with no relations the result is
                // false.
                if (IsIndexed)
                {
                    foreach (ColumnIndexRelation.IndexRelation iRelation in this.IndexRelations)
                    {
                        if (iRelation.IsLeading)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        #endregion

        #region Instance Functions
        /// <summary>
        /// Stays null until the first NewIndexRelation call; entries keep their insertion order,
        /// and adding the same index name twice lists it twice in DisplayedText.
        /// </summary>
        private List<IndexRelation> IndexRelations = null;
        private string FColumnName;
        private string FDataType;

        /// <summary>
        /// aDataType must not be null, because both constraint checks call ToLower on it; it is
        /// stored with its original casing.
        /// </summary>
        public ColumnIndexRelation(string aColumnName, string aDataType)
        {
            this.FColumnName = aColumnName;
            this.FDataType = aDataType;
        }

        public void NewIndexRelation(string aIndexName, int aPosition)
        {
            if (this.IndexRelations == null)
            {
                this.IndexRelations = new List<IndexRelation>();
            }
            this.IndexRelations.Add(new IndexRelation(aIndexName, aPosition));
            // Without this reset, a title or text read earlier would stay stale, for example the
            // title would not switch to the leading wording after a position-1 index is added.
            this.FDisplayedText = null;
            this.FDisplayedTitle = null;
        }
        #endregion

        #region IShowTooltip Members

        private string FDisplayedTitle;
        private string FDisplayedText;
        private string FDisplayedConstraintTitle;
        private string FDisplayedConstraintText;

        public string DisplayedTitle
        {
            get
            {
                // While the column is not indexed the cache stays null, so the getter returns null
                // and checks again on every read.
                if (this.FDisplayedTitle == null && IsIndexed)
                {
                    FDisplayedTitle = IsLeading ? "Leading column - included in existing index(es):" : "Included in existing index(es):";
                }
                return FDisplayedTitle;
            }
        }

        public string DisplayedText
        {
            get
            {
                if (this.FDisplayedText == null && IsIndexed)
                {
                    // FDisplayedText starts null, and C# concatenation treats null as empty, so
                    // the first name gets no separator; for example "IX_A" then "IX_B" give
                    // "IX_A\nIX_B".
                    bool lIsFirst = true;
                    foreach (ColumnIndexRelation.IndexRelation iRelation in this.IndexRelations)
                    {
                        if (!lIsFirst)
                        {
                            FDisplayedText += "\n";
                        }
                        FDisplayedText += iRelation.IndexName;
                        lIsFirst = false;
                    }
                }
                return FDisplayedText;
            }
        }

        public string DisplayedConstraintTitle
        {
            get
            {
                // The data type cannot change after construction, so once this is set it stays
                // set; it remains null for a column that can be indexed.
                if (this.FDisplayedConstraintTitle == null)
                {
                    // Every type in the included list is also in the index list, so the case where
                    // only the included check is true cannot arise; "text" gives "This column can
                    // not be indexed and included:" and "xml" gives "This column can not be
                    // indexed:".
                    if (CanNotBeIndexColumn && CanNotBeIncludedColumn)
                    {
                        FDisplayedConstraintTitle = string.Format(Const_ConstraintTitle, " and included");
                    }
                    else if (CanNotBeIndexColumn)
                    {
                        FDisplayedConstraintTitle = string.Format(Const_ConstraintTitle, "");
                    }
                }
                return this.FDisplayedConstraintTitle;
            }
        }
        public string DisplayedContraintText
        {
            get
            {
                if (this.FDisplayedConstraintText == null)
                {
                    if (CanNotBeIncludedColumn || CanNotBeIndexColumn)
                    {
                        // The type is shown as it was given, so "NTEXT" yields "Its data type is
                        // NTEXT".
                        FDisplayedConstraintText = string.Format(Const_ConstraintText, this.FDataType);
                    }
                }
                return FDisplayedConstraintText;
            }
        }

        public bool NeedToShowConstraint
        {
            get
            {
                return this.CanNotBeIncludedColumn || this.CanNotBeIndexColumn;
            }
        }
        #endregion

        #region Constraint checking
        /// <summary>
        /// Each entry is compared to the whole lowercased data type, so "VARCHAR(MAX)" matches, but
        /// "varchar(8000)" and "varchar( max )" do not.
        /// </summary>
        private static string[]
            DataTypesNotAllowedToBeIndexColumn ={
                                           "text",
                                           "ntext",
                                           "image",
                                           "varchar(max)",
                                           "nvarchar(max)",
                                           "varbinary(max)",
                                           "xml"
                                       };

        private static string[]
            DataTypesNotAllowedToBeIncludedColumn ={ "text", "ntext", "image" };

        /// <summary>
        /// Nothing is cached here; each read runs a fresh linear scan of the array.
        /// </summary>
        public bool CanNotBeIndexColumn
        {
            get
            {
                return UnableToBeIndexColumn();
            }
        }

        public bool CanNotBeIncludedColumn
        {
            get
            {
                return UnableTobeIncludedColumn();
            }
        }
        private bool UnableToBeIndexColumn()
        {
            bool result = false;
            // Lowercasing lets "Text" or "IMAGE" match the lowercase entries.
            string lDataType = this.FDataType.ToLower();


            for (int i = 0; i < DataTypesNotAllowedToBeIndexColumn.Length; i++)
            {
                if (lDataType == DataTypesNotAllowedToBeIndexColumn[i])
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        private bool UnableTobeIncludedColumn()
        {
            bool result = false;
            string lDataType = this.FDataType.ToLower();

            // This is the same exact-match scan, run against the shorter three-entry list.
            for (int i = 0; i < DataTypesNotAllowedToBeIncludedColumn.Length; i++)
            {
                if (lDataType == DataTypesNotAllowedToBeIncludedColumn[i])
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        #endregion
    }
}

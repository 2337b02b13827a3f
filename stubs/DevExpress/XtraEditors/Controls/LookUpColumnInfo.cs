// Stand-in for the DevExpress LookUpColumnInfo: a column of a look-up editor's drop-down list.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string aFieldName, string aCaption, int aWidth, FormatType aFormatType, string aFormatString,
            bool aVisible, HorzAlignment aAlignment)
        {
            FieldName = aFieldName;
            Caption = aCaption;
            Width = aWidth;
            Visible = aVisible;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }
}

// Stand-in for the DevExpress RepositoryItemLookUpEdit: the settings of the matching editor.
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        private readonly LookUpColumnInfoCollection FColumns = new LookUpColumnInfoCollection();
        private object FDataSource;

        public LookUpColumnInfoCollection Columns { get { return FColumns; } }
        public string DisplayMember { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool ShowLines { get; set; } = true;
        public bool ShowHeader { get; set; } = true;

        /// <summary>Lets a handler change the text shown for a value.</summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public string ValueMember { get; set; }

        public object DataSource
        {
            get { return FDataSource; }
            set { FDataSource = value; OnPropertiesChanged(); }
        }

        /// <summary>The rows of the data source, as a list.</summary>
        internal IList GetRows()
        {
            if (FDataSource is DataTable)
            {
                return ((DataTable)FDataSource).DefaultView;
            }
            if (FDataSource is IListSource)
            {
                return ((IListSource)FDataSource).GetList();
            }
            return FDataSource as IList;
        }

        internal static object GetMember(object aRow, string aMember)
        {
            if (aRow == null || string.IsNullOrEmpty(aMember))
            {
                return aRow;
            }
            PropertyDescriptor vProp = TypeDescriptor.GetProperties(aRow).Find(aMember, true);
            return vProp == null ? aRow : vProp.GetValue(aRow);
        }

        internal override BaseEdit CreateEditor()
        {
            return new LookUpEdit();
        }

        internal override string GetDisplayText(object aValue)
        {
            string vText = LookUpText(aValue);
            if (CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs vArgs = new CustomDisplayTextEventArgs(aValue, vText);
                CustomDisplayText(this, vArgs);
                vText = vArgs.DisplayText;
            }
            return vText;
        }

        private string LookUpText(object aValue)
        {
            IList vRows = GetRows();
            if (vRows != null)
            {
                foreach (object vRow in vRows)
                {
                    if (Equals(GetMember(vRow, ValueMember), aValue))
                    {
                        return System.Convert.ToString(GetMember(vRow, DisplayMember));
                    }
                }
            }
            return base.GetDisplayText(aValue);
        }
    }
}

// Stand-in for the DevExpress RadioGroup: Windows Forms RadioButtons, one for each of Properties.Items, laid out
// in a table; EditValue is the value of the chosen item.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        private const int CItemHeight = 20;
        private int FSelectedIndex = -1;

        public RadioGroup()
        {
            Properties.Items.Changed += delegate { BuildButtons(); };
        }

        #region Properties
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public int SelectedIndex
        {
            get { return FSelectedIndex; }
            set
            {
                if (value >= 0 && value < Properties.Items.Count)
                {
                    EditValue = Properties.Items[value].Value;
                }
                else
                {
                    EditValue = null;
                }
            }
        }

        private TableLayoutPanel Table { get { return (TableLayoutPanel)InnerControl; } }
        #endregion

        public event EventHandler SelectedIndexChanged;

        #region Overrides
        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemRadioGroup();
        }

        protected override Control CreateInnerControl()
        {
            TableLayoutPanel vTable = new TableLayoutPanel();
            vTable.Margin = Padding.Empty;
            return vTable;
        }

        protected override void ShowValue(object aValue)
        {
            SetSelected(Properties.Items.GetItemIndexByValue(aValue));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            BuildButtons();
        }

        /// <summary>The value of the chosen item as text (setting it has no effect).</summary>
        public override string Text
        {
            get { return FSelectedIndex >= 0 ? Convert.ToString(Properties.Items[FSelectedIndex].Value) : string.Empty; }
            set { }
        }

        /// <summary>With Columns 0 the columns follow the editor's height, so a new height lays the items out again.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Properties.Columns <= 0 && Table.ColumnCount != AutoColumns())
            {
                BuildButtons();
            }
        }
        #endregion

        #region Helpers
        private void BuildButtons()
        {
            TableLayoutPanel vTable = Table;
            vTable.SuspendLayout();
            while (vTable.Controls.Count > 0)
            {
                Control vOld = vTable.Controls[0];
                vTable.Controls.RemoveAt(0);
                vOld.Dispose();
            }
            int vCount = Properties.Items.Count;
            int vColumns = Properties.Columns > 0 ? Properties.Columns : AutoColumns();
            int vRows = Math.Max(1, (vCount + vColumns - 1) / vColumns);
            vTable.ColumnStyles.Clear();
            vTable.RowStyles.Clear();
            vTable.ColumnCount = vColumns;
            vTable.RowCount = vRows;
            for (int i = 0; i < vColumns; i++)
            {
                vTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / vColumns));
            }
            for (int i = 0; i < vRows; i++)
            {
                vTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / vRows));
            }
            for (int i = 0; i < vCount; i++)
            {
                RadioButton vButton = new RadioButton();
                vButton.Text = Properties.Items[i].Description;
                vButton.AutoCheck = false;
                vButton.Dock = DockStyle.Fill;
                vButton.Checked = i == FSelectedIndex;
                int vIndex = i;
                vButton.Click += delegate
                {
                    if (!Properties.ReadOnly && vIndex < Properties.Items.Count)
                    {
                        bool vChanged = vIndex != FSelectedIndex;
                        MarkButtons(vIndex);
                        FSelectedIndex = vIndex;
                        TakeValue(Properties.Items[vIndex].Value);
                        if (vChanged)
                        {
                            OnSelectedIndexChanged();
                        }
                    }
                };
                vTable.Controls.Add(vButton, i % vColumns, i / vColumns);
            }
            vTable.ResumeLayout();
        }

        /// <summary>Columns 0: as many rows as the height holds (CItemHeight each), the items then filling columns.</summary>
        private int AutoColumns()
        {
            int vRows = Math.Max(1, Height / CItemHeight);
            return Math.Max(1, (Properties.Items.Count + vRows - 1) / vRows);
        }

        private void MarkButtons(int aIndex)
        {
            for (int i = 0; i < Table.Controls.Count; i++)
            {
                ((RadioButton)Table.Controls[i]).Checked = i == aIndex;
            }
        }

        private void SetSelected(int aIndex)
        {
            MarkButtons(aIndex);
            if (aIndex == FSelectedIndex)
            {
                return;
            }
            FSelectedIndex = aIndex;
            OnSelectedIndexChanged();
        }

        private void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}

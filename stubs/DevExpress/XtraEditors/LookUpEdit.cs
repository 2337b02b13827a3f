// Stand-in for the DevExpress LookUpEdit: a Windows Forms ComboBox listing the rows of Properties.DataSource
// (DisplayMember shown, ValueMember as EditValue).
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : PopupBaseEdit
    {
        public LookUpEdit()
        {
            ComboBox vBox = (ComboBox)InnerControl;
            vBox.DropDownStyle = ComboBoxStyle.DropDownList;
            vBox.SelectedIndexChanged += delegate
            {
                if (!FUpdatingInner)
                {
                    TakeValue(RepositoryItemLookUpEdit.GetMember(vBox.SelectedItem, Properties.ValueMember));
                }
            };
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemLookUpEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new ComboBox();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ComboBox vBox = (ComboBox)InnerControl;
            FUpdatingInner = true;
            try
            {
                vBox.BeginUpdate();
                vBox.Items.Clear();
                vBox.FormatString = null;
                IList vRows = Properties.GetRows();
                if (vRows != null)
                {
                    foreach (object vRow in vRows)
                    {
                        vBox.Items.Add(vRow);
                    }
                }
                vBox.DisplayMember = Properties.DisplayMember;
                vBox.EndUpdate();
                ShowValue(EditValue);
            }
            finally
            {
                FUpdatingInner = false;
            }
        }

        protected override void ShowValue(object aValue)
        {
            ComboBox vBox = (ComboBox)InnerControl;
            for (int i = 0; i < vBox.Items.Count; i++)
            {
                if (Equals(RepositoryItemLookUpEdit.GetMember(vBox.Items[i], Properties.ValueMember), aValue))
                {
                    vBox.SelectedIndex = i;
                    return;
                }
            }
            // In this stub, a value that matches no row leaves the box blank, while DevExpress
            // shows Properties.NullText when EditValue is null.
            vBox.SelectedIndex = -1;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.Common.CommonCtrls
{
    /// <summary>
    /// The SQL Server plan view. Besides ucExplainPlan it knows the plan it is compared with
    /// (ComparePlan), offers the plan's missing indexes as a user-defined index scenario
    /// (UserDefineIndexClicked; each IndexObj element inside the plan's MissingIndexes element is
    /// one TIndexObject) or as index generation (GenerateIndexClicked), lets the host give help
    /// topics to its missing-index controls (OnAssociateHelpId) and asks the host whether a group
    /// row has the focus (OnIsFocusGroupRow).
    /// </summary>
    public class ucExplainPlanSS : ucExplainPlan
    {
        #region Delegates and events
        public delegate void delegate_AssociateHelpId(Control aMissingIndexUI, Control aNoteEditor);
        public delegate bool delegate_ReturnBool();

        public event delegate_AssociateHelpId OnAssociateHelpId;
        public event delegate_ReturnBool OnIsFocusGroupRow;
        public event EventHandler<UserDefineIndexEventArgs> UserDefineIndexClicked;
        public event EventHandler GenerateIndexClicked;
        public event Action ShowSSPlanHelp;
        #endregion

        private ucExplainPlanSS FComparePlan;
        private bool FHelpAssociated;

        public ucExplainPlanSS()
        {
            this.HelpRequested += new HelpEventHandler(this.ucExplainPlanSS_HelpRequested);
        }

        /// <summary>
        /// The plan view on the other side of a comparison.
        /// </summary>
        public ucExplainPlanSS ComparePlan
        {
            get { return FComparePlan; }
            set { FComparePlan = value; }
        }

        /// <summary>
        /// True when the host says a group row (not a scenario) has the focus.
        /// </summary>
        public bool IsFocusGroupRow
        {
            get { return OnIsFocusGroupRow != null && OnIsFocusGroupRow(); }
        }

        /// <summary>
        /// The missing indexes of the shown plan.
        /// </summary>
        public List<TIndexObject> GetMissingIndexes()
        {
            List<TIndexObject> lResult = new List<TIndexObject>();
            string lXml = Xml;
            if (string.IsNullOrEmpty(lXml))
            {
                return lResult;
            }
            try
            {
                using (XmlReader lReader = XmlReader.Create(new StringReader(lXml)))
                {
                    bool lInMissing = false;
                    while (lReader.Read())
                    {
                        if (lReader.NodeType == XmlNodeType.Element && lReader.Name == "MissingIndexes")
                        {
                            lInMissing = !lReader.IsEmptyElement;
                        }
                        else if (lReader.NodeType == XmlNodeType.EndElement && lReader.Name == "MissingIndexes")
                        {
                            lInMissing = false;
                        }
                        else if (lInMissing && lReader.NodeType == XmlNodeType.Element && lReader.Name == "IndexObj")
                        {
                            lResult.Add(new TIndexObject(lReader.ReadSubtree()));
                        }
                    }
                }
            }
            catch (XmlException)
            {
            }
            return lResult;
        }

        protected override void OnPlanShown(XmlDocument aPlan)
        {
            base.OnPlanShown(aPlan);
            if (!FHelpAssociated && OnAssociateHelpId != null)
            {
                FHelpAssociated = true;
                OnAssociateHelpId(pnlMissingIndex, lblMissingIndex);
            }
        }

        protected override void DoUserDefineIndex()
        {
            if (IsFocusGroupRow)
            {
                return;
            }
            if (UserDefineIndexClicked != null)
            {
                UserDefineIndexClicked(this, new UserDefineIndexEventArgs(GetMissingIndexes()));
            }
        }

        protected override void DoGenerateIndexes()
        {
            if (IsFocusGroupRow)
            {
                return;
            }
            if (GenerateIndexClicked != null)
            {
                GenerateIndexClicked(this, EventArgs.Empty);
            }
        }

        private void ucExplainPlanSS_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (ShowSSPlanHelp != null)
            {
                ShowSSPlanHelp();
                hlpevent.Handled = true;
            }
        }
    }
}

/*
 * Prints one scenario's plan as a bold caption above monospace text. PassPlan fills both labels
 * from the SQL object's plan XML and the chosen mode, and Clear empties them. The labels only
 * exist after InitializeComponent, which the constructor runs, so both methods rely on
 * construction having finished. PlanText keeps the converted text apart from the label, so callers
 * can tell an empty plan from the "No plan." placeholder the label shows.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The sub report that prints a scenario's plan in the resolution report: a caption line and
    /// the plan's operations as indented text (ucExplainPlan.PlanToText). The image modes print
    /// the same text; Greyscale prints it grey.
    /// </summary>
    public class rpExecutionPlan : XtraReport
    {
        public const string C_DefaultCaption = "Execution Plan";

        private DetailBand FDetail;
        private XRLabel FCaptionLabel;
        private XRLabel FPlanLabel;
        private string FPlanText = string.Empty;
        /// <summary>
        /// Read only through ImageMode; what changes the printout is the label colour that PassPlan
        /// sets from the same argument.
        /// </summary>
        private TPlanImageMode FImageMode = TPlanImageMode.TextOnly;

        public rpExecutionPlan()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The plan as printed.
        /// </summary>
        public string PlanText
        {
            get { return FPlanText; }
        }

        public string Caption
        {
            get { return FCaptionLabel.Text; }
        }

        public TPlanImageMode ImageMode
        {
            get { return FImageMode; }
        }
        #endregion

        #region Methods
        public void PassPlan(TSQL aSQL, TPlanImageMode aImageMode)
        {
            PassPlan(aSQL, aImageMode, false, C_DefaultCaption);
        }

        /// <summary>
        /// Prints the plan of aSQL under aCaption; aIsVirtual marks a plan with virtual indexes.
        /// </summary>
        public void PassPlan(TSQL aSQL, TPlanImageMode aImageMode, bool aIsVirtual, string aCaption)
        {
            FImageMode = aImageMode;
            // A null aSQL gives empty text without calling PlanToText, so the label below falls
            // back to the placeholder.
            FPlanText = aSQL == null ? string.Empty : ucExplainPlan.PlanToText(aSQL.PlanXML);
            // Example: aCaption null and aIsVirtual true gives "Execution Plan (virtual indexes)".
            FCaptionLabel.Text = (string.IsNullOrEmpty(aCaption) ? C_DefaultCaption : aCaption) + (aIsVirtual ? " (virtual indexes)" : string.Empty);
            FPlanLabel.Text = FPlanText.Length > 0 ? FPlanText : "No plan.";
            // Every mode other than Greyscale prints black.
            FPlanLabel.ForeColor = aImageMode == TPlanImageMode.Greyscale ? Color.DimGray : Color.Black;
        }

        /// <summary>
        /// ImageMode and the plan label's colour stay as the last PassPlan left them, and the
        /// caption becomes empty rather than the default.
        /// </summary>
        public void Clear()
        {
            FPlanText = string.Empty;
            FCaptionLabel.Text = string.Empty;
            FPlanLabel.Text = string.Empty;
        }
        #endregion

        #region Designer
        /// <summary>
        /// The plan label starts 20 high at y 22 but is multiline and may grow, so a long plan is
        /// not cut to the 44-high band's first line.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDetail = new DetailBand();
            this.FCaptionLabel = new XRLabel();
            this.FPlanLabel = new XRLabel();
            // 
            // FCaptionLabel
            // 
            this.FCaptionLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.FCaptionLabel.Location = new Point(0, 0);
            this.FCaptionLabel.Size = new Size(650, 20);
            this.FCaptionLabel.Text = C_DefaultCaption;
            // 
            // FPlanLabel
            // 
            this.FPlanLabel.Font = new Font(FontFamily.GenericMonospace, 8F);
            this.FPlanLabel.Location = new Point(0, 22);
            this.FPlanLabel.Size = new Size(650, 20);
            this.FPlanLabel.Multiline = true;
            this.FPlanLabel.CanGrow = true;
            // 
            // FDetail
            // 
            this.FDetail.Controls.Add(this.FCaptionLabel);
            this.FDetail.Controls.Add(this.FPlanLabel);
            this.FDetail.Height = 44;
            // 
            // rpExecutionPlan
            // 
            this.Bands.Add(this.FDetail);
        }
        #endregion
    }
}

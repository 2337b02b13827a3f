namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario
    {
        #region Constants

        private const string TuningComparePlanLeft = "TuningComparePlanLeft.xml";
        private const string TuningComparePlanRight = "TuningComparePlanRight.xml";
        private const string TuningComparePlanLeft_ActExePlan = "TuningComparePlanLeft_ActExePlan.xml";
        private const string TuningComparePlanRight_ActExePlan = "TuningComparePlanRight_ActExePlan.xml";

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;
        private ucSQLTextAndPlan ucSQLTextAndPlan_Left;
        private ucSQLTextAndPlan ucSQLTextAndPlan_Right;

        #endregion

        #region Methods



        #region Layout Restore

        private void LoadPlanLayout(ucSQLTextAndPlan aSQLTextAndPlanCtrl, ZenmeMex.Common.TPlanType aPlanType)
        {
            switch (aPlanType)
            {
                case Tuning.Common.TPlanType.ActualExecutionPlan:
                    if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Left)
                        aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(rcLayouts.ResourceManager, TuningComparePlanLeft_ActExePlan);
                    else if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Right)
                        aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(rcLayouts.ResourceManager, TuningComparePlanRight_ActExePlan);
                    break;
                default:
                    if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Left)
                        aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(TuningComparePlanLeft);
                    else if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Right)
                        aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(TuningComparePlanRight);
                    break;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

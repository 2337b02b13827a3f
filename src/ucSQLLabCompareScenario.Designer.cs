namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario
    {
        #region Methods



        #region Layout Restore

        private void LoadPlanLayout(ucSQLTextAndPlan aSQLTextAndPlanCtrl, ZenmeMex.Common.TPlanType aPlanType)
        {
            switch (aPlanType)
            {
                case ZenmeMex.Common.TPlanType.ActualExecutionPlan:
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

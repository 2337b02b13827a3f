namespace ZenmeMex.SQLSvr.SQLLab
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcLayouts
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal rcLayouts()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenmeMex.SQLSvr.SQLLab.rcLayouts", typeof(rcLayouts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Deploy_DockManageLayout
        {
            get
            {
                return ResourceManager.GetString("Deploy_DockManageLayout", resourceCulture);
            }
        }

        internal static string HintIndexSpliter
        {
            get
            {
                return ResourceManager.GetString("HintIndexSpliter", resourceCulture);
            }
        }

        internal static string HintsVarialbe2005
        {
            get
            {
                return ResourceManager.GetString("HintsVarialbe2005", resourceCulture);
            }
        }

        internal static string HintVariable2008
        {
            get
            {
                return ResourceManager.GetString("HintVariable2008", resourceCulture);
            }
        }

        internal static string HintVariableSpliter_H
        {
            get
            {
                return ResourceManager.GetString("HintVariableSpliter_H", resourceCulture);
            }
        }

        internal static string HintVariableSpliter_V
        {
            get
            {
                return ResourceManager.GetString("HintVariableSpliter_V", resourceCulture);
            }
        }

        internal static string LoadLabSessionFormLayout
        {
            get
            {
                return ResourceManager.GetString("LoadLabSessionFormLayout", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsColumnsGrid
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsColumnsGrid", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsIndexesGrid
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsIndexesGrid", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsSummaryPagelayout
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsSummaryPagelayout", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsTablesGrid
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsTablesGrid", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsTablesStats
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsTablesStats", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsTreeTables
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsTreeTables", resourceCulture);
            }
        }

        internal static string SQLLabDatabaseObjectsViewlayPageout
        {
            get
            {
                return ResourceManager.GetString("SQLLabDatabaseObjectsViewlayPageout", resourceCulture);
            }
        }

        internal static string TempTableTreeView
        {
            get
            {
                return ResourceManager.GetString("TempTableTreeView", resourceCulture);
            }
        }

        internal static string TreeList_Deploy_PGInfo
        {
            get
            {
                return ResourceManager.GetString("TreeList_Deploy_PGInfo", resourceCulture);
            }
        }

        internal static string TuningCompareDock
        {
            get
            {
                return ResourceManager.GetString("TuningCompareDock", resourceCulture);
            }
        }

        internal static string TuningCompareGridPlanControl
        {
            get
            {
                return ResourceManager.GetString("TuningCompareGridPlanControl", resourceCulture);
            }
        }

        internal static string TuningCompareGridRewrite
        {
            get
            {
                return ResourceManager.GetString("TuningCompareGridRewrite", resourceCulture);
            }
        }

        internal static string TuningComparePlanLeft
        {
            get
            {
                return ResourceManager.GetString("TuningComparePlanLeft", resourceCulture);
            }
        }

        internal static string TuningComparePlanLeft_ActExePlan
        {
            get
            {
                return ResourceManager.GetString("TuningComparePlanLeft_ActExePlan", resourceCulture);
            }
        }

        internal static string TuningComparePlanRight
        {
            get
            {
                return ResourceManager.GetString("TuningComparePlanRight", resourceCulture);
            }
        }

        internal static string TuningComparePlanRight_ActExePlan
        {
            get
            {
                return ResourceManager.GetString("TuningComparePlanRight_ActExePlan", resourceCulture);
            }
        }

        internal static string TuningCompareViewStyleBar
        {
            get
            {
                return ResourceManager.GetString("TuningCompareViewStyleBar", resourceCulture);
            }
        }

        internal static string TuningPlanControl_DeployToolBar
        {
            get
            {
                return ResourceManager.GetString("TuningPlanControl_DeployToolBar", resourceCulture);
            }
        }

        internal static string TuningSQLDetailDock
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailDock", resourceCulture);
            }
        }

        internal static string TuningSQLDetailGridPlanControl
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailGridPlanControl", resourceCulture);
            }
        }

        internal static string TuningSQLDetailGridRewrite
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailGridRewrite", resourceCulture);
            }
        }

        internal static string TuningSQLDetailMainBar
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailMainBar", resourceCulture);
            }
        }

        internal static string TuningSQLDetailMainBar_PlanGuide
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailMainBar_PlanGuide", resourceCulture);
            }
        }

        internal static string TuningSQLDetailPlan
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailPlan", resourceCulture);
            }
        }

        internal static string TuningSQLDetailPlan_ActExePlan
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailPlan_ActExePlan", resourceCulture);
            }
        }

        internal static string TuningSQLDetailStatistic
        {
            get
            {
                return ResourceManager.GetString("TuningSQLDetailStatistic", resourceCulture);
            }
        }
    }
}

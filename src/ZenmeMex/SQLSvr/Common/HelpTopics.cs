/*
 * Names the help topics as numbers: each member's value is its topic id, and casting a member to
 * int gives that id. The values run one by one from 2000 to 2035, one for each of the 36 members.
 */
namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Topic ids of the help file (TSqlsvrCommon.GetSqlHelpFile). The numbers are the topic ids
    /// used with HelpNavigator.TopicId; they start at 2000, above the raw ids some callers pass.
    /// </summary>
    public enum HelpTopics
    {
        /// <summary>
        /// Every value is written out, so reordering the members keeps their ids; a new topic needs
        /// its own unused number, and 2036 is the next free one. Member names are matched to
        /// nothing here, so renaming one leaves its id unchanged.
        /// </summary>
        Common_ucPrefOptOpt = 2000,
        LabHintDeploy = 2001,
        OptimizationDesc = 2002,
        PlanControlDesc = 2003,
        PreferencesIndexIntelligence = 2004,
        SQLDetail_MissingIdx = 2005,
        SQLIndexReference = 2006,
        SQLLabDescription = 2007,
        SQLLabOptions_Result = 2008,
        SQLLabPrefOptgenQuota = 2009,
        SQLLab_LoadSessionForm = 2010,
        SQLLab_Resolution_Report = 2011,
        SQLRewriteDesc = 2012,
        SQLWizard_SQL = 2013,
        SQLWizard_WhatIf_SQL = 2014,
        SQL_Workload_Analysis = 2015,
        Single_SQL_Analysis = 2016,
        TAW_Optimization_Options_Predictive_Tuning = 2017,
        TuningSessionOverview = 2018,
        idh_preference_lt_execution_order_terminationcriteria = 2019,
        idtuning = 2020,
        l_OptzintPlanGuide = 2021,
        usp_ExpertComment = 2022,
        usp_ExpertCommentSendBackOptMode = 2023,
        usp_ExplainPlanFeatureMode = 2024,
        usp_ExplainPlanSendBackOptMode = 2025,
        usp_ScenarioExplorerModeFeatureMode = 2026,
        usp_ScenarioExplorerModeSendBackOptMode = 2027,
        usp_TuningSQLDetailCursorandVariables = 2028,
        usp_TuningSQLDetailCursorandVariablesSendBackOptMode = 2029,
        usp_TuningSQLDetailDBObjects = 2030,
        usp_TuningSQLDetailDBObjectsSendBackOptMode = 2031,
        usp_TuningSQLDetailRunTimeStatistic = 2032,
        usp_TuningSQLDetailRunTimeStatisticSendBackOptMode = 2033,
        usp_TuningSQLDetailVeriSQLFeatureMode = 2034,
        usp_TuningSQLDetailVeriSQLSendBackOptMode = 2035
    }
}

/*
 * Orders scenarios for navigation. Scenarios are ranked first by generated type, LOCALIZED first
 * and any unlisted type last, and then by ascending ScenarioID. The constructor is private, so
 * callers share the static Instance.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using System.Collections.Generic;
    using ZenmeMex.SQLSvr.Common;

    public sealed class ScenariosNavigatorCompare : IComparer<Scenario>
    {
        private ScenariosNavigatorCompare()
        {
        }

        /// <summary>
        /// A lower score sorts earlier; every type not listed shares the last score of 6.
        /// </summary>
        private int ScenarioTypeScore(TScenarioType type)
        {
            switch (type)
            {
                case TScenarioType.LOCALIZED:
                    return 1;
                case TScenarioType.CURRENT_FULL_ADD:
                    return 2;
                case TScenarioType.HINT: 
                    return 3;
                case TScenarioType.PARAMETERIZED: 
                    return 4;
                case TScenarioType.STATISTICS: 
                    return 5;
                default:
                    return 6;
            }
        }

        public int Compare(Scenario aSource, Scenario aWith)
        {
            // A null on either side is reported as equal to anything.
            if (aSource == null || aWith == null)
            {
                // compare with nothing is null 
                return 0;
            }

            // Check field to sort
            int sourceScore = ScenarioTypeScore(aSource.GeneratedType);
            int withScore = ScenarioTypeScore(aWith.GeneratedType);

            // For example, HINT (3) against LOCALIZED (1) gives 2, so the HINT scenario sorts
            // after the LOCALIZED one.
            int ret = sourceScore - withScore;
            if (ret == 0)
            {
                // Within the same type, the lower ScenarioID comes first.
                ret = aSource.ScenarioID - aWith.ScenarioID;
            }

            return ret;
        }

        public static ScenariosNavigatorCompare Instance = new ScenariosNavigatorCompare();
    }
}

/*
 * Defines a two-member enum; StatisticsInformation is 0, so it is the default.
 */
namespace ZenmeMex.SQLSvr.Common
{
	public enum TStatisticsType
	{
		StatisticsInformation,
		PlanGuideInformation
	}
}

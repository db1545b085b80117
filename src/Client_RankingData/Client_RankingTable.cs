/*
 * Declares craft categories plus ranking filters by audience and by week, each numbered from zero.
 */
namespace Client_RankingData
{
	public enum CraftCategoryType
	{
		Break = 0,
		StarCard = 1,
		Item = 2,
	}

	public enum RankingCategoryType
	{
		All = 0,
		Club = 1,
		Friend = 2,
	}

	public enum RankingWeekType
	{
		ThisWeek = 0,
		LastWeek = 1,
	}
}

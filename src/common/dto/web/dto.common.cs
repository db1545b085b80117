/*
 * Enums used on the web side, each counting up from none = 0, except MEMBER_GRADE, where normal is
 * 1, sub_owner 9 and owner 10.
 */
namespace common.dto.web
{
	//▲▲▲
	public enum os_type
	{
		none = 0,
		editor,
		aos,
		ios,
	}

	//▲▲▲
	public enum MEMBER_TYPE
	{
		none = 0,
		member,
		waiting,
		reject,
		withdrawal,
		ban,
	}

	//▲▲▲
	public enum MEMBER_GRADE
	{
		none = 0,
		normal,
		sub_owner = 9,
		owner,
	}

	//▲▲▲
	public enum daily_dia_type
	{
		none = 0,
		start_package,
		exp_booster_package,
		gold_booster_package,
	}

	public enum CLUB_EXIT_TYPE
	{
		none = 0,
		withdrawal,
		ban,
	}

    public enum CLUB_REWARD_TYPE
    {
        none = 0,
        season,           //시즌
        attendance,       //출석
        daily_trophy,         //미션
    }

}

/*
 * Defines chat colours twice: as RRGGBBAA hex constants for rich text, and as Color values that
 * UIUtility.HexToColor converts from those constants when the class is first used.
 */
using UnityEngine;

public static class DefChatColor
{
    /// <summary>
    /// Several constants share a value (notice and system; star card, item, guild user and guild),
    /// so changing one does not change the others. Because they are const, each value is also
    /// copied into the code that uses it when that code is compiled.
    /// </summary>
    public const string COLOR_NORMAL		= "FFFFFFFF";   // 노말 메세지
	public const string COLOR_NOTICE		= "FDD32DFF";   // 공지사항
	public const string COLOR_SYSTEM		= "FDD32DFF";   // 시스템 메세지
	public const string COLOR_USER			= "3DFEF7FF";   // 닉네임
	public const string COLOR_STAR_CARD		= "6FFA39FF";   // 스타카드
	public const string COLOR_ITEM			= "6FFA39FF";   // 아이템
    public const string COLOR_GUILD_USER    = "6FFA39FF";   // 길드유저
    public const string COLOR_GUILD         = "6FFA39FF";   // 길드이름
    public const string COLOR_OPPONENT      = "86EAB8FF";   // 인게임에서 해당 캐릭터 말 풍선 색
    public const string COLOR_GUILD_EVENT   = "1AEA82FF";   // 길드이벤트

    // RGBA 변환
    public static Color DEF_COLOR_NORMAL        = UIUtility.HexToColor(COLOR_NORMAL, 1f);
    public static Color DEF_COLOR_NOTICE        = UIUtility.HexToColor(COLOR_NOTICE, 1f);
    public static Color DEF_COLOR_SYSTEM        = UIUtility.HexToColor(COLOR_SYSTEM, 1f);
    public static Color DEF_COLOR_USER          = UIUtility.HexToColor(COLOR_USER, 1f);
    public static Color DEF_COLOR_STAR_CARD     = UIUtility.HexToColor(COLOR_STAR_CARD, 1f);
    public static Color DEF_COLOR_ITEM          = UIUtility.HexToColor(COLOR_ITEM, 1f);
    public static Color DEF_COLOR_GUILD_USER    = UIUtility.HexToColor(COLOR_GUILD_USER, 1f);
    public static Color DEF_COLOR_GUILD         = UIUtility.HexToColor(COLOR_GUILD, 1f);
    public static Color DEF_COLOR_OPPONENT      = UIUtility.HexToColor(COLOR_OPPONENT, 1f);
    public static Color DEF_COLOR_GUILD_EVENT   = UIUtility.HexToColor(COLOR_GUILD_EVENT, 1f);
}

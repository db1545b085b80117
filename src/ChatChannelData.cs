/*
 * Finds the overall chat channel range by scanning every chatting row from the game database. It
 * keeps the lowest Channel_Min and the highest Channel_Max, e.g. rows 1–10 and 11–20 give 1 and
 * 20. A null result leaves the previous values, while an empty list leaves MIN at int.MaxValue and
 * MAX at int.MinValue, so no channel then falls inside the range.
 */
using common.net.msg.game;

public static class ChatChannelData
{

    public static int MIN_CHANNEL { get; private set; }
    
    public static int MAX_CHANNEL { get; private set; }

    //================================================================

    public static void Init()
    {
        var findList = common.util.singleton<common.GameDB>.instance.FindAllChatting();
        if(null == findList) {
            return;
        }

        MIN_CHANNEL = int.MaxValue;
        MAX_CHANNEL = int.MinValue;
        foreach(var findInfo in findList) {
            if(null == findInfo) {
                continue;
            }

            MIN_CHANNEL = ExtendMath.Min(MIN_CHANNEL, findInfo.Channel_Min);
            MAX_CHANNEL = ExtendMath.Max(MAX_CHANNEL, findInfo.Channel_Max);
        }

    }
}

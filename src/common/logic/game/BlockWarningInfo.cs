/*
 * Plain data record tying a player ID and a block number to a WarningType.
 */
using common.logic.game;


namespace common.logic.game
{
    public class BlockWarningInfo
    {
        public long Who = 0;
        public WarningType Warning;
        public int Block = 0;
    }
}

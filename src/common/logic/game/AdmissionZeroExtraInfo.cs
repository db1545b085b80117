/*
 * Plain data record pairing a block's buff ID and grade with a player ID and that player's buff ID
 * and grade, all zero by default.
 */
using common.logic.game;


namespace common.logic.game
{
    public class AdmissionZeroExtraInfo
    {
        public int BlockID = 0;
        public int BlockBuffID = 0;
        public int BlockBuffGrade = 0;

        public long PlayerID = 0;
        public int PlayerBuffID = 0;
        public int PlayerBuffGrade = 0;
    }
}

/*
 * Plain data record describing a buff on a block: block, caster, buff ID and grade, a parameter,
 * remaining turns and a star card UID, all zero by default.
 */
using common.logic.game;


namespace common.logic.game
{
    public class ApplyBlockBuffInfo
    {
        public int BlockID = 0;
        public long CasterID = 0;
        public int BuffID = 0;
        public int BuffGrade = 0;
        public int Parameter = 0;
        public int RemainTurn = 0;
        public long StarCardUID = 0;
    }
}

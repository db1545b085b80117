/*
 * Plain data record mapping a club grade to a minimum–maximum club rank range, three reward type
 * and ID pairs, and a reset star point value.
 */
namespace GDS_ClientDefine
{
    public class GDS_ClubGrade
    {
        public int ID;
        public GDE_ClubGrade ClubGrade;
        public int MinClubRank;
        public int MaxClubRank;
        public GDE_RewardType RewardType1;
        public int RewardID1;
        public GDE_RewardType RewardType2;
        public int RewardID2;
        public GDE_RewardType RewardType3;
        public int RewardID3;
        public int ResetStarPoint;

    }
}

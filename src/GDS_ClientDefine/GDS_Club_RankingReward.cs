/*
 * Plain data record for a club ranking reward: a minimum–maximum rank range, a typed reward with
 * both a value and an ID, and a club grade.
 */
namespace GDS_ClientDefine
{
    public class GDS_Club_RankingReward
    {
        public int ID;
        public string InName;
        public int MinRank;
        public int MaxRank;
        public GDE_RewardType RewardType;
        public int RewardValue;
        public int RewardID;
        public GDE_ClubGrade ClubGrade;
    }
}

/*
 * Plain data record for one challenge-mode reward row: a game mode and win count paired with a
 * typed reward, a typed bonus with a bonus ID, and two mail text keys.
 */
namespace GDS_ClientDefine
{
    public class GDS_ChallengeModeReward
    {
        public int ID;
        public GDE_GameMode GameMode;
        public int WinCount;
        public GDE_RewardType RewardType;  
        public int RewardVal;
        public GDE_RewardType BonusType;
        public int BonusVal;
        public int BonusID;
        public string MailLocalKey_Title; 
        public string MailLocalKey_Desc;  
    }
}

/*
 * Plain data record for a club attendance entry: a member count paired with a typed reward value.
 */
namespace GDS_ClientDefine
{
    public class GDS_ClubAttendance
    {
        public int ID;
        public string InName;
        public int Member;
        public GDE_RewardType RewardType;
        public int RewardValue;
    }
}

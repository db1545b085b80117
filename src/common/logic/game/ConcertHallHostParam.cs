/*
 * Plain data record holding a star card instance ID, a buildable grade and two WhyCantBuild
 * reasons, each starting at the enum's zero value.
 */
using common.logic.game;


namespace common.logic.game
{
    public class ConcertHallHostParam
    {
        public long StarCardInstID = 0;
        public GDE_ConcertHallGrade CanBuildGrade = 0;
        public WhyCantBuild Concert_Reason = 0;
        public WhyCantBuild SMNation_Resaon = 0;
    }
}

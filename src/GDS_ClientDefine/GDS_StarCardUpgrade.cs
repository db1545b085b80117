namespace GDS_ClientDefine
{
    /// <summary>
    /// Each row is a single step from Grade to NextGrade, so a longer path takes several rows in
    /// one GroupID.
    /// </summary>
    public class GDS_StarCardUpgrade
    {
        public int ID;

        //Upgrade 그룹 ID
        public int GroupID;

        //업그레이드 이전 등급
        public GDE_StarCardGrade Grade;

        //업그레이드할 등급
        public GDE_StarCardGrade NextGrade;

        //업그레이드 필요 스택
        public int UpgradeStack;

        //업그레이드 필요 자금
        public int UpgradeGold;
    }
}

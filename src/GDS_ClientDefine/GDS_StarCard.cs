namespace GDS_ClientDefine
{
    /// <summary>
    /// UpgradeID and EvolveID name groups: they match the GroupID fields of GDS_StarCardUpgrade and
    /// GDS_StarCardEvolve, not their row IDs.
    /// </summary>
    public class GDS_StarCard
    {
        //인덱스
        public int ID;

        public string Name;
        public string Title;

        //카드 소속사.
        public GDE_StarGroup Group;

        //성별.
        public GDE_Gender Gender;

        //카드 종류
        public GDE_StarCardType CardType;

        //승급 Group ID
        public int UpgradeID;

        //진화 Group ID
        public int EvolveID;

        //Ability ID
        public int AbilityID;

        //SkillID 
        public int SkillID;

        //image파일명
        public string ImgName;
        public string IconName;
        public string Group_Img_Path;
    }
}

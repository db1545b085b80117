namespace GDS_ClientDefine
{
    /// <summary>
    /// GroupID is the link from GDS_StarCard.EvolveID; ID is only the row key.
    /// </summary>
    public class GDS_StarCardEvolve
    {
        public int ID;

        //Evolve그룹 ID
        public int GroupID;

        //스타카드 ID
        public int StarCardID;

        //진화 필요 자금
        public int EvolveGold;

        //진화 필요 스택
        public int StackCount;
    }
}

/*
 * Plain data row for one reward entry tied to an arena grade, holding character experience, paired
 * probability, min and max fields for dia, star card and gold, a loss gold range, and an item
 * group with a count.
 */
namespace GDS_ClientDefine
{
    public class GDS_Reward
    {
		
        public int ID;

        //아레나
        public GDE_UserGrade Arena;

        //캐릭터 경험치
        public int CharExp;

        //다이아보상
        public int Dia_Prob;
        public int Dia_Min;
        public int Dia_Max;

        //스타카드보상
        public int StarCard_Prob;
        public int StarCard_Min;
        public int StarCard_Max;

        //골드보상
        public int Gold_Prob;
        public int Gold_Min;
        public int Gold_Max;

        //패배보상
        public int LoseGold_Min;
        public int LoseGold_Max;

        //Item보상
        public int Item_Prob;
        public int Item_GroupID;
        public int Item_Count;

    }
}

namespace GDS_ClientDefine
{
    /// <summary>
    /// A row with DiceLevel 3 gives the price for going from level 3 to level 4.
    /// </summary>
    public class GDS_DiceUpgradePrice
    {
		
        public int ID;

        //Upgrade그룹 ID
        public int GroupID;
		
        //업그레이드 이전 레벨
        public int DiceLevel; 

        //다음 레벨로 업그레이드 시 필요한 가격
        public int UpgradePrice;
    }
}

namespace GDS_ClientDefine
{
    /// <summary>
    /// There are four ability slots, and Base and Max with suffix n belong to Ability_n, so the
    /// three fields move together. UpgradePrice here is a stack count, separate from
    /// GDS_DiceUpgradePrice.
    /// </summary>
    public class GDS_Dice
    {
		
        public int ID;

        //주사위명. (출력텍스트용)
        public string Name;

        //주사위 구매 재료
        public GDE_PriceType PriceType;

        //주사위 구매 가격
        public int Price;

        //주사위 판매가격
        public int SellPrice;

        //주사위 업그레이드 시 필요 stack
        public int UpgradePrice;

        //주사위 업그레이드 제한
        public int UpgradeMax;

        //성능 타입
        public GDE_Option Ability_1;
        public int AbilityValBase_1;
        public int AbilityValMax_1;

        public GDE_Option Ability_2;
        public int AbilityValBase_2;
        public int AbilityValMax_2;

        public GDE_Option Ability_3;
        public int AbilityValBase_3;
        public int AbilityValMax_3;

        public GDE_Option Ability_4;
        public int AbilityValBase_4;
        public int AbilityValMax_4;

        //보너스 능력(항상적용)
        public GDE_AbilityType BonusAbility;
        public int BonusAbilityVal;

        //사용 금지 설정
        public bool Disable;

        public string ModelName;
        public string IconName;
        public string IllustName;
        public string ArtistPrefix;
    }
}

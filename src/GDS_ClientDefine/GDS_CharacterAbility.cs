namespace GDS_ClientDefine
{
    /// <summary>
    /// Every effect is a Base/Max pair of whole percents held in int, so 15 means 15% and fractions
    /// cannot be stored.
    /// </summary>
    public class GDS_CharacterAbility
    {
        public int ID;

        //입장료 할인 기본 퍼센트
        public int PayAdmission_Discount_Base;

        //입장료 할인 최대 퍼센트
        public int PayAdmission_Discount_Max;

        //인수 할인 기본 퍼센트
        public int TakeOver_Discount_Base;

        //인수 할인 최대 퍼센트
        public int TakeOver_Discount_Max;

        //미니게임 보상 기본 퍼센트
        public int MiniGame_RewardRate_Base;

        //미니게임 보상 최대 퍼센트
        public int MiniGame_RewardRate_Max;

        //리조트 추가 요금 기본 퍼센트
        public int Resort_Extra_Charge_Base;

        //리조트 추가 요금 최대 퍼센트
        public int Resort_Extra_Charge_Max;  

        //주사위 조작 기본 퍼센트
        public int DiceControl_Base;

        //주사위 조작 최대 퍼센트
        public int DiceControl_Max;        

        //보너스 골드 기본 퍼센트
        public int BonusGold_Base;

        //보너스 골드 최대 퍼센트
        public int BonusGold_Max;  
    }
}

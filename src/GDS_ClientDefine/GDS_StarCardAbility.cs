namespace GDS_ClientDefine
{
    /// <summary>
    /// Each effect is a Base/Max pair of whole-number percents; being int, a rate such as 2.5%
    /// cannot be stored.
    /// </summary>
    public class GDS_StarCardAbility
    {
        public int ID;

        //호스트 할인율 최소치
        public int Host_Discount_Base;

        //호스트 할인율 최대치
        public int Host_Discount_Max;

        //처분비용 할증률 최소치
        public int Disposal_ExtraCharge_Base;

        //처분비용 할증률 최대치
        public int Disposal_ExtraCharge_Max;

        //톨게이트 비용 증가율 최소치
        public int ChargeAdmission_Increase_Base;

        //톨게이트 비용 증가율 최대치
        public int ChargeAdmission_Increase_Max;

        //독점율 증가 최소치
        public int Monopoly_Increase_Base;

        //독점율 증가 최대치
        public int Monopoly_Increase_Max;

        //세금 할인율 최소치
        public int Tax_Discount_Base;

        //세금 할인율 최대치
        public int Tax_Discount_Max;
    }
}

namespace GDS_ClientDefine
{
    /// <summary>
    /// PriceType is the currency for both Price and SellPrice.
    /// </summary>
    public class GDS_StarCardBack
    {
        public int ID;

        //이름
        public string InName;

        //스타 카드 백 이미지
        public string StarCardBack;

        //블랙 카드 백 이미지
        public string BlackCardBack;

        //재료
        public GDE_PriceType PriceType;

        //구매가격
        public int Price;

        //판매가격
        public int SellPrice;

    }
}

namespace GDS_ClientDefine
{
    /// <summary>
    /// Price and SellPrice use PriceType, while VoicePrice uses VoicePriceType; the two currencies
    /// are set separately.
    /// </summary>
    public class GDS_Character
    {
        public int ID;

        //캐릭터 명칭 텍스트 ID
        public string Name;

        //캐릭터 레벨업 필요 경험치 테이블
        public int ExpTable;

        public int AbilityID;

        //캐릭터 기본 슬롯 갯수
        public int ItemSlot;

        //획득 재화 타입
        public GDE_PriceType PriceType;

        //획득 금액
        public int Price;

        //판매 금액
        public int SellPrice;

        //캐릭터 보이스잠금해제 재화 타입
        public GDE_PriceType VoicePriceType;

        //캐릭터 보이스잠금해제 금액
        public int VoicePrice;

        //캐릭터 고유 능력 능력 종류 
        public GDE_AbilityType BonusAbility;

        //캐릭터 고유 능력 값
        public int BonusAbilityVal;

        //사용 금지 설정
        public bool Disable;

        public string ModelName;
        public string IconName;
        public string FullbodyImgName;
        public string LobbyIconName;
        public string ArtistPrefix;
    }
}

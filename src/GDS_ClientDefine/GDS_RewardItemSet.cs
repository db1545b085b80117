using System;
using System.Collections.Generic;

namespace GDS_ClientDefine
{
    public class GDS_RewardItemSet
    {
		
		public int ID; //RewardType_Item에서 Item에 해당하는 식별 번호
		
		public int GroupID; //RewardType_Item에서 id에 해당하는 식별 번호
		
		public int ItemID; //획득 가능한 아이템 ID
		
		public GDE_ItemGrade ItemGrade; //획득 아이템의 등급
		
		/// <summary>
		/// Prob is a share of 10000, so 2500 gives a 25% chance and 50 gives 0.5%.
		/// </summary>
		public int Prob; //이 아이템의 획득 확률 (모든 행의 Prob 값의 합이 10000 이어야 한다.)
        
	}


    /// <summary>
    /// Which of Param1 or Param2 carries meaning depends on RewardType.
    /// </summary>
    public class GDS_AccountSet
	{
		public int ID; //포상 세트에 사용될 인덱스
		
        public GDE_RewardType RewardType; //포상 종류
		
        public int Param1; //재화 종류라면 해당되는 타입의
		
        public int Param2; //아이템, 코스튬 타입이라면 해당되는 아아템, 코스튬의 인덱스
	}

    /// <summary>
    /// MinPoly and MaxPoly are long; if two rows' ranges overlap, a point total falls into more
    /// than one grade.
    /// </summary>
    public class GDS_UserGrade
    {
		
        public int ID; 
		
        public GDE_UserGrade UserGrade; //유저 등급

        public long MinPoly; //min 보유 포인트
		
        public long MaxPoly; //max 보유 포인트

        public int WinRewardID; //승리시 보상리스트 ID

        public int FreeGiftID; //보유시 보상리스트 ID

        public int WinGiftID; //승리시 WIN보상리스트 ID

        public int CraftStardustUseLimit; //합성하우스 스타더스트 사용 횟수 제한
		
	}

    /// <summary>
    /// Rows sharing SetID form one NPC card setup, which GDS_NPC.NPCStarCardSetID refers to.
    /// </summary>
    public class GDS_NPCStarCardSet
    {
		
        public int ID;
		
        public int SetID; //NPC 모드 캐릭터 설정에 사용될 인덱스
		
        public GDE_StarCardType StarCardType; //룰 설정에 적용하려는 스타카드 종류
		
        public GDE_StarCardGrade StarCardGrade; //룰 설정에 적용하려는 스타카드 등급
	}

    public class GDS_NPC
    {	
        public int ID; //인덱스 ID
		
        public int CharacterLv; //캐릭터 레벨
		
        public int DiceLv; //주사위 레벨
		
        public int ItemCount; //사용할 아이템의 수량
		
        public int NPCStarCardSetID; //레벨 당  NPC모드에서의 스타카드 설정값	
	}

    /// <summary>
    /// RewardType decides what RewardID refers to.
    /// </summary>
    public class GDS_NPCEquipment
    {
        public int ID;
		
        public GDE_RewardType RewardType;
		
        public int RewardID;
	}


	/// <summary>
	/// RewardCount is the amount, and RewardID names the specific reward when the type needs one.
	/// </summary>
	public class GDS_Attendence
    {
		
        public int ID;
		
        public string InName;
		
        public GDE_RewardType RewardType;
		
        public int RewardCount;
		
        public int RewardID;
	}

    /// <summary>
    /// A row covers ranks MinRank through MaxRank; overlapping ranges would let one rank match two
    /// rows.
    /// </summary>
    public class GDS_RankingReward
    {
		
        public int ID; //인덱스
		
        public string InName; //국제화 이름
		
        public int MinRank; //최소 순위
		
        public int MaxRank; //최대 순위

        public GDE_RewardType RewardType; //보상 종류

        public int RewardValue; //보상 수량
	}

    /// <summary>
    /// Same as GDS_RankingReward, plus RewardID for reward types that name a specific reward.
    /// </summary>
    public class GDS_RankingReward_New
    {

        public int ID; //인덱스

        public string InName; //국제화 이름

        public int MinRank; //최소 순위

        public int MaxRank; //최대 순위

        public GDE_RewardType RewardType; //보상 종류

        public int RewardValue; //보상 수량
        public int RewardID;
    }

    /// <summary>
    /// Channel_Min to Channel_Max is the channel range for one StarGroup.
    /// </summary>
    public class GDS_Chatting
	{

        public int ID;

        public GDE_StarGroup StarGroup;

        public int Channel_Min;

        public int Channel_Max;

	}

    /// <summary>
    /// Count is a long while Param1 to Param3 are strings, so any number kept in a param has to be
    /// parsed before use.
    /// </summary>
    public class GDS_Mission
    {
		public int ID;
		
		public string InName;
		
		public GDE_Mission_Category MissionCategory; //미션 카테고리 - 일간, 주간, 업적
		
		public bool Representative; //대표미션여부 - 일간의 경우 true, 주간의 경우 MissionType에 따라 변동, 업적의 경우 now and next form 에서 now form에 해당하는 경우만 true
		
		public GDE_MissionRepeatType RepeatType; //반복가능여부 - 1회성인지 여부. rewardtype==none인 경우 무의미.
		
		public GDE_MissionType MissionType; //미션 종류
		
		public long Count; //횟수 및 값 파라미터형. Param1~3과 다름
		
		public string Param1; //미션 행위 대상
		
		public string Param2; //그외 미션 행위 대상. 특정 타입은 미션 행위 카운트.  아래 미션 타입에서 자세히 기술.
		
		public string Param3; //추가 미션 행위 대상. 포지션..
		
		public int Appear_ReqMissionID; //미션 선행조건. 미션 완료에 필요한 미션ID 해당미션을 완료하면 리스트에 추가됨.
		
		public GDE_RewardType ClearRewardType; //미션 완료 보상 재화종류. none일경우 모든 미션 보상 받기에서 제외.
		
		public int ClearReward; //미션 완료 보상 재화수량.
		
		public GDE_Mission_Stat StatEnum; //통계 연결형 업적. 해당하는 항목 증가시키면 업적 트리거 수행.
	}

    /// <summary>
    /// Param's meaning depends on GoodsType; rows sharing PackageID make up one package.
    /// </summary>
    public class GDS_PackageGoods
    {
		
        public int ID;
		
        public int PackageID; //상품 구성 인덱스
		
        public GDE_GoodsType GoodsType; //상품 종류
		
        public int Param;
		
        public string MailKey_Title; //지급 우편 제목 LocalizeKey
		
        public string MailKey_Desc; //지급 우편 내용 LocalizeKey
        
	}


    public class GDS_DualPrice
    {
        public int ID;
		
        public int GroupID; //SubCategory = Dual 혹은 DailyDeal인 상품에서 사용됨 상품 인덱스
		
        public GDE_PriceType PriceType;
		
        /// <summary>
        /// Price is a long, unlike the int prices of the item tables.
        /// </summary>
        public long Price;
	}

    public class GDS_Shop
    {
		public int ID;
		
		public string InName;
		
		public GDE_ShopMainCategoryType MainCategoryType; //Main 카테고리 구분 Enum
		
		public GDE_ShopSubCategoryType SubCategoryType; //Sub 카테고리 구분 Enum
		
		public GDE_PriceType PriceType;
		
		public long Price;
		
		public float Price_USD; //리얼 달러가격
		
		public string BillingCode; //구글 혹은 애플 빌링코드 
		
		public GDE_GoodsType GoodsType;
		
		public int GoodsValue;
		
		public int GoodsBonusValue;

		//구매 제한
		public int DailyLimit;
		public int WeeklyLimit;
		public int MonthlyLimit;
		public int EventLimit;
		public int AccountLimit;
		//회전 판매 상품(주기, 구매 제한)
		public int FreeCycle;
		public int RotationLimit;

		public bool Disable; //true일경우 QA전용 재화결재상품임을 표시
		
		public string Icon; //아이콘 구분자
		
		public GDE_SaleType SaleType; //판매타입.  HotSale, Sale, HotEvent, Event의 경우 아이콘 및 연출 필요
		
	}

    public class GDS_GachaList
    {		
        //가차목록 고유번호
		public int ID;
		
        //가차타입
        public GDE_ShopGachaType GachaType;
        //탈락메시지 최소 골드
        public int Gold_Min;
        //탈락메시지 최대 골드
        public int Gold_Max;
        //별조각 지급 대상 리스트
        public int StarCardList;
        //별조각 지급 수량
        public int StarCard_Split;
        //별조각 지급 스택량
        public int StarCard_Stack;
        //탈락메시지 출력 리스트
        public int RandomListID;
        //가차 획득시 획득할 마일리지
        public int Mile;
	}

    /// <summary>
    /// Rows sharing ListID form one list, and Prob weighs each row within that list.
    /// </summary>
    public class GDS_GachaRandomList
    {		
        //refereceID
        public int ID;

        //가차 리스트 인덱스
        public int ListID;

        //reward 타입
        public GDE_GoodsType GoodsType;

        //보상 파라메터
        public int Param;

        //수량
        public int Stack;

        //확률
        public int Prob;

        //로컬 키
        public string LocalKey;
	}

    /// <summary>
    /// Rows sharing ListID form one card list, and ActorProb is set per card.
    /// </summary>
    public class GDS_GachaCardList
    {		
        //refereceID
        public int ID;

        //리스트 인덱스
        public int ListID;

        //카드 ID
        public int CardID;
        //성우 확률
        public int ActorProb;
	}

    public class GDS_GachaCharacterList
    {
        //refereceID
        public int ID;

        //캐릭터 ID
        public int CharacterID;
	}

    public class GDS_GachaDiceList
    {
        //refereceID
        public int ID;

        //주사위 ID
        public int DiceID;
	}

    /// <summary>
    /// Each row gives the score for one StarCardType and Grade pair.
    /// </summary>
    public class GDS_StarCardScore
    {
        //인덱싱 ID
        public int ID;
		
        //카드 종류
        public GDE_StarCardType StarCardType;
		
        //카드 등급
        public GDE_StarCardGrade Grade;
		
        //스코어 점수
        public int Score;
	}

    // 매쳐
    public class GDS_MatchMakingConst
    {
        /// <summary>
        /// This is an enum despite the name KeyString, so rows are keyed by GDE_MATCH_MAKING
        /// values; the class has no ID field.
        /// </summary>
        public GDE_MATCH_MAKING KeyString;
		
        public int Val;
	}

    public class GDS_MatchMakingRule
    {
        public int ID;
		
        // 몇 점을 찍었나?
        public GDE_MATCH_MAKING Point_Type;
		
        // 점수
        public int Point;
		
        // 고유 스텟 상승시간
        public int At_Expend_Time;

	}
    /// <summary>
    /// Value is set per UserGrade and Round pair.
    /// </summary>
    public class GDS_MatchMakingRule2
    {
		
        public int ID;          // 인덱스
		
        public GDE_UserGrade UserGrade;
		
        public int Round;
		
        public int Value;
	}

	public class GDS_MatchMakingRule_Challenge
    {

        public int ID;

        public GDE_GameMode ModeType; //도전모드 종류.  1~8
		
        public int Round;	//00~60

		public int Value;	

	}

    /// <summary>
    /// Ghost city cards use CardType with a grade between MinGrade and MaxGrade.
    /// </summary>
    public class GDS_SoloMatch_GhostCity
    {
        public int ID;

        public GDE_UserGrade UserGrade;

        //고스트 시티 배치 숫자
        public int CityCount;
		
        public GDE_StarCardType CardType; 
		
        public GDE_StarCardGrade MinGrade; //최소 등급

		public GDE_StarCardGrade MaxGrade; //최대 등급



    }

    /// <summary>
    /// Prob and Param have no meaning on their own; they are read together with ItemSkillType and
    /// ItemSkillConditionType.
    /// </summary>
    public class GDS_CharacterItem
    {
        //인덱스
        public int ID;

        //아이템 변화체
        public int GroupID;

        //텍스트
        public string InName;

        //해당 캐릭터만 쓰는 아이템! 0이면 공용
        public int CharOnly;

        //등급 - 일반, 고급, 희귀, 영웅, 전설
        public GDE_ItemGrade Grade;

        //진화비용
        public int EvolvePrice;

        public int UnlockCost;

        //판매가격
        public int SellPrice;

        //스킬
        public GDE_ItemSkillType ItemSkillType;

        //확률 

        public int Prob;

        public int Param;

        public GDE_ItemSkillConditionType ItemSkillConditionType;

        public string ItemIcon;
    }

    /// <summary>
    /// GDS_Collection holds the reward for a GroupID and GDS_CollectionList holds the star cards in
    /// that group; the two share GroupID.
    /// </summary>
    public class GDS_Collection
	{
        public int ID;
		
        public int GroupID; //GroupID
		
        public GDE_RewardType RewardType; //RewardType
		
        public int RewardID; //RewardID
		
        public int RewardValue; //RewardValue
        
	}

	public class GDS_CollectionList
	{
        public int ID;
		
        public int GroupID; //GroupID
		
        public GDE_StarGroup StarGroup; //starGroup
		
        public int StarCardID; //StarCardID
	}

	public class GDS_EmoticonSet
	{
        public int ID;
		
        public string Name; //명칭(국제화 X)
		
        public string MainIconPath; //Set의 대표 이미지 Path
	}

	/// <summary>
	/// SetID refers to GDS_EmoticonSet.ID.
	/// </summary>
	public class GDS_Emoticon
	{
        public int ID;
		
        public int SetID; //SetID
		
        public int Location; //Location (Location 별로 순환 재생해야함)
		
        public string IconPath; //이미지 Path
	}

	/// <summary>
	/// Two reward slots, each with its own probability, type and ID.
	/// </summary>
	public class GDS_TourContinent
	{
        public int ID; //ID
		
        public string InName; //국제화 처리 이름
		
        public int ContinentGroup; //대륙 구분 - 동기화되지 않음
		
        //클리어 보상
        public int Reward1Prob; //확률
		
        public GDE_RewardType Reward1Type; //type
		
        public int Reward1ID; //id
		
        public int Reward2Prob; //확률
		
        public GDE_RewardType Reward2Type; //type
		
        public int Reward2ID; //id
	}

	public class GDS_TourNation
	{
        public int ID; //ID
		
        public string InName; //국제화 InName
		
        public int ContinentGroup; //대륙 구분 - 동기화되지 않음
		
        public int ClearTime; //클리어 시간 - 동기화되지 않음
		
        //클리어 보상
        public int Reward1Prob; //높은 확률
		
        public GDE_RewardType Reward1Type; //type
		
        public int Reward1ID; //id
		
        public int Reward2Prob; //중간 확률
		
        public GDE_RewardType Reward2Type; //type
		
        public int Reward2ID; //id
		
        public int Reward3Prob; //낮은 확률
		
        public GDE_RewardType Reward3Type; //type
		
        public int Reward3ID; //id
		
        public string FlagIcon;
	}

	/// <summary>
	/// There is no ID field; SEASON is the index. BASE_DATE is a UTC date kept as a string, so it
	/// must be parsed.
	/// </summary>
	public class GDS_RankingSeasons
	{

        public int SEASON; //인덱스
		
        public string BASE_DATE; //UTC
	}

	public class GDS_Office
	{
		public int ID;
		
		public string InName;
		
		public GDE_OfficeType OfficeType;
		
		public GDE_PriceType PriceType;
		
		public int Price;
		
		public string Office_Img;
	}

	/// <summary>
	/// Group, CardType, CardCount, MaleCount and FemaleCount are the conditions; Param's meaning
	/// depends on SetBuffType.
	/// </summary>
	public class GDS_SetBuff
	{
        public int ID;
		
        public int GroupID; //버프 ID
		
        public int SetBuff_Grade; //버프 등급
		
        public string InName; //With SetID
		
        public string Title; //SetBuff
		
        public GDE_StarGroup Group; //Index : StarGroup
		
        public GDE_StarCardType CardType; //Index : Card_Type
		
        public int CardCount; //Index : Value1
		
        public int MaleCount; //Index : Value2 (남자 수)
		
        public int FemaleCount; //Index : Value2 (여자 수)
		
        public GDE_SetBuffType SetBuffType;
		
        public int Param;
	}

	public class GDS_TutorialBlackcardList
	{

        public int ID;

        public GDE_StarGroup StarGroup; //starGroup명

		public int StarCardID; //StarCardID

    }

	public class GDS_RCardSelectList
	{

		public int ID;

		public GDE_StarGroup StarGroup; //starGroup명

		public int StarCardID; //StarCardID

	}

	/// <summary>
	/// Order_n holds the value for place n, from 1st to 10th.
	/// </summary>
	public class GDS_GachaCardRate
	{
		public int ID;
		public int Order_1;          // 1位
		public int Order_2;          // 2位
		public int Order_3;          // 3位
		public int Order_4;          // 4位
		public int Order_5;          // 5位
		public int Order_6;          // 6位
		public int Order_7;          // 7位
		public int Order_8;          // 8位
		public int Order_9;          // 9位
		public int Order_10;         // 10位
	}

	// 가이드
	public class GDS_Guide
	{
		public int ID;

		// 가이드 타입. 미니게임 또는 SM카드
		public GDE_GuideType GuideType;

		// 가이드 이미지 경로
		public string IMG_Path;

		// 가이드 로컬스트링 라인
		public string Localizestr;
	}
}

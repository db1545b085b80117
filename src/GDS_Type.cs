using GDS_ClientReader;

public enum GDE_TeamColor
{
	/// <summary>
	/// Zero, the default for an unassigned colour, means no team.
	/// </summary>
	GDE_TC_None,
	GDE_TC_Red,
	GDE_TC_Blue,
	GDE_TC_Yellow,
	GDE_TC_Green,
	GDE_TC_Pink,
	GDE_TC_SkyBlue,
};

public enum GDE_SkillTarget
{
	GDE_SK_TARGET_NONE,
	GDE_SK_TARGET_Self,					//나
	GDE_SK_TARGET_SelfBlock,			//내 땅
	GDE_SK_TARGET_SelfBlock_Choice,		//내 땅 1곳
	GDE_SK_TARGET_SelfBlock_Random,		//내 땅 랜덤
	GDE_SK_TARGET_SelfBlock_All,		//내 땅 전체
	GDE_SK_TARGET_Friend,				//아군
	GDE_SK_TARGET_FriendBlock,			//아군 땅
	GDE_SK_TARGET_FriendBlock_Choice,	//아군 땅 1곳
	GDE_SK_TARGET_FriendBlock_Random,	//아군 땅 랜덤
	GDE_SK_TARGET_FriendBlock_All,		//아군 땅 전체
	GDE_SK_TARGET_Enemy,				//적
	GDE_SK_TARGET_EnemyBlock_Choice,	//상대 땅 1곳
	GDE_SK_TARGET_EnemyBlock_Random,	//상대 땅 랜덤
	GDE_SK_TARGET_EnemyBlock_All,		//상대 땅 전체

	GDE_SK_TARGET_All,					//모든 플레이어
	GDE_SK_TARGET_All_Choice,
	GDE_SK_TARGET_AllEnemy,				//모든 적
	GDE_SK_TARGET_AllEnemy_Choice,		//모든 적 중 1명
	GDE_SK_TARGET_AllEnemy_Random,		//모든 적 중 무작위
	GDE_SK_TARGET_AllEnemyBlock_Choice,	//모든 적 땅 중 1곳
	GDE_SK_TARGET_AllEnemyBlock_Random,	//모든 적 땅 중 무작위
};

public enum GDE_SkillActionType
{
	GDE_SA_None,

	///GDE_SksActionEffecterType_Block_Begin
	GDE_SA_ApplyBuffToBlock = 100,
	GDE_SA_ApplyBuffToPlayer = 101,
	GDE_SA_ApplyPassiveBuffToBlock = 102,
	GDE_SA_BonusMoney = 103, //돈 뻥튀기
	GDE_SA_DisposalConcert = 104, //철거
	GDE_SA_DownGradeConcert = 105,
	GDE_SA_ExchangeConcert = 106, //내 땅과 상대방 땅 교체
	GDE_SA_HotLine = 107, //땅 흔들기
	GDE_SA_KnockBackInRange = 108,
	GDE_SA_MoveConcert = 109,
	GDE_SA_OpenAwardConcert = 110,
	GDE_SA_PullPlayerInRange = 111,
	GDE_SA_RemoveAllTypeBuffFromBlock = 112,
	GDE_SA_RemoveAllTypeBuffFromPlayer = 113,
	GDE_SA_RemoveBuffFromBlock = 114,
	GDE_SA_RemoveBuffFromPlayer = 115,
	GDE_SA_RemoveDeBuffFromBlock = 116,
	GDE_SA_RemoveDeBuffFromPlayer = 117,
	GDE_SA_RemovePassiveBuffFromBlock = 118,
	GDE_SA_StealBlock = 119,
	/// <summary>
	/// Takes 120 implicitly from the value before it, so inserting a member above would shift it
	/// off the 100-series numbering.
	/// </summary>
	GDE_SA_StealBuffConcert,
	GDE_SA_StealMoney = 121, //돈 몽땅 털기
	GDE_SA_TaxEvasion = 122, //단속 파워
	GDE_SA_TransferConcert = 123,
	/// <summary>
	/// The 200 series holds player movement, apart from the 100-series block and buff actions.
	/// </summary>
	GDE_SA_MovePlayer = 200,
	GDE_SA_TeleportPlayer = 201,
	/// <summary>
	/// The 300 series holds dice effects. The implicit members below become 301 and 302.
	/// </summary>
	GDE_SA_OneMoreDice = 300,
	GDE_SA_OneMoreDice_BelowGoToStudio,		//주사위를 한 번 더 던져서 주사위 숫자 미만 칸으로 이동
	GDE_SA_CheatingDraw_Lucky,		//타겟이 카드를 뽑을 때 SSR 은 보이지 않게 하고 SR 또는 R 을 대체함
}

public enum GDE_StarGroup
{
	GDE_SG_None,
	GDE_SG_TVXQ,			//동방신기
	GDE_SG_SuperJunior,		//슈퍼주니어
	GDE_SG_GirlsGeneration,	//소녀시대
	GDE_SG_Shinee,			//샤이니
	GDE_SG_FX,				//에프엑스
	GDE_SG_Exo,				//엑소
	GDE_SG_RedVelvet,		//레드벨벳
	GDE_SG_NCT,		//NCT

	/// <summary>
	/// Follows the last group, so its value (9) equals the count of entries including None. New
	/// groups belong above it.
	/// </summary>
	GDE_SG_END
};

public enum GDE_StarCardGrade
{
	/// <summary>
	/// Zero is the default for an unset field, so None marks "no grade".
	/// </summary>
	GDE_SCG_None,
	GDE_SCG_C,
	GDE_SCG_CP,
	GDE_SCG_B,
	GDE_SCG_BP,
	GDE_SCG_A,
	GDE_SCG_AP,
	GDE_SCG_S,
	/// <summary>
	/// Sits after S (value 8) rather than in the grade ladder, so ordering comparisons treat it as
	/// above S.
	/// </summary>
	GDE_SCG_CANT_UPGRADE // 업그레이드 불가능한 카드이다.
};


public enum GDE_UserGrade
{
	GDE_UG_None,
	GDE_UG_Manager,
	GDE_UG_Fresher_CEO,
	GDE_UG_Elite_CEO,
	GDE_UG_Mega_CEO,
	GDE_UG_Worldwide_CEO,
	GDE_UG_Legendary_CEO,
};

// 카드의 종류이다. 응원 스타, 블랙스타 가 있다.
public enum GDE_StarCardType
{
	/// <summary>
	/// AllCard is a filter value covering both card types, not a card type of its own.
	/// </summary>
	GDE_SCT_StarCard = 0, // 응원 스타		
	GDE_SCT_BlackCard, // 블랙스타
	GDE_SCT_AllCard, // 스타카드 전체
};

// 스타카드 옵션
public enum GDE_StarCardOption
{
	/// <summary>
	/// Values are explicit so stored or transmitted numbers stay stable if members are reordered.
	/// </summary>
	GDE_SCO_None = 0,
	GDE_SCO_HOST_DISCOUNT = 1,	// 회식비 할인
	GDE_SCO_DISPOSAL_EXTRA_CHARGE = 2,	// 철거 추가요금 할인
	GDE_SCO_CHARGE_ADMISSION_INCREASE = 3,	// 입장료 수익 증가
	GDE_SCO_MONOPOLY_INCREASE = 4,	// 독점 증가 옵션
	GDE_SCO_TAX_DISCOUNT = 5,	// 세금(단속요금) 할인
};

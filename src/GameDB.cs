/*
 * Declares the int-backed enumerations used across the game data: abilities, animation sets,
 * blocks, buffs, cards, grades, game phases, missions, rewards, shop entries and skills. Every
 * member has an explicit number. Adding a member therefore does not renumber the others, but
 * changing a number changes what any stored int maps back to. Most enums start with a None member
 * at 0, which is what default(T) and a zero-initialized field hold. GDE_GuideType,
 * GDE_MATCH_MAKING and GDE_PlayerGrade have no None and default to their first member.
 * RankingRewardExtension relies on the pack values of GDE_RewardType being contiguous.
 */
using System.Xml.Serialization;
using common.util;
/// <summary>
/// Values 1 to 8 match GDE_Option member for member, by name and by number, so a cast between the
/// two lands on the like-named member.
/// </summary>
public enum GDE_AbilityType:int
{
GDE_ABT_None = 0,
GDE_ABT_Pay_Admission_Discount = 1,
GDE_ABT_Takeover_Discount = 2,
GDE_ABT_MiniGame_RewardRate = 3,
GDE_ABT_Resort_Extra_Charge = 4,
GDE_ABT_Dice_Control = 5,
GDE_ABT_BonusGold = 6,
GDE_ABT_BonusReward = 7,
GDE_ABT_Tax_FreeRate = 8,
}

/// <summary>
/// Values run 1 to 13 with no gaps: Idle_1 is 1, the teleport and stand members are 2–4, Jump_
/// members are 5–9 and Social_ members are 10–13.
/// </summary>
public enum GDE_AnimationSet:int
{
GDE_ANISET_None = 0,
GDE_ANISET_Idle_1 = 1,
GDE_ANISET_Teleport_In = 2,
GDE_ANISET_Teleport_Out = 3,
GDE_ANISET_Stand = 4,
GDE_ANISET_Jump_EventPass = 5,
GDE_ANISET_Jump_KnockBack = 6,
GDE_ANISET_Jump_Landing = 7,
GDE_ANISET_Jump_Landing_Bad = 8,
GDE_ANISET_Jump_Shaking = 9,
GDE_ANISET_Social_Angry = 10,
GDE_ANISET_Social_MyTurn = 11,
GDE_ANISET_Social_Sad = 12,
GDE_ANISET_Social_Smile = 13,
}

/// <summary>
/// Bad is 1 and Good is 2, so a zero-initialized field reads as None rather than as either outcome.
/// </summary>
public enum GDE_BenefitType:int
{
GDE_BENEFIT_None = 0,
GDE_BENEFIT_Bad = 1,
GDE_BENEFIT_Good = 2,
}

/// <summary>
/// Values 1–5 are the admission and takeover members and 6–11 are the Special members. IncAdmission
/// is 1 and DecAdmission is 2, the reverse of GDE_PlayerBuffType, so the two enums don't convert
/// one-for-one by number.
/// </summary>
public enum GDE_BlockBuffType:int
{
GDE_BBT_None = 0,
GDE_BBT_IncAdmission = 1,
GDE_BBT_DecAdmission = 2,
GDE_BBT_AdmissionFree = 3,
GDE_BBT_CantTakeOver = 4,
GDE_BBT_IncTakeOverCost = 5,
GDE_BBT_SpecialVeteran = 6,
GDE_BBT_SpecialAnotherStart = 7,
GDE_BBT_SpecialGhostCity = 8,
GDE_BBT_SpecialWildGrowth = 9,
GDE_BBT_SpecialWeakWork = 10,
GDE_BBT_SpecialSynergy = 11,
}

public enum GDE_BlockColor:int
{
GDE_BC_None = 0,
GDE_BC_Green = 1,
GDE_BC_DarkGreen = 2,
GDE_BC_Blue = 3,
GDE_BC_DarkBlue = 4,
GDE_BC_Pink = 5,
GDE_BC_Purple = 6,
GDE_BC_Yellow = 7,
GDE_BC_Red = 8,
}

/// <summary>
/// The three card variants Lucky, Unlucky and CEO are 4, 5 and 6, which are GDE_SMCardType's 1, 2
/// and 3 plus three.
/// </summary>
public enum GDE_BlockType:int
{
GDE_BT_None = 0,
GDE_BT_StartPos = 1,
GDE_BT_Nation = 2,
GDE_BT_SMCard = 3,
GDE_BT_SMCard_Lucky = 4,
GDE_BT_SMCard_Unlucky = 5,
GDE_BT_SMCard_CEO = 6,
GDE_BT_Studio = 7,
GDE_BT_Award = 8,
GDE_BT_VacationSpot = 9,
GDE_BT_Airplane = 10,
GDE_BT_Tax = 11,
GDE_BT_MiniGame = 12,
GDE_BT_Global_TV_Station = 13,
}

/// <summary>
/// Grades rise by one from FresherClub 1 to ChampionClub 6, so a numeric comparison follows
/// declaration order.
/// </summary>
public enum GDE_ClubGrade:int
{
GDE_CBG_None = 0,
GDE_CBG_FresherClub = 1,
GDE_CBG_ExpertClub = 2,
GDE_CBG_EliteClub = 3,
GDE_CBG_WorldwideClub = 4,
GDE_CBG_LegendaryClub = 5,
GDE_CBG_ChampionClub = 6,
}

public enum GDE_ConcertHallGrade:int
{
GDE_CHG_None = 0,
GDE_CHG_OnAir = 1,
GDE_CHG_Concert = 2,
GDE_CHG_SMnation = 3,
}

public enum GDE_GameMode:int
{
GDE_GM_None = 0,
GDE_GM_WorldTour = 1,
GDE_GM_Challenge = 2,
GDE_GM_Special = 3,
}

/// <summary>
/// Phases are numbered 1–5 in declared order; an unset phase field holds GDE_GP_None.
/// </summary>
public enum GDE_GamePhase:int
{
GDE_GP_None = 0,
GDE_GP_ENTER_GAME = 1,
GDE_GP_SELECT_TURN_ORDER = 2,
GDE_GP_START_GAME = 3,
GDE_GP_PLAYER_TURN = 4,
GDE_GP_END_GAME = 5,
}

public enum GDE_Gender:int
{
GDE_GEN_None = 0,
GDE_GEN_Male = 1,
GDE_GEN_Female = 2,
}

/// <summary>
/// GDE_GuideType uses the same GDE_GT_ prefix. Members are always reached through their enum type,
/// so the names never clash, but the prefix alone doesn't tell which enum a value belongs to. The
/// Ticket_ members take 11–14.
/// </summary>
public enum GDE_GoodsType:int
{
GDE_GT_None = 0,
GDE_GT_StarCard = 1,
GDE_GT_Gold = 2,
GDE_GT_Dia = 3,
GDE_GT_Package = 4,
GDE_GT_Character = 5,
GDE_GT_Item = 6,
GDE_GT_Gacha = 7,
GDE_GT_GachaRandom = 8,
GDE_GT_Dice = 9,
GDE_GT_DailyDia = 10,
GDE_GT_Ticket_Elite = 11,
GDE_GT_Ticket_Mega = 12,
GDE_GT_Ticket_Worldwide = 13,
GDE_GT_Ticket_Legendary = 14,
GDE_GT_ExpBuff = 15,
GDE_GT_GoldBuff = 16,
GDE_GT_RCardSelect = 17,
}

/// <summary>
/// There is no None member: GameInfo is 0, so default(GDE_GuideType) is GameInfo.
/// </summary>
public enum GDE_GuideType:int
{
GDE_GT_GameInfo = 0,
GDE_GT_GameRule = 1,
GDE_GT_GameWin = 2,
GDE_GT_GameSpecialBlock = 3,
GDE_GT_GameRandomCard = 4,
}

/// <summary>
/// C is 1 and S is 4, so a larger value means a grade further along the C, B, A, S list.
/// </summary>
public enum GDE_ItemGrade:int
{
GDE_CIG_None = 0,
GDE_CIG_C = 1,
GDE_CIG_B = 2,
GDE_CIG_A = 3,
GDE_CIG_S = 4,
}

public enum GDE_ItemSkillConditionType:int
{
GDE_ISCT_None = 0,
GDE_ISCT_Passive = 1,
GDE_ISCT_Trigger = 2,
}

/// <summary>
/// Passive_ members are 1–7 plus Passive_DiceControl_Accuracy at 23, and Trigger_ members are 8–22.
/// A range test over 1–7 therefore leaves out 23.
/// </summary>
public enum GDE_ItemSkillType:int
{
GDE_ISK_None = 0,
GDE_ISK_Passive_TakeOverCostDiscount = 1,
GDE_ISK_Passive_HostCostDiscount = 2,
GDE_ISK_Passive_DiceControl = 3,
GDE_ISK_Passive_AdmissionDiscount = 4,
GDE_ISK_Passive_StartMoney = 5,
GDE_ISK_Passive_MiniGameReward = 6,
GDE_ISK_Passive_IncentiveIncrease = 7,
GDE_ISK_Trigger_HalfAngel = 8,
GDE_ISK_Trigger_MeetStealMoney = 9,
GDE_ISK_Trigger_ConcertToAirplane = 10,
GDE_ISK_Trigger_AdmissionDiscount = 11,
GDE_ISK_Trigger_TaxLucky = 12,
GDE_ISK_Trigger_DiceControl = 13,
GDE_ISK_Trigger_StudioAirplane = 14,
GDE_ISK_Trigger_DefenseTakeOver = 15,
GDE_ISK_Trigger_Double = 16,
GDE_ISK_Trigger_BestCredit = 17,
GDE_ISK_Trigger_ResortPowerUp = 18,
GDE_ISK_Trigger_StartPosRollDice = 19,
GDE_ISK_Trigger_ImmediateAirplane = 20,
GDE_ISK_Trigger_ProGambler = 21,
GDE_ISK_Trigger_BackWalk = 22,
GDE_ISK_Passive_DiceControl_Accuracy = 23,
}

/// <summary>
/// There are two members and no None; BATTLE_POINT is 0 and is therefore the default.
/// </summary>
public enum GDE_MATCH_MAKING:int
{
GDE_BATTLE_POINT = 0,
GDE_EXCLUDE_RECENTLY_MATCHED_USER_GAME_COUNT = 1,
}

public enum GDE_MapObjectType:int
{
GDE_MOT_None = 0,
GDE_MOT_Deco = 1,
GDE_MOT_CenterStage = 2,
GDE_MOT_TaxFreeChanceStage = 3,
GDE_MOT_PlayerCard = 4,
GDE_MOT_Minigame = 5,
}

public enum GDE_MissionRepeatType:int
{
GDE_MRT_None = 0,
GDE_MRT_Once = 1,
GDE_MRT_Repeat = 2,
GDE_MRT_Chain = 3,
}

/// <summary>
/// Numbers here don't line up with GDE_Mission_Stat. GainPoly is 4 here but POLY_GAIN is 9 there,
/// and Concert_Open_4 is 26 against INGAME_CONCERT_4 at 30. Mapping between the two takes an
/// explicit lookup, not a cast.
/// </summary>
public enum GDE_MissionType:int
{
GDE_MST_None = 0,
GDE_MST_Attendance = 1,
GDE_MST_UserGrade = 2,
GDE_MST_GainGold = 3,
GDE_MST_GainPoly = 4,
GDE_MST_GainCard = 5,
GDE_MST_CardGrade = 6,
GDE_MST_CharacterLv = 7,
GDE_MST_GamePlay = 8,
GDE_MST_GameWin = 9,
GDE_MST_GameLose = 10,
GDE_MST_InGame_Concert_Open_1 = 11,
GDE_MST_InGame_Concert_Open_2 = 12,
GDE_MST_InGame_Concert_Open_3 = 13,
GDE_MST_InGame_Vacation_Open = 14,
GDE_MST_InGame_Award_Open = 15,
GDE_MST_InGame_LuckyCard = 16,
GDE_MST_InGame_UnLuckyCard = 17,
GDE_MST_InGame_CEOCard = 18,
GDE_MST_InGame_Airport = 19,
GDE_MST_InGame_MiniGame_Win = 20,
GDE_MST_InGame_Foundation = 21,
GDE_MST_InGame_OneRound = 22,
GDE_MST_InGame_TVstation = 23,
GDE_MST_InGame_Skillactive = 24,
GDE_MST_Game_Login = 25,
GDE_MST_InGame_Concert_Open_4 = 26,
GDE_MST_InGame_Concert_TakeOver = 27,
GDE_MST_InGame_Concert_Upgrade = 28,
GDE_MST_DailyMission_complete = 29,
GDE_MST_Daily_Game_Login = 30,
GDE_MST_Daily_GamePlay = 31,
GDE_MST_Daily_InGame_Concert_Open_4 = 32,
GDE_MST_Daily_InGame_Concert_TakeOver = 33,
GDE_MST_Daily_InGame_Concert_Upgrade = 34,
GDE_MST_Daily_InGame_Vacation_Open = 35,
GDE_MST_Daily_InGame_Tvstation = 36,
GDE_MST_Event_GameWin_100 = 37,
}

public enum GDE_Mission_Category:int
{
GDE_MSCT_None = 0,
GDE_MSCT_Management = 1,
GDE_MSCT_WorldTour = 2,
GDE_MSCT_Daily = 3,
GDE_MSCT_Event = 4,
}

/// <summary>
/// Holds 42 values after NONE. The _ACCUM members take 24–28 and the DAILY_ members 34–40, both
/// after the per-game members. GAME_WIN_REPEAT at 42 follows EVENT_GAME_WIN at 41.
/// </summary>
public enum GDE_Mission_Stat:int
{
GDE_MS_NONE = 0,
GDE_MS_USER_GRADE = 1,
GDE_MS_GOLD_GAIN = 2,
GDE_MS_CARD_GAIN = 3,
GDE_MS_CARD_GRADE = 4,
GDE_MS_GAME_PLAY = 5,
GDE_MS_GAME_WIN = 6,
GDE_MS_GAME_LOSE = 7,
GDE_MS_CHARACTER_LEVEL = 8,
GDE_MS_POLY_GAIN = 9,
GDE_MS_INGAME_CONCERT_1 = 10,
GDE_MS_INGAME_CONCERT_2 = 11,
GDE_MS_INGAME_CONCERT_3 = 12,
GDE_MS_INGAME_VACATION = 13,
GDE_MS_INGAME_AWARD = 14,
GDE_MS_INGAME_LUCKYCARD = 15,
GDE_MS_INGAME_UNLUCKYCARD = 16,
GDE_MS_INGAME_CEOCARD = 17,
GDE_MS_INGAME_AIRPORT = 18,
GDE_MS_INGAME_MINIGAME_WIN = 19,
GDE_MS_INGAME_FOUNDATION = 20,
GDE_MS_INGAME_ONEROUND = 21,
GDE_MS_INGAME_TVSTATION = 22,
GDE_MS_INGAME_SKILLACTIVE = 23,
GDE_MS_GOLD_GAIN_ACCUM = 24,
GDE_MS_POLY_GAIN_ACCUM = 25,
GDE_MS_GAME_PLAY_ACCUM = 26,
GDE_MS_CARD_GAIN_ACCUM = 27,
GDE_MS_CARD_GRADE_ACCUM = 28,
GDE_MS_GAME_LOGIN = 29,
GDE_MS_INGAME_CONCERT_4 = 30,
GDE_MS_INGAME_CONCERT_TAKEOVER = 31,
GDE_MS_INGAME_CONCERT_UPGRADE = 32,
GDE_MS_GAME_DAILYMISIIONCOMPLETE = 33,
GDE_MS_DAILY_GAME_LOGIN = 34,
GDE_MS_DAILY_GAME_PLAY_ACCUM = 35,
GDE_MS_DAILY_INGAME_CONCERT_4 = 36,
GDE_MS_DAILY_INGAME_CONCERT_TAKEOVER = 37,
GDE_MS_DAILY_INGAME_CONCERT_UPGRADE = 38,
GDE_MS_DAILY_INGAME_VACATION = 39,
GDE_MS_DAILY_INGAME_TVSTATION = 40,
GDE_MS_EVENT_GAME_WIN = 41,
GDE_MS_GAME_WIN_REPEAT = 42,
}

public enum GDE_OfficeType:int
{
GDE_OT_None = 0,
GDE_OT_BasicOffice = 1,
GDE_OT_EVSATIXOffice1 = 2,
}

public enum GDE_Option:int
{
GDE_OPT_None = 0,
GDE_OPT_PAY_ADMISSION_DISCOUNT = 1,
GDE_OPT_TAKEOVER_DISCOUNT = 2,
GDE_OPT_MINIGAME_REWARDRATE = 3,
GDE_OPT_RESORT_EXTRA_CHARGE = 4,
GDE_OPT_DICE_CONTROL = 5,
GDE_OPT_BONUSGOLD = 6,
GDE_OPT_BONUSREWARD = 7,
GDE_OPT_TAX_FREERATE = 8,
}

/// <summary>
/// Values 1–14 are consecutive; DecAdmission and IncAdmission are numbered opposite to
/// GDE_BlockBuffType.
/// </summary>
public enum GDE_PlayerBuffType:int
{
GDE_PBT_None = 0,
GDE_PBT_DecAdmission = 1,
GDE_PBT_IncAdmission = 2,
GDE_PBT_CantRollDice = 3,
GDE_PBT_DisturbTakeOver = 4,
GDE_PBT_DontMoveOver = 5,
GDE_PBT_ForceDiceBelow = 6,
GDE_PBT_StopMove = 7,
GDE_PBT_LoanUpgrade = 8,
GDE_PBT_IncIncentive = 9,
GDE_PBT_IncMinigameReward = 10,
GDE_PBT_Crescendo = 11,
GDE_PBT_EnemyPassBlock = 12,
GDE_PBT_AdmissionFree = 13,
GDE_PBT_Commission = 14,
}

/// <summary>
/// There is no None: Trainee is 0 and is the default value, and grades rise to SuperStar at 3.
/// </summary>
public enum GDE_PlayerGrade:int
{
GDE_PG_Trainee = 0,
GDE_PG_Star = 1,
GDE_PG_WorldStar = 2,
GDE_PG_SuperStar = 3,
}

public enum GDE_PriceType:int
{
GDE_PT_None = 0,
GDE_PT_RealCash = 1,
GDE_PT_Gold = 2,
GDE_PT_Dia = 3,
GDE_PT_Poly = 4,
GDE_PT_DualPrice = 5,
}

public enum GDE_RewardMultipleType:int
{
GDE_RMT_None = 0,
GDE_RMT_Monopoly = 1,
GDE_RMT_Resort = 2,
GDE_RMT_GlobalTVStation = 3,
GDE_RMT_Award = 4,
GDE_RMT_3MONOPOLY = 5,
GDE_RMT_RESORT_MONOPOLY = 6,
GDE_RMT_WDF = 7,
}

/// <summary>
/// BasicPack 8 through LegendPack 12 are consecutive. RankingRewardExtension.IsIncludedGachaReward
/// tests 8–11 inclusive, so moving or inserting a member inside that block changes which rewards it
/// matches. Each pack value equals the matching GDE_ShopGachaType value from Basic to Legend plus
/// seven.
/// </summary>
public enum GDE_RewardType:int
{
GDE_RT_None = 0,
GDE_RT_Gold = 1,
GDE_RT_Dia = 2,
GDE_RT_Poly = 3,
GDE_RT_Character = 4,
GDE_RT_Dice = 5,
GDE_RT_StarCard = 6,
GDE_RT_CharItem = 7,
GDE_RT_BasicPack = 8,
GDE_RT_BigPack = 9,
GDE_RT_PremiumPack = 10,
GDE_RT_AcePack = 11,
GDE_RT_LegendPack = 12,
GDE_RT_CharItemSet = 13,
GDE_RT_CardBack = 14,
GDE_RT_Stardust = 15,
GDE_RT_FreeDia = 16,
GDE_RT_CashDia = 17,
GDE_RT_Gacha = 18,
GDE_RT_RCardSelect = 19,
GDE_RT_RcardRandom = 20,
GDE_RT_CardPiece = 21,
}

/// <summary>
/// Numbered in hundreds by group: 100s are block members, 200s player-buff members, 300s the
/// members from Disposal to StealBlock, and 400s MovePlayer_ members. The 500s run from BonusMoney
/// to HotLine, and 600 is the star card passive. Integer division by 100 gives the group, for
/// example 404 / 100 = 4.
/// </summary>
public enum GDE_SCSK_SkillType:int
{
GDE_SCSK_None = 0,
GDE_SCSK_BlockBuff = 100,
GDE_SCSK_BlockPassive = 101,
GDE_SCSK_RemoveBlockBuff_EnemyChoice = 102,
GDE_SCSK_RemoveBlockBuff_AllChoice = 103,
GDE_SCSK_RemoveBlockDebuff_SelfAll = 104,
GDE_SCSK_RemoveBlockPassive = 105,
GDE_SCSK_PlayerBuff = 200,
GDE_SCSK_PlayerBuff_AllChoice = 201,
GDE_SCSK_PlayerBuff_EnemyChoice = 202,
GDE_SCSK_PlayerPassive = 203,
GDE_SCSK_RemovePlayerBuff = 204,
GDE_SCSK_RemovePlayerBuff_AllChoice = 205,
GDE_SCSK_Disposal = 300,
GDE_SCSK_DownGradeConcert_GuestRandom = 301,
GDE_SCSK_GetBuff = 302,
GDE_SCSK_OpenAward = 303,
GDE_SCSK_StealBlock = 304,
GDE_SCSK_MovePlayer_Airplane = 400,
GDE_SCSK_MovePlayer_StartPos = 401,
GDE_SCSK_MovePlayer_AroundWorld = 402,
GDE_SCSK_MovePlayer_BlankConcert = 403,
GDE_SCSK_MovePlayer_InLineChoice = 404,
GDE_SCSK_MovePlayer_AllChoice = 405,
GDE_SCSK_BonusMoney = 500,
GDE_SCSK_LuckyCardDraw = 501,
GDE_SCSK_PullPlayer = 502,
GDE_SCSK_PushPlayer = 503,
GDE_SCSK_RollDice = 504,
GDE_SCSK_StealMoney_AllEnemy = 505,
GDE_SCSK_StealMoney = 506,
GDE_SCSK_StealMoney_TakeOver = 507,
GDE_SCSK_KnockBack = 508,
GDE_SCSK_HotLine = 509,
GDE_SCSK_StarCardPassive_AllAbilityInc = 600,
}

/// <summary>
/// Trigger values run 0–9 with no gaps.
/// </summary>
public enum GDE_SCSK_TriggerType:int
{
GDE_SCSK_TRIGGER_None = 0,
GDE_SCSK_TRIGGER_Arrival_Self = 1,
GDE_SCSK_TRIGGER_Arrival_Friendly = 2,
GDE_SCSK_TRIGGER_Arrival_Enemy = 3,
GDE_SCSK_TRIGGER_Pass_Self = 4,
GDE_SCSK_TRIGGER_Pass_Enemy = 5,
GDE_SCSK_TRIGGER_TakeOver = 6,
GDE_SCSK_TRIGGER_Host = 7,
GDE_SCSK_TRIGGER_Passive = 8,
GDE_SCSK_TRIGGER_Active = 9,
}

public enum GDE_SMCardType:int
{
GDE_SMCARD_None = 0,
GDE_SMCARD_Lucky = 1,
GDE_SMCARD_Unlucky = 2,
GDE_SMCARD_CEO = 3,
}

public enum GDE_SMCardUseType:int
{
GDE_SMCardUseType_None = 0,
GDE_SMCardUseType_Use = 1,
GDE_SMCardUseType_Instance = 2,
GDE_SMCardUseType_Auto = 3,
}

/// <summary>
/// Uses hundreds grouping like GDE_SCSK_SkillType, but the groups differ: here the 400s are Protect
/// and DiscountAdmission and MovePlayer_ sits in the 500s. The same number means different members
/// across the two enums; for example, 500 is MovePlayer_Airplane here and BonusMoney there.
/// </summary>
public enum GDE_SMSK_SkillType:int
{
GDE_SMSK_None = 0,
GDE_SMSK_BlockBuff_SelfRandom = 100,
GDE_SMSK_BlockBuff_SelfAll = 101,
GDE_SMSK_PlayerBuff = 200,
GDE_SMSK_PlayerBuff_AllChoice = 201,
GDE_SMSK_DonateConcert = 300,
GDE_SMSK_ExchangeConcert = 301,
GDE_SMSK_MoveConcert = 302,
GDE_SMSK_Protect = 400,
GDE_SMSK_DiscountAdmission = 401,
GDE_SMSK_MovePlayer_Airplane = 500,
GDE_SMSK_MovePlayer_TaxBank = 501,
GDE_SMSK_MovePlayer_Tax = 502,
GDE_SMSK_MovePlayer_Minigame = 503,
GDE_SMSK_RollDice_Studio = 600,
GDE_SMSK_BonusMoney = 601,
GDE_SMSK_Teleport_Minigame = 602,
}

public enum GDE_SaleType:int
{
GDE_SS_NONE = 0,
GDE_SS_NEW = 1,
GDE_SS_HOT = 2,
GDE_SS_EVENT = 3,
GDE_SS_ONEPLUS = 4,
}

public enum GDE_SetBuffType:int
{
GDE_SBT_None = 0,
GDE_SBT_PayAdmissionDiscount = 1,
GDE_SBT_MinigameReward = 2,
GDE_SBT_HostDiscount = 3,
GDE_SBT_TakeoverDiscount = 4,
GDE_SBT_ResortExtraCharge = 5,
GDE_SBT_MonopolyIncrease = 6,
GDE_SBT_ChargeAdmissionIncrease = 7,
GDE_SBT_BonusPoly = 8,
GDE_SBT_BonusReward = 9,
GDE_SBT_TakeoverIncrease = 10,
GDE_SBT_DiceControl = 11,
GDE_SBT_BadSkillDefense = 12,
GDE_SBT_TakeoverDefense = 13,
GDE_SBT_IncentiveIncrease = 14,
GDE_SBT_LoanIncrease = 15,
GDE_SBT_AwardBonus = 16,
GDE_SBT_GlobalTVBonus = 17,
GDE_SBT_DoubleProbIncrease = 18,
GDE_SBT_ResortMonopolyBonus = 19,
}

/// <summary>
/// Basic to Legend are 1–5 and are the only members named like GDE_RewardType's pack members.
/// FreeGift through GoldBox continue from 6 to 16.
/// </summary>
public enum GDE_ShopGachaType:int
{
GDE_SGT_None = 0,
GDE_SGT_Basic = 1,
GDE_SGT_Big = 2,
GDE_SGT_Premium = 3,
GDE_SGT_Ace = 4,
GDE_SGT_Legend = 5,
GDE_SGT_FreeGift = 6,
GDE_SGT_WinGift = 7,
GDE_SGT_UniqueGradePack_1 = 8,
GDE_SGT_UniqueGradePack_2 = 9,
GDE_SGT_UniqueGradePack_3 = 10,
GDE_SGT_GroupPack_S = 11,
GDE_SGT_GroupPack_M = 12,
GDE_SGT_GroupPack_L = 13,
GDE_SGT_Poly_ItemBox = 14,
GDE_SGT_Poly_GoldBox = 15,
GDE_SGT_GoldBox = 16,
}

public enum GDE_ShopLimitType:int
{
GDE_SLT_None = 0,
GDE_SLT_Weekly = 1,
GDE_SLT_Monthly = 2,
GDE_SLT_Event = 3,
GDE_SLT_Account = 4,
}

public enum GDE_ShopMainCategoryType:int
{
GDE_MCT_None = 0,
GDE_MCT_Special = 1,
GDE_MCT_Money = 2,
GDE_MCT_RotationPack = 3,
}

/// <summary>
/// RotationPack is 1 here but 3 in GDE_ShopMainCategoryType.
/// </summary>
public enum GDE_ShopSubCategoryType:int
{
GDE_SCT_None = 0,
GDE_SCT_RotationPack = 1,
GDE_SCT_RandomStarCard = 2,
GDE_SCT_Gacha = 3,
GDE_SCT_Dia = 4,
GDE_SCT_Gold = 5,
GDE_SCT_Package = 6,
GDE_SCT_Special = 7,
GDE_SCT_LobbyEvent = 8,
}

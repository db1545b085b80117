/*
 * Static helpers that turn game data values into what the UI shows. They build localization keys
 * from enum values or upper-cased names and resolve them through Localization.Instance, pick
 * sprite names and load them through ResourceMgr, parse hex colors, format money and time strings,
 * and route prefab loads to a resource type by name prefix. Lookups that need records go through
 * singleton<GameDB>.instance, and owned-card and server-time queries go through the LobbyManager
 * global instance. Two static dictionaries are filled lazily on first use: the UI color table via
 * UIColorDefine.Load and the system-message key table via DefineAllSystemMsg. Unknown enum values
 * fall back, method by method, to an empty string, a placeholder text, a default color or a null
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using common;
using common.dto.web;
using common.net.msg.game;
using common.util;

using Facebook.Unity;

/// <summary>
/// Holds no instance state; every member is static. The only shared state is the two lazily filled
/// dictionaries, which are written without locking, so their first use should happen on one thread
/// such as Unity's main thread.
/// </summary>
public class UIUtility
{
	/// <summary>
	/// Cache of UI colors keyed by UIColorKey. It stays empty until GetUIDefineColor first runs and
	/// fills it through UIColorDefine.Load; an empty count is the only signal that triggers that
	/// load.
	/// </summary>
	protected static Dictionary<UIColorKey, Color> AllDefineColors = new Dictionary<UIColorKey, Color>();

	//==================================================================
	// Database, Data
	// 1. Game Database에서 Parsing하는 Methods
	// 2. Message Code에 따른 UIResources파일에서 읽는 Methods
	//==================================================================

	public static string GetAccount_Grade(GDE_UserGrade Grade)
	{
		// Placeholder returned for any grade not listed below, so a new GDE_UserGrade value shows
		// this text instead of failing.
		string LocalGrade = "-- Not Defined --";
		switch (Grade)
		{
			case GDE_UserGrade.GDE_UG_Manager:		LocalGrade = Localization.Instance.GetLocalizeStr(@"GDE_UG_Manager"); break;
			case GDE_UserGrade.GDE_UG_Fresher_CEO:		LocalGrade = Localization.Instance.GetLocalizeStr(@"GDE_UG_Fresher_CEO"); break;
			case GDE_UserGrade.GDE_UG_Elite_CEO:		LocalGrade = Localization.Instance.GetLocalizeStr(@"GDE_UG_Elite_CEO"); break;
			case GDE_UserGrade.GDE_UG_Mega_CEO:		LocalGrade = Localization.Instance.GetLocalizeStr(@"GDE_UG_Mega_CEO"); break;
			case GDE_UserGrade.GDE_UG_Worldwide_CEO:	LocalGrade = Localization.Instance.GetLocalizeStr(@"GDE_UG_Worldwide_CEO"); break;
			case GDE_UserGrade.GDE_UG_Legendary_CEO:	LocalGrade = Localization.Instance.GetLocalizeStr(@"GDE_UG_Legendary_CEO"); break;
		}
		return LocalGrade;
	}

	public static string GetOffice_Name(GDE_OfficeType OfficeType)
	{
		// Only the two office types below get a name; any other type returns an empty string, not
		// a placeholder text.
		string OfficeName = string.Empty;
		switch (OfficeType)
		{
			case GDE_OfficeType.GDE_OT_BasicOffice:		OfficeName = Localization.Instance.GetLocalizeStr(@"GDE_OT_BasicOffice");	break;
			case GDE_OfficeType.GDE_OT_EVSATIXOffice1:	OfficeName = Localization.Instance.GetLocalizeStr(@"GDE_OT_SHINEEOffice1"); break;
		}
		return OfficeName;
	}
	public static string GetTutorial_Chapter_LK(int Chapter)
	{
		// Only chapters 1 to 3 are mapped; 0, negative or higher chapter numbers return an empty
		// string.
		switch(Chapter)
		{
			case 1: return Localization.Instance.GetLocalizeStr(@"LOBBY_TUTORIAL_STAGE1");
			case 2: return Localization.Instance.GetLocalizeStr(@"LOBBY_TUTORIAL_STAGE2");
			case 3: return Localization.Instance.GetLocalizeStr(@"LOBBY_TUTORIAL_STAGE3");
		}
		return string.Empty;
	}
	public static string GetAccount_GradeIconPath(GDE_UserGrade UserGrade)
	{
        string result = "Out_Common_GradeStar";

		// The star tag table is indexed from grade value 2: value 2 maps to index 0 and value 4 to
		// index 2. Values 0 and 1 are clamped to index 0, so the three lowest values share the
		// first tag, which is appended to the fixed prefix.
		int idx = (int)UserGrade - 2;
		int grade = (idx < 0) ? 0 : idx;
		string grade_sprite_view = GameDefine.SPRITE_NAMES_TAG_USER_GRADE_STAR.GetByIndex(grade);
		result += grade_sprite_view;

		return result;
	}
	public static string GetPrice_CoinIcon_Lobby(GDE_PriceType PriceType)
	{
		// Returns the same sprite names as GetPriceType but falls back to a placeholder text
		// instead of an empty string, so the two are not interchangeable where callers test for
		// empty.
		switch (PriceType)
		{
			case GDE_PriceType.GDE_PT_Gold: return "Out_Common_Ico_Coin01";
			case GDE_PriceType.GDE_PT_RealCash: return "Out_Common_Ico_Cash01";
			case GDE_PriceType.GDE_PT_Poly: return "Out_Common_Ico_Poly01";
		}
		return "-- Not Defined --";
	}
	/// <summary>
	/// Maps a rock-paper-scissors round result to its round image sprite name; any other result
	/// gets the placeholder text.
	/// </summary>
	public static string GetMiniGame_Result_SP(common.logic.game.MiniGame_RockPaperScissor_Result Result)
	{
		switch (Result)
		{
			case common.logic.game.MiniGame_RockPaperScissor_Result.Win:		return "Ingame_Img_RoundWin01";
			case common.logic.game.MiniGame_RockPaperScissor_Result.Draw:		return "Ingame_Img_RoundDraw01";
			case common.logic.game.MiniGame_RockPaperScissor_Result.Lose:		return "Ingame_Img_RoundLose01";
		}
		return "-- Not Defined --";
	}
	public static string GetBlock_Name_LK(string Name)
	{
		// The key is BLOCKNAME_ plus the upper-cased name, so "park" looks up BLOCKNAME_PARK. A
		// null name throws at ToUpper, and ToUpper follows the current culture.
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"BLOCKNAME" + "_" + Name);
	}
	/// <summary>
	/// Team-neutral variant: returns the "_None" icon for each hall grade and an empty string for
	/// any other grade.
	/// </summary>
	public static string GetNationBlock_ConcertIcon_SP(GDE_ConcertHallGrade Grade)
	{
		switch (Grade)
		{
			case GDE_ConcertHallGrade.GDE_CHG_OnAir:	return "Ingame_Ico_Hall01_None";
			case GDE_ConcertHallGrade.GDE_CHG_Concert:	return "Ingame_Ico_Arena01_None";
			case GDE_ConcertHallGrade.GDE_CHG_SMnation:	return "Ingame_Ico_Dome01_None";
		}
		return string.Empty;
	}
	public static string GetNationBlock_ConcertIcon_SP(GDE_ConcertHallGrade Grade, GDE_TeamColor TeamColor)
	{
		string icon = string.Empty;
		switch (Grade)
		{
			case GDE_ConcertHallGrade.GDE_CHG_OnAir:	icon = "Ingame_Ico_Hall01";		break;
			case GDE_ConcertHallGrade.GDE_CHG_Concert:	icon = "Ingame_Ico_Arena01";	break;
			case GDE_ConcertHallGrade.GDE_CHG_SMnation:	icon = "Ingame_Ico_Dome01";		break;
		}
		// The team suffix is read at TeamColor minus one, so team value 1 takes index 0. The
		// suffix is appended even when Grade matched no case, which leaves the suffix alone as the
		// result.
		icon = icon + GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TeamColor - 1);
		return icon;
	}
	public static string GetPlayerBuff_Name(string Name)
	{
		// Player and block buffs share the SKILL_AFFECT_NAME_ key space, so the same name gives
		// the same text from either method.
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"SKILL_AFFECT_NAME" + "_" + Name);
	}
	public static string GetPlayerBuff_Desc(string Name, GDE_StarCardGrade StarCardGrade)
	{
		// The star card grade is forwarded with the SKILL_AFFECT_DESC_ key to
		// GetLocalizeStr_ReservedWord, which decides how the grade shapes the text.
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr_ReservedWord(@"SKILL_AFFECT_DESC" + "_" + Name, StarCardGrade);
	}
	public static string GetBlockBuff_Name(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"SKILL_AFFECT_NAME" + "_" + Name);
	}
	public static string GetBlockBuff_Desc(string Name, GDE_StarCardGrade StarCardGrade)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr_ReservedWord(@"SKILL_AFFECT_DESC" + "_" + Name, StarCardGrade);
	}
	public static string GetCharacter_Level_LK(byte Level)
	{
		// Appends the level number to the localized POPUP_LV text with no separator; level 7 gives
		// that text immediately followed by 7.
		return Localization.Instance.GetLocalizeStr("POPUP_LV") + MathUtil.ToInt32(Level).ToString();
	}
	public static string GetCharacter_Name_LK(string Name)
	{
		// Shares the NAME_ key space with GetStarCard_Name_LK and GetCharacterItem_Name, so
		// characters, star cards and items need distinct names to get distinct text.
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"NAME" + "_" + Name);
	}
	public static string GetCharacter_Ment_LK(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"CHARACTER_MENT" + "_" + Name);
	}
	public static string GetCharacter_Story(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"CHARACTER_STORY" + "_" + Name);
	}
	/// <summary>
	/// Character and dice option names use identical key tables, and both BonusAbilityName methods
	/// map GDE_AbilityType onto the same GDE_OPT_ keys, so changing one key means changing all four
	/// switches.
	/// </summary>
	public static string GetCharacter_OptionName(GDE_Option Option)
	{
		switch (Option)
		{
		    case GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT : return Localization.Instance.GetLocalizeStr("GDE_OPT_PAY_ADMISSION_DISCOUNT");
		    case GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT      : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAKEOVER_DISCOUNT");
		    case GDE_Option.GDE_OPT_MINIGAME_REWARDRATE    : return Localization.Instance.GetLocalizeStr("GDE_OPT_MINIGAME_REWARDRATE");
		    case GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE    : return Localization.Instance.GetLocalizeStr("GDE_OPT_RESORT_EXTRA_CHARGE");
            case GDE_Option.GDE_OPT_DICE_CONTROL           : return Localization.Instance.GetLocalizeStr("GDE_OPT_DICE_CONTROL");
		    case GDE_Option.GDE_OPT_BONUSGOLD              : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSGOLD");
		    case GDE_Option.GDE_OPT_BONUSREWARD            : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSREWARD");
            case GDE_Option.GDE_OPT_TAX_FREERATE           : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAX_FREERATE");
        }
		return "-- Not Defined --";

	}
	public static string GetCharacter_BonusAbilityName(GDE_AbilityType AbilityType)
	{
		switch (AbilityType)
		{
			case GDE_AbilityType.GDE_ABT_Pay_Admission_Discount : return Localization.Instance.GetLocalizeStr("GDE_OPT_PAY_ADMISSION_DISCOUNT");
		    case GDE_AbilityType.GDE_ABT_Takeover_Discount      : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAKEOVER_DISCOUNT");
		    case GDE_AbilityType.GDE_ABT_MiniGame_RewardRate    : return Localization.Instance.GetLocalizeStr("GDE_OPT_MINIGAME_REWARDRATE");
		    case GDE_AbilityType.GDE_ABT_Resort_Extra_Charge    : return Localization.Instance.GetLocalizeStr("GDE_OPT_RESORT_EXTRA_CHARGE");
            case GDE_AbilityType.GDE_ABT_Dice_Control           : return Localization.Instance.GetLocalizeStr("GDE_OPT_DICE_CONTROL");
		    case GDE_AbilityType.GDE_ABT_BonusGold              : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSGOLD");
		    case GDE_AbilityType.GDE_ABT_BonusReward            : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSREWARD");
            case GDE_AbilityType.GDE_ABT_Tax_FreeRate           : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAX_FREERATE");
        }
		return "-- Not Defined --";
	}

	public static string GetCharacter_OptionIcon(GDE_Option CharacterOption)
	{
		// Icon names here match GetDice_OptionIcon case for case; keep the two in step.
		switch (CharacterOption)
		{
			case GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT:	return "OPT_AdmissionDiscount";
			case GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT:		return "OPT_TakeoverDiscount";
			case GDE_Option.GDE_OPT_MINIGAME_REWARDRATE:	return "OPT_MinigameRewardrate";
			case GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE:	return "OPT_ResortExtraCharge";
			case GDE_Option.GDE_OPT_DICE_CONTROL:			return "OPT_DiceControl";
			case GDE_Option.GDE_OPT_BONUSGOLD:				return "OPT_BonusGold";
			case GDE_Option.GDE_OPT_BONUSREWARD:			return "OPT_BonusReward";
			case GDE_Option.GDE_OPT_TAX_FREERATE:			return "OPT_TaxFreeRate";
		}
		return "-- Not Defined --";
	}
	public static float GetCharacter_OptionPoint(GDE_Option CharacterOption, int CharacterLevel, int CharacterAbilityID)
	{
		// Looks up the ability record by ID, then feeds the chosen option's base and max values
		// with the level into GameFormula.Calculator_OptionValue_Character.
		GDS_ClientDefine.GDS_CharacterAbility sAbility = singleton<GameDB>.instance.FindCharacterAbility(CharacterAbilityID);
		if (sAbility != null)
		{
			switch (CharacterOption)
			{
				case GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT:	return common.logic.game.GameFormula.Calculator_OptionValue_Character(sAbility.PayAdmission_Discount_Base, sAbility.PayAdmission_Discount_Max, CharacterLevel);
				case GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT:		return common.logic.game.GameFormula.Calculator_OptionValue_Character(sAbility.TakeOver_Discount_Base, sAbility.TakeOver_Discount_Max, CharacterLevel);
				case GDE_Option.GDE_OPT_MINIGAME_REWARDRATE:	return common.logic.game.GameFormula.Calculator_OptionValue_Character(sAbility.MiniGame_RewardRate_Base, sAbility.MiniGame_RewardRate_Max, CharacterLevel);
				case GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE:	return common.logic.game.GameFormula.Calculator_OptionValue_Character(sAbility.Resort_Extra_Charge_Base, sAbility.Resort_Extra_Charge_Max, CharacterLevel);
				case GDE_Option.GDE_OPT_DICE_CONTROL:			return common.logic.game.GameFormula.Calculator_OptionValue_Character(sAbility.DiceControl_Base, sAbility.DiceControl_Max, CharacterLevel);
				case GDE_Option.GDE_OPT_BONUSGOLD:				return common.logic.game.GameFormula.Calculator_OptionValue_Character(sAbility.BonusGold_Base, sAbility.BonusGold_Max, CharacterLevel);
			}
		}
		// Reached when the record is missing and also for BONUSREWARD, TAX_FREERATE and any other
		// option without a case above.
		return 0.0f;
	}
	public static string GetDice_Level(byte level)
	{
		return Localization.Instance.GetLocalizeStr("POPUP_LV") + MathUtil.ToInt32(level).ToString();
	}
	public static string GetDice_Name(string name)
	{
		// The key is DICE_NAME_ plus the upper-cased name; a null name throws at ToUpper.
		name = name.ToUpper();
		return Localization.Instance.GetLocalizeStr("DICE_NAME" + "_" + name);
	}

	public static string GetDice_Ment(string name)
	{
		name = name.ToUpper();
		return Localization.Instance.GetLocalizeStr("DICE_MENT" + "_" + name);
	}

	public static string GetDice_OptionName(GDE_Option option)
	{
		switch(option)
		{
		    case GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT : return Localization.Instance.GetLocalizeStr("GDE_OPT_PAY_ADMISSION_DISCOUNT");
		    case GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT      : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAKEOVER_DISCOUNT");
		    case GDE_Option.GDE_OPT_MINIGAME_REWARDRATE    : return Localization.Instance.GetLocalizeStr("GDE_OPT_MINIGAME_REWARDRATE");
		    case GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE    : return Localization.Instance.GetLocalizeStr("GDE_OPT_RESORT_EXTRA_CHARGE");
            case GDE_Option.GDE_OPT_DICE_CONTROL           : return Localization.Instance.GetLocalizeStr("GDE_OPT_DICE_CONTROL");
		    case GDE_Option.GDE_OPT_BONUSGOLD              : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSGOLD");
		    case GDE_Option.GDE_OPT_BONUSREWARD            : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSREWARD");
            case GDE_Option.GDE_OPT_TAX_FREERATE           : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAX_FREERATE");
        }
		return "-- Not Defined --";
	}

	public static string GetDice_BonusAbilityName(GDE_AbilityType AbilityType)
	{
		switch(AbilityType)
		{
			case GDE_AbilityType.GDE_ABT_Pay_Admission_Discount : return Localization.Instance.GetLocalizeStr("GDE_OPT_PAY_ADMISSION_DISCOUNT");
		    case GDE_AbilityType.GDE_ABT_Takeover_Discount      : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAKEOVER_DISCOUNT");
		    case GDE_AbilityType.GDE_ABT_MiniGame_RewardRate    : return Localization.Instance.GetLocalizeStr("GDE_OPT_MINIGAME_REWARDRATE");
		    case GDE_AbilityType.GDE_ABT_Resort_Extra_Charge    : return Localization.Instance.GetLocalizeStr("GDE_OPT_RESORT_EXTRA_CHARGE");
            case GDE_AbilityType.GDE_ABT_Dice_Control           : return Localization.Instance.GetLocalizeStr("GDE_OPT_DICE_CONTROL");
		    case GDE_AbilityType.GDE_ABT_BonusGold              : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSGOLD");
		    case GDE_AbilityType.GDE_ABT_BonusReward            : return Localization.Instance.GetLocalizeStr("GDE_OPT_BONUSREWARD");
            case GDE_AbilityType.GDE_ABT_Tax_FreeRate           : return Localization.Instance.GetLocalizeStr("GDE_OPT_TAX_FREERATE");
		}
		return "-- Not Defined --";
	}

	public static string GetDice_OptionIcon(GDE_Option DiceOption)
	{
		switch(DiceOption)
		{
			case GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT:	return "OPT_AdmissionDiscount";
			case GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT:		return "OPT_TakeoverDiscount";
			case GDE_Option.GDE_OPT_MINIGAME_REWARDRATE:	return "OPT_MinigameRewardrate";
			case GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE:	return "OPT_ResortExtraCharge";
			case GDE_Option.GDE_OPT_DICE_CONTROL:			return "OPT_DiceControl";
			case GDE_Option.GDE_OPT_BONUSGOLD:				return "OPT_BonusGold";
			case GDE_Option.GDE_OPT_BONUSREWARD:			return "OPT_BonusReward";
			case GDE_Option.GDE_OPT_TAX_FREERATE:			return "OPT_TaxFreeRate";
		}
		return "-- Not Defined --";
	}

	public static float GetDice_OptionPoint(int baseValue, int inclusiveValue, int level)
	{
		// Thin pass-through to GameFormula.Calculator_OptionValue_Dice; unlike the character
		// version, it takes the base and inclusive values directly instead of looking up a record.
		return common.logic.game.GameFormula.Calculator_OptionValue_Dice(baseValue, inclusiveValue, level);
	}
	
	public static string GetItem_Name_LK(string name)
	{
		name = name.ToUpper();
		return Localization.Instance.GetLocalizeStr("ITEM_NAME" + "_" + name);
	}

	public static string GetItem_Desc_LK(string name)
	{
		name = name.ToUpper();
		// Item descriptions always pass grade C to GetLocalizeStr_ReservedWord, whatever the
		// item's own grade is.
		return Localization.Instance.GetLocalizeStr_ReservedWord("ITEM_DESC" + "_" + name, GDE_StarCardGrade.GDE_SCG_C);
	}

	public static string GetItem_Ment_LK(string name)
	{
		name = name.ToUpper();
		return Localization.Instance.GetLocalizeStr("ITEM_MENT" + "_" + name);
	}

	public static string GetItem_GRADE_LK(GDE_ItemGrade grade)
	{
		// Returns the bare letter for the four item grades and an empty string for any other
		// value.
		switch(grade)
		{
			case GDE_ItemGrade.GDE_CIG_C: return "C";
			case GDE_ItemGrade.GDE_CIG_B: return "B";
			case GDE_ItemGrade.GDE_CIG_A: return "A";
			case GDE_ItemGrade.GDE_CIG_S: return "S";
		}
		return string.Empty;
	}
	
	public static string GetItem_Guid_SP(GDE_ItemGrade grade)
	{
		switch (grade)
		{
			case GDE_ItemGrade.GDE_CIG_C: return "Img_Chr_ItemSlotGuid01_C";
			case GDE_ItemGrade.GDE_CIG_B: return "Img_Chr_ItemSlotGuid01_B";
			case GDE_ItemGrade.GDE_CIG_A: return "Img_Chr_ItemSlotGuid01_A";
			case GDE_ItemGrade.GDE_CIG_S: return "Img_Chr_ItemSlotGuid01_S";
		}
		return string.Empty;
	}

	public static string GetMission_Name_LK(string name, params string[] _params)
	{
		name = name.ToUpper();
		// No underscore is inserted here, unlike the other name helpers: "daily" gives the key
		// MISSION_NAMEDAILY. Extra params are forwarded to GetLocalizeStr.
		return Localization.Instance.GetLocalizeStr("MISSION_NAME" + name, _params);
	}

	// 이벤트 미션
	public static string GetEventMission_Name_LK(GDE_MissionType missionType, GDE_Mission_Stat missionStat)
	{
		// Only the 100-win event mission paired with the game-win stat yields text. The same pair
		// gates the Sour, Dest and RewardComplete methods below; any other pair returns an empty
		// string.
		switch(missionType)
		{
			case GDE_MissionType.GDE_MST_Event_GameWin_100 :
			{
				if(missionStat == GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN)			return Localization.Instance.GetLocalizeStr("POPUP_EVENT_SPECIALEVENT_100WIN");
			}
			break;
		}
		return string.Empty;
	}

	public static string GetEventMission_Sour_LK(GDE_MissionType missionType, GDE_Mission_Stat missionStat)
	{
		switch(missionType)
		{
			case GDE_MissionType.GDE_MST_Event_GameWin_100 :
			{
				if(missionStat == GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN)			return Localization.Instance.GetLocalizeStr("POPUP_EVENT_SPECIALEVENT_100WIN_DESC1");
			}
			break;
		}
		return string.Empty;
	}

	public static string GetEventMission_Dest_LK(GDE_MissionType missionType, GDE_Mission_Stat missionStat)
	{
		switch(missionType)
		{
			case GDE_MissionType.GDE_MST_Event_GameWin_100 :
			{
				if(missionStat == GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN)			return Localization.Instance.GetLocalizeStr("POPUP_EVENT_SPECIALEVENT_100WIN_DESC2");
			}
			break;
		}
		return string.Empty;
	}

	public static string GetEventMission_RewardComplete_LK(GDE_MissionType missionType, GDE_Mission_Stat missionStat)
	{
		switch(missionType)
		{
			case GDE_MissionType.GDE_MST_Event_GameWin_100 :
			{
				if(missionStat == GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN)			return Localization.Instance.GetLocalizeStr("MAIL_DESC_SPECIALEVENT_100WIN");
			}
			break;
		}
		return string.Empty;
	}

	public static string GetEventMission_Icon_SP(GDE_Mission_Stat missionStat)
	{
		// Keyed on the stat alone, unlike the event mission text helpers, which also check the
		// mission type.
		switch(missionStat)
		{
			case GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN :			return "Out_Common_Ico_RandomRCardPack01";
		}
		return string.Empty;
	}

	public static string GetProduct_Name_LK(string name, params string[] _params)
	{
		name = name.ToUpper();
		// The key is GOODS_NAME_ plus the upper-cased name, and the params are forwarded to
		// GetLocalizeStr.
		return Localization.Instance.GetLocalizeStr("GOODS_NAME" + "_" + name, _params);
	}

	public static string GetProduct_RandomCardStack_LK(GDE_ShopGachaType GachaType)
	{
		// Only the Basic, Premium and Ace gacha types have a description; other types return an
		// empty string.
		switch(GachaType)
		{
			case GDE_ShopGachaType.GDE_SGT_Basic: return Localization.Instance.GetLocalizeStr("LOBBY_GDE_SGT_Basic_DESC");
			case GDE_ShopGachaType.GDE_SGT_Premium: return Localization.Instance.GetLocalizeStr("LOBBY_GDE_SGT_Premium_DESC");
			case GDE_ShopGachaType.GDE_SGT_Ace: return Localization.Instance.GetLocalizeStr("LOBBY_GDE_SGT_Ace_DESC");
		}
		return string.Empty;
	}

	public static string GetEventProduct_Name_LK(int productID)
	{
		// The same four product IDs appear in the Sour, Dest, PurchaseComplete and Icon methods. A
		// product added to one switch but not the others gets an empty string from the rest.
		switch(productID)
		{
			case 51001 : return Localization.Instance.GetLocalizeStr("GOODS_NAME_DAILYDIA");
			case 30011 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_RCARDPACK");
			case 52001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_GOLDBUFF");
			case 51002 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_EXPBUFF");
		}
		return string.Empty;
	}

	public static string GetEventProduct_Sour_LK(int productID)
	{
		switch(productID)
		{
			case 51001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_DAILYDIA_DESC1");
			case 30011 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_RCARDPACK_DESC1");
			case 52001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_GOLDBUFF_DESC1");
			case 51002 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_EXPBUFF_DESC1");
		}
		return string.Empty;
	}

	public static string GetEventProduct_Dest_LK(int productID)
	{
		switch(productID)
		{
			case 51001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_DAILYDIA_DESC2");
			case 30011 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_RCARDPACK_DESC2");
			case 52001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_GOLDBUFF_DESC2");
			case 51002 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_EXPBUFF_DESC2");
		}
		return string.Empty;
	}

	public static string GetEventProduct_PurchaseComplete_LK(int productID)
	{
		switch(productID)
		{
			case 51001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_DAILYDIA_BUY");
			case 30011 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_RCARDPACK_BUY");
			case 52001 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_GOLDBUFF_BUY");
			case 51002 : return Localization.Instance.GetLocalizeStr("GOODS_LOBBYEVENT_EXPBUFF_BUY");
		}
		return string.Empty;
	}

	public static string GetProduct_CardPack_IconName(int _shop_id)
	{
		// Reads the shop record from the lobby's LobbyStatus and returns its Icon field. An
		// unknown shop ID gives an empty string, which LoadSprite_CardPack passes on unchanged as
		// the sprite name.
		GDS_ClientDefine.GDS_Shop info = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(_shop_id);
		if(info != null)
		{
			return info.Icon;
		}

		return string.Empty;
	}

	public static string GetProduct_RandomCardTitleBar_SP(GDE_ShopGachaType GachaType)
	{
		// Title bar sprite per gacha type; types other than Basic, Premium and Ace return an empty
		// string.
		switch (GachaType)
		{
			case GDE_ShopGachaType.GDE_SGT_Basic:		return "Outgame_Img_SlotTitleBar01";
			case GDE_ShopGachaType.GDE_SGT_Premium:	return "Outgame_Img_SlotTitleBar02";
			case GDE_ShopGachaType.GDE_SGT_Ace:		return "Outgame_Img_SlotTitleBar03";
		}
		return string.Empty;
	}
	public static string GetEventProduct_Icon_SP(int productID)
	{
		switch(productID)
		{
			case 51001 : return "Out_Common_Ico_GoodsPack01";	// 생명의 다이아
			case 30011 : return "Out_Common_Ico_GoodsPack02";	// 랜덤 카드팩
			case 52001 : return "Out_Common_Ico_GoldPack01";	// 금화 버프
			case 51002 : return "Out_Common_Ico_GoodsPack03";	// 경험치 버프
		}
		return string.Empty;
	}
	
	public static Color GetProduct_StackColor(GDE_ShopSubCategoryType SSC_Type)
	{
		// Dia and Gold parse their hex colors through HexToColor on every call: "00E9FF" becomes
		// red 0, green 233/255 and blue 1. Any other sub-category is white.
		switch( SSC_Type )
		{
			case GDE_ShopSubCategoryType.GDE_SCT_Dia : return UIUtility.HexToColor("00E9FF");
			case GDE_ShopSubCategoryType.GDE_SCT_Gold : return UIUtility.HexToColor("FEFF00");
		}
		return Color.white;
	}
	
	//!@ For Set Card
	public static string GetSMCard_Name_LK(string Name)
	{
		// SM card names use the SMSKILL_NAME_ key space, the same one
		// GetSystemMessage_SMSkillFailed_Title reads for its argument.
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"SMSKILL_NAME" + "_" + Name);
	}

	public static string GetSMCard_Desc_LK(string Name)
	{
		Name = Name.ToUpper();
		// SM card descriptions, like item and set effect descriptions, pass a fixed grade C to
		// GetLocalizeStr_ReservedWord.
		return Localization.Instance.GetLocalizeStr_ReservedWord(@"SMSKILL_DESC" + "_" + Name, GDE_StarCardGrade.GDE_SCG_C);
	}

	public static string GetSMCard_Trigger_LK(GDE_SMCardUseType UseType)
	{
		// Keys equal the enum member names; use types other than the three listed return an empty
		// string.
		switch (UseType)
		{
			case GDE_SMCardUseType.GDE_SMCardUseType_Instance	: return Localization.Instance.GetLocalizeStr(@"GDE_SMCardUseType_Instance");
			case GDE_SMCardUseType.GDE_SMCardUseType_Use		: return Localization.Instance.GetLocalizeStr(@"GDE_SMCardUseType_Use");
			case GDE_SMCardUseType.GDE_SMCardUseType_Auto		: return Localization.Instance.GetLocalizeStr(@"GDE_SMCardUseType_Auto");
		}
		return string.Empty;
	}

	public static string GetSMCard_Frame_SP(GDE_SMCardType type)
	{
		// Frame sprite per SM card type; unlisted types return an empty string.
		switch(type)
		{
			case GDE_SMCardType.GDE_SMCARD_CEO		: return "SMCard_Frame_CEO";
			case GDE_SMCardType.GDE_SMCARD_Lucky	: return "SMCard_Frame_Lucky";
			case GDE_SMCardType.GDE_SMCARD_Unlucky : return "SMCard_Frame_Unlucky";
		}
		return string.Empty;
	}

	public static string GetSetEffect_Name_LK(string Name)
	{
		Name = Name.ToUpper();
		// Set effects use three parallel key spaces, SETBUFF_NAME_, SETBUFF_DESC_ and
		// SETBUFF_CONDITION_, each followed by the upper-cased name.
		return Localization.Instance.GetLocalizeStr(@"SETBUFF_NAME" + "_" + Name);
	}

	public static string GetSetEffect_Desc_LK(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr_ReservedWord(@"SETBUFF_DESC" + "_" + Name, GDE_StarCardGrade.GDE_SCG_C);
	}

	public static string GetSetEffect_Condition_LK(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"SETBUFF_CONDITION" + "_" + Name);
	}

	//!@ For StarCard
	public static string GetStarCard_Name_LK(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"NAME" + "_" + Name);
	}

	public static string GetStarCard_Title_LK(string Name)
	{
		Name = Name.ToUpper();
		// Builds TITLE_ plus the upper-cased name. GetStarCardTitle_StarCardID instead uses the
		// record's Title field exactly as stored.
		string title = Localization.Instance.GetLocalizeStr(@"TITLE" + "_" + Name);
		// A localized result beginning with '#' is treated as no title, so the card shows an empty
		// title instead of that text.
		if (title.StartsWith("#"))
		{
			return string.Empty;
		}

		return title;
	}

	public static string GetStarCard_Group(GDE_StarGroup StarCardGroup)
	{
		// Each group's key equals its enum member name; unlisted groups return an empty string.
		switch (StarCardGroup)
		{
			case GDE_StarGroup.GDE_SG_Exo				: return Localization.Instance.GetLocalizeStr(@"GDE_SG_Exo");
			case GDE_StarGroup.GDE_SG_GirlsGeneration	: return Localization.Instance.GetLocalizeStr(@"GDE_SG_GirlsGeneration");
			case GDE_StarGroup.GDE_SG_SuperJunior		: return Localization.Instance.GetLocalizeStr(@"GDE_SG_SuperJunior");
			case GDE_StarGroup.GDE_SG_Shinee			: return Localization.Instance.GetLocalizeStr(@"GDE_SG_Shinee");
			case GDE_StarGroup.GDE_SG_FX				: return Localization.Instance.GetLocalizeStr(@"GDE_SG_FX");
			case GDE_StarGroup.GDE_SG_RedVelvet		: return Localization.Instance.GetLocalizeStr(@"GDE_SG_RedVelvet");
			case GDE_StarGroup.GDE_SG_NCT				: return Localization.Instance.GetLocalizeStr(@"GDE_SG_NCT");
		}
		return string.Empty;
	}

	public static string GetStarCard_Grade_LK(GDE_StarCardGrade StarCardGrade)
	{
		// Keys equal the enum member names. Any grade outside the seven listed, None included,
		// gets the placeholder text.
		switch (StarCardGrade)
		{
			case GDE_StarCardGrade.GDE_SCG_S	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_S");
			case GDE_StarCardGrade.GDE_SCG_AP	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_AP");
			case GDE_StarCardGrade.GDE_SCG_A	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_A");
			case GDE_StarCardGrade.GDE_SCG_BP	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_BP");
			case GDE_StarCardGrade.GDE_SCG_B	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_B");
			case GDE_StarCardGrade.GDE_SCG_CP	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_CP");
			case GDE_StarCardGrade.GDE_SCG_C	: return Localization.Instance.GetLocalizeStr(@"GDE_SCG_C");
		}
		return "-- Not Defined --";
	}

	public static string GetStarCard_OptionName(GDE_StarCardOption StarCardOption)
	{
		// Keys equal the enum member names; unlisted options get the placeholder text.
		switch (StarCardOption)
		{
			case GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT			:	return Localization.Instance.GetLocalizeStr(@"GDE_SCO_HOST_DISCOUNT");
			case GDE_StarCardOption.GDE_SCO_DISPOSAL_EXTRA_CHARGE	:	return Localization.Instance.GetLocalizeStr(@"GDE_SCO_DISPOSAL_EXTRA_CHARGE");
			case GDE_StarCardOption.GDE_SCO_CHARGE_ADMISSION_INCREASE :	return Localization.Instance.GetLocalizeStr(@"GDE_SCO_CHARGE_ADMISSION_INCREASE");
			case GDE_StarCardOption.GDE_SCO_MONOPOLY_INCREASE		:	return Localization.Instance.GetLocalizeStr(@"GDE_SCO_MONOPOLY_INCREASE");
			case GDE_StarCardOption.GDE_SCO_TAX_DISCOUNT			:	return Localization.Instance.GetLocalizeStr(@"GDE_SCO_TAX_DISCOUNT");
		}
		return "-- Not Defined --";
	}

	public static string GetStarCard_SkillName_LK(string SkillName)
	{
		SkillName = SkillName.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"STARSKILL_NAME" + "_" + SkillName);
	}

	public static string GetStarCard_SkillDesc_LK(string SkillDesc, GDE_StarCardGrade StarCardGrade)
	{
		// The passed string is upper-cased and appended to STARSKILL_DESC_, and the grade is
		// forwarded with that key to GetLocalizeStr_ReservedWord.
		SkillDesc = SkillDesc.ToUpper();
		return Localization.Instance.GetLocalizeStr_ReservedWord(@"STARSKILL_DESC" + "_" + SkillDesc, StarCardGrade);
	}

	public static string GetStarCard_SkillTrigger_LK(GDE_SCSK_TriggerType TriggerType)
	{
		// Keys equal the enum member names; unlisted triggers get the placeholder text.
		switch (TriggerType)
		{
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Self	:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Arrival_Self");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Friendly:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Arrival_Friendly");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Enemy	:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Arrival_Enemy");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Pass_Self		:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Pass_Self");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Pass_Enemy	:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Pass_Enemy");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_TakeOver		:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_TakeOver");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Host			:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Host");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Passive		:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Passive");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Active		:	return Localization.Instance.GetLocalizeStr(@"GDE_SCSK_TRIGGER_Active");
		}
		return "-- Not Defined --";
	}

	public static string GetStarCard_BirthDay(string Name)
	{
		// Birthday, debut day and debut title each use their own prefix followed by the
		// upper-cased name.
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"BIRTHDAY" + "_" + Name);
	}

	public static string GetStarCard_DebutDay(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"DEBUTDAY" + "_" + Name);
	}

	public static string GetStarCard_DebutTitle(string Name)
	{
		Name = Name.ToUpper();
		return Localization.Instance.GetLocalizeStr(@"DEBUTTITLE" + "_" + Name);
	}

	public static string GetStarCard_LargeFrame_SP(GDE_StarCardType StarCardType, GDE_StarCardGrade StarCardGrade)
	{
		const string StarCardFrame = "StarCard_Frame";
		// The frame table starts at index 0 while grade values start at 1, hence the minus one:
		// grade value 3 reads index 2.
		string Suffix = GameDefine.SPRITE_NAMES_TAG_STARCARD_FRAME.GetByIndex((int)StarCardGrade - 1);	// 배열이 0부터 시작.
		// A black card replaces the grade suffix with "_R", giving StarCard_Frame_R whatever its
		// grade.
		if(StarCardType == GDE_StarCardType.GDE_SCT_BlackCard)
			Suffix = "_R";

		return (StarCardFrame + Suffix);
	}

	public static string GetStarCard_SmallFrame_SP(GDE_StarCardType StarCardType, GDE_StarCardGrade StarCardGrade)
	{
		// Black cards return StarCardFrame_R before the grade is examined. Grade None and any
		// unlisted grade yield an empty string.
		if(StarCardType == GDE_StarCardType.GDE_SCT_BlackCard)
			return "StarCardFrame_R";

		string Frame = string.Empty;
		switch(StarCardGrade)
		{
			case GDE_StarCardGrade.GDE_SCG_S	: Frame = "StarCardFrame_S"; break;
			case GDE_StarCardGrade.GDE_SCG_A	: Frame = "StarCardFrame_A"; break;
			case GDE_StarCardGrade.GDE_SCG_AP	: Frame = "StarCardFrame_AP"; break;
			case GDE_StarCardGrade.GDE_SCG_B	: Frame = "StarCardFrame_B"; break;
			case GDE_StarCardGrade.GDE_SCG_BP	: Frame = "StarCardFrame_BP"; break;
			case GDE_StarCardGrade.GDE_SCG_C	: Frame = "StarCardFrame_C"; break;
			case GDE_StarCardGrade.GDE_SCG_CP	: Frame = "StarCardFrame_CP"; break;
			case GDE_StarCardGrade.GDE_SCG_None	: Frame = string.Empty; break;
			default:													break;
		}
		return Frame;
	}

	public static string GetStarCard_OptionIcon(GDE_StarCardOption StarCardOption)
	{
		// Icon name per star card option; unlisted options get the placeholder text.
		switch (StarCardOption)
		{
			case GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT			: return "SCO_HostDiscount";
			case GDE_StarCardOption.GDE_SCO_DISPOSAL_EXTRA_CHARGE	: return "SCO_ExtraCharge";
			case GDE_StarCardOption.GDE_SCO_CHARGE_ADMISSION_INCREASE : return "SCO_AdmissionIncrease";
			case GDE_StarCardOption.GDE_SCO_MONOPOLY_INCREASE		: return "SCO_MonopolyIncrease";
			case GDE_StarCardOption.GDE_SCO_TAX_DISCOUNT			: return "SCO_TaxDiscount";
		}
		return "-- Not Defined --";
	}
	public static float GetStarCard_OptionPoint(GDE_StarCardOption StarCardOption, GDE_StarCardGrade StarCardGrade, int StarCardAbilityID)
	{
		// A grade that cannot be upgraded is valued as grade S, so the formula always receives one
		// of the real grades.
		if (StarCardGrade == GDE_StarCardGrade.GDE_SCG_CANT_UPGRADE)
			StarCardGrade = GDE_StarCardGrade.GDE_SCG_S;

		GDS_ClientDefine.GDS_StarCardAbility sAbility = singleton<GameDB>.instance.FindStarCardAbility(StarCardAbilityID);
		// A missing ability record is logged and yields 0 rather than throwing; unlisted options
		// also yield 0.
		if (sAbility == null)
		{
			log.error("GetStarCard_OptionPoint() Error : Invalid StarCardAbilityID{0}", StarCardAbilityID);
			return 0;
		}

		switch (StarCardOption)
		{
			case GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT			: return common.logic.game.GameFormula.Calculator_OptionValue_Starcard(sAbility.Host_Discount_Base, sAbility.Host_Discount_Max, StarCardGrade);
			case GDE_StarCardOption.GDE_SCO_DISPOSAL_EXTRA_CHARGE	: return common.logic.game.GameFormula.Calculator_OptionValue_Starcard(sAbility.Disposal_ExtraCharge_Base, sAbility.Disposal_ExtraCharge_Max, StarCardGrade);
			case GDE_StarCardOption.GDE_SCO_CHARGE_ADMISSION_INCREASE : return common.logic.game.GameFormula.Calculator_OptionValue_Starcard(sAbility.ChargeAdmission_Increase_Base, sAbility.ChargeAdmission_Increase_Max, StarCardGrade);
			case GDE_StarCardOption.GDE_SCO_MONOPOLY_INCREASE		: return common.logic.game.GameFormula.Calculator_OptionValue_Starcard(sAbility.Monopoly_Increase_Base, sAbility.Monopoly_Increase_Max, StarCardGrade);
			case GDE_StarCardOption.GDE_SCO_TAX_DISCOUNT			: return common.logic.game.GameFormula.Calculator_OptionValue_Starcard(sAbility.Tax_Discount_Base, sAbility.Tax_Discount_Max, StarCardGrade);
		}
		return 0;
	}

	public static int GetStarCardUpgredCount(int _card_id)
	{
		// Returns the evolution stack count for an S-grade regular star card. Otherwise it returns
		// the UpgradeStack value of the upgrade row for the card's upgrade ID and current grade,
		// and 0 when the card or that row is not in GameDB.
		LobbyManager Lobby = AbstractGlobalInstance<LobbyManager>.Get();
		STARCARD StarCardInfo = Lobby.LobbyStatus.FindStarCardFromStarCardID(_card_id);
		// A card the player does not own is treated as grade C. That also keeps the S-grade branch
		// below from dereferencing a null StarCardInfo.
		GDE_StarCardGrade StarCardGrade = (StarCardInfo == null) ? GDE_StarCardGrade.GDE_SCG_C : (GDE_StarCardGrade)StarCardInfo.GRADE;

		GDS_ClientDefine.GDS_StarCard sStarCard = singleton<GameDB>.instance.FindStarCard(_card_id);

		if(sStarCard != null)
		{
			if(StarCardGrade == GDE_StarCardGrade.GDE_SCG_S && sStarCard.CardType == GDE_StarCardType.GDE_SCT_StarCard)
			{
				return Lobby.LobbyStatus.GetStarCardEvolutionStackCount(StarCardInfo.STARCARD_UID);
			}

			GDS_ClientDefine.GDS_StarCardUpgrade sStarCardUpgrade = singleton<GameDB>.instance.FindStarCardUpgrade(sStarCard.UpgradeID, StarCardGrade);

			if(sStarCardUpgrade != null)
			{
				return sStarCardUpgrade.UpgradeStack;
			}
		}

		return 0;
	}

	public static Color GetStarCard_TriggerType_UIColor(GDE_SCSK_TriggerType TriggerType)
	{
		// Arrival and pass by self share one color. Arrival_Friendly, Active and any other trigger
		// fall back to black.
		switch (TriggerType)
		{
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Self		: return HexToColor("A5D3F1");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Pass_Self			: return HexToColor("A5D3F1");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Arrival_Enemy		: return HexToColor("FB9C9C");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Pass_Enemy		: return HexToColor("FCD65B");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_TakeOver			: return HexToColor("92C893");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Host				: return HexToColor("D6D6D6");
			case GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Passive			: return HexToColor("747474");
		}
		return Color.black;
	}
	
	public static string GetCharacterItem_Name(string _in_name)
	{
		// Same NAME_ key space as characters and star cards.
		_in_name = _in_name.ToUpper();
		return Localization.Instance.GetLocalizeStr("NAME" + "_" + _in_name);
	}
	
	public static string GetOwnedStarCardAndUpgradeCount(int _card_id)
	{
		// Formats the owned stack over the upgrade count: 3 owned with an upgrade count of 5 gives
		// "3 / 5".
		int own = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedStarCardStack(_card_id);
		int upgrade = GetStarCardUpgredCount(_card_id);
		return own.ToString() + " / " + upgrade.ToString();
	}
	//!@ For Gameplay
	public static string Util_MakeMoneyMessage(common.logic.game.WhatMoney why, long Much)
	{
		// The amount is converted with plain ToString, without grouping, and passed as the single
		// argument to the reason's key. START_MONEY and unlisted reasons return an empty string,
		// and concert and resort admissions share MONEY_ADMISSION.
		string result = Much.ToString();
		switch (why)
		{
			case common.logic.game.WhatMoney.START_MONEY				: break;

			case common.logic.game.WhatMoney.BONUS					: return Localization.Instance.GetLocalizeStr("MONEY_BONUS", result);

			case common.logic.game.WhatMoney.TAX					: return Localization.Instance.GetLocalizeStr("MONEY_TAX", result);

			case common.logic.game.WhatMoney.ADMISSION_CONCERT				:
			case common.logic.game.WhatMoney.ADMISSION_RESORT				: return Localization.Instance.GetLocalizeStr("MONEY_ADMISSION", result);

			case common.logic.game.WhatMoney.ESCAPE					: return Localization.Instance.GetLocalizeStr("MONEY_ESCAPE", result);

            case common.logic.game.WhatMoney.HOST_CONCERTHALL   : return Localization.Instance.GetLocalizeStr("MONEY_CONCERT_RENT", result);

            case common.logic.game.WhatMoney.UPGRADE_CONCERTHALL     : return Localization.Instance.GetLocalizeStr("MONEY_CONCERT_UPGRADE", result);

            case common.logic.game.WhatMoney.TAKEOVER_CONCERTHALL        : return Localization.Instance.GetLocalizeStr("MONEY_CONCERT_TAKEOVER", result);

			case common.logic.game.WhatMoney.BUILD_RESORT				: return Localization.Instance.GetLocalizeStr("MONEY_VACATION_BUILD", result);

			case common.logic.game.WhatMoney.MINIGAME_BONUS				: return Localization.Instance.GetLocalizeStr("MONEY_MINIGAME_BONUS", result);
		}
		return string.Empty;
	}
	//미리 표시하고 반드시 확인을 받아야 하는 상황
	public static bool Util_CheckMoney_Simple(long _money)
	{
		// The threshold is strictly greater than one hundred million: 100,000,000 returns false
		// and 100,000,001 returns true.
		if (100000000 < _money)
			return true;

		return false;
	}

	public static string Util_MakeMoneyString(long Much, int NumberFontSize, int UnitFontSize, Color32 NumberColor, Color32 UnitColor)
	{
		// Splits the amount into units of 10^12, 10^8 and 10^4 plus a remainder, subtracting each
		// unit before the next: 1,234,567,890,123 gives 1, 2345, 6789 and 123.
		int Krw		= (int)(Much / 1000000000000);	Much	-= Krw * 1000000000000;
		int Poe		= (int)(Much / 100000000);		Much	-= Poe * 100000000L;
		int Manwon	= (int)(Much / 10000);			Much	-= Manwon * 10000;
		int Won		= MathUtil.ToInt32(Much);

		string Money = string.Empty;
		// Colors become #RRGGBB hex strings for the rich-text color tags; the alpha of each
		// Color32 is dropped.
		string NumberColorHex	= "#" + NumberColor.r.ToString("X2") + NumberColor.g.ToString("X2") + NumberColor.b.ToString("X2");
		string UnitColorHex		= "#" + UnitColor.r.ToString("X2")   + UnitColor.g.ToString("X2")   + UnitColor.b.ToString("X2");


		// Each nonzero large unit adds its number in the number size and color, then its unit
		// character (trillion, hundred million, ten thousand) in the unit size and color. Zero
		// units are skipped entirely.
		if (0 != Krw)	Money += string.Format("<size={1}><color={3}>{0}</color></size><size={2}><color={4}>조</color></size>", Krw,   NumberFontSize, UnitFontSize, NumberColorHex, UnitColorHex);
		if (0 != Poe)	Money += string.Format("<size={1}><color={3}>{0}</color></size><size={2}><color={4}>억</color></size>", Poe,   NumberFontSize, UnitFontSize, NumberColorHex, UnitColorHex);
		if (0 != Manwon)Money += string.Format("<size={1}><color={3}>{0}</color></size><size={2}><color={4}>만</color></size>", Manwon,NumberFontSize, UnitFontSize, NumberColorHex, UnitColorHex);
		                // The remainder is always written and padded to four digits, so the
		                // example above ends in 0123 and an amount of 0 yields just 0000.
		                Money += string.Format("<size={1}><color={2}>{0:D4}</color></size>",                         Won,   NumberFontSize,						 NumberColorHex);

		return Money;
	}

	public static string Util_MakeMoneyString_Simple(long Much)
	{
		// Zero returns "0" before any language check. English picks the T/B/M/K form; every other
		// language picks the form with localized ten-thousand-based units.
		if (0 == Much)
			return Much.ToString();

		if(Singleton.Data.SingletonData<Localization>.Instance.CurrentLang == Language.ENGLISH)
		{
			return Util_MakeMoneyString_Simple_E(Much);
		}

		return Util_MakeMoneyString_Simple_K(Much);
	}	

	private static string Util_MakeMoneyString_Simple_K(long Much)
	{
        // GetMoney_Unit peels off each unit in turn: 123,456,789 gives Krw 0, Poe 1 and Manwon
        // 2345, and leaves 6789.
        long Krw = GetMoney_Unit(ref Much, 1000000000000); // 1,000,000,000,000
        long Poe = GetMoney_Unit(ref Much, 100000000); // 100,000,000
        long Manwon = GetMoney_Unit(ref Much, 10000); // 10,000
        long Won = MathUtil.ToInt32(Much);

		System.Text.StringBuilder Money = new System.Text.StringBuilder();
		AppendMoney(ref Money, Krw, "MONEY_TRILLION");
		AppendMoney(ref Money, Poe, "MONEY_HUNDREDMILLION");
		AppendMoney(ref Money, Manwon, "MONEY_MILLION");

		// The remainder below ten thousand is shown only when there are no trillions or
		// hundred-millions. The example above stops after its 2345 part, while 56,789 prints 5
		// with the MONEY_MILLION text and then 6789.
		if((System.Math.Abs(Won))> 0 && Krw == 0 && Poe == 0)
		{
			Money.Append(Won);
		}

		return Money.ToString();
    }
	

	private static string Util_MakeMoneyString_Simple_E(long Much)
	{
		// Repeats the zero check so the method holds when called on its own.
		if(Much == 0)
			return Much.ToString();
		
		// Splits into trillion, billion, million and thousand units: 1,234,567 gives Mrw 1, Thrw
		// 234 and a remainder of 567.
		long Krw = GetMoney_Unit(ref Much, 1000000000000); // 1,000,000,000,000
        long Brw = GetMoney_Unit(ref Much, 1000000000); // 1,000,000,000
        long Mrw = GetMoney_Unit(ref Much, 1000000); // 1,000,000
        long Thrw = GetMoney_Unit(ref Much, 1000); // 1,000
        long Won = MathUtil.ToInt32(Much);

		System.Text.StringBuilder Money = new System.Text.StringBuilder();
		AppendMoney_NoLocalkey(ref Money, Krw, "T");
		AppendMoney_NoLocalkey(ref Money, Brw, "B");
		AppendMoney_NoLocalkey(ref Money, Mrw, "M");
		AppendMoney_NoLocalkey(ref Money, Thrw, "K");

		// The remainder under one thousand is shown only when no trillion, billion or million unit
		// is present. So 5,678 produces "5K678", while 1,234,567 produces "1M234K" and drops its
		// 567.
		if(System.Math.Abs(Won) > 0 && Krw == 0 && Brw == 0 && Mrw == 0 )
		{
			Money.Append(Won);
		}

		return Money.ToString();
		
	}	

	private static long GetMoney_Unit(ref long _much, long _value)
	{
		// Returns how many whole _value units fit in _much and subtracts them through ref, so
		// successive calls with falling units decompose the amount. The quotient passes through
		// MathUtil.ToInt32 before being widened back to long.
		long value = MathUtil.ToInt32(_much / _value);
		_much -= value * _value;
		return value;
	}

	private static void AppendMoney(ref System.Text.StringBuilder _sbMoney, long _value, string _local_key, float _division_value = 1.0f)
	{
        // Zero values add nothing. Otherwise the value divided by _division_value is appended as a
        // float, which with the default 1.0 prints the whole number, followed by the localized
        // unit text when a key is given.
        if (_value != 0)
        {
            _sbMoney.Append(_value / _division_value);
            if (!string.IsNullOrEmpty(_local_key))
            {
                _sbMoney.Append(Localization.Instance.GetLocalizeStr(_local_key));
            }
		}
	}

	private static void AppendMoney_NoLocalkey(ref System.Text.StringBuilder _sbMoney, long _value, string _unit, float _division_value = 1.0f)
	{
        // Same as AppendMoney, but the unit is appended literally instead of being localized.
        if (_value != 0)
        {
            _sbMoney.Append(_value / _division_value);
			if(!string.IsNullOrEmpty(_unit))
			{
				_sbMoney.Append(_unit);
			}
		}
	}

	public static String Util_MakeMoneyString_InsertComma(long Much)
	{
		// The n0 format uses the current culture's grouping separator: 1234567 gives "1,234,567"
		// under an English culture.
		string comma = string.Format("{0:n0}", System.Convert.ToInt64(Much));
		return comma;
	}

	public static string Util_MakeMoneyString(GDE_RewardType _reward_type, long _value)
	{
		string rtNum = string.Empty;
		// Gold, the three dia types and stardust get grouped digits, poly gets the abbreviated
		// unit form, and every other reward type gets the plain number.
		switch (_reward_type)
		{	
			case GDE_RewardType.GDE_RT_Gold:
			case GDE_RewardType.GDE_RT_CashDia:
			case GDE_RewardType.GDE_RT_Dia:
			case GDE_RewardType.GDE_RT_FreeDia:
			case GDE_RewardType.GDE_RT_Stardust:
				rtNum = Util_MakeMoneyString_InsertComma(_value);
				break;
			
			case GDE_RewardType.GDE_RT_Poly:
				rtNum = Util_MakeMoneyString_Simple(_value);		
				break;

			default:
				rtNum = _value.ToString();
				break;
		}
		return rtNum;
		
	}

	public static string ConvertIntArrayToString(int[] array)
	{
	    System.Text.StringBuilder builder = new System.Text.StringBuilder();
	    // A comma follows every element, the last included: {1, 2, 3} becomes "1,2,3," and an
	    // empty array gives an empty string. A null array throws in foreach.
	    foreach (int value in array)
	    {
	        builder.Append(value.ToString());
	        builder.Append(',');
	    }
	    return builder.ToString();
	}

	public static Color GetUIDefineColor(UIColorKey key)
	{
		// Fills the cache on the first call only. A key that UIColorDefine.Load did not add throws
		// KeyNotFoundException from the dictionary indexer.
		if(AllDefineColors.Count == 0)
			UIColorDefine.Load(ref AllDefineColors);

		return AllDefineColors[key];
	}

	public static Vector2 WorldPosToLocalPointInRect(Vector3 vWorldPos, RectTransform ParentRect, Vector2 offset)
	{
		// Projects the world position to screen space with the game camera, then maps it into
		// ParentRect's local space through the in-game UI camera, and adds offset.
		Vector3 vScreenPos = AbstractGlobalInstance<GameCamera>.Get().WorldToScreenPoint(vWorldPos);
		Vector2 vLocalPos = Vector2.zero;
		
		if(RectTransformUtility.ScreenPointToLocalPointInRectangle( ParentRect,
													   			  vScreenPos,
													   			  AbstractGlobalInstance<WindowInGameManager>.Get().UICamera,
													   			  out vLocalPos))
		{
			return vLocalPos + offset;
		}

		// When the screen point cannot be mapped into the rectangle's plane, only the offset is
		// returned.
		return Vector2.zero + offset;
	}

	public static bool IsValidNickName(string input)
	{
		// The name is rejected when any of the three patterns matches anywhere in it;
		// Regex.IsMatch throws on a null input.
		bool ratinTest			= Regex.IsMatch(input, ratinParttern);
		bool hanguljamoTest		= Regex.IsMatch(input, hanguljamoParttern);
		bool specialCharTest	= Regex.IsMatch(input, specialCharParttern);

		if (ratinTest || hanguljamoTest || specialCharTest)
		{
			return false;
		}
		return true;
	}

	//웹 규칙 참조 Regularexpression
	private const string ratinParttern			= @"[\0-/:-@[-`{-¿]";
	private const string hanguljamoParttern		= @"[ᄀ-ᇹㄱ-ㆎ]";
	private const string specialCharParttern	= @"";

	public static Color HexToColor(string hex, float alpha = 1.0f)
	{
        // Expects six hex digits after trimming and an optional leading '#'. Characters past the
        // sixth digit are ignored, and an empty or shorter string throws. "#00E9FF" gives red 0,
        // green 233/255 and blue 1 with the given alpha.
        hex = hex.Trim();
        if (hex[0] == '#')
        {
            hex = hex.Substring(1);
        }
		byte r  = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
		return new Color(r / 255.0f, g / 255.0f, b / 255.0f, alpha);
	}


	public static System.TimeSpan GetRemainTime(long _start_tick, int _expire_sec)
    {
		// The start tick plus the expiry seconds is compared with the lobby's server time. Started
		// at tick T with 3600 seconds and read at T plus 10 minutes, 50 minutes remain; after
		// expiry the result is zero, never negative.
		System.TimeSpan expireTime = System.TimeSpan.FromTicks(_start_tick) + System.TimeSpan.FromSeconds(_expire_sec);
		System.DateTime now = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;
		if (now.Ticks < expireTime.Ticks)
        {
			return System.TimeSpan.FromTicks(expireTime.Ticks - now.Ticks);
		}
		return System.TimeSpan.FromSeconds(0);
	}

	public static System.TimeSpan GetElapsedTime(long _last_tick)
    {
		// Returns the server time minus _last_tick, or zero when that tick is not in the past.
		long now = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime.Ticks;
		if (_last_tick < now)
        {
			return System.TimeSpan.FromTicks(now - _last_tick);
		}
		return System.TimeSpan.FromSeconds(0);
	}

	public static bool IsRemainTime(long _start_tick, int _expire_sec)
	{
		System.TimeSpan remainTime = GetRemainTime(_start_tick, _expire_sec);
		// True while any time remains, because GetRemainTime clamps to zero once expired.
		return (0 < remainTime.TotalSeconds);
	}

	public static Color GetTeamColor(GDE_TeamColor TC , float alpha = 1 )
	{
        // Each call parses the hex color with the requested alpha. An unlisted team color returns
        // opaque white and ignores alpha.
        switch (TC)
        {
            case GDE_TeamColor.GDE_TC_Red   : return HexToColor("DB3D3D", alpha);
            case GDE_TeamColor.GDE_TC_Green : return HexToColor("4ED658", alpha);
            case GDE_TeamColor.GDE_TC_Blue  : return HexToColor("3D6ADB", alpha);
            case GDE_TeamColor.GDE_TC_Yellow: return HexToColor("FBE444", alpha);
            case GDE_TeamColor.GDE_TC_Pink  : return HexToColor("EF426D", alpha);
            case GDE_TeamColor.GDE_TC_SkyBlue: return HexToColor("3DD7F7", alpha);
            default                  : return Color.white;
        }
	}
	
	public static Sprite  LoadSprite_ClubGrade(GDE_ClubGrade _club_grade)
	{
		// The sprite name is the prefix, a '0' and the grade's integer value, so grade 3 becomes
		// Out_Common_ClubGrade03.
		string sprite_name = string.Format("Out_Common_ClubGrade0{0}", (int)_club_grade);
		return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, sprite_name);
	}

	public static Sprite  LoadSprite_ClubGrade(int _club_rank)
	{
		// Resolves the club rank to its grade through GameDB first; an unknown rank returns null.
		GDS_ClientDefine.GDS_ClubGrade info = singleton<GameDB>.instance.FindClubGrade_Rank(_club_rank);
		if(info != null)
		{
			return LoadSprite_ClubGrade(info.ClubGrade);
		}

		return null;
	}

	public static Sprite  LoadSprite_ClubMark(int _club_mark_id)
	{
		// Mark sprite from the club mark record's IconImage; an unknown mark ID returns null.
		GDS_ClientDefine.GDS_ClubMark info = singleton<GameDB>.instance.FindClubMark(_club_mark_id);
		if(info != null)
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CLUB_MARK, info.IconImage);
		}

		return null;
	}

	public static Sprite  LoadSprite_ClubMemberGrade(MEMBER_GRADE _member_grade)
	{
		string sprite_path = string.Empty;
		// Only owner and sub-owner have a badge. Other member grades return null without calling
		// ResourceMgr.
		switch(_member_grade)
		{
			case MEMBER_GRADE.owner 		: sprite_path = "Out_Common_ClubMaster01"; break;
			case MEMBER_GRADE.sub_owner 	: sprite_path = "Out_Common_ClubMaster02"; break;
		}

		if( !string.IsNullOrEmpty( sprite_path ) )
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, sprite_path);
		}
		return null;
	}

	public static Sprite  LoadSprite_Country(int _mcc_id)
	{
		// Flag sprite from the country record found by the mcc ID; an unknown ID returns null.
		GDS_ClientDefine.GDS_Country info = singleton<GameDB>.instance.FindCountry(_mcc_id);
		if(info != null)
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, info.FlagImage);
		}

		return null;
	}

	public static Sprite  LoadSprite_CharacterIcon(int _char_id)
	{
		// Loads the character's lobby icon; an unknown character ID returns null.
		GDS_ClientDefine.GDS_Character info = singleton<GameDB>.instance.FindCharacter(_char_id);
		if(info != null)
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER_ICON, info.LobbyIconName);
		}

		return null;
	}

	public static Sprite LoadSprite_UserGrade(GDE_UserGrade _user_grade)
	{
		// Loads the star sprite named by GetAccount_GradeIconPath from the common outgame atlas.
		return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, GetAccount_GradeIconPath(_user_grade));
	}

	public static Sprite LoadSprite_PriceIcon(GDE_PriceType _price_type)
	{
		// Uses GetPriceType, so GDE_PT_None and unknown price types request an empty sprite name
		// from ResourceMgr.
		return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, GetPriceType(_price_type));
	}

	public static Sprite LoadSprite_CardPack(int _shop_id)
	{
		return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, GetProduct_CardPack_IconName(_shop_id));
	}

	public static Sprite LoadSprite_GoodsType(GDE_GoodsType _type)
	{
		// The sprite name is the enum member's own name, so the atlas must hold a sprite named
		// exactly like each GDE_GoodsType member.
		return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, _type.ToString());
	}

	public static Sprite LoadSprite_GachaBoxImage(int _gacha_list_id)
	{
		string sprite_name = string.Empty;
		GDS_ClientDefine.GDS_GachaList info = singleton<GameDB>.instance.FindGachaInfo(_gacha_list_id);
		if(info != null)
		{
			GDE_ShopGachaType eGachaType = info.GachaType;

			// The default name appends the gacha type's integer value, so value 3 gives
			// Outgame_Img_CardDeck03. The switch then overrides it for the gift and unique-grade
			// pack types.
			sprite_name = "Outgame_Img_CardDeck0" + (int)eGachaType;
			switch (info.GachaType)
			{
				case GDE_ShopGachaType.GDE_SGT_FreeGift : 		sprite_name = "Outgame_Img_CardDeck01"; break;
				case GDE_ShopGachaType.GDE_SGT_WinGift : 	sprite_name = "Outgame_Img_CardDeck02"; break;

				case GDE_ShopGachaType.GDE_SGT_UniqueGradePack_1 :  sprite_name = "Outgame_Img_CardDeck05"; break;
				case GDE_ShopGachaType.GDE_SGT_UniqueGradePack_2 : 	
				case GDE_ShopGachaType.GDE_SGT_UniqueGradePack_3 : 	sprite_name = "Outgame_Img_CardDeck05"; break;
			}
		}

		// The default name is always set once the record exists, so null comes back only when the
		// gacha ID is not in GameDB.
		if( !string.IsNullOrEmpty( sprite_name ) )
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, sprite_name);
		}
		return null;
	}

	public static Sprite LoadSprite_GachaImage(int _gacha_list_id)
	{
		string sprite_name = string.Empty;
		GDS_ClientDefine.GDS_GachaList info = singleton<GameDB>.instance.FindGachaInfo(_gacha_list_id);
		if(info != null)
		{
			// Only five gacha types map to a pack image; other types and unknown IDs return null.
			switch(info.GachaType)
			{
				case GDE_ShopGachaType.GDE_SGT_Basic: 	sprite_name = "Out_Common_Item_BasePack01"; break;
				case GDE_ShopGachaType.GDE_SGT_Big: 		sprite_name = "Out_Common_Item_BigPack01"; break;
				case GDE_ShopGachaType.GDE_SGT_Premium: 	sprite_name = "Out_Common_Item_PremiumPack01"; break;
				case GDE_ShopGachaType.GDE_SGT_Ace: 		sprite_name = "Out_Common_Item_AcePack01"; break;
				case GDE_ShopGachaType.GDE_SGT_Legend: 	sprite_name = "Out_Common_Item_LegendPack01"; break;
			}
		}

		if( !string.IsNullOrEmpty( sprite_name ) )
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, sprite_name);
		}
		return null;
	}

	public static Sprite LoadSprite_RewardType(GDE_RewardType _type, long _value1 = 0, long _value2 = 0)
	{
		// The atlas defaults to the common outgame one and is switched for each record-backed
		// type. _value1 carries the record ID for character, dice, star card, item, gacha and card
		// back rewards, and _value2 the grade for character items.
		ResourceMgr.ResType res_type = ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON;
		string reward_sprite_name = string.Empty;
		switch (_type)
		{
			case GDE_RewardType.GDE_RT_Gold: 			reward_sprite_name = "Out_Common_Item_Coin01"; break;
			case GDE_RewardType.GDE_RT_Poly: 			reward_sprite_name = "Out_Common_Item_Poly01"; break;
			case GDE_RewardType.GDE_RT_Stardust: 		reward_sprite_name = "Out_Common_Item_StarDust01"; break;
			case GDE_RewardType.GDE_RT_CashDia:
			case GDE_RewardType.GDE_RT_Dia:
			case GDE_RewardType.GDE_RT_FreeDia:			reward_sprite_name = "Out_Common_Item_Dia01"; break;
			case GDE_RewardType.GDE_RT_RcardRandom:		reward_sprite_name = "Out_Common_Ico_RandomRCardPack01"; break;
			case GDE_RewardType.GDE_RT_Character:
			{
				res_type = ResourceMgr.ResType.UI_ATLAS_CHARACTER_ICON;

				GDS_ClientDefine.GDS_Character info_char = singleton<GameDB>.instance.FindCharacter((int)_value1);
				if(info_char != null)
					reward_sprite_name = info_char.LobbyIconName;
			}
			break;

			case GDE_RewardType.GDE_RT_Dice:
			{
				res_type = ResourceMgr.ResType.UI_TEXTURES_LOBBY_DICE;

				GDS_ClientDefine.GDS_Dice info_dice = singleton<GameDB>.instance.FindDice((int)_value1);
				if(info_dice != null)
					reward_sprite_name = info_dice.IllustName;
			}
			break;

			case GDE_RewardType.GDE_RT_StarCard:
			{
				res_type = ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK_PIC;

				GDS_ClientDefine.GDS_StarCard info_char = singleton<GameDB>.instance.FindStarCard((int)_value1);
				// Star card rewards use the card's image name with "_S" appended, taken from the
				// star card deck picture atlas.
				if(info_char != null)
					reward_sprite_name = info_char.ImgName + "_S";
			}
			break;

			case GDE_RewardType.GDE_RT_CharItem:
			{
				res_type = ResourceMgr.ResType.UI_ATLAS_ITEM;

				GDS_ClientDefine.GDS_CharacterItem info_char = singleton<GameDB>.instance.FindItem((int)_value1, (GDE_ItemGrade)_value2);
				if(info_char != null)
					reward_sprite_name = info_char.ItemIcon;
			}
			break;

			case GDE_RewardType.GDE_RT_Gacha :
			{
				// Gacha rewards return straight from LoadSprite_GachaImage and skip the shared
				// load at the end.
				return LoadSprite_GachaImage((int)_value1);
			}

			case GDE_RewardType.GDE_RT_BasicPack: 					reward_sprite_name = "Out_Common_Item_BasePack01"; break;
			case GDE_RewardType.GDE_RT_BigPack: 						reward_sprite_name = "Out_Common_Item_BigPack01"; break;
			case GDE_RewardType.GDE_RT_PremiumPack: 					reward_sprite_name = "Out_Common_Item_PremiumPack01"; break;
			case GDE_RewardType.GDE_RT_AcePack: 						reward_sprite_name = "Out_Common_Item_AcePack01"; break;
			case GDE_RewardType.GDE_RT_LegendPack: 					reward_sprite_name = "Out_Common_Item_LegendPack01"; break;
			case GDE_RewardType.GDE_RT_CardBack:
			{
				res_type = ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK;

				GDS_ClientDefine.GDS_StarCardBack info_backimg = singleton<GameDB>.instance.FindStarCardBack((int)_value1);
				if(info_backimg != null)
					reward_sprite_name = string.Format("StarCard_Back_Icon_{0}", info_backimg.InName);
			}
			break;
		}

		// A record missing from GameDB, or an unlisted reward type, leaves the name empty and
		// returns null.
		if( !string.IsNullOrEmpty( reward_sprite_name ) )
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(res_type, reward_sprite_name);
		}
		return null;
	}
	
	public static string GetMaskReasonTxt(common.logic.game.WhyCantBuild why)
	{
		// Three different build failures share one message key; unlisted reasons get a placeholder
		// that is not localized.
		switch (why)
		{
			case common.logic.game.WhyCantBuild.NOT_ENOUGH_MONEY:
				return Localization.Instance.GetLocalizeStr(@"POPUP_HOST_NOMONEY");

			case common.logic.game.WhyCantBuild.NOT_WORLDTOUR_COUNT:
			case common.logic.game.WhyCantBuild.CAN_NOT_BUILD_CONCERT_DIRECT:
			case common.logic.game.WhyCantBuild.CAN_NOT_BUILD_SMNATION_DIRECT:
				return Localization.Instance.GetLocalizeStr(@"POPUP_HOST_CANTBUILD");
		}
		return "<Undefined>";
	}

	public static string GradeToString(GDE_ConcertHallGrade Grade)
	{
		// Each hall grade has its own key; other grades get a placeholder that is not localized.
		if (Grade == GDE_ConcertHallGrade.GDE_CHG_OnAir)
			return Localization.Instance.GetLocalizeStr(@"GDE_CHG_OnAir");
		if (Grade == GDE_ConcertHallGrade.GDE_CHG_Concert)
			return Localization.Instance.GetLocalizeStr(@"GDE_CHG_Concert");
		if (Grade == GDE_ConcertHallGrade.GDE_CHG_SMnation)
			return Localization.Instance.GetLocalizeStr(@"GDE_CHG_Smnation");
		return "Not Defined";
	}

	public static string GetActionMessageTxt(common.logic.game.PlayerActionID actID)
	{
		// Some actions return fixed literal text instead of a localized key. Unhandled actions are
		// logged and get "Undefined " followed by the enum name.
		switch (actID)
		{
			case common.logic.game.PlayerActionID.PLAYORDER_CARD_SELECT:
				return Localization.Instance.GetLocalizeStr(@"ACTION_LOADINGMESSAGE1");

			case common.logic.game.PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT:
				return Localization.Instance.GetLocalizeStr(@"ACTION_AIRPLANE_SELECTBLOCK");

			case common.logic.game.PlayerActionID.ESCAPE_WAY_SELECT:
				return "스켄들에서 탈출할 방법을 선택해 주세요";

			case common.logic.game.PlayerActionID.PAYMENT_METHOD_SELECT:
				return "지불 방법을 선택해 주세요";

			case common.logic.game.PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT:
				return Localization.Instance.GetLocalizeStr(@"ACTION_SELECTCONCERT_STARTPOS_DESC");

			case common.logic.game.PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT:
				return Localization.Instance.GetLocalizeStr(@"ACTION_AWARD_SELECTCONCERT");

			case common.logic.game.PlayerActionID.MINIGAME_SELECT:
				return "미니게임 홀짝";

			case common.logic.game.PlayerActionID.SELECT_SKILL_TARGET_BLOCK:
				return "스킬에 타겟이 될 블럭을 선택해 주세요";

			case common.logic.game.PlayerActionID.SELECT_SKILL_TARGET_PLAYER:
				return "스킬에 탁겟이 될 플레이어를 선택해 주세요";

			case common.logic.game.PlayerActionID.USE_SMCARD_YESNO:
				return "SM 카드를 사용하시겠습니까?";

			case common.logic.game.PlayerActionID.DISCARD_SMCARD_SELECT:
				return "버릴 SM 카드를 선택해 주세요";

			default:
				common.log.error("GetActionMessgeTxt() : not handled");
				break;
		}
		return "Undefined " + actID.ToString();
	}
	
	public static string GetActionTitleTxt(common.logic.game.PlayerActionID actID)
	{
		// Every title here is fixed literal text, not a localization key; unhandled actions fall
		// back as in GetActionMessageTxt.
		switch (actID)
		{
			case common.logic.game.PlayerActionID.PLAYORDER_CARD_SELECT:
				return "순서 정하기";

			case common.logic.game.PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT:
				return "이동지역 선택";

			case common.logic.game.PlayerActionID.ESCAPE_WAY_SELECT:
				return "탈출방법 선택";

			case common.logic.game.PlayerActionID.PAYMENT_METHOD_SELECT:
				return "지불 방법 선택";

			case common.logic.game.PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT:
				return "업그레이드 선택";

			case common.logic.game.PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT:
				return "시상식 선택";

			case common.logic.game.PlayerActionID.MINIGAME_SELECT:
				return "미니게임";

			case common.logic.game.PlayerActionID.SELECT_SKILL_TARGET_BLOCK:
				return "타겟 선정";

			case common.logic.game.PlayerActionID.SELECT_SKILL_TARGET_PLAYER:
				return "타겟 선정";

			case common.logic.game.PlayerActionID.USE_SMCARD_YESNO:
				return "sm 카드 사용?";

			case common.logic.game.PlayerActionID.DISCARD_SMCARD_SELECT:
				return "카드를 벼러주세요";

			default:
				common.log.error("GetActionTitleTxt() : not handled");
				break;
		}
		return "Undefined " + actID.ToString();
	}

	public static string GetPlayerActionBubbleText(common.logic.game.PlayerActionID ActID)
	{
		string text = string.Empty;

		// Dice and tax rolls, hosting and upgrading, and takeover and revive each share one bubble
		// key. Unregistered actions are logged and show the raw enum name.
		switch (ActID)
		{
			case common.logic.game.PlayerActionID.ROLLING_DICE:
			case common.logic.game.PlayerActionID.ROLLING_DICE_TAX:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_ROLLINGDICE");
				break;

			case common.logic.game.PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTAIRPLANEDESTINATION");
				break;

			case common.logic.game.PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTCONCERTUPGRADE");
				break;
			
			case common.logic.game.PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTAWARDBLOCK");
				break;
				
			case common.logic.game.PlayerActionID.ESCAPE_WAY_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTESCAPEMETHOD");
				break;

			case common.logic.game.PlayerActionID.PAYMENT_METHOD_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTPAYMENTMETHOD");
				break;

			case common.logic.game.PlayerActionID.MINIGAME_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_MINIGAMEPROGRESS");
				break;

			case common.logic.game.PlayerActionID.BUILD_RESORT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_BUILDRESORT");
				break;

			case common.logic.game.PlayerActionID.HOST_CONCERTHALL:
			case common.logic.game.PlayerActionID.UPGRADE_CONCERTHALL:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_HOSTCONCERT");
				break;
				
			case common.logic.game.PlayerActionID.TAKEOVER_CONCERTHALL: 
			case common.logic.game.PlayerActionID.REVIVE_CONCERTHALL: 
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_TAKEOVERCONCERT");
				break;

			case common.logic.game.PlayerActionID.SELECT_SKILL_TARGET_BLOCK:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTSKILLTARGET_BLOCK");
				break;

			case common.logic.game.PlayerActionID.SELECT_SKILL_TARGET_PLAYER:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTSKILLTARGET_PLAYER");
				break;

			case common.logic.game.PlayerActionID.USE_SMCARD_YESNO:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_USESMCARDCHECK");
				break;

			case common.logic.game.PlayerActionID.DISCARD_SMCARD_SELECT:
				text = Localization.Instance.GetLocalizeStr(@"BUBBLE_SELECTDISCARDSTARCARD");
				break;

			default:
				common.log.error("Not Registed BubbleMessage : " + ActID.ToString());
				text = ActID.ToString();
				break;
		}

		return text;
	}

	public static string GetRemainTimeText(long _start_tick, int _expire_sec)
    {
		// Combines GetRemainTime with the span formatter, so an expired timer produces an empty
		// string.
		System.TimeSpan remainTime = GetRemainTime(_start_tick, _expire_sec);
		return GetRemainTimeText(remainTime);
	}

	public static string GetRemainTimeText(System.TimeSpan _remain)
    {
		string remainTime = string.Empty;

        // Picks the largest nonzero unit. Under a minute uses the seconds key with no count, under
        // an hour passes the minutes, under a day hours and minutes, otherwise days, hours and
        // minutes: 1 day 2 hours 3 minutes passes "1", "2", "3". A zero or negative span matches
        // no branch and returns an empty string.
        if (_remain.Days == 0 && _remain.Hours == 0 && _remain.Minutes == 0 && 0 < _remain.Seconds)
        {
			remainTime = Localization.Instance.GetLocalizeStr(@"LOBBY_MAIL_LIMITTIME_SECOND");
        }
        else if (_remain.Days == 0 && _remain.Hours == 0 && 0 < _remain.Minutes)
        {
			remainTime = Localization.Instance.GetLocalizeStr("LOBBY_MAIL_LIMITTIME_MINUTE", _remain.Minutes.ToString());
		}
		else if (_remain.Days == 0 && 0 < _remain.Hours)
        {
			remainTime = Localization.Instance.GetLocalizeStr("LOBBY_MAIL_LIMITTIME_HOUR", _remain.Hours.ToString(), _remain.Minutes.ToString());
		}
		else if (0 < _remain.Days)
        {
			remainTime = Localization.Instance.GetLocalizeStr("LOBBY_MAIL_LIMITTIME_DAY", _remain.Days.ToString(), _remain.Hours.ToString(), _remain.Minutes.ToString());
		}

		return remainTime;
	}	


	public static string GetTempLocal(string tempString)
	{
		// Returns its input unchanged.
		return tempString;
	}

	public static string GetShopSubCategoryType(GDE_ShopSubCategoryType _sub_type)
	{
		string key = string.Empty;
		// Dia and Gold reuse the reward-type keys GDE_RT_Dia and GDE_RT_Gold; other sub-categories
		// return an empty string without a lookup.
		switch(_sub_type)
		{
			case GDE_ShopSubCategoryType.GDE_SCT_Dia : { key = "GDE_RT_Dia"; } break;
			case GDE_ShopSubCategoryType.GDE_SCT_Gold : { key = "GDE_RT_Gold"; } break;
		}

		if(string.IsNullOrEmpty(key) == false)
		{
			return Localization.Instance.GetLocalizeStr(key);
		}
		return key;
	}
	
	public static string GetStarCardTitle_GroupID(int _group_id)
	{
		// Goes from collection group to its star card ID, then to that card's Title; either lookup
		// failing gives an empty string.
		GDS_ClientDefine.GDS_CollectionList info = singleton<GameDB>.instance.FindCollection_Group(_group_id);
		if(info != null)
		{
			return GetStarCardTitle_StarCardID(info.StarCardID);
		}
		return string.Empty;
	}

	public static string GetStarCardTitle_StarCardID(int _star_card_id)
	{
		GDS_ClientDefine.GDS_StarCard info = singleton<GameDB>.instance.FindStarCard(_star_card_id);
		if(info != null)
		{
			// The Title field is appended as stored, without the upper-casing or the '#' check
			// that GetStarCard_Title_LK applies.
			return Localization.Instance.GetLocalizeStr("TITLE_"+info.Title);
		}
		return string.Empty;
	}

	public static string GetPriceType(GDE_PriceType PriceType)
	{
		// Icon names for price types; None and unlisted types return an empty string.
		switch(PriceType)
		{
			case GDE_PriceType.GDE_PT_None: 	return string.Empty;
			case GDE_PriceType.GDE_PT_Gold: 	return "Out_Common_Ico_Coin01";
			case GDE_PriceType.GDE_PT_RealCash: 	return "Out_Common_Ico_Cash01";
			case GDE_PriceType.GDE_PT_Poly: 	return "Out_Common_Ico_Poly01";
		}
		return string.Empty;
	}

	public static string GetRewardType_LocalName(GDE_RewardType _type, long _count, long _value1 = 0, long _value2 = 0)
	{
		string out_str = string.Empty;
		// Builds a key from the record's name for character, dice, star card, item and card back
		// rewards, and uses the enum name itself as the key for every other type.
		switch (_type)
		{
			case GDE_RewardType.GDE_RT_Character:
			{
				GDS_ClientDefine.GDS_Character info = singleton<GameDB>.instance.FindCharacter((int)_value1);
				if(info != null)
					out_str = "NAME_" + info.Name;
			}
			break;

			case GDE_RewardType.GDE_RT_Dice:
			{
				GDS_ClientDefine.GDS_Dice info = singleton<GameDB>.instance.FindDice((int)_value1);
				if(info != null)
					out_str = "DICE_NAME_" + info.Name;
			}
			break;

			case GDE_RewardType.GDE_RT_StarCard:
			{
				GDS_ClientDefine.GDS_StarCard info = singleton<GameDB>.instance.FindStarCard((int)_value1);
				if(info != null)
					out_str = "NAME_" + info.Name;
			}
			break;

			case GDE_RewardType.GDE_RT_CharItem:
			{
				GDS_ClientDefine.GDS_CharacterItem info = singleton<GameDB>.instance.FindItem((int)_value1, (GDE_ItemGrade)_value2);
				if(info != null)
					out_str = "ITEM_NAME_" + info.InName;
			}
			break;

            case GDE_RewardType.GDE_RT_CardBack:
            {
			    GDS_ClientDefine.GDS_StarCardBack info = singleton<GameDB>.instance.FindStarCardBack((int)_value1);
			    if (info != null)
				    out_str = "STARCARDBACK_NAME_" + info.InName;
            }
            break;

			default:
                out_str = _type.ToString();
				break;
		}

		// A record missing from GameDB leaves the key empty, and the empty string is returned
		// without a lookup.
		if(string.IsNullOrEmpty(out_str) == false)
		{
			return Localization.Instance.GetLocalizeStr(out_str);
		}
		return out_str;
	}
	
	public static string GetLoginTime_Local(DateTime _last_login_time)
	{
		string result = string.Empty;
		
		// Reports the largest nonzero unit of time since the last login; 3 hours 40 minutes
		// reports only "3" with the clock key.
		TimeSpan elapsed_time = GetElapsedTime(_last_login_time.Ticks);
		if (0 < elapsed_time.Days) 
		{
			result = Localization.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_TIME_DAY", elapsed_time.Days.ToString());
		}
		else if (0 < elapsed_time.Hours)
		{
			result = Localization.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_TIME_CLOCK", elapsed_time.Hours.ToString());
		}
		else if (0 < elapsed_time.Minutes)
		{
			result = Localization.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_TIME_MINUTE", elapsed_time.Minutes.ToString());
		}
		else if(0 <= elapsed_time.Seconds)
		{
			result = Localization.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_TIME_MINUTE", "1");
		}
		
		return result;
	}
	
	public static string GetRewardType_Local(GDE_RewardType _type, long _count, long _value1 = 0, long _value2 = 0)
	{
		// Gold, cash dia, poly, dia and free dia show the formatted amount. Every other type,
		// stardust included, shows the reward's localized name.
		switch(_type)
		{
			case GDE_RewardType.GDE_RT_Gold:
			case GDE_RewardType.GDE_RT_CashDia:
			case GDE_RewardType.GDE_RT_Poly:
			case GDE_RewardType.GDE_RT_Dia:
			case GDE_RewardType.GDE_RT_FreeDia:
			{
				return Util_MakeMoneyString(_type, _count);
			}
		}

		return GetRewardType_LocalName(_type, _count, _value1, _value2);
	}

	public static string GetTooltip_CharacterOption_Key(GDE_Option _character_option)
	{
		// The key is TOOLTIP_ plus the enum member name, for example TOOLTIP_GDE_OPT_BONUSGOLD;
		// the two methods below follow the same rule.
		return string.Format("TOOLTIP_{0}", _character_option.ToString());
	}

	public static string GetTooltip_StarCardOption_Key(GDE_StarCardOption _starcard_option)
	{
		return string.Format("TOOLTIP_{0}", _starcard_option.ToString());
	}

	public static string GetTooltip_RewardType_Key(GDE_RewardType _reward_type)
	{
		return string.Format("TOOLTIP_{0}", _reward_type.ToString());
	}

	public static string GetNetworkErrorMessage(common.net.msg.web.result errorcode)
	{
		// Only network_error has a localized message; every other result shows its numeric code.
		switch(errorcode)
		{
			case common.net.msg.web.result.network_error				: 
				
				return Localization.Instance.GetLocalizeStr("LOBBY_CONNECTION_FAILTOCONNECT");
		}

		return string.Format("Error Code = {0}", (int)errorcode);
	}

	public static string GetNetworkErrorMessage(common.net.msg.game.result_code errorcode)
	{
		return string.Format("Error Code = {0}", (int)errorcode);
	}

    /// <summary>
    /// Pairs a system message ID with its title and description localization keys.
    /// </summary>
    private class SystemMsgLocalKey
	{
		public common.logic.game.SystemMessageID	MsgID;
		public string	LK_Title;
		public string	LK_Desc;

		public SystemMsgLocalKey(common.logic.game.SystemMessageID MsgID, string LK_Title, string LK_Desc)
		{
			this.MsgID = MsgID;
			this.LK_Title = LK_Title;
			this.LK_Desc = LK_Desc;
		}
	}
		
	/// <summary>
	/// Filled by DefineAllSystemMsg on the first lookup. Dictionary.Add throws on a repeated ID, so
	/// each ID may be registered only once and the table must not be refilled while it holds
	/// entries.
	/// </summary>
	private static Dictionary<common.logic.game.SystemMessageID, SystemMsgLocalKey> DefineSystemMessageLocalKeys = new Dictionary<common.logic.game.SystemMessageID, SystemMsgLocalKey>();
	private static void DefineSystemMsg(common.logic.game.SystemMessageID MsgID, string LK_Titile, string LK_Desc)
	{
		// Registers explicit title and description keys; a duplicate ID throws, as with the simple
		// rule.
		DefineSystemMessageLocalKeys.Add(MsgID, new SystemMsgLocalKey(MsgID, LK_Titile, LK_Desc));
	}

	private static void DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID MsgID, string LK_Titile)
	{
		// The description key is the title key plus "_DESC": TURNOVER gets SYSTEM_TURNOVER and
		// SYSTEM_TURNOVER_DESC.
		DefineSystemMessageLocalKeys.Add(MsgID, new SystemMsgLocalKey(MsgID, LK_Titile, LK_Titile + "_DESC"));
	}

    private static void DefineAllSystemMsg()
    {
		// Every registration here uses the simple rule. A new message ID must be added here, or
		// its lookups log an error and return the '#' fallback.
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_HOST_NOT_ENOUGH_MONEY,			"SYSTEM_FAILHOST_NOMONEY");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_HOST_NO_STARCARD,		"SYSTEM_FAILHOST_NOSTARCARD");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_TAKEOVER_NOT_ENOUGH_MONEY,		"SYSTEM_FAILTAKEOVER_NOMONEY");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_TAKEOVER_NO_STARCARD,	"SYSTEM_FAILTAKEOVER_NOSTARCARD");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_TAKEOVER_BUFF_GHOSTCITY,			"SYSTEM_FAILTAKEOVER_SKILLGHOSTCITY");

		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_UPGRADE_NOT_ENOUGH_MONEY,		"SYSTEM_FAILCONCERTUPGRADE_NOMONEY");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_UPGRADE_NOT_ENOUGH_WORDLTOURCOUNT,			"SYSTEM_FAILCONCERTUPGRADE_TOURCOUNT");

		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_BUILD_RESORT_NOT_ENOUGH_MONEY,	"SYSTEM_FAILBUILDRESORT_NOMONEY");

		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.GOTO_STUDIO_TRIPLE_DOUBLE,					"SYSTEM_TRIPLEDOUBLE");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.GOTO_STUDIO_BELOW_6,				"SYSTEM_SMCARDSKILL_MOVESTUDIO");

		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.FAILED_ESCAPE_STUDIO,			"SYSTEM_FAILESCAPESTUDIO");

		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_STUDIO,					"SYSTEM_ARRIVALSTUDIO");

		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_TAX_BANK,					"SYSTEM_ARRIVALTAXBANK");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_TAX_BANK_BUT_NOMONEY,			"SYSTEM_ARRIVALTAXBANK_NOMONEY");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_TAX_ZERO,				"SYSTEM_ARRIVALTAXBANK_PASSGAME");


		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_AIRPLANE,				"SYSTEM_ARRIVALAIRPLANE");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_STARTPOS_NO_UPGRADE_TARGET,			"SYSTEM_ARRIVALSTARTPOS_FAILUPGRADE");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_AWARD_NO_CONCERTHALL,				"SYSTEM_ARRIVALAWARD_FAILUPGRADE");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.NOTIFY_ARRIVE_GLOBAL_TV_NO_CONCERTHALL,			"SYSTEM_ARRIVALGLOBALTV_NOCONCERT");

        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.TURNOVER,             "SYSTEM_TURNOVER");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.TIMEOVER,                    "SYSTEM_TIMEOVER");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_CANT_ROLL_DICE,           "SYSTEM_SKILL_AFFECTTRIGGER_AFTERPARTY");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_VETERAN_DISPOSAL,       "SYSTEM_SKILL_AFFECTTRIGGER_VETERAN");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_ROBBER_FAIL_TAKEOVER_NO_BLOCK,        "SYSTEM_SKILL_ROBBERTAKEOVERFAIL_NOBLOCK");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_ROBBER_FAIL_TAKEOVER_NO_CARD,         "SYSTEM_SKILL_ROBBERTAKEOVERFAIL_NOCARD");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_NO_TARGET_PLAYER,                 "SYSTEM_FAILSELECTTARGET_NOTARGET");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_NO_TARGET_BLOCK,                  "SYSTEM_FAILSELECTBLOCK_NOBLOCK");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.CANT_TAKEOVER_SKILL_TRIGGER,       "SYSTEM_FAILTAKEOVER_SKILLTRIGGER");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_CANT_NOT_EXCHANGE_CONCERTHALL,			    "SYSTEM_FAILTRADECONCERT");
		DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.SKILL_CANT_NOT_TRANSFER_CONCERTHALL,			"SYSTEM_FAILHANDOVERCONCERT");


        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.TOOLTIP_DOUBLEROLLING,      "TOOLTIP_DOUBLEROLLING");
        DefineSystemMsg_SimpleRule(common.logic.game.SystemMessageID.TOOLTIP_ADDSTARCARD,    "TOOLTIP_ADDSTARCARD");
    }
	
	public static string GetSystemMessage_Title(common.logic.game.SystemMessageID ID)
	{
		// The empty-count check fills the table lazily. An unregistered ID is logged and returned
		// as '#' plus its name instead of localized text.
		if(DefineSystemMessageLocalKeys.Count == 0)
			DefineAllSystemMsg();

		if(DefineSystemMessageLocalKeys.ContainsKey(ID))
		{
			string local_key = DefineSystemMessageLocalKeys[ID].LK_Title;	
			return Localization.Instance.GetLocalizeStr(local_key);
		}

		common.log.error("Not Registed SystemMessgeID ==> {0}", ID.ToString());
		return "#" + ID.ToString();
	}

	public static string GetSystemMessage_Desc(common.logic.game.SystemMessageID ID)
	{
		// Same lazy fill and fallback as the title lookup, but reading the description key.
		if(DefineSystemMessageLocalKeys.Count == 0)
			DefineAllSystemMsg();

		if(DefineSystemMessageLocalKeys.ContainsKey(ID))
		{
			string local_key = DefineSystemMessageLocalKeys[ID].LK_Desc;
			return Localization.Instance.GetLocalizeStr(local_key);
		}

		common.log.error("Not Registed SystemMessgeID ==> {0}", ID.ToString());
		return "#" + ID.ToString();
	}

	public static string GetSystemMessage_PlayerBuff_Title(string target, string skillName)
	{
		// The upper-cased skill name is appended to SYSTEM_SKILL_AFFECTTRIGGER_, and target is
		// forwarded as the localization argument.
		string local_key = "SYSTEM_SKILL_AFFECTTRIGGER_" + skillName.ToUpper();
		return Localization.Instance.GetLocalizeStr(local_key, target);
	}

    public static string GetSystemMessage_PlayerBuff_Desc(string target, string skillName, GDE_StarCardGrade starcardGrade)
	{
		// Adds "_DESC" to the same key and forwards both the grade and the target to
		// GetLocalizeStr_ReservedWord.
		string local_key = "SYSTEM_SKILL_AFFECTTRIGGER_" + skillName.ToUpper() + "_DESC";
        return Localization.Instance.GetLocalizeStr_ReservedWord(local_key, starcardGrade, target);
	}

    public static string GetSystemMessage_BlockBuff_Title(string skillName)
    {
        // Block buffs build the same key as player buffs but pass no target argument.
        skillName = skillName.ToUpper();
        return Localization.Instance.GetLocalizeStr(@"SYSTEM_SKILL_AFFECTTRIGGER"  + "_" + skillName);
    }

    public static string GetSystemMessage_BlockBuff_Desc(string skillName, GDE_StarCardGrade starcardGrade)
    {
        skillName = skillName.ToUpper();
        return Localization.Instance.GetLocalizeStr_ReservedWord(@"SYSTEM_SKILL_AFFECTTRIGGER"  + "_" + skillName + "_DESC", starcardGrade);     
    }

	public static string GetSystemMessage_StarCardSkillFailed_Title(string localKey, string skillName)
	{
		// Localizes the star skill's name first, then passes it as the argument to the
		// caller-supplied key.
		string skillname = Localization.Instance.GetLocalizeStr("STARSKILL_NAME_" + skillName.ToUpper());
		return Localization.Instance.GetLocalizeStr(localKey, skillname);
	}

	public static string GetSystemMessage_StarCardSkillFailed_Desc(string localKey, string skillName)
	{
		// Reads localKey plus "_DESC" with no arguments.
		return Localization.Instance.GetLocalizeStr(localKey + "_DESC");
	}

	public static string GetSystemMessage_SMSkillFailed_Title(string localKey, string skillName)
	{
		// Same two-step lookup as the star card version, with the skill name read from the
		// SMSKILL_NAME_ key space.
		string skillname = Localization.Instance.GetLocalizeStr(@"SMSKILL_NAME"  + "_" + skillName.ToUpper());
		return Localization.Instance.GetLocalizeStr(localKey, skillname);
	}

	public static string GetSystemMessage_SMSkillFailed_Desc(string localKey, string skillName)
	{
		return Localization.Instance.GetLocalizeStr(localKey + "_DESC");
	}

    //______________________________________________________________________________

    public static GameObject CreateWindow_Ingame(string prefabName)
    {
        GameObject obj = null;
        // The resource type is chosen from the prefab name's prefix, and the same name is then
        // loaded under that type.
        ResourceMgr.ResType res_type = GetResourceType_InGameWindow(prefabName);
        obj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(res_type, prefabName);
        return obj;
    }

    private static ResourceMgr.ResType GetResourceType_InGameWindow(string prefabname)
    {
		// Prefixes are tested in order and the first match wins. Names starting with
		// UIWindow_MainWindow load from USE_BUNDLE_BEGIN, and a name that matches no prefix yields
		// NONE.
		if(prefabname.StartsWith("UIWindow_MainWindow"))
            return ResourceMgr.ResType.USE_BUNDLE_BEGIN;

        if (prefabname.StartsWith(@"UIWindow_HUD"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_HUD;

        if (prefabname.StartsWith(@"UIWindow_Information"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_INFORMATION;

        if (prefabname.StartsWith(@"UIWindow_GameOperation"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_GAMEOPERATION;

        if (prefabname.StartsWith(@"UIWindow_PlayerAction"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_PLAYERACTION;

        if (prefabname.StartsWith(@"UIWindow_GameStep"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_GAMESTEP;

        if (prefabname.StartsWith(@"UISubWindow"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_SUBWINDOW;

        if (prefabname.StartsWith(@"UIWindow_Menu"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_MENU;

        if (prefabname.StartsWith(@"UIWindow_PopUp"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_POPUP;

		// 튜토리얼
		if (prefabname.StartsWith(@"UIWindow_Tutorial"))
			return ResourceMgr.ResType.UI_PREFAB_INGAME_WINDOW_TUTORIAL;

        return ResourceMgr.ResType.NONE;
    }

    public static GameObject CreateComponent_Ingame(string prefabname)
    {
        GameObject obj = null;
        ResourceMgr.ResType res_type = GetResourceType_IngameComponent(prefabname);
        obj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(res_type, prefabname);
        return obj;
    }

    private static ResourceMgr.ResType GetResourceType_IngameComponent(string prefabname)
    {
        // Unlike windows, a component whose name matches no prefix falls back to the common
        // in-game component type.
        if (prefabname.StartsWith(@"UIComponent_Main"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_MAIN;

        if (prefabname.StartsWith(@"UIComponent_HUD"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_HUD;

        if (prefabname.StartsWith(@"UIComponent_Information"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_INFOAMTION;

        if (prefabname.StartsWith(@"UIComponent_GameOperation"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_GAMEOPERATION;

        if (prefabname.StartsWith(@"UIComponent_PlayerAction"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_PLAYERACTION;

        if (prefabname.StartsWith(@"UIComponent_GameStep"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_GAMESTEP;

        if (prefabname.StartsWith(@"UIComponent_Menu"))
            return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_MENU;

        return ResourceMgr.ResType.UI_PREFAB_INGAME_COMPONENT_COMMON;
    }

    public static GameObject CreateWindow_OutGame(string prefabName)
    {
        GameObject obj = null;
        ResourceMgr.ResType res_type = GetResourceType_OutGameWindow(prefabName);
        obj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(res_type, prefabName);
        return obj;
    }
	public static IEnumerator CreateWindow_OutGame_Async(string prefabName, Action<GameObject> OnCreate)
	{
		// Not an iterator itself: the resource type is resolved and AsyncLoad is called
		// immediately, and the caller receives AsyncLoad's enumerator with OnCreate passed
		// straight through.
		ResourceMgr.ResType res_type = GetResourceType_OutGameWindow(prefabName);
		return Singleton.Data.SingletonData<ResourceMgr>.Instance.AsyncLoad(OnCreate, res_type, prefabName);
	}

    private static ResourceMgr.ResType GetResourceType_OutGameWindow(string prefabname)
    {
		// UIWindow_Main is tested first, so a name such as UIWindow_MainLobby is taken as a main
		// window before later prefixes are tried. Unmatched names yield NONE.
		if(prefabname.StartsWith(@"UIWindow_Main"))
		    return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_MAIN;
		
        if (prefabname.StartsWith(@"UIWindow_Swipe"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_SWIPE;

        if (prefabname.StartsWith(@"UIWindow_PopUp"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_POPUP;

        if (prefabname.StartsWith(@"UISubWindow"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_SUBWINDOW;

        if (prefabname.StartsWith(@"UIWindow_RelatedWorldTour"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_WORLDTOUR;

        if (prefabname.StartsWith(@"UIWindow_RelatedCardDeck"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_CARDDECK;

        if (prefabname.StartsWith(@"UIWindow_RelatedCharacter"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_CHARACTER;

        if (prefabname.StartsWith(@"UIWindow_RelatedStore"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_STORE;

        if (prefabname.StartsWith(@"UIWindow_RelatedClub"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_COMMUNITY;

        return ResourceMgr.ResType.NONE;
    }

    public static GameObject CreateComponent_OutGame(string prefabname)
    {
        GameObject obj = null;
        ResourceMgr.ResType res_type = GetResourceType_OutGameComponent(prefabname);
        obj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(res_type, prefabname);
        return obj;
    }

    public static IEnumerator CreateComponent_OutGame_Async(string prefabname, System.Action<GameObject> OnCreate)
    {
        // As an iterator, this does nothing until the enumerator is stepped, for instance by
        // StartCoroutine. The loaded object is captured in a local, and OnCreate runs once
        // AsyncLoad has finished, receiving null if the load callback never set it.
        GameObject obj = null;
        ResourceMgr.ResType res_type = GetResourceType_OutGameComponent(prefabname);

        yield return Singleton.Data.SingletonData<ResourceMgr>.Instance.AsyncLoad<GameObject>(
            (o) => { obj = o; },
             res_type, prefabname);

        OnCreate(obj);

    }

    private static ResourceMgr.ResType GetResourceType_OutGameComponent(string prefabname)
    {
        // Unmatched component names fall back to the related-common type rather than NONE.
        if (prefabname.StartsWith(@"UIComponent_Main"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_MAIN;

        if (prefabname.StartsWith(@"UIComponent_RelatedCharacter"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CHARACTER;

        if (prefabname.StartsWith(@"UIComponent_RelatedCardDeck"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CARDDECK;

        if (prefabname.StartsWith(@"UIComponent_RelatedWorldTour"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_WORLDTOUR;

        if (prefabname.StartsWith(@"UIComponent_RelatedStore"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_STORE;

        if (prefabname.StartsWith(@"UIComponent_RelatedClub"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CLUB;

        if (prefabname.StartsWith(@"UIComponent_PopUp"))
            return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_POPUP;

        return ResourceMgr.ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_COMMON;
    }

    public static GameObject CreateComponent_Common(string prefabname)
    {
        GameObject obj = null;
        // Always loads from the common component type; the name is not inspected to pick a type.
        obj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.UI_PREFAB_COMMON_COMPONENT, prefabname);
        return obj;
    }

    private static ResourceMgr.ResType GetResourceType_CommonComponent(string prefabname)
    {
        return ResourceMgr.ResType.NONE;
    }
}

/*
 * Turns a VoiceType value into a voice clip name and hands it to SoundMgr for playback. A static
 * table maps each playable VoiceType to one or more base clip names, and GetVoice picks one of
 * them at random. The calling play method then appends a language suffix from SystemVoiceLangTag
 * or prepends an artist prefix. It passes that name, with a resource category, to
 * SoundMgr.Instance.PlaySound. The only shared state is that table, filled once when the class is
 * first used and only read afterwards; no call order is needed beyond Localization.Instance and
 * SoundMgr.Instance being reachable when a play method runs.
 */
using Singleton;
using Singleton.Data;
using Singleton.Component;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only static members and no per-instance state, so it is used through the class name.
/// </summary>
public class PlaySound_Voice
{
    /// <summary>
    /// Values are explicit and run without gaps from 0 to 115, grouped into normal dice, artist
    /// dice, system and lobby blocks framed by BEGIN_ and END_ markers. Only the values between
    /// markers have entries in AllVoiceDefs. NONE and the markers have none, so passing them to
    /// either play method does nothing, and a value added without a table entry is silently ignored
    /// in the same way.
    /// </summary>
    public enum VoiceType
    {
        NONE                            = 0,
        
        /// <summary>
        /// 일반 주사위
        /// </summary>
        BEGIN_NORMAL_DICE_VOICE         = 1,
        /// <summary>
        /// Normal dice values mirror the artist dice block at an offset of 20, e.g.
        /// NORMAL_DICE_NO_3 is 7 and ARTIST_DICE_NO_3 is 27; the shown code never computes one from
        /// the other, so the pairing holds by name only.
        /// </summary>
        NORMAL_DICE_DOUBLE              = 2,
        NORMAL_DICE_TRIPLE              = 3,
        NORMAL_DICE_CONTROL             = 4,
        /// <summary>
        /// Roll totals n from 1 to 12 sit at value n + 4, so NO_1 is 5 and NO_12 is 16; nothing
        /// shown derives the member from a roll, so callers pick it by name.
        /// </summary>
        NORMAL_DICE_NO_1                = 5,
        NORMAL_DICE_NO_2                = 6,
        NORMAL_DICE_NO_3                = 7,
        NORMAL_DICE_NO_4                = 8,
        NORMAL_DICE_NO_5                = 9,
        NORMAL_DICE_NO_6                = 10,
        NORMAL_DICE_NO_7                = 11,
        NORMAL_DICE_NO_8                = 12,
        NORMAL_DICE_NO_9                = 13,
        NORMAL_DICE_NO_10               = 14,
        NORMAL_DICE_NO_11               = 15,
        NORMAL_DICE_NO_12               = 16,
        NORMAL_DICE_MY_TURN             = 17,
        NORMAL_DICE_SUCCESS             = 18,
        NORMAL_DICE_FAILED              = 19,
        END_NORMAL_DICE_VOICE           = 20,

        /// <summary>
        /// 연예인 주사위
        /// </summary>
        BEGIN_ARTIST_DICE_VOICE         = 21,
        /// <summary>
        /// Unlike the normal dice block, each artist NO_1 to NO_12 entry has a single base name,
        /// while ARTIST_DICE_MY_TURN is the artist entry with two alternatives.
        /// </summary>
        ARTIST_DICE_DOUBLE              = 22,
        ARTIST_DICE_TRIPLE              = 23,
        ARTIST_DICE_CONTROL             = 24,
        ARTIST_DICE_NO_1                = 25,
        ARTIST_DICE_NO_2                = 26,
        ARTIST_DICE_NO_3                = 27,
        ARTIST_DICE_NO_4                = 28,
        ARTIST_DICE_NO_5                = 29,
        ARTIST_DICE_NO_6                = 30,
        ARTIST_DICE_NO_7                = 31,
        ARTIST_DICE_NO_8                = 32,
        ARTIST_DICE_NO_9                = 33,
        ARTIST_DICE_NO_10               = 34,
        ARTIST_DICE_NO_11               = 35,
        ARTIST_DICE_NO_12               = 36,
        ARTIST_DICE_MY_TURN             = 37,

        /// <summary>
        /// These map to the same base names as NORMAL_DICE_SUCCESS and NORMAL_DICE_FAILED, so the
        /// clip that plays differs only through the prefix and resource category chosen in
        /// Play_DiceVoice.
        /// </summary>
        ARTIST_DICE_SUCCESS             = 38,
        ARTIST_DICE_FAILED              = 39,
        
        END_ARTIST_DICE_VOICE           = 40,

        /// <summary>
        /// 시스템 목소리
        /// </summary>
        BEGIN_SYSTEM_VOICE              = 41,
        SYSTEM_ORDER_SELECT_A_CARD      = 42,
        /// <summary>
        /// SYSTEM_ORDER_1 to SYSTEM_ORDER_4 run from 43 to 46, so order n has value 42 + n; no
        /// shown code performs this arithmetic.
        /// </summary>
        SYSTEM_ORDER_1                  = 43,
        SYSTEM_ORDER_2                  = 44,
        SYSTEM_ORDER_3                  = 45,
        SYSTEM_ORDER_4                  = 46,
        SYSTEM_SMCARD_GET_CEO           = 47,
        SYSTEM_SMCARD_GET_LUCKEY        = 48,
        SYSTEM_SMCARD_GET_UNLUCKEY      = 49,
        SYSTEM_SMCARD_KEEP              = 50,
        SYSTEM_SMCARD_USE               = 51,
        SYSTEM_SMCARD_CHOOSE_A_CARD_TO_DISCARD = 52,
        SYSTEM_SKILL_CHOOSE_BLOCK       = 53,
        SYSTEM_SKILL_CHOOSE_CONCERT     = 54,
        SYSTEM_SKILL_CHOOSE_TARGET      = 55,
        SYSTEM_SKILL_CHOOSE_SKILL       = 56,
        SYSTEM_SKILL_TAKEOVER_DEFENSE_SUCESS    = 57,
        SYSTEM_SKILL_DEFENSE_SUCESS     = 58,
        SYSTEM_GET_FUNDED               = 59,
        SYSTEM_STARTPOS_ARRIVED         = 60,
        SYSTEM_STARTPOS_GET_INCENTIVE   = 61,
        SYSTEM_STARTPOS_WORLDTOUR_COMPLETE  = 62,
        SYSTEM_STARTPOS_NO_CONCERTHALL_TO_UPGARADE  = 63,
        SYSTEM_AIRPLANE_ARRIVED         = 64,
        SYSTEM_AIRPLANE_CHOOSE_A_PLACE_TO_FLY   = 65,
        SYSTEM_AIRPLANE_YOU_CAN_FLY_IN_THE_NEXT_TURN    = 66,
        SYSTEM_STUDIO_ENTER             = 67,
        SYSTEM_STUDIO_CANT_MOVE         = 68,
        SYSTEM_STUDIO_CHOOSE_HOWTO_ESCAPE  = 69,
        SYSTEM_AWARD_CHOOSE_A_CONCERT_TO_HOLD_THE_AWARDS_CEREMONY_AT    = 70,
        SYSTEM_AWARD_THE_AWARDS_CEREMONY_IS_HELD    = 71,
        SYSTEM_AWARD_SECOND_AWARDS_CEREMONY_IS_HELD = 72,
        SYSTEM_AWARD_HAVE_NO_CONCERT    = 73,
        SYSTEM_GLOBAL_TV_ARRIVED        = 74,
        SYSTEM_ENTRANCE_FEE_INCREASED   = 75,
        SYSTEM_CONCERT_HELD             = 76,
        SYSTEM_CONCERT_CHOOSE_THE_CONCERT_TO_UPGRADE = 77,
        SYSTEM_CONCERT_UPGRADED         = 78,
        SYSTEM_CONCERT_TAKEN_OVER       = 79,
        SYSTEM_CONCERT_FAILED_TAKEOVER  = 80,
        SYSTEM_CONCERT_FAILED_HOST      = 81,
        SYSTEM_CONCERT_NO_STARCARD      = 82,
        SYSTEM_RESORT_BUILT             = 83,
        SYSTEM_RESORT_UPGRADED          = 84,
        SYSTEM_EXCHANGE_CHOOSE_A_CONCERT= 85,
        SYSTEM_EXCHANGE_COMPLETE        = 86,
        SYSTEM_EXCHANGE_NO_CONCERT_TO_EXCHANGE = 87,
        SYSTEM_TRANSFER_CHOOSE_A_CONCERT= 88,
        SYSTEM_TRANSFER_COMPLETE        = 89,
        SYSTEM_TRANSFER_NO_CONCERT_TO_EXCHANGE = 90,
        SYSTEM_MINIGAME_CHOOSE          = 91,
        SYSTEM_FUND_CHANCE              = 92,
        SYSTEM_FUND_DONATE_TO_INTERNATIONAL_FUNDS   = 93,
        SYSTEM_FUND_DONATIONS_WERE_WAIVED       = 94,
        SYSTEM_FUND_NO_FUNDS                    = 95,
        SYSTEM_FUND_GOT_INTERNATIONAL_FUNDS         = 96,
        SYSTEM_ALTER_THIS_MATCH_WILL_BE_OVER_SOON   = 97,
        SYSTEM_ALTER_ONE_TURN_IS_LEFT               = 98,
        SYSTEM_ALTER_NO_MORE_TURN_IS_LEFT           = 99,
        SYSTEM_ALTER_TIME_OUT                       = 100,
        SYSTEM_NORMAL_GAME_START        = 101,
        SYSTEM_NORMAL_GAME_WIN          = 102,
        SYSTEM_NORMAL_GAME_LOSE         = 103,
        
        END_SYSTEM_VOICE                = 104,

        /// <summary>
        /// Lobby voices are played through Play_SystemVoice like in-game system voices, since that
        /// method accepts any table key; their base names also begin with System_.
        /// </summary>
        BEGIN_LOBBY_VOICE               = 105,

        LOBBY_GOT_MAIL                  = 106,
        LOBBY_GOT_GIFT                  = 107,
        LOBBY_START_WORLDTOUR           = 108,
        LOBBY_YOU_ARE_INVITED_TO_PARTY  = 109,
        LOBBY_YOUR_POLY_IS_CHARGED_NOW  = 110,
        LOBBY_RECEIVED_A_NEW_REQUEST    = 111,
        LOBBY_CLEANUP_ITEMS             = 112,
        LOBBY_NOT_ENOUGH_GOLD           = 113,
        LOBBY_NOT_ENOUGH_DIA            = 114,
        END_LOBBY_VOICE                 = 115,
    }
    
        /// <summary>
        /// Each list holds the alternative base clip names for one voice, one or two per entry. The
        /// static initializer builds the table once. A repeated key would make Dictionary.Add
        /// throw, and the class would then fail to initialize. Every list must stay non-empty,
        /// because GetVoice indexes it with Random.Range(0, Count), which returns 0 for an empty
        /// list, and that lookup would then throw.
        /// </summary>
        static Dictionary<VoiceType, List<string>>    AllVoiceDefs = new Dictionary<VoiceType, List<string>>()
        {
            { VoiceType.NORMAL_DICE_DOUBLE, new List<string>() { "Dice_Double"} },
            { VoiceType.NORMAL_DICE_TRIPLE, new List<string>() { "Dice_Triple"} },
            { VoiceType.NORMAL_DICE_CONTROL, new List<string>() { "Dice_DiceControl"} },
            { VoiceType.NORMAL_DICE_NO_1, new List<string>() { "Dice_No_1_01", "Dice_No_1_02"} },
            { VoiceType.NORMAL_DICE_NO_2, new List<string>() { "Dice_No_2_01", "Dice_No_2_02"} },
            { VoiceType.NORMAL_DICE_NO_3, new List<string>() { "Dice_No_3_01", "Dice_No_3_02"} },
            { VoiceType.NORMAL_DICE_NO_4, new List<string>() { "Dice_No_4_01", "Dice_No_4_02"} },
            { VoiceType.NORMAL_DICE_NO_5, new List<string>() { "Dice_No_5_01", "Dice_No_5_02"} },
            { VoiceType.NORMAL_DICE_NO_6, new List<string>() { "Dice_No_6_01", "Dice_No_6_02"} },
            { VoiceType.NORMAL_DICE_NO_7, new List<string>() { "Dice_No_7_01", "Dice_No_7_02"} },
            { VoiceType.NORMAL_DICE_NO_8, new List<string>() { "Dice_No_8_01", "Dice_No_8_02"} },
            { VoiceType.NORMAL_DICE_NO_9, new List<string>() { "Dice_No_9_01", "Dice_No_9_02"} },
            { VoiceType.NORMAL_DICE_NO_10, new List<string>() { "Dice_No_10_01", "Dice_No_10_02"} },
            { VoiceType.NORMAL_DICE_NO_11, new List<string>() { "Dice_No_11_01", "Dice_No_11_02"} },
            { VoiceType.NORMAL_DICE_NO_12, new List<string>() { "Dice_No_12_01", "Dice_No_12_02"} },
            { VoiceType.NORMAL_DICE_MY_TURN, new List<string>() { "Dice_MyTurn"} },
            { VoiceType.NORMAL_DICE_SUCCESS, new List<string>() { "Dice_Success"} },
            { VoiceType.NORMAL_DICE_FAILED, new List<string>() { "Dice_Failed"} },

            { VoiceType.ARTIST_DICE_DOUBLE, new List<string>() { "Dice_Double"} },
            { VoiceType.ARTIST_DICE_TRIPLE, new List<string>() { "Dice_Triple"} },
            { VoiceType.ARTIST_DICE_CONTROL, new List<string>() { "Dice_DiceControl"} },
            { VoiceType.ARTIST_DICE_NO_1, new List<string>() { "Dice_No_1"} },
            { VoiceType.ARTIST_DICE_NO_2, new List<string>() { "Dice_No_2"} },
            { VoiceType.ARTIST_DICE_NO_3, new List<string>() { "Dice_No_3"} },
            { VoiceType.ARTIST_DICE_NO_4, new List<string>() { "Dice_No_4"} },
            { VoiceType.ARTIST_DICE_NO_5, new List<string>() { "Dice_No_5"} },
            { VoiceType.ARTIST_DICE_NO_6, new List<string>() { "Dice_No_6"} },
            { VoiceType.ARTIST_DICE_NO_7, new List<string>() { "Dice_No_7"} },
            { VoiceType.ARTIST_DICE_NO_8, new List<string>() { "Dice_No_8"} },
            { VoiceType.ARTIST_DICE_NO_9, new List<string>() { "Dice_No_9"} },
            { VoiceType.ARTIST_DICE_NO_10, new List<string>() { "Dice_No_10"} },
            { VoiceType.ARTIST_DICE_NO_11, new List<string>() { "Dice_No_11"} },
            { VoiceType.ARTIST_DICE_NO_12, new List<string>() { "Dice_No_12"} },
            { VoiceType.ARTIST_DICE_MY_TURN, new List<string>() { "Dice_MyTurn_01", "Dice_MyTurn_02"} },
            { VoiceType.ARTIST_DICE_SUCCESS, new List<string>() { "Dice_Success"} },
            { VoiceType.ARTIST_DICE_FAILED, new List<string>() { "Dice_Failed"} },

            { VoiceType.SYSTEM_ORDER_SELECT_A_CARD, new List<string>() { "System_DetermineOrder" }},
            { VoiceType.SYSTEM_ORDER_1, new List<string>() { "System_DetermineOrder_1" }},
            { VoiceType.SYSTEM_ORDER_2, new List<string>() { "System_DetermineOrder_2" }},
            { VoiceType.SYSTEM_ORDER_3, new List<string>() { "System_DetermineOrder_3" }},
            { VoiceType.SYSTEM_ORDER_4, new List<string>() { "System_DetermineOrder_4" }},
            { VoiceType.SYSTEM_SMCARD_GET_CEO, new List<string>() { "System_SMcard_GetCEO" }},
            { VoiceType.SYSTEM_SMCARD_GET_LUCKEY, new List<string>() { "System_SMCard_GetLucky" }},
            { VoiceType.SYSTEM_SMCARD_GET_UNLUCKEY, new List<string>() { "System_SMCard_GetUnlucky" }},
            { VoiceType.SYSTEM_SMCARD_KEEP, new List<string>() { "System_SMCard_Keep" }},
            { VoiceType.SYSTEM_SMCARD_USE, new List<string>() { "System_SMCard_Use" }},
            { VoiceType.SYSTEM_SMCARD_CHOOSE_A_CARD_TO_DISCARD, new List<string>() { "System_SMCard_Discard" }},
            { VoiceType.SYSTEM_SKILL_CHOOSE_BLOCK, new List<string>() { "System_Choose_Block" }},
            { VoiceType.SYSTEM_SKILL_CHOOSE_CONCERT, new List<string>() { "System_Choose_Concert" }},
            { VoiceType.SYSTEM_SKILL_CHOOSE_TARGET, new List<string>() { "System_Choose_Target" }},
            { VoiceType.SYSTEM_SKILL_CHOOSE_SKILL, new List<string>() { "System_Choose_Skill" }},
            { VoiceType.SYSTEM_SKILL_TAKEOVER_DEFENSE_SUCESS, new List<string>() { "System_Success_DefenseTakeover" }},
            { VoiceType.SYSTEM_SKILL_DEFENSE_SUCESS, new List<string>() { "System_Success_DefenseSkill" }},
            { VoiceType.SYSTEM_GET_FUNDED, new List<string>() { "System_Success_Funded" }},
            { VoiceType.SYSTEM_STARTPOS_ARRIVED, new List<string>() { "System_Arrival_Startpos" }},
            { VoiceType.SYSTEM_STARTPOS_GET_INCENTIVE, new List<string>() { "System_Get_Incentive" }},
            { VoiceType.SYSTEM_STARTPOS_WORLDTOUR_COMPLETE, new List<string>() { "System_Pass_Startpos" }},
            { VoiceType.SYSTEM_STARTPOS_NO_CONCERTHALL_TO_UPGARADE, new List<string>() { "System_Fail_StartposUpgrade" }},
            { VoiceType.SYSTEM_AIRPLANE_ARRIVED, new List<string>() { "System_Arrival_Airplane" }},
            { VoiceType.SYSTEM_AIRPLANE_CHOOSE_A_PLACE_TO_FLY, new List<string>() { "System_Choose_Airplane" }},
            { VoiceType.SYSTEM_AIRPLANE_YOU_CAN_FLY_IN_THE_NEXT_TURN, new List<string>() { "System_Arrival_Airplane_Desc" }},
            { VoiceType.SYSTEM_STUDIO_ENTER, new List<string>() { "System_Arrival_Studio" }},
            { VoiceType.SYSTEM_STUDIO_CANT_MOVE, new List<string>() { "System_Fail_StudioMove" }},
            { VoiceType.SYSTEM_STUDIO_CHOOSE_HOWTO_ESCAPE, new List<string>() { "System_Choose_StudioEscape" }},
            { VoiceType.SYSTEM_AWARD_CHOOSE_A_CONCERT_TO_HOLD_THE_AWARDS_CEREMONY_AT, new List<string>() { "System_Choose_Award" }},
            { VoiceType.SYSTEM_AWARD_THE_AWARDS_CEREMONY_IS_HELD, new List<string>() { "System_Success_Award_1" }},
            { VoiceType.SYSTEM_AWARD_SECOND_AWARDS_CEREMONY_IS_HELD, new List<string>() { "System_Success_Award_2" }},
            { VoiceType.SYSTEM_AWARD_HAVE_NO_CONCERT, new List<string>() { "System_Fail_Award" }},
            { VoiceType.SYSTEM_GLOBAL_TV_ARRIVED, new List<string>() { "System_Arrival_GlobalTV" }},
            { VoiceType.SYSTEM_ENTRANCE_FEE_INCREASED, new List<string>() { "System_AdmissionIncrease" }},
            { VoiceType.SYSTEM_CONCERT_HELD, new List<string>() { "System_Concert_Host" }},
            { VoiceType.SYSTEM_CONCERT_CHOOSE_THE_CONCERT_TO_UPGRADE, new List<string>() { "System_Choose_ConcertUpgrade" }},
            { VoiceType.SYSTEM_CONCERT_UPGRADED, new List<string>() { "System_Concert_Upgrade" }},
            { VoiceType.SYSTEM_CONCERT_TAKEN_OVER, new List<string>() { "System_Concert_Takeover" }},
            { VoiceType.SYSTEM_CONCERT_FAILED_TAKEOVER, new List<string>() { "System_Fail_Takeover" }},
            { VoiceType.SYSTEM_CONCERT_FAILED_HOST, new List<string>() { "System_Fail_Host" }},
            { VoiceType.SYSTEM_CONCERT_NO_STARCARD, new List<string>() { "System_Fail_StarCard" }},
            { VoiceType.SYSTEM_RESORT_BUILT, new List<string>() { "System_Resort_Build" }},
            { VoiceType.SYSTEM_RESORT_UPGRADED, new List<string>() { "System_Resort_Upgrade" }},
            { VoiceType.SYSTEM_EXCHANGE_CHOOSE_A_CONCERT, new List<string>() { "System_Choose_Trade" }},
            { VoiceType.SYSTEM_EXCHANGE_COMPLETE, new List<string>() { "System_Success_Trade" }},
            { VoiceType.SYSTEM_EXCHANGE_NO_CONCERT_TO_EXCHANGE, new List<string>() { "System_Fail_Trade" }},
            { VoiceType.SYSTEM_TRANSFER_CHOOSE_A_CONCERT, new List<string>() { "System_Choose_Transfer" }},
            { VoiceType.SYSTEM_TRANSFER_COMPLETE, new List<string>() { "System_Success_Transfer" }},
            { VoiceType.SYSTEM_TRANSFER_NO_CONCERT_TO_EXCHANGE, new List<string>() { "System_Fail_Transfer" }},
            { VoiceType.SYSTEM_MINIGAME_CHOOSE, new List<string>() { "System_Choose_Minigame" }},
            { VoiceType.SYSTEM_FUND_CHANCE, new List<string>() { "System_FundChance_Title" }},
            { VoiceType.SYSTEM_FUND_DONATE_TO_INTERNATIONAL_FUNDS, new List<string>() { "System_FundChance_Fail" }},
            { VoiceType.SYSTEM_FUND_DONATIONS_WERE_WAIVED, new List<string>() { "System_FundChance_Success" }},
            { VoiceType.SYSTEM_FUND_NO_FUNDS, new List<string>() { "System_FundSafe_NoFund" }},
            { VoiceType.SYSTEM_FUND_GOT_INTERNATIONAL_FUNDS, new List<string>() { "System_FundSafe_Get" }},
            { VoiceType.SYSTEM_ALTER_THIS_MATCH_WILL_BE_OVER_SOON, new List<string>() { "System_Alert_5TurnLeft" }},
            { VoiceType.SYSTEM_ALTER_ONE_TURN_IS_LEFT, new List<string>() { "System_Alert_1TurnLeft" }},
            { VoiceType.SYSTEM_ALTER_NO_MORE_TURN_IS_LEFT, new List<string>() { "System_Alert_TurnOver" }},
            { VoiceType.SYSTEM_ALTER_TIME_OUT, new List<string>() { "System_Alert_TimeOver" }},
            { VoiceType.SYSTEM_NORMAL_GAME_START, new List<string>() { "System_GameStart" }},
            { VoiceType.SYSTEM_NORMAL_GAME_WIN, new List<string>() { "System_GameWin" }},
            { VoiceType.SYSTEM_NORMAL_GAME_LOSE, new List<string>() { "System_GameLose" }},

            { VoiceType.LOBBY_GOT_MAIL, new List<string>() { "System_Mail_Get" }},
            { VoiceType.LOBBY_GOT_GIFT, new List<string>() { "System_Event_Get" }},
            { VoiceType.LOBBY_START_WORLDTOUR, new List<string>() { "System_WorldTourStart" }},
            { VoiceType.LOBBY_YOU_ARE_INVITED_TO_PARTY, new List<string>() { "System_InviteParty" }},
            { VoiceType.LOBBY_YOUR_POLY_IS_CHARGED_NOW, new List<string>() { "System_FreePoly" }},
            { VoiceType.LOBBY_RECEIVED_A_NEW_REQUEST, new List<string>() { "System_Friend_NewRequest" }},
            { VoiceType.LOBBY_CLEANUP_ITEMS, new List<string>() { "System_Popup_FullItem" }},
            { VoiceType.LOBBY_NOT_ENOUGH_GOLD, new List<string>() { "System_Popup_NoGold" }},
            { VoiceType.LOBBY_NOT_ENOUGH_DIA, new List<string>() { "System_Popup_NoDia" }},
        };

    /// <summary>
    /// 주사위 전용 목소리 실행 함수
    /// </summary>
    /// <param name="type"></param>
    /// <param name="artist_prefix">연주자 상황일때 퍼바이더 이미지 명을 알려주어야 한다.</param>
    public static void Play_DiceVoice(VoiceType type, string artist_prefix="")
    {
        // Types with no entry, including NONE and the markers, fall through and play nothing, with
        // no log or error. The method does not check that type is a dice value, so any table key
        // plays, and the resource category depends on artist_prefix alone.
        if(AllVoiceDefs.ContainsKey(type) == true)
        {
            // A null or empty prefix selects the normal dice path and any non-empty prefix selects
            // the artist path, whether type is a NORMAL_ or an ARTIST_ value.
            if(string.IsNullOrEmpty(artist_prefix) == true)
            {
                // Example: NORMAL_DICE_NO_3 in a non-Korean language yields Dice_No_3_01_EN or
                // Dice_No_3_02_EN with equal odds, and Dice_No_3_01 or Dice_No_3_02 in Korean.
                string voice_name = GetVoice(type) + SystemVoiceLangTag();
                SoundMgr.Instance.PlaySound(ResourceMgr.ResType.SOUND_VOICE_DICE, voice_name);
            }
            else
            {
                // Artist names get no language suffix. With prefix A, ARTIST_DICE_NO_3 gives
                // A_Dice_No_3, and ARTIST_DICE_MY_TURN gives A_Dice_MyTurn_01 or A_Dice_MyTurn_02.
                // The underscore is added here, so a prefix that already ends in one produces a
                // doubled underscore.
                string voice_name = artist_prefix + "_" + GetVoice(type);
                SoundMgr.Instance.PlaySound(ResourceMgr.ResType.SOUND_VOICE_DICE_ARTIST, voice_name);
            }
        }
    }

    /// <summary>
    /// 시스템 음성 전용 ( 로비, 인게임 전용 목소리 )
    /// </summary>
    /// <param name="type"></param>
    public static void  Play_SystemVoice(VoiceType type)
    {
        // Accepts any key in the table, dice values included, and always plays under
        // SOUND_VOICE_SYSTEM regardless of the type's block.
        if(AllVoiceDefs.ContainsKey(type) == true)
        {
            // Example: LOBBY_NOT_ENOUGH_GOLD yields System_Popup_NoGold when the language is
            // Korean and System_Popup_NoGold_EN otherwise.
            string voice_name = GetVoice(type) + SystemVoiceLangTag();
            SoundMgr.Instance.PlaySound(ResourceMgr.ResType.SOUND_VOICE_SYSTEM, voice_name);
        }
    }

    /// <summary>
    /// 시스템 언어별로 목소리가 다른 경우, 폴더명 (언어설정마다 돌아올 목소리폴더가 다를 경우에 대응함)
    /// </summary>
    /// <returns></returns>
    public static string    SystemVoiceLangTag()
    {
        //언어폴더 추가할 수 있으니 구조는 잡아둠, 지속적으로 추가될 가능성이 있으므로 기획안에서 제외함 
        if(Localization.Instance.CurrentLang != Language.KOREAN)
        {
            // Every language other than KOREAN gets this same suffix, so any language added to the
            // enum also receives the _EN clip names.
            return "_EN";
        }
        
        // Korean uses the bare base name, so the caller's concatenation leaves the chosen name
        // unchanged.
        return string.Empty;
    }

    /// <summary>
    /// Picks one base name for type at random. Both play methods check ContainsKey before calling,
    /// so they never reach the empty-string fallback.
    /// </summary>
    static string   GetVoice(VoiceType type)
    {
        if(AllVoiceDefs.ContainsKey(type) == true)
        {
            int count = AllVoiceDefs[type].Count;
            // Unity's integer Random.Range excludes its upper bound, so index falls in 0 to count
            // - 1. A two-entry list gives 0 or 1 with equal odds, and a one-entry list always
            // gives 0.
            int index = Random.Range(0, count);

            return AllVoiceDefs[type][index];
        }
        
        // Returned for a type with no table entry; a caller that skipped the ContainsKey check
        // would build a name from the suffix or prefix alone, such as _EN.
        return string.Empty;
    } 

}

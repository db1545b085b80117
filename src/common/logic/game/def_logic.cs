/*
 * Defines game operation ids and small state enums for the game logic. GameOperationID is split
 * into blocks of a hundred. Each block opens with a BEGIN_ marker, mostly equal to its first
 * operation, and closes with an END_ marker one past its last, so an id lies in a block when BEGIN
 * <= id < END. Every other enum here starts at 0 with a none or running member, which is what an
 * unassigned field of that type reads.
 */
namespace common.logic.game
{
	/// <summary>
	/// Because most BEGIN_ markers share their value with an operation (BEGIN_OPT_SYSTEM and
	/// SYSTEM_MSG are both 100), Enum.ToString on such a value may return either name. A switch
	/// also cannot carry cases for both names.
	/// </summary>
	public enum GameOperationID
	{
		NONE								= 0,
		//System(시스템성 연출)
		BEGIN_OPT_SYSTEM					= 100,//==================================================
		SYSTEM_MSG							= 100,		

		PLAYER_TURN_START					= 101,
		PLAYER_BANKRUPTCY					= 102,		
		DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY	= 103,
		OPEN_FESTIVAL                       = 104,
		
		// 게임 종료 연출
		ENDGAME_RESULT						= 105,
		ENDGAME_WARNING_RESORT				= 106,
		ENDGAME_WARNING_DOME_6				= 107,
		ENDGAME_WARNING_MONOPOLY_3			= 108,
		
		/// <summary>
		/// 109 is one past ENDGAME_WARNING_MONOPOLY_3 at 108, so the system block covers 100 to
		/// 108.
		/// </summary>
		END_OPT_SYSTEM						= 109,//======================================================

		//PLAYER MOVE(말이동)
		BEGIN_OPT_MOVEPLAYER				= 200,//==================================================
		MOVEPLAYER							= 200,
		MOVEPLAYER_BACK						= 201,
		MOVEPLAYER_DIRECT					= 202,
		MOVEPLAYER_IMMEDIATELY				= 203,
		SET_WORLD_TOUR_COUNT				= 204,

		END_OPT_MOVEPLAYER					= 205,//======================================================

		//MONEY(말의 돈변화)
		BEGIN_OPT_MONEY						= 300,//==================================================
		GIVE_MONEY							= 300,
		TAKE_MONEY							= 301,
		TAKEGIVE_MONEY						= 302,
		
		END_OPT_MONEY						= 303,//======================================================

		//CONECRHALL(콘서트홀 연출)
		BEGIN_OPT_CONCERTHALLL				= 400,//==================================================
		HOST_CONCERTHALL					= 400,
		UGRADE_CONCERTHALL					= 401,//업그레이드
		DOWNGRADE_CONCERTHALL				= 402,
		DISPOSAL_CONCERTHALL				= 403,//강제삭제
		TAKEOVER_CONCERTHALL				= 404,
		TRANSFER_CONCERTHALL				= 405,
		EXCHANGE_CONCERTHALL				= 406,
		MOVE_CONCERTHALL					= 407,
		STEAL_BUFF_CONCERTHALL				= 408,
		MAKE_GHOSTCITY_FOR_GAMESTART		= 409,

		END_OPT_CONCERTHALL					= 410,//======================================================

		//RESORT(리조트 연출)
		BEGIN_OPT_RESORT					= 500,//==================================================
		BUILD_RESORT						= 500,
		DISPOSAL_RESORT						= 501,
		TRANSFER_RESORT						= 502,
		UPDATE_RESORT_VISIT_COUNT			= 503,

		END_OPT_RESORT						= 504,//======================================================

		//AWARD
		BEGIN_OPT_AWARD						= 600,//==================================================
		OPEN_AWARD							= 600,
		CANCLE_AWARD                        = 601,      //게이지다 채워졌을때 발생하는 OperationID

		END_OPT_AWARD						= 602,//======================================================

		//STARCARD
		BEGIN_OPT_STARCARD					= 700,//==================================================
		GET_STARTCARD						= 700,
		REMOVE_STARCARD						= 701,
		MOVE_STARCARD						= 702,

		END_OPT_STARCARD					= 703,//======================================================

		//BUFF(말+콘서트홀)
		BEGIN_OPT_BUFF						= 800,//==================================================
		APPLY_BUFF_TO_PLAYER				= 800,
		REMOVE_BUFF_FROM_PLAYER				= 801,
		REDUCE_BUFF_REMAIN_TURN_PLAYER		= 802,
		 
		/// <summary>
		/// Block buffs take 803 to 807 and player passive buffs 808 and 809, all inside the buff
		/// range that END_OPT_BUFF closes at 810.
		/// </summary>
		APPLY_BUFF_TO_BLOCK					= 803,
		REMOVE_BUFF_FROM_BLOCK				= 804,
		REDUCE_BUFF_REMAIN_TURN_BLOCK		= 805,

		APPLY_PASSIVE_BUFF_TO_BLOCK			= 806, //적용되어져있어야 하는 버프중에 ,염장 TV같은 패시브 버프들 이펙트만 쓰는놈들이 있어. 버프정보를 수신한 후 PassiveBufStartEffect에 맵 비주얼업데이트하다보니 적용이되지않기 때문에 강제로 다시 업뎃싱크해줄떄 여기로 흐름이 흐르면서 쓰게 되는 구역임.
		REMOVE_PASSIVE_BUFF_FROM_BLOCK		= 807,

		APPLY_PASSIVE_BUFF_TO_PLAYER		= 808, //적용되어져있어야 하는 버프중에 ,염장 TV같은 패시브 버프들 이펙트만 쓰는놈들이 있어. 버프정보를 수신한 후 PassiveBufStartEffect에 맵 비주얼업데이트하다보니 적용이되지않기 때문에 강제로 다시 업뎃싱크해줄떄 여기로 흐름이 흐르면서 쓰게 되는 구역임.
		REMOVE_PASSIVE_BUFF_FROM_PLAYER		= 809,

		END_OPT_BUFF						= 810,//======================================================

		//SKILL(스킬 연출)
		BEGIN_OPT_SKILL						= 900,//==================================================
		SKILL_MSG							= 900,

		TELEPORT_PLAYER_SKILL				= 901,		
		TELEPORT_PLAYER_SKILL_KNOCKBACK		= 902,

		NOTIFY_PLAYER_BUFF_EFFECT			= 903,
		NOTIFY_BLOCK_BUFF_EFFECT			= 904,
		USE_ACTIVE_SKILL					= 905,
        NOTIFY_SKILL_EXECUTION				= 906,  // 스킬카드 스킬 발동 모션용
        NOTIFY_ITEM_SKILL_EXECUTION			= 907,  // 아이템 능력발동 연출용
        NOTIFY_SETEFFECT_SKILL_EXECUTION	= 908,  // 셋트 이펙트 능력발동 연출용

        END_OPT_SKILL                       = 909,//======================================================

		//SMCARD
		BEGIN_OPT_SMCARD					= 1000,//==================================================
		GET_SMCARD							= 1000,
		USE_SMCARD							= 1001,
		STORE_SMCARD						= 1002,//결국에는 카드를 보관....
		REMOVE_SMCARD						= 1003,		

		END_OPT_SMCARD						= 1004,//======================================================
		
		//TAXFREE
		BEGIN_OPT_TAXFREE					= 1100,//==================================================
		OPEN_TAX_FREE_CHANCE				= 1100,
		CLOSE_TAX_FREE_CHANCE				= 1101,
		SET_TAXBANK_DATA					= 1102,

		/// <summary>
		/// This end marker lacks the OPT_ prefix the other END_ names use, and a search for
		/// END_OPT_ will not find it. The block still covers 1100 to 1102.
		/// </summary>
		END_TAXFREE							= 1103,//======================================================

		//MINIGAME
		BEGIN_OPT_MINIGAME					= 1200,//==================================================
		GAME_INFO_MINIGAME					= 1200,
		OPEN_START_MINIGAME					= 1201,
		NEXT_START_MINIGAME					= 1202,
		END_MINIGAME						= 1203,
		CLOSE_MINGAME						= 1204,
		
		END_OPT_MINIGAME					= 1205,//======================================================
		
		//MONOPILY
		BEGIN_OPT_MONOPOLY					= 1300,//==================================================
		SET_MONOPOLY						= 1300,
		CLEAR_MONOPOLY						= 1301,

		END_OPT_MONOPOLY					= 1302,//======================================================

		//GLOBAL TV
		BEGIN_OPT_GLOBAL_TV					= 1400,//==================================================
		OPEN_GLOBAL_TV						= 1400,
		CANCLE_GLOBAL_TV					= 1401,

		END_OPT_GLOBAL_TV					= 1402,//======================================================

		//ROLLINGDICE
		BEGIN_OPT_ROLLINGDICE				= 1500,//==================================================
		/// <summary>
		/// ROLLING_DICE is 1501, not 1500, so no operation shares BEGIN_OPT_ROLLINGDICE's value in
		/// this block.
		/// </summary>
		ROLLING_DICE						= 1501,

		END_OPT_ROLLINGDICE					= 1502,//======================================================

		//MISC
		BEGIN_OPT_MISC						= 1600,//==================================================

		SET_CANCLE_AIRPLANE					= 1600,
		CLEAR_CANCLE_AIRPLANE				= 1601,
			
		END_OPT_MISC						= 1602,//======================================================

		//ETC
		BEGIN_OPT_ETC						= 2000,//==================================================
		/// <summary>
		/// FORCE_SYNC is 2001, one above BEGIN_OPT_ETC. The ETC block starts at 2000 rather than
		/// 1700, so 1603 to 1999 have no names.
		/// </summary>
		FORCE_SYNC							= 2001,

		END_OPT_ETC							= 2002,//==================================================
	}

	//▲▲▲
	public enum LookDirection
	{
		NONE,
		LEFT,
		RIGHT
	}

	//▲▲▲
	public enum AdmissionZeroReason //[최종] 입장료를 0처리하는 이유
	{
		None,
		OwnerEmpty,					    //방이 비어있는 경우
		Buff_GhostCity,				    //GHOST_CITY 버프가 걸린 경우
		Buff_AdmissionFree,			    //ADMISSION_FREE 버프가 걸린 경우
		Buff_AdmissionFree_PlayerBuff,  //ADMISSION_FREE 버프에 의해서 플레이어에게 BUFF 적용된 경우
	}

    //▲▲▲
    public enum EndGameType
    {
        /// <summary>
        /// RUNNING is 0, so a default EndGameType reads as running. The three WINRULE_ values
        /// follow NORMAL at 1.
        /// </summary>
        RUNNING = 0,
        NORMAL,
        WINRULE_RESORT,
        WINRULE_DOME_6,
        WINRULE_MONOPOLY_3,
    }

	//▲▲▲
	public enum ItemSlotState
	{
		/// <summary>
		/// NONE at 0 is distinct from EMPTY at 2, so a default slot state is not an empty slot.
		/// </summary>
		NONE = 0,
		EQUIP,
		EMPTY,
		LOCK
	}

	//▲▲▲
	public enum MiniGame_ProgressRound
	{
		/// <summary>
		/// With None at 0, First is 1 and Second is 2.
		/// </summary>
		None	= 0,
		First,
		Second,
	}
}

/*
 * Maps each ResType to a place to load from, then loads Unity assets from there. Types numbered
 * from USE_RESDIR_BEGIN up to USE_RESDIR_END are read with Resources.Load, using a base folder
 * joined to the asset name. Types from USE_BUNDLE_BEGIN up to USE_BUNDLE_END are mapped to an
 * asset bundle name and handed to BundleMgr. Load and AsyncLoad do this dispatch synchronously or
 * as a coroutine, and LoadComponent builds on Load to take one component off a loaded prefab. When
 * the instance is created, the current Localization language becomes a bundle Variant that is
 * pushed to BundleMgr, but only when it changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Singleton resource front end that derives from SingletonData and overrides its InitInstance and
/// ReleaseInstance hooks. It holds three lookup tables keyed by ResType and one piece of mutable
/// state, the last bundle variant it applied.
/// </summary>
[System.Serializable]
public class ResourceMgr : Singleton.Data.SingletonData<ResourceMgr>
{
	// List of available resources
	public enum ResType
	{
		/// <summary>
		/// NONE is 0 and falls outside both loading ranges, so Load and AsyncLoad give no asset for
		/// it and GetResourcePath returns an empty string.
		/// </summary>
		NONE = 0,
		/// <summary>
		/// Start of the Resources-folder range. Load checks the range as USE_RESDIR_BEGIN &lt;=
		/// type &lt; USE_RESDIR_END, so every entry added here must sit before USE_RESDIR_END and
		/// also have a key in _ResTypeToResBaseDir.
		/// </summary>
		USE_RESDIR_BEGIN = 1000,
		/// <summary>
		/// PACKAGE_ASSET is an alias of USE_RESDIR_BEGIN and has the same value, 1000. The table
		/// entry keyed by USE_RESDIR_BEGIN is therefore the one found when PACKAGE_ASSET is passed.
		/// </summary>
		PACKAGE_ASSET = USE_RESDIR_BEGIN,
		/// <summary>
		/// The following members count up from 1000, so PROGRAMMING_ASSET is 1001, GAMEDATA_MAPINFO
		/// 1002, START_LOGO 1003, FONT 1004 and USE_RESDIR_END 1005. Values 1005 through 1999
		/// belong to neither range.
		/// </summary>
		PROGRAMMING_ASSET,
		GAMEDATA_MAPINFO,
		START_LOGO,
		FONT,
		// Resources 폴더를 사용하는 리소스는 위에 추가
		USE_RESDIR_END,
		// BUNDLE 폴더를 사용하는 리소스는 밑에 추가
		USE_BUNDLE_BEGIN = 2000,
		// 인게임 윈도우
		UI_PREFAB_INGAME_WINDOW_MAIN = USE_BUNDLE_BEGIN,
		UI_PREFAB_INGAME_WINDOW_HUD,
		UI_PREFAB_INGAME_WINDOW_INFORMATION,
		UI_PREFAB_INGAME_WINDOW_GAMEOPERATION,
		UI_PREFAB_INGAME_WINDOW_PLAYERACTION,
		UI_PREFAB_INGAME_WINDOW_GAMESTEP,
		UI_PREFAB_INGAME_WINDOW_SUBWINDOW,
		UI_PREFAB_INGAME_WINDOW_MENU,
		UI_PREFAB_INGAME_WINDOW_POPUP,
        UI_PREFAB_INGAME_WINDOW_TUTORIAL,

        // 인게임 컴포넌트
        UI_PREFAB_INGAME_COMPONENT_MAIN,
		UI_PREFAB_INGAME_COMPONENT_HUD,
		UI_PREFAB_INGAME_COMPONENT_INFOAMTION,
		UI_PREFAB_INGAME_COMPONENT_GAMEOPERATION,
		UI_PREFAB_INGAME_COMPONENT_PLAYERACTION,
		UI_PREFAB_INGAME_COMPONENT_GAMESTEP,
		UI_PREFAB_INGAME_COMPONENT_COMMON,
        UI_PREFAB_INGAME_COMPONENT_MENU,
		// 퍼블릭 윈도우
		UI_PREFAB_OUTGAME_WINDOW_MAIN,
		UI_PREFAB_OUTGAME_WINDOW_POPUP,
		UI_PREFAB_OUTGAME_WINDOW_SWIPE,
		UI_PREFAB_OUTGAME_WINDOW_SUBWINDOW,
		UI_PREFAB_OUTGAME_WINDOW_RELATED_WORLDTOUR,
		UI_PREFAB_OUTGAME_WINDOW_RELATED_CARDDECK,
		UI_PREFAB_OUTGAME_WINDOW_RELATED_CHARACTER,
		UI_PREFAB_OUTGAME_WINDOW_RELATED_COMMUNITY,
		UI_PREFAB_OUTGAME_WINDOW_RELATED_STORE,
        // 퍼블릭 컴포넌트
		UI_PREFAB_OUTGAME_COMPONENT_MAIN,
		UI_PREFAB_OUTGAME_COMPONENT_RELATED_CARDDECK,
		UI_PREFAB_OUTGAME_COMPONENT_RELATED_CHARACTER,
		UI_PREFAB_OUTGAME_COMPONENT_RELATED_WORLDTOUR,
		UI_PREFAB_OUTGAME_COMPONENT_RELATED_STORE,
		UI_PREFAB_OUTGAME_COMPONENT_RELATED_COMMON,
		UI_PREFAB_OUTGAME_COMPONENT_RELATED_POPUP,
        UI_PREFAB_OUTGAME_COMPONENT_RELATED_CLUB,
        UI_PREFAB_COMMON_COMPONENT,
        UI_ATLAS_INGAME,
		UI_ATLAS_OUTGAME_CARD,
		UI_ATLAS_OUTGAME_CHARACTER,
		UI_ATLAS_OUTGAME_COMMON,
		UI_ATLAS_OUTGAME_STORE,
		UI_ATLAS_OUTGAME_TOUR,
		UI_ATLAS_STARCARD_DECK,
		UI_ATLAS_STARCARD_DECK_PIC,
		UI_ATLAS_STARCARD_FRAME,
        UI_ATLAS_ITEM,
		UI_ATLAS_FLAGS,
		UI_ATLAS_SKILL_ICON,
        UI_ATLAS_OPTION_ICON,
        UI_ATLAS_IMAGE_FONT,
        UI_ATLAS_EMOTICON,
        UI_ATLAS_EMOTICON_JP,
        UI_ATLAS_EMOTICON_CNT,
        UI_ATLAS_CHARACTER,
        UI_ATLAS_CHARACTER_ICON,
        UI_ATLAS_DICE_ICON,
        UI_ATLAS_TUTORIAL,
        UI_ATLAS_GUIDE,
        UI_ATLAS_CLUB_MARK,

        UI_TEXTURE_STARCARD,
        UI_TEXTURE_SMCARD,
        UI_TEXTURE_CONCERTHALL_PICTURE,
        UI_TEXTURES_LOBBY,
        UI_TEXTURES_LOBBY_CHARACTER,
        UI_TEXTURES_LOBBY_DICE,
        UI_TEXTURE_STARCARD_BACK,
		MAP_OBJ_BACKGROUND_TEXTURE,		// BG_Texture.prefab, Texture Array계산을 하지 않는 텍스쳐
		MAP_OBJ_BLOCK_PREFAB,					// MapBlockObject.prefab
		MAP_OBJ_BLOCK_SPRITE_CONCERT,	// Concert Sprites Atlas
		MAP_OBJ_BLOCK_SPRITE_RESORT,	// Resort Sprites Atlas
        MAP_OBJ_BLOCK_SPRITE_GLOBAL_TV, // Global TV Sprites Atlas
        MAP_OBJ_BLOCK_SPRITE_SPECIAL,	// Special Sprites Atlas
        MAP_OBJ_BLOCK_SPRITE_IMAGE_FONT, // imagefont
		MAP_OBJ_BLOCK_TEXT,						// 블럭 이름 Image
		MAP_OBJ_BLOCK_ICON,						// Block Icon Image
		MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB,	// 블럭에 붙을 오브젝트 Prefabs
		MAP_OBJ_BLOCK_ATTACH_OBJECT_SPRITE,		// 블럭에 붙을 오브젝트 (DOLL 제외한 블럭으로 밟으면 나타날 오브젝트로 Prefab을 사용하지 않고 Sprite만 표시 됨)
		MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF,	// 블럭에 붙을 버프 아이콘
		MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_STARCARD,	// 블럭에 붙을 스타카드 아이콘
		MAP_OBJ_ETC_PREFAB,
		MAP_OBJ_ETC_SPRITE,
		MAP_OBJ_CARD_BACK,
		CHARACTER_PREFAB,
		CHARACTER_SPRITE,
		CHARACTER_ICON,
        DICE_PREFAB,

        EFFECT_BLOCK,
        EFFECT_PLAYER,
		EFFECT_SKILL,
        EFFECT_DICE,
        EFFECT_SPECIAL,
        EFFECT_SPRITE,

		SOUND_PREFAB,
        SOUND_BGM_CLIP,
        SOUND_CHARACTER,
        SOUND_CHARACTER_ARTIST,
        SOUND_DICE,
        SOUND_UI,
        SOUND_MAP,
        SOUND_VOICE_DICE,
        SOUND_VOICE_DICE_ARTIST,
        SOUND_VOICE_SYSTEM,

		CHAT_COMPONENT,

        GAMEDB,
        LOCALIZATION,
		LOAD_PAGE,
		LOAD_PAGE_GAME_TIP_IMG,
		BANNER_IMAGES,
        /// <summary>
        /// Exclusive upper bound of the bundle range and of GetResourcePath's range. Bundle types
        /// added later must be placed before it, or Load and AsyncLoad will treat them as out of
        /// range.
        /// </summary>
        USE_BUNDLE_END,
	}

    //AssetBundle을 구분하기 위한 Variant
    public enum Variant
    {
        /// <summary>
        /// None is the starting value of _curVariant. InitAssetBundleVariant treats it as "nothing
        /// to apply" and returns early if it ever comes back from GetVariant.
        /// </summary>
        None,
        KR,
        EN,
        JP,
        CNT,
    }

    /// <summary>
    /// Last variant sent to BundleMgr. Because it starts at None, the first call to
    /// InitAssetBundleVariant always differs from it and pushes a variant. Later calls push only
    /// when the language maps to a different variant.
    /// </summary>
    Variant _curVariant = Variant.None;
	/// RES_TYPE 이 추가되면 반드시 아래 리스트에 추가 해줘야 한다.
	/// ** resoures.load 같은 함수를 사용하기 위해서는 Resources폴더 하위에 있어야 한다. **
	readonly Dictionary<ResType, string> _ResTypeToResBaseDir = new Dictionary<ResType, string>
	{
		{ ResType.USE_RESDIR_BEGIN,					"PACKAGE_ASSET/" },
		{ ResType.PROGRAMMING_ASSET,					"PROGRAMMING_ASSET/" },
		{ ResType.GAMEDATA_MAPINFO,					"GAMEDATA_MAPINFO/" },
		{ ResType.START_LOGO,							"START_LOGO/" },
		{ ResType.FONT,									"Fonts/" },

	};

    /// <summary>
    /// Bundle name per bundle-range type, used by Load and AsyncLoad. Several types share one
    /// bundle, for example all in-game window types map to "uiprefab_ingame". The entry keyed by
    /// USE_BUNDLE_BEGIN is the one found for UI_PREFAB_INGAME_WINDOW_MAIN, because the two have the
    /// same value, 2000. A bundle type with no entry here makes both loaders log an error and yield
    /// null.
    /// </summary>
    readonly Dictionary<ResType, string> _ResTypeToBundleName = new Dictionary<ResType, string>
    {
		// 자동 생성된 부분
	    { ResType.USE_BUNDLE_BEGIN,				"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_HUD,					"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_INFORMATION,				"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_GAMEOPERATION,			"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_PLAYERACTION,				"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_GAMESTEP,					"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_SUBWINDOW,				"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_MENU,						"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_POPUP,					"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_TUTORIAL,					"uiprefab_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_MAIN,					"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_HUD,					"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_INFOAMTION,			"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_GAMEOPERATION,			"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_PLAYERACTION,			"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_GAMESTEP,				"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_COMMON,				"uicomponent_ingame" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_MENU,					"uicomponent_ingame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_MAIN,							"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_POPUP,							"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_SWIPE,							"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_SUBWINDOW,						"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_WORLDTOUR,				"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_CARDDECK,				"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_CHARACTER,				"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_COMMUNITY,				"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_STORE,					"uiprefab_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_MAIN,							"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CARDDECK,				"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CHARACTER,			"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_WORLDTOUR,			"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_STORE,				"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_COMMON,				"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_POPUP,				"uicomponent_outgame" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CLUB,				"uicomponent_outgame" },

		{ ResType.UI_PREFAB_COMMON_COMPONENT,						"uicomponent_common"},
        { ResType.UI_ATLAS_INGAME,                                  "uiatlas_ingame" },
		{ ResType.UI_ATLAS_OUTGAME_CARD,                            "uiatlas_outgame_card" },
		{ ResType.UI_ATLAS_OUTGAME_CHARACTER,                       "uiatlas_outgame_character" },
		{ ResType.UI_ATLAS_OUTGAME_COMMON,                          "uiatlas_outgame_common" },
		{ ResType.UI_ATLAS_OUTGAME_STORE,                           "uiatlas_outgame_store" },
		{ ResType.UI_ATLAS_OUTGAME_TOUR,                            "uiatlas_outgame_tour" },
		{ ResType.UI_ATLAS_STARCARD_DECK,                           "uiatlas_starcard_deck" },
		{ ResType.UI_ATLAS_STARCARD_DECK_PIC,                       "uiatlas_starcard_deck_pic" },
		{ ResType.UI_ATLAS_STARCARD_FRAME,                          "uiatlas_starcard_frame" },
        { ResType.UI_ATLAS_ITEM,                                    "uiatlas_item" },
		{ ResType.UI_ATLAS_FLAGS,                                    "uiatlas_flags" },
		{ ResType.UI_ATLAS_SKILL_ICON,                               "uiatlas_skill_icon" },
        { ResType.UI_ATLAS_OPTION_ICON,                               "uiatlas_option_icon" },
        { ResType.UI_ATLAS_IMAGE_FONT,                               "uiatlas_image_font" },
        { ResType.UI_ATLAS_EMOTICON,                                "uiatlas_emoticon" },
        { ResType.UI_ATLAS_EMOTICON_JP,                                "uiatlas_emoticon_jp" },
        { ResType.UI_ATLAS_EMOTICON_CNT,                                "uiatlas_emoticon_cnt" },
        { ResType.UI_ATLAS_CHARACTER,								"uiatlas_character" },
        { ResType.UI_ATLAS_CHARACTER_ICON,							"uiatlas_character_icon" },
        { ResType.UI_ATLAS_DICE_ICON,								"uiatlas_dice_icon" },
        { ResType.UI_ATLAS_TUTORIAL,								"uiatlas_tutorial" },
        { ResType.UI_ATLAS_GUIDE,									"uiatlas_guide" },
        { ResType.UI_ATLAS_CLUB_MARK,								"uiatlas_club_mark" },
        { ResType.UI_TEXTURE_STARCARD,                                "uitexture_starcard" },
        { ResType.UI_TEXTURE_SMCARD,                                "uitextrue_smcard" },
        {ResType.UI_TEXTURE_CONCERTHALL_PICTURE,                    "uitexture_concerthall_picture"  },
        { ResType.UI_TEXTURES_LOBBY_CHARACTER,                      "uitexture_lobby_character" },
        { ResType.UI_TEXTURES_LOBBY_DICE,                           "uitexture_lobby_dice" },
        { ResType.UI_TEXTURES_LOBBY,                                "uitexture_lobby" },
        {ResType.UI_TEXTURE_STARCARD_BACK,                          "uitexture_starcard_back" },

		{ ResType.MAP_OBJ_BACKGROUND_TEXTURE,					"mapobj_backgroundtexture" },
		{ ResType.MAP_OBJ_BLOCK_PREFAB,						"mapobj_block"},
		{ ResType.MAP_OBJ_BLOCK_SPRITE_CONCERT,				"map_sprites_concert" },
		{ ResType.MAP_OBJ_BLOCK_SPRITE_RESORT,				"map_sprites_resort" },
        { ResType.MAP_OBJ_BLOCK_SPRITE_GLOBAL_TV,			"map_sprites_global_tv" },
        { ResType.MAP_OBJ_BLOCK_SPRITE_SPECIAL,				"map_sprites_special" },
        { ResType.MAP_OBJ_BLOCK_SPRITE_IMAGE_FONT,                               "mapobj_block_sprite_image_font" },
		{ ResType.MAP_OBJ_BLOCK_TEXT,							"mapobj_block_name" },
		{ ResType.MAP_OBJ_BLOCK_ICON,							"mapobj_block_icon" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB,		"mapobj_block_attach_obj" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SPRITE,		"mapobj_block_attach_obj_sprite" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF,		"mapobj_block_attach_obj_buff_icon" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_STARCARD,		"mapobj_block_attach_obj_skill_icon" },
		{ ResType.MAP_OBJ_ETC_PREFAB,						"mapobj_etc"},
		{ ResType.MAP_OBJ_ETC_SPRITE,						"mapobj_etc_sprite"},
        { ResType.MAP_OBJ_CARD_BACK,                        "bg_card_back" },

        { ResType.CHARACTER_PREFAB,									"character"},
		{ ResType.CHARACTER_SPRITE,									"character_sprite"},
        { ResType.CHARACTER_ICON,                                   "character_icon" },
		{ ResType.DICE_PREFAB,									"dice"},

        { ResType.EFFECT_BLOCK,                                       "effect_block"},
        { ResType.EFFECT_PLAYER,                                       "effect_player"},
		{ ResType.EFFECT_SKILL,							"effect_skill"},
        { ResType.EFFECT_DICE,							"effect_dice"},
        { ResType.EFFECT_SPECIAL,                       "effect_special"},
        { ResType.EFFECT_SPRITE,                        "effect_sprite"},
		
        { ResType.SOUND_PREFAB,                         "sound_prefab"},
        { ResType.SOUND_BGM_CLIP,                       "sound_bgm"},
        { ResType.SOUND_CHARACTER,                      "sound_character"},
        { ResType.SOUND_CHARACTER_ARTIST,               "sound_character_artist"},
        { ResType.SOUND_DICE,                           "sound_dice"},
        { ResType.SOUND_UI,                             "sound_ui"},
        { ResType.SOUND_MAP,                            "sound_map"},
        { ResType.SOUND_VOICE_DICE,                     "sound_voice_dice"},
        { ResType.SOUND_VOICE_DICE_ARTIST,              "sound_voice_dice_artist"},
        { ResType.SOUND_VOICE_SYSTEM,					"sound_voice_system"},

        { ResType.CHAT_COMPONENT,						"chatcomponents"},

        { ResType.GAMEDB,                               "gamedb"},
        { ResType.LOCALIZATION,                         "localization"},
		{ ResType.LOAD_PAGE,							"loadpage"},
		{ ResType.BANNER_IMAGES,						"bannerimages"},
        { ResType.LOAD_PAGE_GAME_TIP_IMG,               "loadpagegametipimg" },
	};

    /// <summary>
    /// Static table of full project folder paths for bundle-range types, read only by
    /// GetResourcePath. It has no keys for the Resources-folder types. The MAP_OBJ_BLOCK_TEXT path
    /// ends in a fixed KR folder and does not follow _curVariant.
    /// </summary>
    static readonly Dictionary<ResType, string> _ResTypeToResBaseDir_ForceUsePath = new Dictionary<ResType, string>
	{
		{ ResType.USE_BUNDLE_BEGIN,				"RenneRaRes/UI/PREFABS/INGAME/Window/MainWindow/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_HUD,					"RenneRaRes/UI/PREFABS/INGAME/Window/HUD/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_INFORMATION,				"RenneRaRes/UI/PREFABS/INGAME/Window/Information/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_GAMEOPERATION,			"RenneRaRes/UI/PREFABS/INGAME/Window/GameOperation/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_PLAYERACTION,				"RenneRaRes/UI/PREFABS/INGAME/Window/PlayerAction/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_GAMESTEP,					"RenneRaRes/UI/PREFABS/INGAME/Window/GameStep/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_SUBWINDOW,				"RenneRaRes/UI/PREFABS/INGAME/Window/SubWindow/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_MENU,						"RenneRaRes/UI/PREFABS/INGAME/Window/Menu/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_POPUP,					"RenneRaRes/UI/PREFABS/INGAME/Window/Popup/" },
		{ ResType.UI_PREFAB_INGAME_WINDOW_TUTORIAL,					"RenneRaRes/UI/PREFABS/INGAME/Window/Tutorial/" },

		{ ResType.UI_PREFAB_INGAME_COMPONENT_MAIN,					"RenneRaRes/UI/PREFABS/INGAME/Component/MainWindow/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_HUD,					"RenneRaRes/UI/PREFABS/INGAME/Component/HUD/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_INFOAMTION,			"RenneRaRes/UI/PREFABS/INGAME/Component/Information/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_GAMEOPERATION,			"RenneRaRes/UI/PREFABS/INGAME/Component/GameOperation/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_PLAYERACTION,			"RenneRaRes/UI/PREFABS/INGAME/Component/PlayerAction/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_GAMESTEP,				"RenneRaRes/UI/PREFABS/INGAME/Component/GameStep/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_COMMON,				"RenneRaRes/UI/PREFABS/INGAME/Component/Common/" },
		{ ResType.UI_PREFAB_INGAME_COMPONENT_MENU,					"RenneRaRes/UI/PREFABS/INGAME/Component/Menu/" },

		{ ResType.UI_PREFAB_OUTGAME_WINDOW_MAIN,							"RenneRaRes/UI/PREFABS/OUTGAME/Window/MainWindow/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_POPUP,							"RenneRaRes/UI/PREFABS/OUTGAME/Window/PopUpWindow/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_SWIPE,							"RenneRaRes/UI/PREFABS/OUTGAME/Window/SwipeWindow/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_SUBWINDOW,						"RenneRaRes/UI/PREFABS/OUTGAME/Window/SubWindow/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_WORLDTOUR,				"RenneRaRes/UI/PREFABS/OUTGAME/Window/Related_WorldTour/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_CARDDECK,				"RenneRaRes/UI/PREFABS/OUTGAME/Window/Related_CardDeck/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_CHARACTER,				"RenneRaRes/UI/PREFABS/OUTGAME/Window/Related_Character/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_COMMUNITY,				"RenneRaRes/UI/PREFABS/OUTGAME/Window/Related_Community/" },
		{ ResType.UI_PREFAB_OUTGAME_WINDOW_RELATED_STORE,					"RenneRaRes/UI/PREFABS/OUTGAME/Window/Related_Store/" },

		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_MAIN,							"RenneRaRes/UI/PREFABS/OUTGAME/Component/MainWindow/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CARDDECK,				"RenneRaRes/UI/PREFABS/OUTGAME/Component/Related_CardDeck/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CHARACTER,			"RenneRaRes/UI/PREFABS/OUTGAME/Component/Related_Character/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_WORLDTOUR,			"RenneRaRes/UI/PREFABS/OUTGAME/Component/Related_WorldTour/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_STORE,				"RenneRaRes/UI/PREFABS/OUTGAME/Component/Related_Store/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_COMMON,				"RenneRaRes/UI/PREFABS/OUTGAME/Component/Common/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_POPUP,				"RenneRaRes/UI/PREFABS/OUTGAME/Component/PopUpWindow/" },
		{ ResType.UI_PREFAB_OUTGAME_COMPONENT_RELATED_CLUB,					"RenneRaRes/UI/PREFABS/OUTGAME/Component/Related_Community/" },

		{ ResType.UI_PREFAB_COMMON_COMPONENT,						"RenneRaRes/UI/PREFABS/COMMON/Component/" },
        { ResType.UI_ATLAS_INGAME,                                  "RenneRaRes/UI/SPRITES/ATLAS_INGAME/" },
		{ ResType.UI_ATLAS_OUTGAME_CARD,                            "RenneRaRes/UI/SPRITES/ATLAS_OUTGAME_CARD/" },
		{ ResType.UI_ATLAS_OUTGAME_CHARACTER,                       "RenneRaRes/UI/SPRITES/ATLAS_OUTGAME_CHARACTER/" },
		{ ResType.UI_ATLAS_OUTGAME_COMMON,                          "RenneRaRes/UI/SPRITES/ATLAS_OUTGAME_COMMON/" },
		{ ResType.UI_ATLAS_OUTGAME_STORE,                           "RenneRaRes/UI/SPRITES/ATLAS_OUTGAME_STORE/" },
		{ ResType.UI_ATLAS_OUTGAME_TOUR,                            "RenneRaRes/UI/SPRITES/ATLAS_OUTGAME_TOUR/" },
		{ ResType.UI_ATLAS_STARCARD_DECK,                           "RenneRaRes/UI/SPRITES/ATLAS_STARCARD_DECK/" },
		{ ResType.UI_ATLAS_STARCARD_DECK_PIC,                       "RenneRaRes/UI/SPRITES/ATLAS_STARCARD_DECK_PIC/" },
		{ ResType.UI_ATLAS_STARCARD_FRAME,                          "RenneRaRes/UI/SPRITES/ATLAS_STARCARD_FRAME/" },
        { ResType.UI_ATLAS_ITEM,                                    "RenneRaRes/UI/SPRITES/ATLAS_ITEM/" },
		{ ResType.UI_ATLAS_FLAGS,                                    "RenneRaRes/UI/SPRITES/ATLAS_FLAG/" },
		{ ResType.UI_ATLAS_SKILL_ICON,                               "RenneRaRes/UI/SPRITES/ATLAS_SKILL_ICON/" },
        { ResType.UI_ATLAS_OPTION_ICON,                               "RenneRaRes/UI/SPRITES/ATLAS_OPTION_ICON/" },
        { ResType.UI_ATLAS_IMAGE_FONT,                               "RenneRaRes/UI/SPRITES/IMAGE_FONT/" },
        { ResType.UI_ATLAS_EMOTICON,                                "RenneRaRes/UI/SPRITES/ATLAS_EMOTICON/" },
        { ResType.UI_ATLAS_EMOTICON_JP,                                "RenneRaRes/UI/SPRITES/ATLAS_EMOTICON_JP/" },
        { ResType.UI_ATLAS_EMOTICON_CNT,                                "RenneRaRes/UI/SPRITES/ATLAS_EMOTICON_CNT/" },
        { ResType.UI_ATLAS_CHARACTER,                                "RenneRaRes/UI/SPRITES/ATLAS_CHARACTER/" },
        { ResType.UI_ATLAS_CHARACTER_ICON,                                "RenneRaRes/UI/SPRITES/ATLAS_CHARACTER_ICON/" },
        { ResType.UI_ATLAS_DICE_ICON,                                "RenneRaRes/UI/SPRITES/ATLAS_DICE_ICON/" },
        { ResType.UI_ATLAS_TUTORIAL,                                "RenneRaRes/UI/SPRITES/ATLAS_TUTORIAL/" },
        { ResType.UI_ATLAS_GUIDE,                                   "RenneRaRes/UI/SPRITES/ATLAS_GAMEGUIDE/" },
        { ResType.UI_ATLAS_CLUB_MARK,								"RenneRaRes/UI/SPRITES/ATLAS_CLUBICON/" },

        { ResType.UI_TEXTURE_STARCARD,                                "RenneRaRes/UI/TEXTURES/IMG_STARCARD/" },
        { ResType.UI_TEXTURE_SMCARD,                                "RenneRaRes/UI/TEXTURES/IMG_SMCARD/" },
        { ResType.UI_TEXTURE_CONCERTHALL_PICTURE,                    "RenneRaRes/UI/TEXTURES/IMG_INGAME_CONCERTHALL/" },
        { ResType.UI_TEXTURE_STARCARD_BACK,                            "RenneRaRes/UI/TEXTURES/IMG_STARCARD_BACK/" },
        { ResType.UI_TEXTURES_LOBBY_CHARACTER,                  "RenneRaRes/UI/TEXTURES/IMG_LOBBY_CHARACTER/" },
        { ResType.UI_TEXTURES_LOBBY_DICE,                       "RenneRaRes/UI/TEXTURES/IMG_LOBBY_DICE/" },
        { ResType.UI_TEXTURES_LOBBY,                            "RenneRaRes/UI/TEXTURES/IMG_LOBBY/" },

		{ ResType.MAP_OBJ_BACKGROUND_TEXTURE,					"RenneRaRes/MAP_OBJECT/BG_TEXTURE/" },
		{ ResType.MAP_OBJ_BLOCK_PREFAB,					"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/PREFABS/" },
		{ ResType.MAP_OBJ_BLOCK_SPRITE_CONCERT,			"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/SPRITES_CONCERT/" },
		{ ResType.MAP_OBJ_BLOCK_SPRITE_RESORT,			"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/SPRITES_RESORT/" },
        { ResType.MAP_OBJ_BLOCK_SPRITE_GLOBAL_TV,		"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/SPRITES_GLOBAL_TV/" },
        { ResType.MAP_OBJ_BLOCK_SPRITE_SPECIAL,			"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/SPRITES_SPECIAL/" },
        { ResType.MAP_OBJ_BLOCK_SPRITE_IMAGE_FONT,			"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/SPRITES_IMAGE_FONT/" },
		{ ResType.MAP_OBJ_BLOCK_TEXT,					"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/TEXTURE_NAME/KR/" },
		{ ResType.MAP_OBJ_BLOCK_ICON,					"RenneRaRes/MAP_OBJECT/BLOCK_OBJECT/TEXTURE_ICON/" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB,		"RenneRaRes/MAP_OBJECT/BLOCK_ATTACH_OBJECT/PREFABS/" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SPRITE,		"RenneRaRes/MAP_OBJECT/BLOCK_ATTACH_OBJECT/SPRITES/" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF,	"RenneRaRes/MAP_OBJECT/BLOCK_ATTACH_OBJECT/SPRITES_BUFF_ICON/" },
		{ ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_STARCARD,	"RenneRaRes/MAP_OBJECT/BLOCK_ATTACH_OBJECT/SPRITES_SKILL_ICON/" },
		{ ResType.MAP_OBJ_ETC_PREFAB,							"RenneRaRes/MAP_OBJECT/BG_OBJECT/PREFABS/"},
		{ ResType.MAP_OBJ_ETC_SPRITE,							"RenneRaRes/MAP_OBJECT/BG_OBJECT/SPRITES/"},
		{ ResType.MAP_OBJ_CARD_BACK,							"RenneRaRes/MAP_OBJECT/BG_CARD/" },

		{ ResType.CHARACTER_ICON,									"RenneRaRes/CHARACTER/ICONS/" },
		{ ResType.CHARACTER_PREFAB,									"RenneRaRes/CHARACTER/PREFABS/" },
		{ ResType.CHARACTER_SPRITE,									"RenneRaRes/CHARACTER/SPRITES/" },
        { ResType.DICE_PREFAB,										"RenneRaRes/DICE/PREFABS/" },
        { ResType.EFFECT_BLOCK,                                      "RenneRaRes/EFFECT/PREFABS/BLOCK/"},
        { ResType.EFFECT_PLAYER,                                     "RenneRaRes/EFFECT/PREFABS/PLAYER/"},
		{ ResType.EFFECT_SKILL,									"RenneRaRes/EFFECT/PREFABS/SKILL/"},
        { ResType.EFFECT_DICE,                                     "RenneRaRes/EFFECT/PREFABS/DICE/"},
        { ResType.EFFECT_SPECIAL,									"RenneRaRes/EFFECT/PREFABS/SPECIAL/"},
        { ResType.EFFECT_SPRITE,                                    "RenneRaRes/EFFECT/SPRITES/"},
        { ResType.SOUND_PREFAB,                                     "RenneRaRes/SOUND/PREFAB/"},
        { ResType.SOUND_BGM_CLIP,									"RenneRaRes/SOUND/BGM/"},
        { ResType.SOUND_CHARACTER,									"RenneRaRes/SOUND/CHARACTER/COMMON/"},
        { ResType.SOUND_CHARACTER_ARTIST,                           "RenneRaRes/SOUND/CHARACTER/ARTIST/"},
        { ResType.SOUND_DICE,										"RenneRaRes/SOUND/DICE/"},
        { ResType.SOUND_UI,											"RenneRaRes/SOUND/UI/"},
        { ResType.SOUND_MAP,										"RenneRaRes/SOUND/MAP/"},
        { ResType.SOUND_VOICE_DICE,									"RenneRaRes/SOUND/VOICE/DICEVOICE/COMMON/"},
        { ResType.SOUND_VOICE_DICE_ARTIST,							"RenneRaRes/SOUND/VOICE/DICEVOICE/ARTIST/"},
        { ResType.SOUND_VOICE_SYSTEM,								"RenneRaRes/SOUND/VOICE/SYSTEMVOICE/"},
        { ResType.CHAT_COMPONENT,                                          "RenneRaRes/ChatComponents/"},
        { ResType.GAMEDB,											"RenneRaRes/GameDB/"},
        { ResType.LOCALIZATION,										"RenneRaRes/Localization/"},
		{ ResType.LOAD_PAGE,										"RenneRaRes/LoadPage/"},
        { ResType.LOAD_PAGE_GAME_TIP_IMG,                           "RenneRaRes/LoadPageGameTipImg/"},
		{ ResType.BANNER_IMAGES,									"RenneRaRes/BannerImages/"},
    };

	// 리소스의 경로를 얻는다.
	public string GetResourcePath(ResType _res_type)
	{
		// Accepts any type strictly between NONE and USE_BUNDLE_END, and then indexes the table
		// directly. A type inside that range with no key in _ResTypeToResBaseDir_ForceUsePath,
		// such as FONT, makes the indexer throw KeyNotFoundException rather than return empty.
		// Callers should pass bundle-range types only.
		if ( _res_type > ResType.NONE && _res_type < ResType.USE_BUNDLE_END )
			return _ResTypeToResBaseDir_ForceUsePath[ _res_type ];
		// NONE, USE_BUNDLE_END and anything past it return string.Empty rather than null, unlike
		// GetBaseDir.
		return string.Empty;
	}

	// 초기 Instance 생성 처리 구현
	protected override bool InitInstance()
	{
        // The bundle variant is set here, before any asset is requested through this instance, so
        // bundle loads pick up the language-specific variant from the start.
        InitAssetBundleVariant();

		// Returns true whatever happened, since InitAssetBundleVariant reports no failure.
		return true;
    }

	// 해제 처리 구현
	protected override void ReleaseInstance(){}

    /// <summary>
    /// Public so it can be called again after the language changes. For example, if Localization
    /// switches from KOREAN to JAPANESE, GetVariant gives JP, which differs from the stored KR, so
    /// BundleMgr receives "jp".
    /// </summary>
    public void InitAssetBundleVariant()
    {
        Variant _variant = GetVariant();
        if (_variant == Variant.None)
            return;

        // Skipping an unchanged variant keeps repeated calls, such as one from InitInstance and
        // one after a language refresh, from calling BundleMgr.SetVariant twice with the same
        // value.
        if (_variant == _curVariant)
            return;

        _curVariant = _variant;

        // The variant is sent as its lowercased enum name. Variant.CNT becomes "cnt" and
        // Variant.EN becomes "en", so bundle variant names have to match these lowercase strings.
        BundleMgr.SetVariant(_curVariant.ToString().ToLower());
    }

    /// <summary>
    /// Derives the variant from Localization.Instance.CurrentLang, so Localization must already be
    /// usable when this runs. Every language other than KOREAN, JAPANESE and CHINESES_TRADEITIONAL
    /// falls to EN. Since every branch returns one of KR, JP, CNT or EN, InitAssetBundleVariant
    /// goes on to compare against _curVariant.
    /// </summary>
    Variant GetVariant()
    {
        switch (Localization.Instance.CurrentLang) {
            case Language.KOREAN: return Variant.KR;
            case Language.JAPANESE: return Variant.JP;
            case Language.CHINESES_TRADEITIONAL: return Variant.CNT;
            default: return Variant.EN;
        }
    }

    // RES_TYPE별로 리소스의 하위 절대 경로명을 리턴한다.
    public string GetBaseDir( ResType restype )
    {
        // Only the Resources-folder types have entries. For any bundle type, NONE or a sentinel,
        // this returns null. For FONT it returns "Fonts/".
        if( _ResTypeToResBaseDir.ContainsKey( restype ) )
        {
            return _ResTypeToResBaseDir[ restype ];
        }
        return null;
    }

    /// <summary>
    /// Constant false. Callers branching on it always take the non-forced path.
    /// </summary>
    public bool IsForceUseResourceFolder()
    {
        return false;
    }

	/// <summary>
	/// Loads through Load as a GameObject whatever T is, so restype must name a prefab source. The
	/// component is then looked up on the root object only.
	/// </summary>
	public T LoadComponent<T>( ResType restype, string assetname ) where T : UnityEngine.Object
	{
		GameObject pGO = Load<GameObject>(restype, assetname);
		if (null != pGO)
		{
			T pT = pGO.GetComponent<T>();
			// When the prefab lacks the component, the error names both the prefab and the
			// requested type. The prefab is handed to UnloadAsset, and pT, which is null here, is
			// returned, so callers see null for both a missing asset and a missing component.
			if (null == pT)
			{
				Debug.LogErrorFormat("Not found component. prefab='{0}', component='{1}'", pGO, typeof(T));
                UnloadAsset(pGO);
			}
			return pT;
		}
		return null;
	}

    /// <summary>
    /// Forwards to BundleMgr.UnloadAsset only while AssetBundleSimulate.active is true. Otherwise
    /// the call does nothing. Assets loaded through Resources also go through this same check.
    /// </summary>
    public void UnloadAsset(Object _asset)
    {
        if(AssetBundleSimulate.active)
            BundleMgr.UnloadAsset(_asset);
    }

	// T : Unity.Object로 된 리소수 타입. ( Prefab, Material, Texture 등등 )
	// restype : ResMgr.h 에 나열된 리소스 타입. 
	// assetname : 리소스의 이름
	public T Load< T >( ResType restype, string assetname ) where T 	: UnityEngine.Object
	{
		// Null or empty names are rejected before any table lookup, so neither Resources nor
		// BundleMgr is ever asked for a bare folder or bundle.
		if( string.IsNullOrEmpty( assetname ) )
		{
			Debug.LogError( "Asset name is empty." );
			return null;
		}

		// The range test uses the enum's numeric values. FONT (1004) passes, while USE_RESDIR_END
		// (1005) and the unused gap up to 1999 fall through both branches to the final null.
		if( restype >= ResType.USE_RESDIR_BEGIN && restype < ResType.USE_RESDIR_END )
		{
			string resdir;
			if( false == _ResTypeToResBaseDir.TryGetValue( restype, out resdir ) )
			{
				common.log.error( "ResourceManager.Load -- not found restype" );
				return null;
			}

			// The path is the base folder followed directly by the asset name, so each base folder
			// keeps its trailing slash. For example, FONT with "Title" becomes "Fonts/Title". The
			// name is given without a file extension, and the file must sit under a Resources
			// folder.
			return Resources.Load<T>(resdir + assetname);
        }
        else if (restype >= ResType.USE_BUNDLE_BEGIN && restype < ResType.USE_BUNDLE_END)
        {
            string bundlename;
            if (false == _ResTypeToBundleName.TryGetValue(restype, out bundlename))
            {
                common.log.error("ResourceManager.Load -- not found restype");
                return null;
            }

            // The asset is requested from the bundle named in _ResTypeToBundleName. For example,
            // SOUND_UI with "click" asks BundleMgr for "click" in bundle "sound_ui". Variant
            // selection is left to BundleMgr after SetVariant.
            return BundleMgr.LoadAsset<T>(bundlename, assetname);
        }

        // Reached for NONE, the sentinels and the gap between the two ranges, without any log
        // message.
        return null;
	}

	/// <summary>
	/// Coroutine form of Load, meant to be run with StartCoroutine. The result arrives through
	/// _result_func instead of a return value. Error paths call it with null and then stop.
	/// </summary>
	public IEnumerator AsyncLoad< T >( System.Action<T> _result_func, ResType restype, string assetname ) where T : UnityEngine.Object
	{
        T result = null;

        if ( string.IsNullOrEmpty( assetname ) ) {
			Debug.LogError( "Asset name is empty." );
            _result_func(result);
            yield break;
		}

		if( restype >= ResType.USE_RESDIR_BEGIN && restype < ResType.USE_RESDIR_END )
		{
			string resbasedir;
			if( false == _ResTypeToResBaseDir.TryGetValue( restype, out resbasedir ) )
			{
				common.log.error( "ResourceManager.Load -- not found restype" );
				_result_func(result);
                yield break;
			}

			// The Resources request is polled once per frame until done. The coroutine therefore
			// takes at least one extra frame even when the asset is already loaded.
			ResourceRequest request = Resources.LoadAsync<T>( resbasedir + assetname );
			while(!request.isDone)
			{
				yield return null;
			}
			
			// The asset comes from Resources.LoadAsync<T>, so it is either of type T or null, and
			// the cast passes null through to the callback when nothing was found.
			_result_func((T)request.asset);
		}
		else if (restype >= ResType.USE_BUNDLE_BEGIN && restype < ResType.USE_BUNDLE_END)
		{
			string bundlename;
			if (false == _ResTypeToBundleName.TryGetValue(restype, out bundlename))
			{
				common.log.error("ResourceManager.Load -- not found restype");
				_result_func(result);
                yield break;
			}
			
			// The callback is handed to BundleMgr.LoadAssetAsync, and this coroutine waits for
			// that enumerator to finish. Delivering the bundle result is that method's
			// responsibility.
			yield return BundleMgr.LoadAssetAsync<T>(_result_func, bundlename, assetname);
        }

        // A restype outside both ranges reaches this point without calling _result_func, so the
        // caller gets no callback at all for such a type.
        yield break;
	}

	// T Type에 따른 확장자를 리턴한다.
	string GetExtByType< T >( ResType _res_type )
	{
		// Maps a requested asset type, or failing that a ResType, to a file extension. The checks
		// on T come first. For example, T of GameObject with SOUND_UI returns ".prefab", while T
		// of AudioClip with SOUND_UI falls through to the switch and returns ".wav".
		System.Type result_type = typeof( T );

		// These comparisons test for the exact type, so a subclass such as Texture2D does not
		// match the Texture check and falls through to the ResType switch.
		if( result_type == typeof( GameObject ) )
			return ".prefab";
		else if( result_type == typeof( Sprite ) )
			return ".png";
		else if (result_type == typeof(Texture))
			return ".png";
		else if (result_type == typeof(Font))
			return ".ttf";

		// return value가 T인 Type을 체크.
		switch( _res_type )
		{
			// The BGM case and the grouped sound cases below both yield ".wav". They are kept
			// apart, but the extension is the same.
			case ResType.SOUND_BGM_CLIP:
				return ".wav";
			
			case ResType.SOUND_CHARACTER:
			case ResType.SOUND_CHARACTER_ARTIST:
			case ResType.SOUND_DICE:
			case ResType.SOUND_UI:
			case ResType.SOUND_MAP:
            case ResType.SOUND_VOICE_DICE:
            case ResType.SOUND_VOICE_DICE_ARTIST:
			case ResType.SOUND_VOICE_SYSTEM:
				return ".wav";
			case ResType.CHAT_COMPONENT:
				return ".prefab";
			// Game data is expected as ".bytes", the extension Unity imports as a TextAsset
			// holding raw bytes. Localization uses ".json".
			case ResType.GAMEDB:
				return ".bytes";
			case ResType.LOCALIZATION:
				return ".json";
			
		}

		// 이 ResType과 T Type은 스크립트 리소스 경로를 사용하지 않는다.
		return ".undefined";
	}
};

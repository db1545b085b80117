/*
 * Holds project-wide constants whose strings and numbers must match the Unity project and scene
 * setup: the reference resolution and pixel-to-unit scale, tag, layer and sorting-layer names,
 * camera values, GameObject names and sprite-name suffix lists. Two helpers compute values at run
 * time. GetBoardPosTag maps a BoardPosition to a short label, and IsS8 tests the current screen's
 * aspect ratio. Apart from the static sprite arrays, which are built when the type initializes,
 * nothing here holds state.
 */
using UnityEngine;

/// <summary>
/// Common Game Use Define - Static
/// </summary>
public class GameDefine
{
    //------------------------------------------------------------------------------------//
    //  Resolution Size
    //------------------------------------------------------------------------------------//
    public const int GAME_DEFAULT_RES_WIDTH = 720;
    /// <summary>
    /// Portrait reference size of 720 by 1280, an aspect of 1.78, which is below the 2.0 threshold
    /// that IsS8 tests.
    /// </summary>
    public const int GAME_DEFAUTL_RES_HEIGHT = 1280;
    /// <summary>
    /// These two are reciprocals (100 × 0.01 = 1), so changing one means changing the other. At
    /// this scale the 720-pixel reference width is 7.2 world units and the 1280-pixel height is
    /// 12.8.
    /// </summary>
    public const float GAME_UNIT_TO_PIXEL = 100.0f;
    public const float GAME_PIXEL_TO_UNIT = 0.01f;

    //------------------------------------------------------------------------------------//
    //  Tag
    //------------------------------------------------------------------------------------//
    public const string TAG_DICE_CAMERA = "DiceCamera";

    //------------------------------------------------------------------------------------//
    //  Layer Name
    //------------------------------------------------------------------------------------//
    public const string LAYER_NAME_DEFAULT                    = "Default";
    /// <summary>
    /// A layer name works only if a layer with exactly this spelling exists in the project's Tags
    /// and Layers settings; Unity's LayerMask.NameToLayer returns -1 for an unknown name.
    /// </summary>
    public const string LAYER_NAME_DICE                     = "Dice";
    public const string LAYER_NAME_UI                       = "UI";
    public const string LAYER_NAME_GAME_BLUR                = "GameBlur";
    /// <summary>
    /// "BackGround" here is a layer name. SORTING_LAYER_BACKGROUND uses the same string, as "Block"
    /// does, but Unity keeps layers and sorting layers in separate lists, so each must be defined
    /// on its own.
    /// </summary>
    public const string LAYER_NAME_GAME_BG                  = "BackGround";
    public const string LAYER_NAME_BLOCK                    = "Block";
    public const string LAYER_NAME_BLOCK_PICTURE            = "BlockPicture";
    public const string LAYER_NAME_MAP_OBJECT               = "MapObject";
    public const string LAYER_NAME_EFFECT                   = "Effect";
    public const string LAYER_NAME_UICHARACTER              = "UICharacter";
    public const string LAYER_NAME_UICHARACTER_BACK         = "UICharacterBack";
    public const string LAYER_NAME_GAME_BLUR_DEPTH_OVER     = "GameBlurDepthOver";

    //------------------------------------------------------------------------------------//
    //  Sorting Layer Name
    //------------------------------------------------------------------------------------//
    public const string SORTING_LAYER_BACKGROUND                        = "BackGround";
    /// <summary>
    /// Sorting-layer names are matched against the project's sorting-layer list. The order of that
    /// list in the settings, not the order of these constants, decides which layer draws on top.
    /// </summary>
    public const string SORTING_LAYER_BLOCK_UNDER                       = "BlockUnder";
    public const string SORTING_LAYER_BLOCK                             = "Block";
    public const string SORTING_LAYER_BLOCK_NAME                        = "BlockName";
    public const string SORTING_LAYER_BLOCK_ICON                        = "BlockIcon";
    public const string SORTING_LAYER_BLOCK_BUILDING                    = "BlockBuilding";
    public const string SORTING_LAYER_BLOCK_BUILDING_AVATA              = "BlockBuildingAvata";
    public const string SORTING_LAYER_BLOCK_BUILDING_AVATA_OVER         = "BlockBuildingAvataOver";
    public const string SORTING_LAYER_BLOCK_EFFECT                      = "BlockEffect";
    public const string SORTING_LAYER_PLAYER                            = "Player";
    public const string SORTING_LAYER_PLAYER_EFFECT                     = "PlayerEffect";
    public const string SORTING_LAYER_CHARACTER                         = "Character";
    public const string SORTING_LAYER_BLOCK_OVER                        = "BlockOver";
    public const string SORTING_LAYER_COIN                              = "Coin";

    //------------------------------------------------------------------------------------//
    //  Block Layer Order
    //------------------------------------------------------------------------------------//
    public const int BLOCKLAYERORDER_PLAYER_START                     = 300;
    
    

    //------------------------------------------------------------------------------------//
    //  Block ( Avata )  Resource Value
    //------------------------------------------------------------------------------------//
    public const float BLOCK_NAME_SCALE = 1.0f;

    //------------------------------------------------------------------------------------//
    //  Common Resource Value
    //------------------------------------------------------------------------------------//
	public const float GAME_CAMERA_DEFAULT_ORTHOSIZE = 6.6f;                // Without Safe Area
	/// <summary>
	/// If used as a camera's orthographicSize, which Unity treats as half the view height in world
	/// units, 6.6 shows 13.2 units (1320 pixels at 100 per unit) and 7.6 shows 15.2 units. Both lie
	/// inside the 5.5 to 8.0 range given by the min and max constants below.
	/// </summary>
	public const float GAME_CAMERA_DEFAULT_ORTHOSIZE_S8 = 7.6f;                // Without Safe Area
	public const float GAME_CAMERA_MAX_ORTOHSIZE = 8.0f;                         // MAX ORTHOSIZE
	public const float GAME_CAMERA_MIN_ORTOSIZE = 5.5f;                         // MIN ORTHOSIZE
    /// <summary>
    /// Unity renders cameras in ascending depth order, so a camera at DICE_CAMERA_DEPTH 1 draws
    /// after one at GAME_CAMERA_DEPTH -1. A z of -10 places a camera in front of sprites at z 0.
    /// </summary>
    public const float GAME_CAMERA_DEPTH = -1.0f;                               // Camera Default Depth
    public const float GAME_CAMERA_POS_Z = -10.0f;                              // Camera Position Z
    public const float DICE_CAMERA_DEPTH = 1.0f;                                // Dice Camera Depth
    /// <summary>
    /// The 1200 × 1750 image is 12 × 17.5 units at 100 pixels per unit, larger than the 7.2 ×
    /// 12.8-unit reference screen on both axes.
    /// </summary>
    public const int GAME_BACKGROUND_WIDTH = 1200;                              // Game UI Background Image Width
    public const int GAME_BACKGROUND_HEIGHT = 1750;                             // Game UI Background Image Height

    //------------------------------------------------------------------------------------//
    //  Common GameObject Name
    //------------------------------------------------------------------------------------//
    public const string NAME_GO_MAP_MANAGER                   = "__MANAGER_MAP";
    /// <summary>
    /// If these are looked up with GameObject.Find, each must match the scene object's name
    /// exactly. The prefixes vary between none, one and two underscores, so copy an entry rather
    /// than retyping it.
    /// </summary>
    public const string NAME_GO_MAP_BACKGROUND                = "__BACKGROUND";
    public const string NAME_GO_MAP_MANAGER_PLAYERS           = "__PLAYERS";
    public const string NAME_GO_INGAME_CAMERA                 = "__GAMECAMERA";
    public const string NAME_GO_INGAME_CAMERA_BG              = "__GAMECAMERA_BG";
    public const string NAME_GO_INGAME_CAMERA_BLUR            = "__GAMECAMERA_BLUR";
    public const string NAME_GO_INGAME_CAMERA_BLOCK_PICTURE   = "__GAMECAMERA_BLOCK_PICTURE";
    public const string NAME_GO_OUTGAME_CAMERA                = "__OUTGAMECAMERA";
    public const string NAME_GO_DICE_CAMERA                   = "__DICECAMERA";
    public const string NAME_GO_BLOCK_NAME                    = "NAME";
    public const string NAME_GO_BLOCK_MAIN_BLOCK              = "BLOCK";
    public const string NAME_GO_BLOCK_SHADOW                  = "BLOCK_SHADOW";
    public const string NAME_GO_BLOCK_MAIN_BLOCK_BOTTOM       = "BOTTOM";
    public const string NAME_GO_BLOCK_BLOCK_ICON              = "BLOCK_ICON";
    public const string NAME_GO_BLOCK_SKILL_ICON              = "BLOCK_SKILLICON";
    public const string NAME_GO_BLOCK_SIDE_TEAM_COLOR         = "BLOCK_SIDE";
    public const string NAME_GO_BLOCK_CURSOR                  = "BLOCK_CURSOR";
    public const string NAME_GO_DICE_MANAGER                  = "__MANAGER_DICE";
    public const string NAME_GO_DICE_HOLDER                   = "DiceHolder";
    public const string NAME_GO_PLAYER_MANAGER                = "__MANAGER_PLAYER";
    public const string NAME_GO_PLAYER_MOVE_CONTROLLER        = "__CONTROLLER_PLAYER_MOVE";
    public const string NAME_GO_GAME_OPERATION_CONTROLLER     = "__GAME_OPERATION_CONTROLLER";
    public const string NAME_GO_PLAYER_ACTION_CONTROLLER      = "__PLAYER_ACTION_CONTROLLER";
    public const string NAME_GO_GAME_MANAGER                  = "__GAME_MANAGER";
    public const string NAME_GO_GAME_WINDOW_MANAGER           = "_GAME_WINDOW_MANAGER";
    public const string NAME_GO_GAMEUI                        = "_GAMEUI";
    public const string NAME_GO_LOCAL_SERVER                  = "__LOCALSERVER";
    public const string NAME_GO_SPECIAL_EFFECT_MANAGER        = "__SPECIALEFFECT";
    public const string NAME_GO_SKILL_EFFECT_MANAGER          = "__SKILLEFFECT";
    public const string NAME_GO_DEVCONSOLE                    = "__DEVCONSOLE";
    public const string NAME_GO_LOBBY_MANGER                  = "__LOBBY_MANAGER";
    public const string NAME_GO_LOBBY_WINDOW_MANAGER          = "__LOBBY_WINDOW_MANAGER";
    public const string NAME_GO_LOBBY_UI                      = "__LOBBY_UI";
    public const string NAME_GO_TUTORIAL_RT_MANAGER           = "__TUTORIAL_MGR";
    public const string NAME_GO_GAME_RT_MANAGER               = "__RT_GAME_MANAGER";
    public const string NAME_GO_LOBBY_RT_MANAGER              = "__RT_LOBBY_MANAGER";
    public const string NAME_GO_MOSTTOP_WINDOW                = "__MOST_TOP";
    public const string NAME_GO_GAME_HANDLER                  = "GAME_HANDLER";
    public const string NAME_GO_PATCHUI                      = "_PATCHUI";
    //------------------------------------------------------------------------------------//
    //  ETC....
    //------------------------------------------------------------------------------------//
    public enum BoardPosition
    {
        /// <summary>
        /// The declared order gives LT = 0, RT = 1, RB = 2, LB = 3 and SYSTEM = 4. GetBoardPosTag
        /// does not follow this numbering, so casting a position to int does not give its player
        /// number.
        /// </summary>
        LT, RT, RB, LB, SYSTEM
    }

    /// <summary>
    /// Starts from "1P" and overwrites it for RT, LB, RB and SYSTEM, so LT and any value outside
    /// the enum yield "1P". Tracing it, RB (2) gives "4P" and LB (3) gives "3P".
    /// </summary>
    public static string GetBoardPosTag(BoardPosition BoardPos)
    {
        string boardPosString = "1P";

        if ( BoardPos == GameDefine.BoardPosition.RT )
            boardPosString = "2P";
        else if ( BoardPos == GameDefine.BoardPosition.LB )
            boardPosString = "3P";
        else if ( BoardPos == GameDefine.BoardPosition.RB )
            boardPosString = "4P";
        else if ( BoardPos == GameDefine.BoardPosition.SYSTEM )
            boardPosString = "SYS";

        return boardPosString;
    }

    public const float GAME_RULE_DEFAULT_PLAYER_TRUN_TIME = 3.0f;

    /// <summary>
    /// This is the .NET standard numeric format N with zero decimals: group separators follow the
    /// current culture and fractions are rounded away, so 1234567.6 formats as "1,234,568" under
    /// en-US.
    /// </summary>
    public const string FORMAT_STR_MONEY = "N0";

    /// <summary>
    /// The width is cast to float so the division is not integer division. A 1440 × 2960 screen
    /// gives 2.06 and returns true; 1080 × 1920 gives 1.78 and returns false. In landscape the
    /// ratio falls below 1 and the result is false. A width of 0 gives infinity and returns true.
    /// </summary>
    public static bool IsS8()
    {
        int height = Screen.height;
        int width = Screen.width;
        float ratio = (height / (float)width);

        if ( ratio >= 2.0f )
            return true;
        return false;
    }

    //------------------------------------------------------------------------------------//
    //  Common Use Sprite Tag
    //------------------------------------------------------------------------------------//
    public static SArray SPRITE_NAMES_TAG_TEAMCOLOR = new SArray(new string[]{"_R","_B","_Y","_G","_P","_S","_N"});
    /// <summary>
    /// These static fields are built from fixed string arrays when GameDefine initializes. The
    /// team-colour list holds seven tags and this left/right list holds two.
    /// </summary>
    public static SArray SPRITE_NAMES_TAG_LEFT_RIGHT = new SArray(new string[]{"L","R"});
    public static SArray SPRITE_NAMES_CONCERT_HALL_GRADEOBJECT_MAIN = new SArray(new string[]{"OnAir","Concert","SM_Nation"});     // 컨서트 홀 등급별 배지 이미지 ( 소속사 포함 )
    public static string SPRITE_NAMES_CONCERT_HALL_EMPTY_STARCARD_ICON_NAME = "starcard_icon_white";                               // 빈슬롯에 넣을 아이콘 이미지 ( Asset Name with resources/textures/game/group_I )
    public static SArray SPRITE_NAMES_REWARD_BOX_GRADE = new SArray(new string[]{"_3rd","_2nd","_1st"});                          // 보상 박스에 들어가는 등급 

    /// <summary>
    /// Seven frame tags, from "_C" up to "_S".
    /// </summary>
    public static SArray SPRITE_NAMES_TAG_STARCARD_FRAME = new SArray(new string[]{"_C","_CP","_B","_BP","_A","_AP","_S"});
    
    /// <summary>
    /// The title list holds eight zero-padded tags and the star list five, "01" to "05". They are
    /// strings, not numbers.
    /// </summary>
    public static SArray SPRITE_NAMES_TAG_USER_GRADE_TITLE = new SArray(new string[]{"01","02","03","04","05","06","07","08"});
    public static SArray SPRITE_NAMES_TAG_USER_GRADE_STAR = new SArray(new string[]{"01","02","03","04","05"});
    //------------------------------------------------------------------------------------//
}

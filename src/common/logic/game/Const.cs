/*
 * Compile-time tuning numbers kept as public const fields: card, dice, award, win-rule, festival,
 * deck, slot and option counts, a system owner ID, a starting ghost city count and shop product
 * IDs. Because they are const, each value is copied into every calling assembly at compile time,
 * so changing one needs a rebuild of everything that reads it.
 */
using common.logic.game;


namespace common.logic.game
{
    public class Const
    {
        public const int HOLD_MAX_STARCARD_COUNT = 3;
        public const int START_STARCARD_COUNT = 3;
        public const int GIVE_STARCARC_COUNT = 1;
        public const int MAX_CONTINUOUS_DICE_DOUBLE_COUNT = 3;
        public const int RESORT_DOUBLE_ADMISSION_VISIT_COUNT = 3;
        public const int MAX_AWARD_COUNT = 2;
        public const int AWARD_HOLD_CONCERTHALL_RATE_ADMISSION_INCREASE = 2;       // 법당의 수(2)
        public const int CAN_BUILD_SM_NATION_WORLD_TOUR_COUNT = 2;
        public const int WIN_RULE_DOME_CONUT = 6;
        public const int WIN_RULE_MONOPOLY_CONUT = 3;
        public const int FESTIVAL_BLOCK_COUNT = 3;
        public const int INFINITE_BUFF_TURN = 1000;
        /// <summary>
        /// Zero marks "nothing selected", so a real player ID or block ID must be nonzero for this
        /// value to stay unambiguous.
        /// </summary>
        public const int NONE_SELECTED_PLAYER = 0;
        public const int NONE_SELECTED_BLOCK = 0;
        public const int LOBBY_LAYOUT_CHARACTER_COUNT = 5;
        public const int EVOLVE_MAX_BLACKCARD_COUNT = 5;
        public const int USE_DECK_COUNT = 8;
        public const int ITEM_SLOT_COUNT = 4;
        public const int USE_DECK_PAGE = 1;
        public const int STARCARD_OPTION_COUNT = 5;
        public const int CHARACTER_OPTION_COUNT = 6;
        public const int DICE_OPTION_COUNT = 4;

        /// <summary>
        /// Owner ID 1 is reserved for the system, so a player ID of 1 would be indistinguishable
        /// from it.
        /// </summary>
        public const long SYSTEM_GHOSTCITY_OWNER_ID = 1;
        public const int START_GHOST_CITY_COUNT = 2;

        // 게임 기획 관련 shop.* 상수들
        public const int STARTER_PACK_PRODUCT_ID = 51001;       // 스타터팩 프로덕트 id
        public const int R_CARD_PACK_PRODUCT_ID = 30011;        // R 스타카드팩 id
        public const int GOLD_PACK_PRODUCT_ID = 52001;          // 골드팩 프로덕트 id
        public const int EXP_PACK_PRODUCT_ID = 51002; 	        // 엑스트라팩 프로덕트 id
    }
}

/*
 * Holds game-wide state, the turn counters and the tax bank and minigame values, and copies it or
 * converts it to and from dto.game_status_global field by field. Every member is an int or a long,
 * so each path is a plain assignment of the same eight values with no conversion.
 */
namespace common.dto.game
{
    /// <summary>
    /// 게임 글로벌 상태 데이터가 담기는 클래스.
    /// </summary>
    public class game_status_global
    {
        public int game_turn_no { get; set; }
        public long turn_user_id { get; set; }
        public long tax_bank_money { get; set; }
        public int tax_bank_pay_count { get; set; }
        public int tax_free_chance_stage_dice_no { get; set; }
        public long minigame_attacker { get; set; }
        public long minigame_defenser { get; set; }
        public long minigame_money { get; set; }
        public game_status_global()
        {}

        /// <summary>
        /// All eight members are value types, so the copy is fully independent of the source.
        /// </summary>
        public game_status_global(game_status_global value)
        {
            game_turn_no = value.game_turn_no;
            turn_user_id = value.turn_user_id;
            tax_bank_money = value.tax_bank_money;
            tax_bank_pay_count = value.tax_bank_pay_count;
            tax_free_chance_stage_dice_no = value.tax_free_chance_stage_dice_no;
			minigame_attacker = value.minigame_attacker;
			minigame_defenser = value.minigame_defenser;
			minigame_money = value.minigame_money;
        }

        /// <summary>
        /// Builds a fresh protocol object on each call, so later changes to this instance do not
        /// reach an object already exported.
        /// </summary>
        public dto.game_status_global export_to_protocol()
        {
            var value = new dto.game_status_global();
            value.game_turn_no = game_turn_no;
            value.turn_user_id = turn_user_id;
            value.tax_bank_money = tax_bank_money;
            value.tax_bank_pay_count = tax_bank_pay_count;
            value.tax_free_chance_stage_dice_no = tax_free_chance_stage_dice_no;
            value.minigame_attacker = minigame_attacker;
            value.minigame_defenser = minigame_defenser;
            value.minigame_money = minigame_money;
            return value;
        }

        public game_status_global(dto.game_status_global from)
        {
            import_from_protocol(from);
        }

        /// <summary>
        /// Overwrites every field, so it can reload an existing instance without leftovers from an
        /// earlier state.
        /// </summary>
        public void import_from_protocol(dto.game_status_global from)
        {
            game_turn_no = from.game_turn_no;
            turn_user_id = from.turn_user_id;
            tax_bank_money = from.tax_bank_money;
            tax_bank_pay_count = from.tax_bank_pay_count;
            tax_free_chance_stage_dice_no = from.tax_free_chance_stage_dice_no;
			minigame_attacker = from.minigame_attacker;
			minigame_defenser = from.minigame_defenser;
			minigame_money = from.minigame_money;
        }
    }
}

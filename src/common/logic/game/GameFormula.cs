/*
 * Stateless static formulas for game money and probabilities: build, takeover, admission,
 * disposal, tax, minigame, incentive, start money and dice control, plus level scaling for option
 * values and shared dice error tables. Most money formulas multiply a base price by a chain of
 * factors. AdjustRate rounds each factor to three decimals, and FloatMoneyToInt then rounds the
 * float product to a long. Option points become rates in one of two ways. PointToRate scales them
 * linearly, and PointToRate_Reduction gives diminishing returns; both clamp to the range 0 to 1.
 */
using System;

using common.logic.game;

namespace common.logic.game
{
    public class GameFormula
    {

        public const float CHARACTER_MAX_LV = 40f;
        /// <summary>
        /// Read by Calculator_OptionValue_Dice as the level at which an option value reaches Max.
        /// </summary>
        public const float DICE_MAX_LV = 20f;
        /// <summary>
        /// Diminishing-return constant for PointToRate_Reduction: this many points give a 0.5 rate
        /// (480 / (480 + 480)); the takeover, host and tax constants below work the same way with
        /// 240, 230 and 345.
        /// </summary>
        public const float RATE_PAY_ADMISSION_DISCOUNT = 480f;

        /// <summary>
        /// Both disposal formulas start from 80 percent of the construct price.
        /// </summary>
        const float RATE_DISPOSAL = 0.8f;
        public const float RATE_TAKEOVER_DISCOUNT = 240f;
        /// <summary>
        /// Takeover starts at one and a half times the construct price before any discount or
        /// increase is applied.
        /// </summary>
        const float RATE_TAKEOVER = 1.5f;

        /// <summary>
        /// Admission before modifiers is 90 percent of the construct price.
        /// </summary>
        const float RATE_ADMISSION = 0.9f;

        /// <summary>
        /// Halves the TAX_RATE percentage before it is applied to start money.
        /// </summary>
        const float RATE_TAXCONST = 0.5f;

        /// <summary>
        /// Share of the computed reward that CalMoney_MiniGame_Lose pays out.
        /// </summary>
        public const float RATE_MINIGAME_REWARDRATE = 0.5f;

        /// <summary>
        /// Linear per-point rates like this one feed PointToRate, where points times the rate is a
        /// percentage: 100 points at 0.5 give 0.5, and the result is capped at 1.
        /// </summary>
        public const float RATE_RESORT_EXTRA_CHARGE = 0.5f;

        public const float RATE_DICE_CONTROL = 0.2f;

        public const float RATE_BONUSGOLD = 0.25f;

        public const float RATE_HOST_DISCOUNT = 230f;
        public const float RATE_DISPOSAL_EXTRA_CHARGE = 0.2f;
        public const float RATE_CHARGE_ADMISSION_INCREASE = 0.87f;

        /// <summary>
        /// Per-point monopoly rate: 100 star card points multiply the monopoly bonus by 1.2.
        /// </summary>
        public const float RATE_MONOPOLY_INCREASE = 0.2f;
        public const float RATE_TAX_DISCOUNT = 345f;

        public const float RATE_BONUSREWARD = 0.5f;
        
        /// <summary>
        /// At 1.25 percent per point, 80 points already reach the cap of 1 in CalRate_TaxFree.
        /// </summary>
        public const float RATE_TAX_FREERATE = 1.25f;

        public const float RATE_PAY_ADMISSION_DISCOUNT_TRIGGER = 0.1f;
        public const float FESTIVAL_BLOCK_ADMISSION_INC_RATE = 1.0f;
        public const float GLOBAL_TY_BLOCK_ADMISSION_INC_RATE = 1.0f;

        /// <summary>
        /// Build cost for a CH block. The star card discount uses diminishing returns against 230,
        /// and item and set-effect points count as whole percentages. Example: base 1000 with 230
        /// star card points and 10 item points gives 1000 × 0.5 × 0.9 × 1 = 450.
        /// </summary>
        public static long CalMoney_CH_HostPrice(long base_construct_price, int host_starcard_discount_point, int host_item_discount_point, int host_set_effect_dicount_point)
        {
            // Each factor is rounded to three decimals before they are multiplied, so stacked
            // discounts multiply rather than add.
            float result = base_construct_price * AdjustRate(1.0f - PointToRate_Reduction(host_starcard_discount_point, RATE_HOST_DISCOUNT))
																* AdjustRate(1.0f - host_item_discount_point * 0.01f)
                                                                * AdjustRate(1.0f - host_set_effect_dicount_point * 0.01f);
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Takeover cost starts from 1.5 × base. The block buff rate is a fraction added to one,
        /// and host set-effect points raise the price. Example: base 1000 with 240 option points
        /// and 10 bonus points gives 1000 × 1.5 × (1 − (0.5 + 0.1)) = 600.
        /// </summary>
        public static long CalMoney_CH_TakeOverPrice(
			long			base_construct_price, 
			int 			taker_option_takeover_discount_point, 
			int 			taker_bonus_takeover_discount_point, 
            float 			int_block_buff_takeover_rate,
			int 			taker_item_takeover_discount_point, 
			int 			taker_set_effect_takeover_discount_point, 
			int				host_set_effect_takerover_increase_point)
        {
            // Option and bonus discounts add together inside one factor, whereas the item and
            // set-effect discounts each multiply separately.
            float result = base_construct_price * AdjustRate(RATE_TAKEOVER) // 객철 입장료 약식기준
																* AdjustRate(1.0f - (PointToRate_Reduction(taker_option_takeover_discount_point, RATE_TAKEOVER_DISCOUNT) + taker_bonus_takeover_discount_point * 0.01f))
                                                                * AdjustRate(1.0f + int_block_buff_takeover_rate)
																* AdjustRate(1.0f - taker_item_takeover_discount_point * 0.01f)
                                                                * AdjustRate(1.0f - taker_set_effect_takeover_discount_point * 0.01f)
                                                                * AdjustRate(1.0f + host_set_effect_takerover_increase_point * 0.01f);
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Admission a guest pays on a CH block. Monopoly, festival, global TV and award bonuses
        /// are summed with 1 into one additive term. Every other input is its own multiplier. Rates
        /// passed as floats are fractions, and int points are whole percentages, except the option
        /// and star card points, which go through PointToRate or PointToRate_Reduction.
        /// </summary>
        public static long CalMoney_CH_AdmissionPrice(
			long 			base_construct_price, 
			int 			award_count, 
			bool 			is_monopoly, 
			float 			block_monopoly_rate, 
			float 			festival_rate, 
			float 			global_tv_rate, 
			int 			startcard_point_charge_admission_inc, 
			int 			startcard_point_monopoly_inc, 
			float 			block_buf_inc_rate, 
			float 			block_buf_dec_rate, 
			int 			geust_option_pay_admission_discount_point, 
			int 			geust_bonus_pay_admission_discount_point, 
			float 			geust_buff_inc_rate, 
			float 			geust_buff_dec_rate, 
			int 			geust_item_admission_discount_point,
            int 			host_set_effect_admission_increase_point,
            int 			host_set_effect_monopoly_increase_point,
            int 			host_set_effect_global_tv_bonus_point, 
			int				host_set_effect_award_bonus_point,
            int				geust_set_effect_admission_discount_point)
        {
            // Stays zero unless is_monopoly is true, so block_monopoly_rate and both monopoly
            // point inputs are ignored otherwise.
            float block_monopoly_increase_rate = 0f;
            if (is_monopoly)
            {
                // Monopoly bonus is the block rate scaled by star card points at 0.2 percent each
                // and by host set-effect percent: rate 1 with 100 star card points gives 1.2.
                block_monopoly_increase_rate = AdjustRate(1f * block_monopoly_rate
                                                            * (1f + PointToRate(startcard_point_monopoly_inc, RATE_MONOPOLY_INCREASE))
                                                            * (1f + host_set_effect_monopoly_increase_point * 0.01f)
                                                            );
            }
            // Festival, global TV and award bonuses are added to 1 below, not multiplied, so two
            // bonuses of 1 each triple the base part rather than quadrupling it.
            float festival_block_increase_rate = AdjustRate(festival_rate);
            float gloabl_tv_block_increase_rate = AdjustRate(global_tv_rate * (1f + host_set_effect_global_tv_bonus_point * 0.01f));
            // Each award counts as one whole unit of extra admission before the host award bonus
            // scales it, so two awards alone triple the base part.
            float geust_award_block_increase_rate = AdjustRate(award_count * (1f + host_set_effect_award_bonus_point * 0.01f));

            // Star card points add 0.87 percent each, and this factor applies to the whole
            // admission product.
            float taker_startcard_charge_admission_inc_rate = AdjustRate(1f + PointToRate(startcard_point_charge_admission_inc, RATE_CHARGE_ADMISSION_INCREASE)); // (법당 입장료 증가)
            // Option points give diminishing returns against 480, and bonus points add whole
            // percentages; 480 option points plus 10 bonus points cut admission to 0.4 of its
            // value.
            float taker_option_pay_admission_discount_rate = AdjustRate(1.0f - (PointToRate_Reduction(geust_option_pay_admission_discount_point, RATE_PAY_ADMISSION_DISCOUNT) + geust_bonus_pay_admission_discount_point * 0.01f)); // (입장료 할인)
            float block_buf_inc_rate2 = AdjustRate(1f + block_buf_inc_rate);
            float block_buf_dec_rate2 = AdjustRate(1f - block_buf_dec_rate);
            float taker_buffitem_pay_admission_increase_rate = AdjustRate(1f + geust_buff_inc_rate);
            float taker_buffitem_pay_admission_decrease_rate = AdjustRate(1f - geust_buff_dec_rate);
            float taker_item_pay_admission_discount_rate = AdjustRate(1f - geust_item_admission_discount_point * 0.01f);
            float host_set_effect_admission_increase_rate = AdjustRate(1f + host_set_effect_admission_increase_point * 0.01f);
            float geust_set_effect_admission_decrease_rate = AdjustRate(1f - geust_set_effect_admission_discount_point * 0.01f);
			
			// Example: base 1000, festival rate 1, everything else zero gives 1000 × 0.9 × (1 + 1)
			// = 1800, since every unused multiplier rounds to exactly 1.
			float temp = base_construct_price * AdjustRate(RATE_ADMISSION)
													* (1f + block_monopoly_increase_rate + festival_block_increase_rate + gloabl_tv_block_increase_rate + geust_award_block_increase_rate)
													* taker_startcard_charge_admission_inc_rate
													* taker_option_pay_admission_discount_rate
													* block_buf_inc_rate2
													* block_buf_dec_rate2
													* taker_buffitem_pay_admission_increase_rate
													* taker_buffitem_pay_admission_decrease_rate
													* taker_item_pay_admission_discount_rate
                                                    * host_set_effect_admission_increase_rate
                                                    * geust_set_effect_admission_decrease_rate;
            return FloatMoneyToInt(temp);
        }

        /// <summary>
        /// Disposal value of a CH block. It is 80 percent of base, raised by star card points at
        /// 0.2 percent each. Example: 100 points give 0.8 × 1.2 = 0.96, so base 1000 sells for 960.
        /// </summary>
        public static long CalMoney_CH_DisposalPrice(long base_construct_price, int starcard_point_disposal_extra_charge)
        {
            float sell_rate = RATE_DISPOSAL * (1f + PointToRate(starcard_point_disposal_extra_charge, RATE_DISPOSAL_EXTRA_CHARGE));
            float result = base_construct_price * AdjustRate(sell_rate);
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Returns only the block-side admission multiplier: the additive bonus term times the
        /// block buff factors. It leaves out the base price, the 0.9 admission rate, guest points
        /// and host set effects. Here the monopoly term is block_monopoly_rate alone. Example:
        /// festival 1, one award and a 0.5 block buff increase give (1 + 1 + 1) × 1.5 = 4.5.
        /// </summary>
        public static float CalAdmissionMultiplyRate_CH(
			int award_count, 
			bool is_monopoly, 
			float block_monopoly_rate, 
			float festival_rate, 
			float global_tv_rate, 
			int startcard_point_monopoly_inc, 
			float block_buf_inc_rate, 
			float block_buf_dec_rate)
        {
            float block_monopoly_increase_rate = 0f;
            if (is_monopoly)
            {
                block_monopoly_increase_rate = AdjustRate(1f * block_monopoly_rate);
            }
            float festival_block_increase_rate = AdjustRate(festival_rate);
            float gloabl_tv_block_increase_rate = AdjustRate(global_tv_rate);
            float geust_award_block_increase_rate = AdjustRate(award_count);
            
            float block_buf_inc_rate2 = AdjustRate(1f + block_buf_inc_rate);
            float block_buf_dec_rate2 = AdjustRate(1f - block_buf_dec_rate);

            return AdjustRate((1f + block_monopoly_increase_rate + festival_block_increase_rate + gloabl_tv_block_increase_rate + geust_award_block_increase_rate)
                                                * block_buf_inc_rate2
                                                * block_buf_dec_rate2);
        }

        /// <summary>
        /// The VC build price equals the base construct price with no modifiers.
        /// </summary>
        public static long CalMoney_VC_BuildPrice(long base_construct_price)
        {
            return base_construct_price;
        }

        /// <summary>
        /// Admission a visitor pays on a VC block. Festival rate, extra owned resorts and an
        /// upgraded resort are summed with 1. Option, bonus, power-up and set-effect points are
        /// then applied as separate multipliers.
        /// </summary>
        public static long CalMoney_VC_AdmissionPrice(
			long 			base_construct_price, 
			int 			host_own_resort_count, 
			bool 			is_upgrade_resort,
			float 			festival_rate, 
			int 			host_option_resort_extra_charge_point, 
			int 			host_bonus_resort_extra_charge_point, 
			int 			host_resort_power_up_point,
            int 			host_set_effect_resot_extra_charge_point,
			int				host_set_effect_resot_monopoly_bonus_point)
        {
            // (count − 1) means one owned resort adds nothing and each further resort adds one
            // unit, scaled by the set-effect percent: 3 resorts with 50 points give 2 × 1.5 = 3.
            float host_own_resort_increase_admission_rate = AdjustRate((host_own_resort_count - 1) * (1f + host_set_effect_resot_monopoly_bonus_point * 0.01f));
            float is_upgrade_resort_increase_admission_rate = AdjustRate(is_upgrade_resort ? 1f : 0f);                                                                             // HQ가 업그레이드 되었으면 1
            float festival_block_increase_rate = AdjustRate(festival_rate);
            // Option points add 0.5 percent each plus bonus percent, so 100 option points and 10
            // bonus points give a factor of 1.6.
            float host_option_resort_increase_admission_rate = AdjustRate(1f + (PointToRate(host_option_resort_extra_charge_point, RATE_RESORT_EXTRA_CHARGE) + host_bonus_resort_extra_charge_point * 0.01f)); // (도시 추가요금)
            float host_power_up_option_resort_increase_admission_rate = AdjustRate(1f + host_resort_power_up_point * 0.01f);
            float host_set_effect_increase_admission_rate = AdjustRate(1f + host_set_effect_resot_extra_charge_point * 0.01f);
            // Example: base 100, 3 owned resorts, upgraded, no festival and no points gives 100 ×
            // (1 + 0 + 2 + 1) = 400.
            float result = base_construct_price * (1f + festival_block_increase_rate + host_own_resort_increase_admission_rate + is_upgrade_resort_increase_admission_rate)
                                * host_option_resort_increase_admission_rate * host_power_up_option_resort_increase_admission_rate * host_set_effect_increase_admission_rate;
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// VC disposal is a flat 80 percent of base with no point modifiers: base 1000 sells for
        /// 800.
        /// </summary>
        public static long CalMoney_VC_DisposalPrice(long base_construct_value)
        {
            float result = base_construct_value * AdjustRate(RATE_DISPOSAL);
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Block-side VC multiplier: resort count, upgrade and festival summed with 1, times the
        /// power-up percent. It leaves out the option, bonus and set-effect terms that
        /// CalMoney_VC_AdmissionPrice applies.
        /// </summary>
        public static float CalAdmissionMultiplyRate_VC(int owner_own_resort_count, bool is_upgrade_resort, float festival_rate, int owner_resort_power_up_point)
        {
            float owner_own_resort_increase_admission_rate = AdjustRate(owner_own_resort_count - 1);
            float is_upgrade_resort_increase_admission_rate = AdjustRate(is_upgrade_resort ? 1f : 0f);                                                                             // HQ가 업그레이드 되었으면 1
            float festival_block_increase_rate = AdjustRate(festival_rate);
            float owner_power_up_option_resort_increase_admission_rate = AdjustRate(1f + owner_resort_power_up_point * 0.01f);
            return AdjustRate((1f + festival_block_increase_rate + owner_own_resort_increase_admission_rate + is_upgrade_resort_increase_admission_rate)
                                * owner_power_up_option_resort_increase_admission_rate);
        }

        /// <summary>
        /// Tax percentages indexed 0 to 29. Index 0 holds 16.5, and the values fall by 1.5 in
        /// groups of three down to 1.5 at indexes 28 and 29.
        /// </summary>
        private static readonly float[] TAX_RATE = new float[] {
            16.5f,  // 30
            15.0f,  // 29
            15.0f,  // 28
            15.0f,  // 27
            13.5f,  // 26
            13.5f,  // 25
            13.5f,  // 24
            12.0f,  // 23
            12.0f,  // 22
            12.0f,  // 21
            10.5f,  // 20
            10.5f,  // 19
            10.5f,  // 18
            9.0f,   // 17
            9.0f,   // 16
            9.0f,   // 15
            7.5f,   // 14
            7.5f,   // 13
            7.5f,   // 12
            6.0f,   // 11
            6.0f,   // 10
            6.0f,   // 9
            4.5f,   // 8
            4.5f,   // 7
            4.5f,   // 6
            3.0f,   // 5
            3.0f,   // 4
            3.0f,   // 3
            1.5f,   // 2
            1.5f    // 1 남은 게임 턴
        };

        /// <summary>
        /// Tax is start money × (0.5 × table percent / 100) × (owned CH count + owned VC count − a
        /// star card discount). The discount comes from PointToRate_Reduction against 345, so it
        /// never exceeds one building's worth.
        /// </summary>
        public static long CalMoney_Tax(long startmoney, int owned_concert_count, int owned_resort_count, int sum_of_all_concerthall_starcard_tax_discount_point, int remainturn)
        {
            // remainturn 1 or below reads index 0 (16.5 percent), and remainturn 30 or above reads
            // index 29 (1.5 percent); the two clamps keep the index inside the 30-entry table.
            int remain_game_turn = remainturn - 1;
            if (remain_game_turn >= 29)
                remain_game_turn = 29;
            if (remain_game_turn <= 0)
                remain_game_turn = 0;
            float rate = AdjustRate(RATE_TAXCONST * TAX_RATE[remain_game_turn] * 0.01f);
            // Example: start money 1000, remainturn 2 (index 1, 15 percent), 2 CH and 1 VC blocks,
            // no discount gives 1000 × 0.075 × 3 = 225.
            float result = startmoney * rate
                            * AdjustRate(owned_concert_count + owned_resort_count - PointToRate_Reduction(sum_of_all_concerthall_starcard_tax_discount_point, RATE_TAX_DISCOUNT));
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Linear at 1.25 percent per point and capped at 1: 40 points give 0.5.
        /// </summary>
        public static float CalRate_TaxFree(int point_tax_free)
        {
            return AdjustRate(PointToRate(point_tax_free, RATE_TAX_FREERATE));
        }

        /// <summary>
        /// Passes the value through float and back, so it stays exact only up to 16,777,216, the
        /// largest range of consecutive integers a float holds.
        /// </summary>
        public static long CalMoney_EscapeMoney(long base_escape_money)
        {
            float result =  base_escape_money;
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Returns the unrounded float reward. The first side's option and bonus points form 1 +
        /// rate. The other side's option and bonus rate is then subtracted directly rather than
        /// applied as a multiplier. Star card, set-buff and item percentages multiply the result.
        /// Example: reward 1000 with 100 increase option points and 40 decrease option points gives
        /// ((1 + 0.5) − 0.2) × 1000 = 1300.
        /// </summary>
        public static float CalMoney_MiniGame(
			long 			default_minigame_reward_poly, 
			int 			inc_minigame_reward_option_point, 
			int 			int_minigame_reward_bonus_point, 
			int 			dec_minigame_reward_option_point, 
			int 			dec_minigame_reward_bonus_point, 
			int 			inc_minigame_reward_starcard_skill_point, 
			int 			inc_minigame_reward_setbuff_point, 
			int 			inc_minigame_reward_item_point)
        {
            float inc_option_minigame_reward_rate = AdjustRate(1 + (PointToRate(inc_minigame_reward_option_point, RATE_BONUSREWARD) + int_minigame_reward_bonus_point * 0.01f));
            // This difference is not passed through AdjustRate, though PointToRate inside it is
            // already rounded.
            float dec_option_minigame_reward_rate = (PointToRate(dec_minigame_reward_option_point, RATE_BONUSREWARD) + dec_minigame_reward_bonus_point * 0.01f);
            float winner_buffitem_minigame_reward_increase_rate = AdjustRate(1f + inc_minigame_reward_starcard_skill_point * 0.01f);
            float winner_set_effect_minigame_reward_increase_rate = AdjustRate(1f + inc_minigame_reward_setbuff_point * 0.01f);
            float winner_item_increase_minigame_reward_increase_rate = AdjustRate(1f + inc_minigame_reward_item_point * 0.01f);
            float result = default_minigame_reward_poly * (inc_option_minigame_reward_rate - dec_option_minigame_reward_rate)
                                * winner_buffitem_minigame_reward_increase_rate * winner_set_effect_minigame_reward_increase_rate * winner_item_increase_minigame_reward_increase_rate;
            return result;
        }

        /// <summary>
        /// Attacker's increases against the defender's decreases, rounded to a long; the example
        /// above yields 1300.
        /// </summary>
        public static long CalMoney_MiniGame_Win(
			long 			default_minigame_reward_poly, 
			int 			inc_attacker_minigame_reward_option_point, 
			int 			int_attacker_minigame_reward_bonus_point, 
			int 			dec_defenser_minigame_reward_option_point, 
			int 			dec_defenser_minigame_reward_bonus_point, 
			int 			inc_attacker_minigame_reward_starcard_skill_point, 
			int 			inc_attacker_minigame_reward_setbuff_point, 
			int 			inc_attacker_minigame_reward_item_point)
        {
            float result = CalMoney_MiniGame(
                                default_minigame_reward_poly,
                                inc_attacker_minigame_reward_option_point,
                                int_attacker_minigame_reward_bonus_point,
                                dec_defenser_minigame_reward_option_point,
                                dec_defenser_minigame_reward_bonus_point,
                                inc_attacker_minigame_reward_starcard_skill_point,
                                inc_attacker_minigame_reward_setbuff_point,
                                inc_attacker_minigame_reward_item_point);

            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Same formula with roles swapped, so the defender's increases meet the attacker's
        /// decreases. The result is halved by RATE_MINIGAME_REWARDRATE before rounding, so the same
        /// inputs would yield 650.
        /// </summary>
        public static long CalMoney_MiniGame_Lose(
			long 			default_minigame_reward_poly, 
			int 			inc_defenser_minigame_reward_option_point, 
			int 			int_defenser_minigame_reward_bonus_point, 
			int 			dec_attacker_minigame_reward_option_point, 
			int 			dec_attacker_minigame_reward_bonus_point, 
			int 			inc_defenser_minigame_reward_starcard_skill_point, 
			int 			inc_defenser_minigame_reward_setbuff_point, 
			int 			inc_defenser_minigame_reward_item_point)
        {
            float result = CalMoney_MiniGame(
                                default_minigame_reward_poly,
                                inc_defenser_minigame_reward_option_point,
                                int_defenser_minigame_reward_bonus_point,
                                dec_attacker_minigame_reward_option_point,
                                dec_attacker_minigame_reward_bonus_point,
                                inc_defenser_minigame_reward_starcard_skill_point,
                                inc_defenser_minigame_reward_setbuff_point,
                                inc_defenser_minigame_reward_item_point) * RATE_MINIGAME_REWARDRATE;
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// The −1 on each side cancels, leaving (R − L + 3) % 3 on the enum's integer values, which
        /// picks 0 for equal values and −1 or 1 otherwise. Example: L = 1 and R = 2 give (1 + 3) %
        /// 3 = 1, so the result is −1.
        /// </summary>
        public static int CalWinResult_Minigame(
			MiniGame_RockPaperScissor 		L, 
			MiniGame_RockPaperScissor 		R)
        {
            int[] win = new int[] { 0, -1, 1 };
            // The +3 keeps the dividend non-negative, because C# % keeps the sign of the dividend;
            // the lookup stays inside the array only while R − L lies between −3 and 2.
            int result = ((int)R - 1 - ((int)L - 1) + 3) % 3;
            return win[result];
        }

        /// <summary>
        /// Incentive scaled by a player buff fraction and by item and set-effect percentages: 1000
        /// with a 0.5 buff and 10 item points gives 1000 × 1.5 × 1.1 = 1650.
        /// </summary>
        public static long CalMoney_WorldTourIncentive(
			long 			default_worldtour_incentive_money, 
			float 			inc_user_incentive_playerbuff_rate, 
			int 			user_item_incentive_increase_point, 
			int 			user_set_effect_incentive_increase_point)
        {
            float result = default_worldtour_incentive_money * AdjustRate(1.0f + inc_user_incentive_playerbuff_rate)
															 * AdjustRate(1.0f + user_item_incentive_increase_point * 0.01f)
                                                             * AdjustRate(1.0f + user_set_effect_incentive_increase_point * 0.01f);

            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Start money grows by option points at 0.25 percent each plus bonus percent, then by item
        /// and set-effect percentages: 1000 with 100 option points gives 1250.
        /// </summary>
        public static long CalMoney_BonusStartMoney(
			long 			default_startmoney, 
			int 			user_option_startmoney_add_point, 
			int 			user_bonus_startmoney_add_point,
			int 			user_item_startmoney_add_point, 
			int 			user_set_effect_starmoney_add_point)
        {
            float result = default_startmoney * AdjustRate(1.0f + (PointToRate(user_option_startmoney_add_point, RATE_BONUSGOLD) + user_bonus_startmoney_add_point * 0.01f))
                * AdjustRate(1.0f + user_item_startmoney_add_point * 0.01f) * AdjustRate(1.0f + user_set_effect_starmoney_add_point * 0.01f);
            return FloatMoneyToInt(result);
        }

        /// <summary>
        /// Only the option part is clamped, inside PointToRate. The bonus percent joins it, the
        /// item percent scales that sum, and the set-effect percent is added afterwards. Example:
        /// 100 option points, 10 bonus, 50 item and 5 set give (0.2 + 0.1) × 1.5 + 0.05 = 0.5.
        /// </summary>
        public static float CalProb_DiceControl(
			int 			user_option_dice_control_point, 
			int 			user_bonus_dice_control_point, 
			int 			user_item_dice_control_point, 
			int 			user_set_effect_dice_control_point)
        {
            float result = (PointToRate(user_option_dice_control_point, RATE_DICE_CONTROL) + user_bonus_dice_control_point * 0.01f)
                           * AdjustRate(1.0f + user_item_dice_control_point * 0.01f) + user_set_effect_dice_control_point * 0.01f;
            return result;
        }

        /// <summary>
        /// Linear conversion: points × per-point percentage / 100, clamped to 0..1 and then
        /// rounded; 300 points at 0.5 would be 1.5 and clamp to 1.
        /// </summary>
        public static float PointToRate(int point_value, float rate_per_point)
        {
            return AdjustRate(Clamp01(point_value * rate_per_point * 0.01f));
        }

        /// <summary>
        /// Diminishing returns p / (p + c): 0 at p = 0, exactly 0.5 when p equals c, and
        /// approaching 1 as p grows. The int is promoted to float by the addition, so this is float
        /// division, not integer division.
        /// </summary>
        public static float PointToRate_Reduction(int point_value, float reduction_const)
        {
            return AdjustRate(Clamp01(point_value / (point_value + reduction_const)));
        }

        /// <summary>
        /// Bounds a rate to 0..1; inputs exactly at 0 or 1 come back unchanged.
        /// </summary>
        private static float Clamp01(float val)
        {
            if (val <= 0)
                return 0;
            if (val >= 1)
                return 1;
           
            return val;
        }

        /// <summary>
        /// Rounds to three decimals through Math.Round(double, int), which defaults to
        /// round-half-to-even. The float is widened to double first, so a value written as a
        /// decimal midpoint may sit just above or below it.
        /// </summary>
        public static float AdjustRate(float r)
        {
            return (float)Math.Round(r, 3);
        }

        /// <summary>
        /// Math.Round(double) rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4 before the
        /// cast to long.
        /// </summary>
        public static long FloatMoneyToInt(float Money)
        {
            return (long)Math.Round(Money);
        }

        /// <summary>
        /// Cuts decimals toward zero without rounding: 1.2389 with 2 digits gives 1.23 and −1.2389
        /// gives −1.23. The float is widened to double first, so 0.29f (0.28999999…) with 2 digits
        /// gives 0.28.
        /// </summary>
        public static float Truncate(float value, int digits)
        {
            double mask = Math.Pow(10, digits);
            double return_value = (Math.Truncate(mask * value) / mask);
            return (float)return_value;
        }

        /// <summary>
        /// One band of a dice table: a probability interval from prob_range_start to prob_range_end
        /// paired with a left and right offset.
        /// </summary>
        public class DiceErrorRange
        {
            public float prob_range_start;
            public float prob_range_end;
            public int ValueOffset_L;
            public int ValueOffset_R;

            public DiceErrorRange(float prob_range_start, float prob_range_end, int ValueOffset_L, int ValueOffset_R)
            {
                this.prob_range_start = prob_range_start;
                this.prob_range_end = prob_range_end;
                this.ValueOffset_L = ValueOffset_L;
                this.ValueOffset_R = ValueOffset_R;
            }
        };

        /// <summary>
        /// Eleven ascending thresholds spaced 0.1 apart from 0.05, ending at 1.
        /// </summary>
        public static readonly float[] GaugeValueRange_Double = {0.05f, 0.15f, 0.25f, 0.35f, 0.45f, 0.55f, 0.65f, 0.75f, 0.85f, 0.95f, 1};
        /// <summary>
        /// Six ascending thresholds ending at 1.
        /// </summary>
        public static readonly float[] GaugeValueRange_Single = { 0.1364f, 0.3182f, 0.5f, 0.6819f, 0.8636f, 1};

        /// <summary>
        /// Each of these three six-entry arrays is symmetric, so entry i equals entry 5 − i, and
        /// both ends are 1.
        /// </summary>
        public static readonly float[] CheckDoubleProb = {1f, 0.33f, 0.2f, 0.2f, 0.33f, 1f};
        public static readonly float[] CheckDoubleProb_1 = { 1f, 0.16f, 0.1f, 0.1f, 0.16f, 1f };
        public static readonly float[] CheckDoubleProb_2 = { 1f, 0.1f, 0.5f, 0.5f, 0.1f, 1f };

        public static readonly float DiceForceControl_12_OR_2 = 0.7f;

        /// <summary>
        /// Eleven rows, numbered from level 1 at index 0, each with three bands covering 0–0.1,
        /// 0.1–0.3 and 0.3–1. In every row the bands' offset windows are 10, 8 and 6 wide, and the
        /// windows slide toward negative values as the level rises.
        /// </summary>
        public static DiceErrorRange[][] ErrorRange_NoDiceControl =
        {
            new DiceErrorRange[] {  // 레벨 1
                new DiceErrorRange(0f, 0.1f, -4, 6),
                new DiceErrorRange(0.1f, 0.3f, -2, 6),
                new DiceErrorRange(0.3f, 1f, 0, 6)
            },
            new DiceErrorRange[] {  // 레벨 2
                new DiceErrorRange(0f, 0.1f, -4, 6),
                new DiceErrorRange(0.1f, 0.3f, -2, 6),
                new DiceErrorRange(0.3f, 1f, -1, 5),
            },
            new DiceErrorRange[] {  // 레벨 3
                new DiceErrorRange(0f, 0.1f, -4, 6),
                new DiceErrorRange(0.1f, 0.3f, -2, 6),
                new DiceErrorRange(0.3f, 1f, -2, 4),
            },
            new DiceErrorRange[] {  // 레벨 4
                new DiceErrorRange(0f, 0.1f, -4, 6),
                new DiceErrorRange(0.1f, 0.3f, -3, 5),
                new DiceErrorRange(0.3f, 1f, -3, 3),
            },
            new DiceErrorRange[] {  // 레벨 5
                new DiceErrorRange(0f, 0.1f, -4, 6),
                new DiceErrorRange(0.1f, 0.3f, -4, 4),
                new DiceErrorRange(0.3f, 1f, -3, 3),
            },
            new DiceErrorRange[] {  // 레벨 6
                new DiceErrorRange(0f, 0.1f, -5, 5),
                new DiceErrorRange(0.1f, 0.3f, -4, 4),
                new DiceErrorRange(0.3f, 1f, -3, 3),
            },
            new DiceErrorRange[] {  // 레벨 7
                new DiceErrorRange(0f, 0.1f, -6, 4),
                new DiceErrorRange(0.1f, 0.3f, -4, 4),
                new DiceErrorRange(0.3f, 1f, -3, 3),
            },
            new DiceErrorRange[] {  // 레벨 8
                new DiceErrorRange(0f, 0.1f, -6, 4),
                new DiceErrorRange(0.1f, 0.3f, -5, 3),
                new DiceErrorRange(0.3f, 1f, -3, 3),
            },
            new DiceErrorRange[] {  // 레벨 9
                new DiceErrorRange(0f, 0.1f, -6, 4),
                new DiceErrorRange(0.1f, 0.3f, -6, 2),
                new DiceErrorRange(0.3f, 1f, -4, 2),
            },
            new DiceErrorRange[] {  // 레벨 10
                new DiceErrorRange(0f, 0.1f, -6, 4),
                new DiceErrorRange(0.1f, 0.3f, -6, 2),
                new DiceErrorRange(0.3f, 1f, -5, 1),
            },
            new DiceErrorRange[] {  // 레벨 11
                new DiceErrorRange(0f, 0.1f, -6, 4),
                new DiceErrorRange(0.1f, 0.3f, -6, 2),
                new DiceErrorRange(0.3f, 1f, -6, 0),
            },
        };

        /// <summary>
        /// Eleven rows with bands 0–0.5, 0.5–0.9 and 0.9–1. The first band is always offset 0 to 0,
        /// the middle window is 2 wide and the last is 4 wide. Rows 3 through 9 are identical.
        /// </summary>
        public static DiceErrorRange[][] ErrorRange_DiceControl =
        {
            new DiceErrorRange[] {		// 레벨 1
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, 0, 2),
                new DiceErrorRange(0.9f, 1f, 0, 4)
            },

            new DiceErrorRange[] {		// 레벨 2
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -1, 3),
            },

            new DiceErrorRange[] {		// 레벨 3
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },

            new DiceErrorRange[] {		// 레벨 4
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },

            new DiceErrorRange[] {		// 레벨 5
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },

            new DiceErrorRange[] {		// 레벨 6
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },

            new DiceErrorRange[] {		// 레벨 7
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },

            new DiceErrorRange[] {		// 레벨 8
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },

            new DiceErrorRange[] {		// 레벨 9
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -2, 2),
            },
			
            new DiceErrorRange[] {		// 레벨 10
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -1, 1),
                new DiceErrorRange(0.9f, 1f, -3, 1),
            },

            new DiceErrorRange[] {		// 레벨 11
                new DiceErrorRange(0f, 0.5f, 0, 0),
                new DiceErrorRange(0.5f, 0.9f, -2, 0),
                new DiceErrorRange(0.9f, 1f, -4, 0),
            },
        };

        /// <summary>
        /// Same three bands and offsets as the level 1 row of ErrorRange_NoDiceControl;
        /// ErrorRange_NoDiceControl_3 below repeats them again.
        /// </summary>
        public static DiceErrorRange[] ErrorRange_NoDiceControl_2 =
        {
            new DiceErrorRange(0f, 0.1f, -4, 6),
            new DiceErrorRange(0.1f, 0.3f, -2, 6),
            new DiceErrorRange(0.3f, 1f, 0, 6)
        };

        public static DiceErrorRange[] ErrorRange_NoDiceControl_3 =
        {
            new DiceErrorRange(0f, 0.1f, -4, 6),
            new DiceErrorRange(0.1f, 0.3f, -2, 6),
            new DiceErrorRange(0.3f, 1f, 0, 6)
        };

        public static readonly float[] CH_GRADE_ADMISSION_RATE = { 1f, 1.5f, 2f };

        /// <summary>
        /// Geometric growth from Base at level 1 to Max at level 40, with each level multiplying by
        /// the 39th root of Max/Base. Example: Base 10 and Max 40 give 10 at level 1 and 40 at
        /// level 40.
        /// </summary>
        public static int Calculator_OptionValue_Character(int Base, int Max, int Level)
        {
            float k = (Max / (float)Base);
            // 39 is CHARACTER_MAX_LV minus one, the number of steps between level 1 and level 40.
            float n = 39;
            float f = 1.0f / n;
            return (int)Math.Round(Base * System.Math.Pow((float)System.Math.Pow((double)k, (double)f), Level - 1));
        }

        /// <summary>
        /// Linear from Base at level 1 to Max at level 20 in steps of (Max − Base) / 19, computed
        /// in float because DICE_MAX_LV is float. Example: Base 10 and Max 48 give a step of 2, so
        /// level 11 yields 30.
        /// </summary>
        public static int Calculator_OptionValue_Dice(int Base, int Max, int Level)
        {
            return (int)Math.Round(Base + ((Max - Base) / (DICE_MAX_LV - 1) * (Level - 1)));
        }

        /// <summary>
        /// Geometric over seven grade values, with each step multiplying by the sixth root of
        /// Max/Base. Example: Base 10 and Max 640 give a ratio of 2, so a grade whose integer value
        /// is 4 yields 10 × 2³ = 80.
        /// </summary>
        public static int Calculator_OptionValue_Starcard(int Base, int Max, GDE_StarCardGrade Grade)
        {
            float k = (Max / (float)Base);
            float n = 6;
            float f = 1.0f / n;

            // A grade with integer value 1 gives exponent 0 and returns Base, and value 7 returns
            // Max.
            float r = (int)Grade - 1;
            return (int)Math.Round(Base * Math.Pow(Math.Pow((double)k, (double)f), r));
        }

    }
}

/*
 * Checks and recalculates account values against GameDB tables. The spend methods only test
 * whether a balance would stay covered and fill in deltas; they do not change the account, so
 * callers apply the change. user_grade_setting and build_up_lev write USER_GRADE_ID and LEV from
 * the grade and experience tables and return how far the value moved, but leave POLY and EXP
 * unchanged. The background methods build the list of usable in-game backgrounds from account
 * flags and test an ID against it.
 */
using System.Linq;
using System.Collections.Generic;
using GDS_ClientDefine;

namespace common.dto.web
{
    public static class ACCOUNT_extensions
    {
        /// <summary>
        /// delta is negative when spending: STAR_DUST 100 with delta -150 gives -50 and returns
        /// false; spend_gold and spend_poly apply the same rule to their balances.
        /// </summary>
        public static bool spend_star_dust(this ACCOUNT account, long delta_star_dust)
        {
            if (account.STAR_DUST + delta_star_dust < 0)
                return false;

            return true;
        }

        public static bool spend_gold(this ACCOUNT account, long delta_gold)
        {
            if (account.GOLD + delta_gold < 0)
                return false;

            return true;
        }

        public static bool spend_poly(this ACCOUNT account, long delta_poly)
        {
            if (account.POLY + delta_poly < 0)
                return false;
            return true;
        }
        
        /// <summary>
        /// delta_dia is a positive cost, taken from cash diamonds first and then from free ones;
        /// the ref outputs are negative amounts for the caller to apply.
        /// </summary>
        public static bool spend_dia(this ACCOUNT account, int delta_dia, ref int delta_free_dia, ref int delta_cash_dia)
        {
            if (account.FREE_DIA + account.CASH_DIA < delta_dia)
                return false;

            // Example: CASH 30, FREE 50 and cost 40 give temp -10, so delta_cash_dia is -30 and
            // delta_free_dia is -10; with CASH 50 the whole cost is cash, giving -40 and 0.
            int temp_cash_dia = account.CASH_DIA - delta_dia;
            if (temp_cash_dia < 0)
            {
                delta_cash_dia = -account.CASH_DIA;
                delta_free_dia = temp_cash_dia;
            }
            else
            {
                delta_cash_dia = -delta_dia;
                delta_free_dia = 0;
            }
            return true;
        }

        /// <summary>
        /// The resulting poly is clamped at 0 before the grade lookup; returns the new grade minus
        /// the old grade as enum values, or 0 when no row matches.
        /// </summary>
        public static int user_grade_setting(this ACCOUNT account, long delta_poly)
        {
            long sum_poly = account.POLY + delta_poly;
            if (sum_poly < 0) sum_poly = 0;
             
            int user_grade_id = (int)account.USER_GRADE_ID;

            // Rows are checked in ascending ID order; the first whose MinPoly..MaxPoly range holds
            // the sum wins, and reaching the Legendary_CEO row also ends the search with that
            // grade.
            foreach (var d in util.singleton<GameDB>.instance.DB_UserGrade.DataList.Values.OrderBy(o => o.ID))
            {
                if (d.MaxPoly >= sum_poly && d.MinPoly <= sum_poly)
                {
                    account.USER_GRADE_ID = d.UserGrade;
                    return (int)account.USER_GRADE_ID - user_grade_id;
                }
                else if (d.UserGrade == GDE_UserGrade.GDE_UG_Legendary_CEO)
                {
                    account.USER_GRADE_ID = d.UserGrade;
                    return (int)account.USER_GRADE_ID - user_grade_id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the level change; the new EXP total is used only for the lookup.
        /// </summary>
        public static int build_up_lev(this ACCOUNT account_info, int delta_exp)
        {
            bool b_found = false;

            int sum_exp = account_info.EXP + delta_exp;

            var db_dic = util.singleton<GameDB>.instance.DB_AccountExp.DataList.Values;

            byte prev_lev = account_info.LEV;

            // The first row, in the order DataList.Values yields, whose Exp exceeds the total sets
            // the level: with rows Lv1 Exp 100 and Lv2 Exp 300, a total of 150 gives level 2.
            foreach (var d in db_dic)
            {
                if (sum_exp < d.Exp)
                {
                    account_info.LEV = (byte)d.Lv;
                    b_found = true;
                    break;
                }
            }

            // A total at or past every row's Exp gives one level above the highest Lv in the
            // table.
            if (!b_found)
            {
                var exp_db = db_dic.OrderByDescending(x => x.Lv).FirstOrDefault();
                byte next_lev = (byte)(exp_db.Lv + 1);
                account_info.LEV = next_lev;
            }

            int delta_lev = account_info.LEV - prev_lev;

            return delta_lev;
        }

        /// <summary>
        /// Background ID 1 is always listed; IDs 2 and 3 are added only when the holiday or
        /// halloween flag equals 1.
        /// </summary>
        public static List<GDS_InGame_BG> get_ingame_bg_list(this ACCOUNT account_info)
        {
            List<GDS_InGame_BG> ingame_bg_list = new List<GDS_InGame_BG>();

            GDS_InGame_BG ingame_bg = new GDS_InGame_BG();

            util.singleton<GameDB>.instance.DB_InGameBG.DataList.TryGetValue(1, out ingame_bg);
            ingame_bg_list.Add(ingame_bg);

            if (account_info.INGAME_HOLIDAY_BG == 1)
            {
                util.singleton<GameDB>.instance.DB_InGameBG.DataList.TryGetValue(2, out ingame_bg);
                ingame_bg_list.Add(ingame_bg);
            }

            if (account_info.INGAME_HOLLOWEEN_BG == 1)
            {
                util.singleton<GameDB>.instance.DB_InGameBG.DataList.TryGetValue(3, out ingame_bg);
                ingame_bg_list.Add(ingame_bg);
            }

            return ingame_bg_list;
        }

        /// <summary>
        /// Returns true when the ID is among the backgrounds that get_ingame_bg_list returns for
        /// this account.
        /// </summary>
        public static bool usable_ingaem_bg(this ACCOUNT account_info, int ingame_bg_id)
        {
            var ingame_bg_list = get_ingame_bg_list(account_info);
            foreach (var ingame_bg in ingame_bg_list)
            {
                if (ingame_bg.ID == ingame_bg_id)
                    return true;
            }

            return false;
        }
    }
}

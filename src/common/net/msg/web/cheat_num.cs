/*
 * Cheat command ids. none is -1 and show_info starts at 0, so eof equals 15, the number of
 * commands.
 */
namespace common.net.msg.web
{
    public enum cheat_num
	{
		none = -1,
		show_info,
		reset_starcard,
		reset_all_starcard,
		create_starcard,
		clear_starcard,
		create_gold,
		create_dia,
		create_poly,
		clear_all_money,
		char_level_up,
		account_level_up,
		create_item,
		buy_product,
		add_stat,
		reset_mission,
        eof,
	}
}

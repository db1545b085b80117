using System.Collections.Generic;

namespace common.net.msg.web.response
{
    /// <summary>
    /// Response for the api/shop/buy_gold path. The uri attribute holds the route and the message
    /// attribute marks the class as a response. Reference-typed fields stay null unless assigned.
    /// </summary>
    [uri("api/shop/buy_gold")]
    [message(message_type.response)]
    public class buy_gold : header
    {
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
    }

    [uri("api/shop/buy_package")]
    [message(message_type.response)]
    public class buy_package : header
    {
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
        public dto.web.CHARACTER character_info;
        public dto.web.DICE dice_info;
        /// <summary>
        /// Lists start empty rather than null, so callers can iterate them even when nothing was
        /// added.
        /// </summary>
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
    }

    [uri("api/shop/buy_lobby_event")]
    [message(message_type.response)]
    public class buy_lobby_event : header
    {
        public dto.web.ACCOUNT_BUY_PRODUCT account_buy_product_info;
        public dto.web.ACCOUNT account_info;
        public List<dto.web.MAIL> mail_list = new List<dto.web.MAIL>();
    }

    /// <summary>
    /// Same reward fields as buy_gacha, but with open_product_id instead of a purchase record.
    /// </summary>
    [uri("api/shop/gift_box_open")]
    [message(message_type.response)]
    public class gift_box_open : header
    {
        public dto.web.ACCOUNT account_info;
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
        public dto.web.CHARACTER character_info;
        /// <summary>
        /// Numeric fields read as 0 when unset, so a zero here looks the same as a value never
        /// filled in.
        /// </summary>
        public long character_sell_gold;
        public int delta_free_dia;
        public long delta_gold;
        /// <summary>
        /// A list of pairs, not a dictionary, so one key may appear more than once and insertion
        /// order is kept.
        /// </summary>
        public List<KeyValuePair<int, int>> delta_starcard_list = new List<KeyValuePair<int, int>>();
        public dto.web.DICE dice_info;
        public long dice_sell_gold;
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        public int open_product_id;
    }

    [uri("api/shop/bonus_box_open")]
    [message(message_type.response)]
    public class bonus_box_open : header
    {
        public dto.web.ACCOUNT account_info;
    }

    /// <summary>
    /// Declares no fields, so the reply carries only what header holds.
    /// </summary>
    [uri("api/shop/purchase_cash")]
    [message(message_type.response)]
    public class purchase_cash : header
    {
    }

    [uri("api/shop/check_buy")]
    [message(message_type.response)]
    public class check_buy : header
    {
        public int product_id;
    }

    [uri("api/shop/admob_time_cut")]
    [message(message_type.response)]
    public class admob_time_cut : header
    {
        public dto.web.ACCOUNT account_info;
    }

    /// <summary>
    /// Declares no fields; only header content is returned.
    /// </summary>
    [uri("api/starcard/get_list")]
    [message(message_type.response)]
    public class starcard_get_list : header
    {
    }

    [uri("api/starcard/upgrade")]
    [message(message_type.response)]
    public class starcard_upgrade : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.STARCARD starcard_info;
    }

    [uri("api/starcard/evolve")]
    [message(message_type.response)]
    public class starcard_evolve : header
    {
        public dto.web.ACCOUNT account_info;
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
    }

    [uri("api/starcard/deck_get_list")]
    [message(message_type.response)]
    public class starcard_deck_get_list : header
    {
    }

    [uri("api/starcard/deck_slot_update")]
    [message(message_type.response)]
    public class starcard_deck_slot_update : header
    {
        public List<dto.web.DECK> deck_list = new List<dto.web.DECK>();
    }

    [uri("api/starcard/collection_reward")]
    [message(message_type.response)]
    public class collection_reward : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.COLLECTION_REWARD collection_reward_info;
        public dto.web.CHARACTER_ITEM item_info;
        public dto.web.STARCARD_BACK starcard_back_info;
    }

    [uri("api/starcard/deck_buff_update")]
    [message(message_type.response)]
    public class deck_buff_update : header
    {
        public dto.web.DECK deck_info;
    }

    [uri("api/starcard/use_starcard_back")]
    [message(message_type.response)]
    public class use_starcard_back : header
    {
        public List<dto.web.STARCARD_BACK> starcard_back_list = new List<dto.web.STARCARD_BACK>();
    }

    [uri("api/starcard/buy_starcard_back")]
    [message(message_type.response)]
    public class buy_starcard_back : header
    {
        public dto.web.ACCOUNT account_info;
        public dto.web.STARCARD_BACK starcard_back_info;
    }

    [uri("api/starcard/star_dust_craft")]
    [message(message_type.response)]
    public class star_dust_craft : header
    {
        public dto.web.ACCOUNT account_info;
        public long delta_star_dust;
        public dto.web.STARCARD starcard_info;
    }

    [uri("api/starcard/starcard_craft")]
    [message(message_type.response)]
    public class starcard_craft : header
    {
        public dto.web.ACCOUNT account_info;
        public int delta_stack_count;
        public dto.web.STARCARD starcard_info;
    }

    [uri("api/system/ping")]
    [message(message_type.response)]
    public class ping : header
    {
    }

    [uri("api/web_event/coupon_reward")]
    [message(message_type.response)]
    public class coupon_reward : header
    {
        /// <summary>
        /// Starts as the empty string, so it is never null unless something assigns null.
        /// </summary>
        public string coupon_key = string.Empty;
        public List<dto.web.MAIL> mail_list = new List<dto.web.MAIL>();
    }
}

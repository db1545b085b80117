/*
 * Result codes for web requests. success is 0, none is -1, and every positive value is a failure.
 * Values are grouped into numeric bands by area: 1-7 for the request pipeline, 10-26 for account
 * and nickname checks, the 1800s and 1900s for account and stored procedure outcomes, then star
 * cards, dice, betting, cheats, characters, products, mail and gacha, and from 10001 several
 * smaller areas up to 10041. Because the numbers have gaps between bands, code must not use them
 * as array indexes or derive a count from eof.
 */
namespace common.net.msg.web
{
    /// <summary>
    /// No base type is given, so the values are int, and -1 through 10042 all fit.
    /// </summary>
    public enum result
    {
        /// <summary>
        /// default(result) is 0, which is success, not none. A variable that is never assigned
        /// therefore reads as success.
        /// </summary>
        none                                                        = -1,

        /// <summary>
        /// Only success is 0; every failure value below is positive.
        /// </summary>
        success                                                     =  0,

        /// <summary>
        /// Values 1 to 7 cover the request pipeline, from reaching the server through to the
        /// database. Values 8 and 9 are unused.
        /// </summary>
        network_error                                               =  1,
        address_error                                               =  2,
        uri_path_error                                              =  3,
        httpstatus_error                                            =  4,
        invalid_parameter                                           =  5,
        internal_logic_error                                        =  6,
        database_error                                              =  7,

        /// <summary>
        /// Values 10 to 20 run without gaps and cover registration, login, duplicate sessions,
        /// expiry, and cached or cookie state.
        /// </summary>
        failed_to_registration                                      = 10,
        failed_to_login                                             = 11,
        blocked_account                                             = 12,
        duplicate_login                                             = 13,
        session_expired                                             = 14,
        invalid_cache                                               = 15,
        invalid_cookie                                              = 16,
        invalid_session_id                                          = 17,
        invalid_mdb                                                 = 18,//==> unity-code에서 계정버피링 할때 mdb가 이상할시 보내주는 message.
        failed_to_in_the_game                                       = 19,
        invalid_nickname                                            = 20,

        /// <summary>
        /// Nickname rejections start at 22, leaving 21 unused. The general invalid_nickname stays
        /// at 20.
        /// </summary>
        nick_space                                                  = 22,
        nick_special                                                = 23,
        nick_disallowed                                             = 24,
        nick_is_too_long                                            = 25,
        nick_is_too_short                                           = 26,
        
        /// <summary>
        /// The 1800 band holds account, nickname, dia, poly and game database failures, numbered
        /// 1801 to 1805 without gaps.
        /// </summary>
        failed_to_login_not_match_pwd                               = 1801,
        failed_to_update_duplicate_nickname                         = 1802,
        falied_to_update_dia_not_enough                             = 1803,
        failed_to_recharge_poly                                     = 1804,
        cannot_find_member_from_gamedb                              = 1805,

        exception_usp_account_login                                 = 1901,//정의된 usp 에러값 아닌것은 1900대로 return,
        exception_usp_account_nickname_update                       = 1902,
        exception_usp_start_item_insert                             = 1903,
        exception_usp_starcard_upgrade                              = 1904,        

        /// <summary>
        /// Star card codes run 2001 to 2016 without gaps: list and deck failures first, then
        /// upgrade from 2006 and evolve from 2011.
        /// </summary>
        failed_to_starcard_get_list                                 = 2001,
        failed_to_starcard_deck_get_list                            = 2002,
        failed_to_starcard_deck_slot_update                         = 2003,
        failed_to_starcard_deck_slot_update_invalid_starcard_uid    = 2004,
        failed_to_starcard_deck_slot_update_duplicate_starcard_uid  = 2005,

        failed_to_starcard_upgrade_invalid_starcard                 = 2006,
        failed_to_starcard_upgrade_not_enough_gold                  = 2007,
        failed_to_starcard_upgrade_not_enough_stack_count           = 2008,
        failed_to_starcard_upgrade_not_exists_starcard_uid          = 2009,
        failed_to_starcard_upgrade_max_grade                        = 2010,

        failed_to_starcard_evolve_invalid_starcard                  = 2011,
        failed_to_starcard_evolve_not_enough_gold                   = 2012,
        failed_to_starcard_evolve_invalid_grade                     = 2013,
        failed_to_starcard_evolve_invalid_card_type                 = 2014,
        failed_to_starcard_evolve_invalid_evolve_starcard           = 2015,
        failed_to_starcard_evolve_not_enough_stack_count            = 2016,
       
        /// <summary>
        /// Dice codes run 3001 to 3015: listing and upgrade first, then switching the dice in use
        /// from 3005 and buying from 3008.
        /// </summary>
        failed_to_dice_get_list                                     = 3001,
        failed_to_dice_upgrade_max_lev                              = 3002,
        failed_to_dice_upgrade_not_enough_gold                      = 3003,
        failed_to_dice_upgrade_invalid_dice                         = 3004,

        /// <summary>
        /// Values 3005 to 3007 reject a dice switch, including when the current and previous dice
        /// are the same.
        /// </summary>
        failed_to_use_dice_invalid_curr_dice                        = 3005,
        failed_to_use_dice_invalid_prev_dice                        = 3006,
        failed_to_use_dice_equal_curr_prev                          = 3007,

        failed_to_buy_dice_invaild_dice_id                          = 3008,
        failed_to_buy_dice_cannot_find_account_info                 = 3009,
        failed_to_buy_dice_invalid_price_type                       = 3010,
        failed_to_buy_dice_not_enough_dia                           = 3011,
        failed_to_buy_dice_not_enough_gold                          = 3012,
        failed_to_buy_dice_not_enough_poly                          = 3013,
        failed_to_buy_dice_database_error                           = 3014,
        failed_to_buy_dice_aleady_buy_dice                          = 3015,

        /// <summary>
        /// Values 4001 to 4005 cover betting currency and grade checks and the challenge mode
        /// limits.
        /// </summary>
        failed_to_betting_not_enough_poly                           = 4001,
        failed_to_betting_invalid_user_grade                        = 4002,
        failed_to_betting_not_enough_dia                            = 4003,
        exceed_to_challenge_mode_daily_play_count                   = 4004,
        does_not_activated_challenge_mode                           = 4005,

        /// <summary>
        /// The 5000 band runs 5001 to 5019. It covers star card reset, creation and clearing,
        /// currency creation, and clearing the wallet.
        /// </summary>
        failed_to_starcard_reset_invalid_starcard_id                = 5001,
        failed_to_starcard_all_reset                                = 5002,
        failed_to_starcard_create_invalid_param                     = 5003,
        failed_to_starcard_clear_invalid_starcard_id                = 5004,
        failed_to_starcard_clear_use_deck_uid                       = 5005,
        failed_to_create_gold                                       = 5006,
        failed_to_create_dia                                        = 5007,
        failed_to_create_poly                                       = 5008,
        failed_to_clear_wallet                                      = 5009,

        /// <summary>
        /// Values 5010 to 5015 are level-up failures, including failures to cache character or dice
        /// info.
        /// </summary>
        failed_to_char_level_up                                     = 5010,
        failed_to_char_level_up_caching_character_info              = 5011,
        failed_to_char_level_up_invalid_level                       = 5012,
        failed_to_char_level_up_invalid_character                   = 5013,

        failed_to_dice_level_up                                     = 5014,
        failed_to_dice_level_up_caching_dice_info                   = 5015,

        failed_to_create_item_invalid_grade                         = 5016,
        failed_to_create_item_invalid_item_id                       = 5017,
        failed_to_create_item                                       = 5018,
        failed_to_create_item_caching_item_info                     = 5019,



        /// <summary>
        /// Character use and purchase take 6001 to 6005, so the numbering jumps straight from 5019
        /// to 6001.
        /// </summary>
        failed_to_use_character_invalid_character                   = 6001,
        failed_to_use_character_equal_curr_prev                     = 6002,
        
        failed_to_buy_character_not_enough_gold                     = 6003,
        failed_to_buy_character_not_enough_dia                      = 6004,
        failed_to_buy_character_not_enough_poly                     = 6005,

        /// <summary>
        /// Values 7001 to 7018 cover product purchase, including cash receipts and item delivery,
        /// with purchase checks and limits from 7016.
        /// </summary>
        failed_to_buy_product_invalid_product_id                    = 7001,
        failed_to_buy_product_invalid_account_info                  = 7002,
        failed_to_buy_product_invalid_package_id                    = 7003,
        failed_to_buy_product_invalid_package_in_goods_type         = 7004,
        failed_to_buy_product_invalid_gacha                         = 7005,
        failed_to_buy_product_invalid_gacha_card                    = 7006,
        failed_to_buy_product_price_setup_error                     = 7007,
        failed_to_buy_product_not_enough_dia                        = 7008,
        failed_to_buy_product_not_enough_gold                       = 7009,
        failed_to_buy_product_real_cash                             = 7010,
        failed_to_buy_product_invalid_member_no                     = 7011,
        failed_to_buy_product_receipt_validation_failure            = 7012,
        failed_to_buy_product_does_not_exist_delivery_item_data     = 7013,
        failed_to_buy_cash_product_invalid_product_id               = 7014,
        failed_to_buy_product_item_delivery_finish_failure          = 7015,
        failed_to_check_buy_invalid_account_info                    = 7016,
        failed_to_check_buy_invalid_product_id                      = 7017,
        failed_to_check_buy_over_limit                              = 7018,

        /// <summary>
        /// Values 8001 to 8008 cover mail receipt; 8008 is the bulk receive case with nothing to
        /// take.
        /// </summary>
        failed_to_mail_receive_invalid_mail_uid                     = 8001,
        failed_to_mail_receive_database_error                       = 8002,
        failed_to_mail_receive_exists_character                     = 8003,
        failed_to_mail_receive_exists_dice                          = 8004,
        failed_to_mail_receive_invalid_character_id                 = 8005,
        failed_to_mail_receive_invalid_dice_id                      = 8006,
        failed_to_mail_receive_invalid_starcard_id                  = 8007,
        failed_to_mail_all_receive_mail_count_0                     = 8008,   //받을 수 있는 메일이 없습니다.
        
        /// <summary>
        /// Values 9001 to 9005 cover opening gacha.
        /// </summary>
        failed_to_open_gacha_not_enough_count                       = 9001,
        failed_to_open_gacha_invalid_gacha_type                     = 9002,
        failed_to_open_gacha_cannot_find_starcard_list              = 9003,
        failed_to_open_gacha_get_gacha_info                         = 9004,
        failed_to_open_gacha_result_error                           = 9005,
	   
        /// <summary>
        /// From 10001 a single band holds several areas in order: items, missions, ranking, office,
        /// collection, coupons, clubs and the match server.
        /// </summary>
        failed_to_item_sell_invalid_account                         = 10001,
        failed_to_item_sell_invalid_item_uid                        = 10002,
        failed_to_item_sell_cannot_find_mdb                         = 10003,


        /// <summary>
        /// Values 10004 to 10020 cover item upgrade, equip and unequip. Each group begins with a
        /// general code followed by specific ones.
        /// </summary>
        failed_to_item_upgrade                                      = 10004,
        failed_to_item_upgrade_invalid_item_uid                     = 10005,
        failed_to_item_upgrade_max_grade                            = 10006,
        failed_to_item_upgrade_cannot_find_mdb                      = 10007,
        failed_to_item_upgrade_not_enough_material_count            = 10008,
        failed_to_item_upgrade_not_enough_gold                      = 10009,

        failed_to_item_euqip                                        = 10010,
        failed_to_item_equip_invalid_item_uid                       = 10011,
        failed_to_item_equip_invalid_character_uid                  = 10012,
        failed_to_item_equip_invalid_equip_slot_id                  = 10013,
        failed_to_item_equip_not_enough_level                       = 10014,

        failed_to_item_unequip                                      = 10015,
        failed_to_item_unequip_cannot_find_account_info             = 10016,
        failed_to_item_unequip_invalid_item_uid                     = 10017,
        failed_to_item_unequip_invalid_character_uid                = 10018,
        failed_to_item_unequip_invalid_info                         = 10019,
        failed_to_item_unequip_not_enough_gold                      = 10020,
        
		failed_to_mission_completion								= 10021,//각 함수별로 로그가 찍히기 때문에 정확한 어디서 실패했는지 파악이 가능하다
        failed_to_recieve_reward									= 10022,//각 함수별로 로그가 찍히기 때문에 정확한 어디서 실패했는지 파악이 가능하다
        failed_to_reset_mission_item                                = 10023,

        /// <summary>
        /// Ranking codes run 10024 to 10026. not_ranked is nonzero, so a check against success
        /// treats it like any failure.
        /// </summary>
        failed_to_get_ranking_data                                  = 10024,
        failed_to_recieve_ranking_reward                            = 10025,
        not_ranked                                                  = 10026,

        /// <summary>
        /// Office purchase failures are 10027 and 10028.
        /// </summary>
        failed_to_buy_office_not_enough_dia                         = 10027,
        failed_to_buy_office_not_enough_gold                        = 10028,

        /// <summary>
        /// Collection reward failures are 10029 and 10030.
        /// </summary>
        failed_to_collection_reward_have_received                   = 10029,
        failed_to_collection_reward_not_match_cards                 = 10030,

        /// <summary>
        /// Coupon failures run 10031 to 10035.
        /// </summary>
        failed_to_use_coupon_invalid_time                           = 10031,
        failed_to_use_coupon_invalid_coupon                         = 10032,
        failed_to_use_coupon_already_use_coupon                     = 10033,
        failed_to_use_coupon_already_use                            = 10034,
        failed_to_use_coupon_error                                  = 10035,

        /// <summary>
        /// Club creation and join failures run 10036 to 10040.
        /// </summary>
        failed_to_create_club_exists_club_name                      = 10036,
        failed_to_create_club_not_use_club_name                     = 10037,
        failed_to_create_club_invalid_club_name                     = 10038,
        failed_to_accept_join_club_already_join                     = 10039,
        failed_to_accept_join_limit_member_count                    = 10040,

        /// <summary>
        /// At 10041, this is the highest explicit value in the enum.
        /// </summary>
        failed_to_find_match_server                                 = 10041,
        /// <summary>
        /// eof takes 10042, one past the last code. Since the values have gaps, it is an upper
        /// bound, not a count.
        /// </summary>
        eof,
    }
}

/*
 * Response message for the uri api/account/login_dev, with the same fields as account_login but as
 * a separate type. Being its own type, it gets its own uri entry in the response table and pairs
 * by name only with a request called account_login_dev.
 */
namespace common.net.msg.web.response
{
    using System;
    using System.Collections.Generic;

    [uri("api/account/login_dev")]
    [message(message_type.response)]
    public class account_login_dev : header
    {
        /// <summary>
        /// Has no initializer, so this stays DateTime.MinValue until set, unlike account_login,
        /// which starts with DateTime.Now.
        /// </summary>
        public DateTime local_datetime;
        /// <summary>
        /// Starts at the UTC time of construction.
        /// </summary>
        public DateTime next_withdrawal_date = DateTime.UtcNow;
        public dto.web.ACCOUNT account_info = new dto.web.ACCOUNT();
        public dto.web.ACCOUNT_ATTENDANCE attendance_info = new dto.web.ACCOUNT_ATTENDANCE();
        public List<dto.web.CHARACTER> character_list = new List<dto.web.CHARACTER>();
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
        public List<dto.web.DICE> dice_list = new List<dto.web.DICE>();
        public List<dto.web.DECK> deck_list = new List<dto.web.DECK>();
        public dto.web.STAGE stage_info = new dto.web.STAGE();
        public List<dto.web.MAIL> mail_list = new List<dto.web.MAIL>();
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        public List<dto.web.OFFICE> office_list = new List<dto.web.OFFICE>();
        public List<dto.web.COLLECTION_REWARD> collection_reward_list = new List<dto.web.COLLECTION_REWARD>();
        public List<dto.web.STARCARD_BACK> starcard_back_list = new List<dto.web.STARCARD_BACK>();
        public dto.web.ACCOUNT_SHOP account_shop_info = new dto.web.ACCOUNT_SHOP();
        public List<dto.web.ACCOUNT_BUY_PRODUCT> buy_product_list = new List<dto.web.ACCOUNT_BUY_PRODUCT>();
        /// <summary>
        /// A list of pairs, so chapter order is kept and the same key may appear more than once.
        /// </summary>
        public List<KeyValuePair<int, bool>> tutorial_chapter_list = new List<KeyValuePair<int, bool>>();
        public List<KeyValuePair<int, bool>> tutorial_chapter_rewarded_list = new List<KeyValuePair<int, bool>>();
        public List<dto.mission.stat> mission_stats = new List<dto.mission.stat>();
        public List<dto.mission.item> mission_items = new List<dto.mission.item>();
        public bool ranking_reward = false;
        public bool club_ranking_reward = false;

        /// <summary>
        /// Needed by Activator.CreateInstance during registration and pairing; the initializers
        /// leave each list empty, not null.
        /// </summary>
        public account_login_dev()
		{
		}

         /// <summary>
         /// Takes only account_login_dev, not account_login. The lists end up shared with value, so
         /// changing one object's list changes the other's.
         /// </summary>
         public account_login_dev(account_login_dev value)
 		{
            this.local_datetime = value.local_datetime;
            this.next_withdrawal_date = value.next_withdrawal_date;
            this.account_info = value.account_info;
            this.attendance_info = value.attendance_info;
            this.character_list = value.character_list;
            this.starcard_list = value.starcard_list;
            this.dice_list = value.dice_list;
            this.deck_list = value.deck_list;
            this.stage_info = value.stage_info;
            this.mail_list = value.mail_list;
            this.item_list = value.item_list;
            this.office_list = value.office_list;
            this.collection_reward_list = value.collection_reward_list;
            this.starcard_back_list = value.starcard_back_list;
            this.account_shop_info = value.account_shop_info;
            this.buy_product_list = value.buy_product_list;
            this.tutorial_chapter_list = value.tutorial_chapter_list;
            this.tutorial_chapter_rewarded_list = value.tutorial_chapter_rewarded_list;
            this.mission_stats = value.mission_stats;
            this.mission_items = value.mission_items;
            this.ranking_reward = value.ranking_reward;
            this.club_ranking_reward = value.club_ranking_reward;
        }
	}
}

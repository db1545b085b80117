using System;
using System.Collections.Generic;

namespace common.net.msg.web.response
{
    [uri("api/account/relogin")]
    [message(message_type.response)]
    public class account_relogin : header
    {
        /// <summary>
        /// Left unset, this is DateTime.MinValue, since a DateTime cannot be null.
        /// </summary>
        public DateTime next_withdrawal_date;
        public dto.web.ACCOUNT account_info;
        public dto.web.ACCOUNT_ATTENDANCE attendance_info;
        /// <summary>
        /// Every list starts empty, so a category with no entries reads as zero items rather than
        /// null.
        /// </summary>
        public List<dto.web.CHARACTER> character_list = new List<dto.web.CHARACTER>();
        public List<dto.web.STARCARD> starcard_list = new List<dto.web.STARCARD>();
        public List<dto.web.DICE> dice_list = new List<dto.web.DICE>();
        public List<dto.web.DECK> deck_list = new List<dto.web.DECK>();
        public List<dto.web.MAIL> mail_list = new List<dto.web.MAIL>();
        public List<dto.web.CHARACTER_ITEM> item_list = new List<dto.web.CHARACTER_ITEM>();
        public List<dto.web.OFFICE> office_list = new List<dto.web.OFFICE>();
        public List<dto.web.COLLECTION_REWARD> collection_reward_list = new List<dto.web.COLLECTION_REWARD>();
        public List<dto.web.STARCARD_BACK> starcard_back_list = new List<dto.web.STARCARD_BACK>();
        /// <summary>
        /// Lists of pairs keep their order and may repeat a key, unlike a dictionary.
        /// </summary>
        public List<KeyValuePair<int, bool>> tutorial_chapter_list = new List<KeyValuePair<int, bool>>();
        public List<KeyValuePair<int, bool>> tutorial_chapter_rewarded_list = new List<KeyValuePair<int, bool>>();
        public List<dto.mission.stat> mission_stats = new List<dto.mission.stat>();
        public List<dto.mission.item> mission_items = new List<dto.mission.item>();
        /// <summary>
        /// Both flags read as false unless set.
        /// </summary>
        public bool ranking_reward;
        public bool club_ranking_reward;
    }
}

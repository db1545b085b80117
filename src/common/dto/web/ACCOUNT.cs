/*
 * Holds one account's profile, currency, friend, box, rank, booster and challenge-mode values as
 * flat settable properties, with no logic of its own. ACCOUNT_UID is the only member tagged with
 * redis_hash_field_key, an attribute that carries no data and only labels a member. account_uid in
 * ranking_user and snapshot_date in ranking_snapshot carry the same tag. Most on/off style values
 * are Byte rather than Boolean, so readers compare them against numbers.
 */
using System;
using common.dto;
using System.Net.NetworkInformation;

namespace common.dto.web
{
    public class ACCOUNT
    {
        /// <summary>
        /// Only property in this class with the redis_hash_field_key label, marking it as the
        /// record's hash field key.
        /// </summary>
        [redis_hash_field_key]
        public Int64 ACCOUNT_UID { get; set; }
        public String NICKNAME { get; set; }
        public String DEVICE_ID { get; set; }
        public Int16 MCC { get; set; }
        /// <summary>
        /// USER_GRADE_ID and BEST_USER_GRADE_ID share the GDE_UserGrade enum type, so they can be
        /// compared directly.
        /// </summary>
        public GDE_UserGrade USER_GRADE_ID { get; set; }
        public GDE_UserGrade BEST_USER_GRADE_ID { get; set; }
        public Byte LEV { get; set; }
        public Int32 EXP { get; set; }
        public Byte ISSTARTED { get; set; }
        public Byte ISADMIN { get; set; }
        public Int64 CONNECTION_LOG_UID { get; set; }
        public Int32 USE_CHARACTER_ID { get; set; }
        public Int64 CLUB_UID { get; set; }
        public String CLUB_NAME { get; set; }
        public DateTime LAST_CLUB_WITHDRAWAL_DATE { get; set; }
        /// <summary>
        /// The friend counters are Byte, so each holds 0 to 255.
        /// </summary>
        public Byte FRIEND_COUNT { get; set; }
        public Byte FRIEND_DELETE_COUNT { get; set; }
        public Byte FRIEND_REQUEST_COUNT { get; set; }
        public Byte FRIEND_RESPONSE_COUNT { get; set; }
        public DateTime LAST_FRIEND_DELETE_DATE { get; set; }
        public DateTime LAST_FRIEND_REQUEST_DATE { get; set; }
        /// <summary>
        /// FREE_DIA and CASH_DIA are kept as separate Int32 values; nothing here sums them.
        /// </summary>
        public Int32 FREE_DIA { get; set; }
        public Int32 CASH_DIA { get; set; }
        /// <summary>
        /// GOLD and POLY are Int64 while the diamond counts are Int32, giving them a far larger
        /// range.
        /// </summary>
        public Int64 GOLD { get; set; }
        public Int64 POLY { get; set; }
        public Int32 GACHA_MILEAGE { get; set; }
        public Int32 STAR_DUST { get; set; }
        public Int32 WEEKLY_USE_STAR_DUST { get; set; }
        public DateTime LAST_USE_STAR_DUST_DATE { get; set; }
        public Int64 STAGE_UID { get; set; }
        public Int32 WINNING_STREAK { get; set; }
        public Int32 LOSING_STREAK { get; set; }
        public Int32 ACCUM_WIN_COUNT { get; set; }
        public Int32 ACCUM_LOSE_COUNT { get; set; }
        public Int32 DAILY_WIN_COUNT { get; set; }
        public Byte PREMIUM_BOX_REWARDED { get; set; }
        public DateTime LAST_OPEN_FREE_BOX_DATE { get; set; }
        public DateTime LAST_OPEN_PREMIUM_BOX_DATE { get; set; }
        public Int32 BONUS_BOX_REWARD_COUNT { get; set; }
        public DateTime LAST_OPEN_BONUS_BOX_DATE { get; set; }
        public Byte FREE_BOX_TIME_CUT_COUNT { get; set; }
        public DateTime LAST_TIME_CUT_FREE_BOX_DATE { get; set; }
        /// <summary>
        /// CURR_RANK, PREV_RANK and BEST_RANK are independent Int32 values; this class does not
        /// keep them consistent with each other.
        /// </summary>
        public Int32 CURR_RANK { get; set; }
        public Int32 PREV_RANK { get; set; }
        public Int32 BEST_RANK { get; set; }
        public Int32 SEASON { get; set; }
        public Byte RANK_REWARD_FLAG { get; set; }
        public Byte LOSE_REWARD_COUNT { get; set; }
        public DateTime LAST_LOSE_REWARD_DATE { get; set; }
        public DateTime LAST_LOGIN_DATE { get; set; }
        public Int32 DAILY_DIA_REMAIN_COUNT { get; set; }
        public Byte IDP_MAPPING_REWARDED { get; set; }
        public Int32 DAILY_DIA_GOLD_REMAIN_COUNT { get; set; }
        public Int32 DAILY_DIA_EXP_REMAIN_COUNT { get; set; }
        public DateTime GOLD_BOOSTER_EXPIRE_DATE { get; set; }
        public DateTime EXP_BOOSTER_EXPIRE_DATE { get; set; }
        public Int32 GOLD_BOOSTER_PERCENT { get; set; }
        public Int32 EXP_BOOSTER_PERCENT { get; set; }
        public Byte INGAME_HOLIDAY_BG { get; set; }
        public Byte INGAME_HOLLOWEEN_BG { get; set; }
        public Byte WRITE_REVIEW { get; set; }
        /// <summary>
        /// The only flag in this class typed Boolean; the other flags are Byte.
        /// </summary>
        public Boolean CHALLENGE_MODE_ACTIVATED { get; set; }
        public Int32 CHALLENGE_MODE_PLAY_COUNT { get; set; }
        public Int32 CHALLENGE_MODE_WIN_COUNT { get; set; }
        public Int32 CHALLENGE_MODE_LOSE_COUNT { get; set; }
    }
}

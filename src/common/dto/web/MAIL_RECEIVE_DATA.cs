/*
 * Carries the result of receiving one mail. It holds the mail's uid, then one field each for the
 * change in gold, poly, free dia and cash dia. It also holds any character, item, dice, star card
 * or gacha the mail granted, with grades and stack counts where they apply.
 */
using System;

namespace common.dto.web
{
    public class MAIL_RECEIVE_DATA
    {
        /// <summary>
        /// 메일의 고유 번호.
        /// </summary>
        public Int64 mail_uid { get; set; }

        /////////////////////////// result 관련

        public Int64 delta_gold { get; set; }

        public Int64 delta_poly { get; set; }

        public Int32 delta_free_dia { get; set; }

        public Int32 delta_cash_dia { get; set; }

        public Int32 character_id { get; set; }

        public Int32 item_id { get; set; }

        public GDE_ItemGrade item_grade { get; set; }

        public Int32 dice_id { get; set; }

        public Int64 starcard_uid { get; set; }

        public Int32 starcard_id { get; set; }

        public GDE_StarCardGrade starcard_grade { get; set; }

        public int delta_stack_count { get; set; }
        
        public int stack_count { get; set; }

        public GDE_ShopGachaType gacha_type { get; set; }

        public int gacha_count { get; set; }
    }
}

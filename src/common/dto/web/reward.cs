/*
 * Collects what one operation spent and granted. It holds currencies spent, reward_ and plain
 * fields for each currency, and lists of granted star cards, items, card backs and in-game
 * backgrounds. It also holds character and dice grants.
 */
using System;
using System.Collections.Generic;
using common.dto.game;
using common.data.sql;

namespace common.dto.web
{
    public class reward
    {
        /// <summary>
        /// Every list property is created empty here, so callers can add to them or loop over them
        /// without null checks.
        /// </summary>
        public reward()
        {
            reward_starcard_list = new List<inner_starcard>();
            reward_item_list = new List<inner_item>();
            delta_starcard_list = new List<KeyValuePair<Int32, Int32>>();
            reward_starcard_back_list = new List<int>();
            reward_ingame_bg_list = new List<GDS_ClientDefine.GDS_InGame_BG>();
        }
        /////////////////////////// result 관련

        public Int64 spend_gold { get; set; }

        public Int64 spend_poly { get; set; }

        public Int32 spend_cash_dia { get; set; }

        public Int32 spend_free_dia { get; set; }

        public Int32 spend_real_cash { get; set; }

        public Int32 reward_cash_dia { get; set; }

        public Int32 cash_dia { get; set; }

        public Int32 reward_free_dia { get; set; }

        public Int32 free_dia { get; set; }

        public Int64 reward_poly { get; set; }

        public Int64 poly { get; set; }

        public Int64 reward_gold { get; set; }

        public Int64 gold { get; set; }

        public Int32 reward_star_dust { get; set; }

        public Int32 star_dust { get; set; }
        

        public List<Int32> reward_starcard_back_list { get; set; }

        public List<inner_starcard> reward_starcard_list { get; set; }

        public List<KeyValuePair<int, Int32>> delta_starcard_list { get; set; }

        public List<inner_item> reward_item_list { get; set; }

        public List<GDS_ClientDefine.GDS_InGame_BG> reward_ingame_bg_list { get; set; }
        

        /////////////////////////// 캐릭터 얻음 관련

        public Int32 reward_character_id { get; set; }

        public bool exists_character { get; set; }

        public Int64 character_sell_gold { get; set; }


        /////////////////////////// 주사위 얻음 관련

        public Int32 reward_dice_id { get; set; }

        /// <summary>
        /// Dice grants mirror the character fields above: an id, an exists flag and a gold amount.
        /// </summary>
        public bool exists_dice { get; set; }

        public Int64 dice_sell_gold { get; set; }
    }

    /// <summary>
    /// One star card entry in reward_starcard_list: its uid, game-data id, grade and two stack
    /// counts.
    /// </summary>
    public class inner_starcard
    {
        public Int64 starcard_uid { get; set; }

        public Int32 starcard_id { get; set; }

        public byte grade { get; set; }

        public int stack_count { get; set; }

        public int delta_stack_count { get; set; }
    }
    
    /// <summary>
    /// One entry in reward_item_list: an item id paired with its grade.
    /// </summary>
    public class inner_item
    { 
        public Int32 item_id { get; set; }

        public GDE_ItemGrade grade { get; set; }
    }
}

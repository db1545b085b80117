/*
 * Describes an owned item and the character it is equipped to, and converts item lists into
 * game-side char_item entries. equip_item_get_list picks the items equipped to one character.
 * build_up_equip_item resolves each item through GameDB.FindItem by ID and grade, then copies its
 * skill, parameter and probability data.
 */
using common.dto.game;
using System;
using System.Collections.Generic;
using System.Linq;

namespace common.dto.web
{
    public class CHARACTER_ITEM
    {
        [redis_hash_field_key]
        public long ITEM_UID { get; set; }
        public int ITEM_ID { get; set; }
        public byte GRADE { get; set; }
        public byte EQUIP_SLOT_ID { get; set; }
        public long EQUIP_CHARACTER_UID { get; set; }
        public int EXPIRE_TIME { get; set; }
        public DateTime CREATE_DATE { get; set; }
    }

    public static class CHARACTER_ITEM_extensions
    {
        /// <summary>
        /// Returns null, not an empty list, when no item has this EQUIP_CHARACTER_UID.
        /// </summary>
        public static List<CHARACTER_ITEM> equip_item_get_list(this List<CHARACTER_ITEM> item_list, long character_uid)
        {
            var equip_item_list = item_list.Where(r => r.EQUIP_CHARACTER_UID == character_uid).ToList();
            if (equip_item_list.Count == 0) return null;
            return equip_item_list;
        }

        public static List<common.dto.game.char_item> build_up_equip_item(this List<CHARACTER_ITEM> item_list)
        {
            var result = new List<common.dto.game.char_item>();
            foreach (var item in item_list)
            {
                var result_item = new common.dto.game.char_item();
                var drop_item = util.singleton<GameDB>.instance.FindItem(item.ITEM_ID, (GDE_ItemGrade)item.GRADE);
                // A single unresolved item logs an error and makes the whole result null, dropping
                // the entries already built.
                if (drop_item == null)
                {
                    log.error("cannot find item mdb | item_id[{0}] grade[{1}]", item.ITEM_ID, item.GRADE);
                    return null;
                }

                result_item.id_instance = item.ITEM_UID;
                // id_db comes from the table row's GroupID, while id_instance keeps the owned
                // item's UID.
                result_item.id_db = drop_item.GroupID;
                result_item.grade = drop_item.Grade;
                result_item.char_only = drop_item.CharOnly.ToString();
                result_item.item_skill_type = drop_item.ItemSkillType;
                result_item.item_skill_condition_type = drop_item.ItemSkillConditionType;
                result_item.param = drop_item.Param;
                result_item.prob = drop_item.Prob;

                result.Add(result_item);
            }


            return result;
        }
    }
}

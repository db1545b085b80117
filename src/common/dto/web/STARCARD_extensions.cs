/*
 * Extension methods that combine a player's STARCARD rows with master data from the GameDB
 * singleton. They report which collection groups are complete and unrewarded, turn rows into
 * star_card objects with grade-based options, check and total stack counts, and pick random card
 * ids for gifts. The random pick sorts cards by stack count, splits them into three groups and
 * draws one weighted id per non-empty group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GDS_ClientDefine;
using common;
using common.util;
using common.dto.game;

namespace common.dto.web
{
    /// <summary>
    /// STARCARD에 대한 extension.
    /// </summary>
    public static class STARCARD_extensions
    {
        /// <summary>
        /// Returns one (GroupID, completed) pair per master collection entry, or null if the
        /// collection table is empty or any group lookup fails.
        /// </summary>
        public static List<KeyValuePair<int, bool>> check_collection_reward_list(this List<STARCARD> in_starcard_list, List<COLLECTION_REWARD> collection_reward_list)
        {
            var check_complete_list_by_group_id = new List<KeyValuePair<int, bool>>();
            var valid_group_id_list = singleton<GameDB>.instance.DB_Collection.DataList.Values.ToList();
            if (valid_group_id_list.Count == 0)
            {
                common.log.error("cannot find mdb collection | starcard extensions");
                return null;
            }

            foreach (var collection in valid_group_id_list)
            {
                var findDetailList = singleton<GameDB>.instance.FindCollection_GroupList(collection.GroupID);
                if (findDetailList == null)
                {
                    common.log.error("cannot find mdb collection group | starcard extensions");
                    return null;
                }

                bool is_completed = true;
                bool is_get_collection_reward = false;
                // A group already present in the reward list is reported as false, the same as an
                // incomplete one, and its cards are not checked.
                foreach (var collection_reward in collection_reward_list)
                {
                    if (collection.GroupID == collection_reward.COLLECTION_ID)
                    {
                        is_get_collection_reward = true;
                        is_completed = false;
                        break;
                    }
                }

                if (is_get_collection_reward == false)
                {
                    foreach (var detail in findDetailList)
                    {
                        
                        // Each detail rescans the owned list, and one missing StarCardID marks the
                        // group incomplete. A group with no details stays true.
                        if (in_starcard_list.Select(x => x.STARCARD_ID).Contains(detail.StarCardID))
                        {
                        }
                        else
                        {
                            is_completed = false;
                            break;
                        }
                    }
                }
                
                check_complete_list_by_group_id.Add(new KeyValuePair<int, bool>(collection.GroupID, is_completed));
            }
            return check_complete_list_by_group_id;
        }

        public static List<common.dto.game.star_card> build_up_option(this List<STARCARD> in_starcard_list)
        {
            var result = new List<common.dto.game.star_card>();
            
            foreach (var starcard in in_starcard_list)
            {
                var mdb_star_card = singleton<GameDB>.instance.FindStarCard(starcard.STARCARD_ID);
                var mdb_star_card_ability = singleton<GameDB>.instance.FindStarCardAbility(mdb_star_card.AbilityID);

                var option = new Dictionary<GDE_StarCardOption, int>();
                // Options come from the card's ability record and the row's grade, and the
                // dictionary is filled by SetFromStarCard.
                option.SetFromStarCard(mdb_star_card_ability, (GDE_StarCardGrade)starcard.GRADE);

                var converted_starcard = new common.dto.game.star_card();
                converted_starcard.id_instance = starcard.STARCARD_UID;
                converted_starcard.id_db = starcard.STARCARD_ID;
                converted_starcard.grade = (GDE_StarCardGrade)starcard.GRADE;
                converted_starcard.options = option;
                result.Add(converted_starcard);
            }
            return result;
        }

        /// <summary>
        /// 스택 변동이 가능한지 확인.
        /// 절대 -1되면 안됨.
        /// </summary>
        public static bool check_stack_count(this STARCARD starcard, int delta_stack_count)
        {
            // Example: STACK_COUNT 2 with delta -2 gives 0 and passes, while delta -3 gives -1 and
            // fails.
            if (starcard.STACK_COUNT + delta_stack_count < 0)
                return false;
            return true;
        }
        /// <summary>
        /// 소유한 스타카드의 총 수량을 구해야 할 경우가 있음
        /// 이럴때 필요한 함수.
        /// </summary>
        public static int get_total_stack_count(this STARCARD starcard)
        {
            // Returns -1 when the card is unknown or is not a GDE_SCT_StarCard, so callers must
            // tell that apart from a real count.
            int total_count = 0;

            var mdb_starcard = singleton<GameDB>.instance.FindStarCard(starcard.STARCARD_ID);
            if (mdb_starcard == null)
            {
                common.log.error("could not find starcard info | starcard_id[{0}]", starcard.STARCARD_ID);
                return -1;
            }

            
            var upgrade_info_list = singleton<GameDB>.instance.DB_StarCardUpgrade.DataList
                .Where(e => e.Value.GroupID == 1);
            //스타카드 업그레이드 그룹_기본 업그레이드는 그룹이 1인곳. mdb 참조해서 사용

            if (mdb_starcard.CardType == GDE_StarCardType.GDE_SCT_StarCard)
            {
                // Adds the UpgradeStack of group-1 entries until the first entry whose Grade
                // reaches the card's GRADE. The sum therefore covers the lower grades only when
                // entries come in ascending grade order. Example: entries for grades 1, 2 and 3
                // with stacks 3, 5 and 8, and a card at GRADE 3. The loop adds 3 and 5, stops at
                // grade 3, then adds STACK_COUNT.
                foreach (var e in upgrade_info_list)
                {
                    if (starcard.GRADE <= (int)e.Value.Grade)
                    {
                        break;
                    }
                    total_count += e.Value.UpgradeStack;
                }
                total_count = total_count + starcard.STACK_COUNT;
                return total_count;
            }
            
            return -1;
        }

        /// <summary>
        ///  랜덤 선물에 대한 스타카드 선정 함수.
        /// </summary>
        public static List<STARCARD> build_up_random_starcard(this List<STARCARD> in_starcard_list, ref List<int> starcard_list)
        {
            // Only GDE_SCT_StarCard cards take part; other types are dropped before weighting.
            List<STARCARD> work_list = new List<STARCARD>();

            foreach (var e in in_starcard_list)
            {
                var mdb_starcard = singleton<GameDB>.instance.FindStarCard(e.STARCARD_ID);
                if (mdb_starcard.CardType == GDE_StarCardType.GDE_SCT_StarCard)
                    work_list.Add(e);
            }

            var stack_by_card = new Dictionary<STARCARD, int>();
            foreach (var starcard in work_list)
            {
                // Grade 1 cards use STACK_COUNT directly; higher grades use get_total_stack_count.
                stack_by_card[starcard] = starcard.GRADE > 1 ? get_total_stack_count(starcard) : starcard.STACK_COUNT;
            }
            
            
            // Highest stack first; Guid.NewGuid gives equal stacks a random order on every call.
            List<STARCARD> stack_list = work_list.OrderByDescending(x => stack_by_card[x]).ThenBy(x => Guid.NewGuid()).ToList();

            var card_count = stack_list.Count;
            var div_number = card_count / 3;
            var mod_number = card_count % 3;

            // Cards are split into three near-equal groups, with the extras in the first groups.
            // Example: 10 cards give 4, 3, 3 and 11 give 4, 4, 3; with 1 card only the first group
            // is non-empty.
            var first_group = div_number + (mod_number > 0 ? 1 : 0);
            var second_group = div_number + ((mod_number == 2) ? 1 : 0);
            var third_group = div_number;

            var group_starcard_list = new Dictionary<group_info, Dictionary<int, int>>();
            
            for(int group_num = 0; group_num < 3; ++group_num)
            {
                var start_prob = 40;
                var start_card_index = 0;
                var end_card_index = 0;
                switch (group_num)
                {
                    case 0:
                        start_card_index = 0;
                        end_card_index = first_group;

                        break;
                    case 1:
                        start_card_index = first_group;
                        end_card_index = first_group + second_group;

                        break;
                    case 2:
                        start_card_index = first_group + second_group;
                        end_card_index = card_count;
                        break;
                }

                var group_cards_prob_list = new Dictionary<int, int>();
                var group_prob_val = new group_info();
                group_prob_val.group_num = group_num;
                group_prob_val.accum_prob_val = 0;
                group_prob_val.prev_stack_count = -1;
                
                for (int card_index = start_card_index; card_index < end_card_index; ++card_index)
                {
                    // The weight starts at 40 and drops by 3 each time a card's stack is lower
                    // than the previous card's, never below 5; equal stacks keep the weight.
                    // Example: stacks 9, 9, 7, 4 get 40, 40, 37, 34.
                    if (group_prob_val.prev_stack_count != -1 && group_prob_val.prev_stack_count > stack_by_card[stack_list[card_index]])
                        start_prob = (start_prob - 3) < 5 ? 5 : start_prob - 3;

                    // Dictionary.Add throws ArgumentException if the same STARCARD_ID appears
                    // twice in one group.
                    group_cards_prob_list.Add(stack_list[card_index].STARCARD_ID, start_prob);
                    group_prob_val.accum_prob_val += start_prob;
                    group_prob_val.prev_stack_count = stack_by_card[stack_list[card_index]];
                }
                
                // group_info is a struct, so as a key it compares by field values, and the
                // distinct group_num keeps the three keys apart.
                group_starcard_list.Add(group_prob_val, group_cards_prob_list);
            }

            Random rnd = new Random();
            foreach (var i in group_starcard_list)
            {
                // Empty groups have zero weight and add no id, so an empty input adds nothing.
                if (i.Key.accum_prob_val == 0)
                    continue;

                var index = 0;
                // Each id is repeated as many times as its weight, so a uniform index picks it
                // with probability weight divided by accum_prob_val.
                var num_list = new int[i.Key.accum_prob_val];

                foreach (var j in i.Value)
                {
                    for (int k = 0; k < j.Value; ++k)
                    {
                        num_list[index] = j.Key;
                        ++index;
                    }
                }

                starcard_list.Add(num_list[rnd.Next(0, i.Key.accum_prob_val)]);
            }
            
            // Returns the input list unchanged; the picks, at most one per group, are appended to
            // starcard_list.
            return in_starcard_list;
        }
    }

}

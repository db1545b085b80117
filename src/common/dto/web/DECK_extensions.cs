using System;
using System.Collections.Generic;

using System.Linq;
using System.Net.Sockets;
using common.data.sql;
using common.dto.game;

namespace common.dto.web
{
    /// <summary>
    /// Extension helpers over DECK rows; every deck holds exactly eight card slots and two set-buff
    /// slots, and the helpers always list slots in order 1 to 8.
    /// </summary>
    public static class DECK_extensions
    {
        /// <summary>
        /// 기존 저장돼 있는 덱 정보의 모든 카드 uid 를 반환한다.
        /// </summary>
        public static List<long> all_uid_get_list(this List<DECK> deck)
        {
            // Duplicates are kept, so a card placed in two decks appears twice in the result.
            List<long> uid_list = new List<long>();

            // 8개의 슬롯에 해당하는 카드들을 리스트에 담는다.
            foreach (var one in deck)
            {
                List<long> slot_list = one.deck_in_starcard_get_list();
                foreach (long slot_uid in slot_list)
                {
                    uid_list.Add(slot_uid);
                }
            }

            return uid_list;
        }

        /// <summary>
        /// deck_num 의 파라미터로 넘어온 덱의 변경하고자 하는 starcard 가 슬롯에 이미 존재하는지 체크한다.
        /// </summary>
        public static bool check_duplicate_slot_update(this List<DECK> deck, byte deck_num, long starcard_uid)
        {
            // Returns null when no deck has this number, so the foreach below throws rather than
            // reporting "no duplicate".
            List<long> slot_list = deck.deck_in_starcard_get_list(deck_num);
            foreach (var uid in slot_list)
            {
                // starcard_uid 가 덱에 있으면 중복으로 false 반환한다.
                if (uid == starcard_uid)
                    return false;
            }
            // True means the card is not already in the deck and may be placed; false means it is
            // a duplicate.
            return true;
        }

        /// <summary>
        /// 덱의 변경하고자 하는 starcard 가 슬롯에 이미 존재하는지 체크한다.
        /// </summary>
        public static bool check_duplicate_slot_update(this DECK deck, long starcard_uid)
        {
            List<long> slot_list = deck.deck_in_starcard_get_list();
            foreach (var uid in slot_list)
            {
                // starcard_uid 가 덱에 있으면 중복으로 false 반환한다.
                if (uid == starcard_uid)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 덱의 슬롯에 장착된 스타카드 uid 들을 반환한다.
        /// </summary>
        public static List<long> deck_in_starcard_get_list(this List<DECK> deck, byte deck_number)
        {
            // Only the first deck with a matching DECK_NUM is used.
            List<long> uid_list = new List<long>();

            foreach (var one in deck)
            {
                // 선택된 덱을 찾으면
                if (one.DECK_NUM == deck_number)
                {
                    // 슬롯에 장착된 스타카드를 더한다.
                    uid_list.Add(one.DECK_SLOT_1);
                    uid_list.Add(one.DECK_SLOT_2);
                    uid_list.Add(one.DECK_SLOT_3);
                    uid_list.Add(one.DECK_SLOT_4);
                    uid_list.Add(one.DECK_SLOT_5);
                    uid_list.Add(one.DECK_SLOT_6);
                    uid_list.Add(one.DECK_SLOT_7);
                    uid_list.Add(one.DECK_SLOT_8);

                    // 찾으면 바로 리턴
                    return uid_list;
                }
            }

            // 못 찾으면
            return null;
        }

        /// <summary>
        /// 덱의 슬롯에 장착된 스타카드 uid 들을 반환한다.
        /// </summary>
        public static List<long> deck_in_starcard_get_list(this DECK deck)
        {
            // Slot order is fixed at 1 to 8, so index i maps to DECK_SLOT_(i+1).
            List<long> uid_list = new List<long>();

            // 슬롯에 장착된 스타카드를 더한다.
            uid_list.Add(deck.DECK_SLOT_1);
            uid_list.Add(deck.DECK_SLOT_2);
            uid_list.Add(deck.DECK_SLOT_3);
            uid_list.Add(deck.DECK_SLOT_4);
            uid_list.Add(deck.DECK_SLOT_5);
            uid_list.Add(deck.DECK_SLOT_6);
            uid_list.Add(deck.DECK_SLOT_7);
            uid_list.Add(deck.DECK_SLOT_8);

            return uid_list;
        }

        /// <summary>
        /// 덱에 장착된 버프 id 들을 반환한다.
        /// </summary>
        public static List<int> deck_in_buff_get_list(this DECK deck)
        {
            List<int> buff_list = new List<int>();

            // 슬롯에 장착된 버프들을 더한다.
            buff_list.Add(deck.BUFF_ID_1);
            buff_list.Add(deck.BUFF_ID_2);

            return buff_list;
        }

        /// <summary>
        /// 모든 덱의 슬롯에 장착된 카드 uid 들을 덱 번호별로 반환한다.
        /// </summary>
        public static Dictionary<int, List<long>> all_deck_in_starcard_get_list(this List<DECK> deck)
        {
            // Keyed by DECK_NUM; Dictionary.Add throws if two rows share the same deck number.
            Dictionary<int, List<long>> all = new Dictionary<int, List<long>>();

            foreach (var one in deck)
            {
                List<long> temp = new List<long>();
                temp.Add(one.DECK_SLOT_1);
                temp.Add(one.DECK_SLOT_2);
                temp.Add(one.DECK_SLOT_3);
                temp.Add(one.DECK_SLOT_4);
                temp.Add(one.DECK_SLOT_5);
                temp.Add(one.DECK_SLOT_6);
                temp.Add(one.DECK_SLOT_7);
                temp.Add(one.DECK_SLOT_8);

                all.Add(one.DECK_NUM, temp);
            }

            return all;
        }

        /// <summary>
        /// 덱 내에 있는 스타카드들을 골라 셋팅버프 그룹을 찾아 적용시킨다.
        /// </summary>
        public static bool check_set_buff(this DECK deck, List<STARCARD> deck_in_starcard_list)
        {
            // SingleOrDefault returns null for an unknown or -1 buff id and throws if two
            // set-effect rows share an ID.
            GDS_ClientDefine.GDS_SetBuff set1 = common.util.singleton<common.GameDB>.instance.DB_StarCardSetEffect.DataList.Values.Where(r => r.ID == deck.BUFF_ID_1).SingleOrDefault();
            GDS_ClientDefine.GDS_SetBuff set2 = common.util.singleton<common.GameDB>.instance.DB_StarCardSetEffect.DataList.Values.Where(r => r.ID == deck.BUFF_ID_2).SingleOrDefault();

            bool result = true;

            Dictionary<int, GDS_ClientDefine.GDS_SetBuff> check_dict = new Dictionary<int, GDS_ClientDefine.GDS_SetBuff>();
            // With no valid buff in either slot there is nothing to check, and the card count is
            // not verified either.
            if ((set1 == null) && (set2 == null))
            {
                return true;
            }

            // Keys 1 and 2 record which deck slot each buff came from, so a failed buff can be
            // cleared from its own slot below.
            if (set1 != null)
            {
                check_dict.Add(1, set1);
            }
            if (set2 != null)
            {
                check_dict.Add(2, set2);
            }

            // 덱 슬롯에 위치한 카드의 starcard_uid 를 가지고 온다.
            List<long> starcard_uid_list = deck_in_starcard_get_list(deck);

            // 가지고온 uid 를 가지고 starcard_id 를 가지고 온다.
            List<int> starcard_id_list = deck_in_starcard_list.Where(r => starcard_uid_list.Contains(r.STARCARD_UID)).Select(x => x.STARCARD_ID).ToList();

            // GDS_StarCard 계열 리스트로 가지고 온다.
            List<GDS_ClientDefine.GDS_StarCard> starcard_list = common.util.singleton<common.GameDB>.instance.DB_StarCard.DataList.Values.Where(r => starcard_id_list.Contains(r.ID)).ToList();

            // assert 8
            if (starcard_list.Count != 8)
            {
                // Distinct card ids are matched against game data, so two slots holding the same
                // card id, or an unknown id, give fewer than 8 and fail the whole check.
                log.error("error occurred while get deck in starcard count");
                return false;
            }

            // 셋팅 버프 검사
            foreach (var check in check_dict)
            {
                // 성비가 명시돼 있다면
                if (check.Value.MaleCount > 0)
                {
                    // With MaleCount set, each gender must reach its own minimum. Example:
                    // MaleCount 3 and FemaleCount 2 are met by 3 male and 5 female, and by 6 and 2.
                    int male = 0;
                    int female = 0;

                    // PATTERN acts as a wildcard for card type here and in the group checks below.
                    if (check.Value.CardType == GDE_StarCardType.GDE_SCT_AllCard)
                    {
                        // 성비가 명시돼 있고, CardType 이 PATTERN 이면 CardType 을 무시한다.
                        male = starcard_list.Where(r => r.Gender == GDE_Gender.GDE_GEN_Male).Count();
                        female = starcard_list.Where(r => r.Gender == GDE_Gender.GDE_GEN_Female).Count();
                    }
                    else
                    {
                        // 성비가 명시돼 있고, CardType 이 PATTERN 도 아니면 CardType 까지 확인한다.
                        male = starcard_list.Where(r => r.Gender == GDE_Gender.GDE_GEN_Male && r.CardType == check.Value.CardType).Count();
                        female = starcard_list.Where(r => r.Gender == GDE_Gender.GDE_GEN_Female && r.CardType == check.Value.CardType).Count();
                    }

                    if ((male >= check.Value.MaleCount) && (female >= check.Value.FemaleCount))
                    {
                        continue;
                    }
                }
                else
                {
                    int count = 0;

                    // Only the exact empty string counts as "no title"; a null Title goes down the
                    // title-matching branches.
                    if (check.Value.CardType == GDE_StarCardType.GDE_SCT_AllCard && check.Value.Title == "")
                    {
                        // 성비가 없고, CardType 이 PATTERN 이고 title 이 없으면 Group 만 확인
                        count = starcard_list.Where(r => r.Group == check.Value.Group).Count();
                    }
                    else if (check.Value.CardType == GDE_StarCardType.GDE_SCT_AllCard && check.Value.Title != "")
                    {
                        // 성비가 없고, CardType 이 PATTERN 이고 title 이 있으면 Group 과 title 을 확인
                        count = starcard_list.Where(r => r.Group == check.Value.Group && r.Title == check.Value.Title).Count();
                    }
                    else if (check.Value.CardType != GDE_StarCardType.GDE_SCT_AllCard && check.Value.Title == "")
                    {
                        // 성비가 없고, CardType 이 PATTERN 이 아니고 title 이 없으면 Group 과 CardType 을 확인
                        count = starcard_list.Where(r => r.Group == check.Value.Group && r.CardType == check.Value.CardType).Count();
                    }
                    else if (check.Value.CardType != GDE_StarCardType.GDE_SCT_AllCard && check.Value.Title != "")
                    {
                        // 성비가 없고, CardType 이 PATTERN 이 아니고 title 이 있으면 Group 과 title, CardType 을 확인
                        count = starcard_list.Where(r => r.Group == check.Value.Group && r.CardType == check.Value.CardType && r.Title == check.Value.Title).Count();
                    }
                    // CardCount is a minimum, so more matching cards still pass.
                    if (count >= check.Value.CardCount)
                    {
                        continue;
                    }
                }

                // 셋팅버프 참조에 실패하면
                deck.BUFF_ID_1 = check.Key == 1 ? -1 : deck.BUFF_ID_1;
                deck.BUFF_ID_2 = check.Key == 2 ? -1 : deck.BUFF_ID_2;

                result = false;
            }

            // A buff cleared above must not take part in the same-group conflict check.
            if (deck.BUFF_ID_1 == -1)
                set1 = null;
            if (deck.BUFF_ID_2 == -1)
                set2 = null;

            // Two buffs from one GroupID cannot both stay: the higher SetBuff_Grade is kept, and
            // on a tie slot 2 wins. Example: grades 2 and 2 clear slot 1.
            if (set1 != null && set2 != null)
            {
                if (set1.GroupID == set2.GroupID)
                {
                    if (set1.SetBuff_Grade > set2.SetBuff_Grade)
                        deck.BUFF_ID_2 = -1;
                    else
                        deck.BUFF_ID_1 = -1;
                }
            }

            // A same-group clear changes the deck but does not set the result to false; false
            // comes only from a failed condition or a wrong card count.
            return result;
        }
    }
}

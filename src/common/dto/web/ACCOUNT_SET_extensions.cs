/*
 * Fills an ACCOUNT_SET from the GameDB singleton tables. Every DB_AccountSet row whose RewardType
 * is Character or Dice becomes a level-1 character or dice entry, with Param1 as the ID. Ten
 * distinct star cards are then drawn at random from the DB_StarCard rows of the star card type.
 * The passed object is changed in place and also returned, and each call replaces all three lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GDS_ClientDefine;

namespace common.dto.web
{
    public static class ACCOUNT_SET_extensions
    {
        public static ACCOUNT_SET account_set_get_list(this ACCOUNT_SET account_set)     // GDE_RewardType
        {
            // DB_AccountSet에서 RewardType이 Character가 아닌 데이터와 Dice가 아닌 값들은 Skip해서 LIST에 설정
            // 캐릭터 목록을 Select해서 설정
            var account_set_list = util.singleton<GameDB>.instance.DB_AccountSet.DataList.Select(x => x.Value).ToList();

            List<ACCOUNT_SET_CHARACTER> character_list = account_set_list.Where(r => r.RewardType == GDE_RewardType.GDE_RT_Character).Select(d => new ACCOUNT_SET_CHARACTER()
            {
                CHARACTER_ID = d.Param1,
                LEV = 1,
            }).ToList();

            var dice_list = account_set_list.Where(r => r.RewardType == GDE_RewardType.GDE_RT_Dice).Select(d => new ACCOUNT_SET_DICE()
            {
                DICE_ID = d.Param1,
                LEV = 1,
            }).ToList();

            #region 스타카드 따로 지급하는 것으로 변경, SET과는 별도로 만들어 달라고 요청
            // Only rows whose CardType is GDE_SCT_StarCard are candidates for the random draw.
            List<GDS_StarCard> starcardList = util.singleton<GameDB>.instance.DB_StarCard.DataList.Values.Where(r => r.CardType == GDE_StarCardType.GDE_SCT_StarCard).ToList();
            int count = 0;
            int listLength = starcardList.Count;

            Random ran = new Random();

            List<ACCOUNT_SET_STARCARD> AccountStarCardList = new List<ACCOUNT_SET_STARCARD>();

            // Draws random indexes until ten distinct IDs are collected; a repeated ID is skipped
            // without counting, so the loop ends only after the tenth new ID. Each card is added
            // with stack count 1 and grade 1.
            while (true)
            {
                int rndStarCardID = ran.Next(0, listLength);

                int starcardId = starcardList[rndStarCardID].ID;
                if (!AccountStarCardList.Select(x => x.STARCARD_ID).Contains(starcardId))
                {
                    AccountStarCardList.Add(new ACCOUNT_SET_STARCARD()
                    {
                        STARCARD_ID = starcardId,
                        STACK_COUNT = 1,
                        STARCARD_GRADE = 1
                    });
                    ++count;
                }

                if (count == 10)
                {
                    break;
                }
            }

            #endregion

            account_set.CHARACTER_LIST = character_list;
            account_set.DICE_LIST = dice_list;
            account_set.STARCARD_LIST = AccountStarCardList;

            return account_set;
        }
    }
}

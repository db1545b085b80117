/*
 * Shows one ranking reward row. The rank range label comes from the first reward entry only, and
 * each entry fills the reward group slot with the same index.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using common;
using Singleton.Data;

public class UIComponent_PopUp_Ranking_RewardSlot : ScrollListItem 
{
    public UIComponent_RewardGroup rewardGroup = null;

    //------------------------------------------------------------------------------------

    public void Init ( List<GDS_ClientDefine.GDS_RankingReward> _reward_list )
    {
        // A null or empty list leaves the row as it was.
        if ( null == _reward_list || 0 >= _reward_list.Count )
        {
            return;
        }

        SetRank(_reward_list[0].MinRank,_reward_list[0].MaxRank);

        if ( null != rewardGroup )
        {
            // Leftover rewards are hidden so a reused row shows only this list.
            rewardGroup.HideRewardArray();

            int reward_count = _reward_list.Count;
            for ( int index = 0 ; index < reward_count ; ++index )
            {
                // Each entry goes to the slot matching its list index, passing its type and value
                // and zero for the last two arguments.
                rewardGroup.Init(index,_reward_list[index].RewardType,_reward_list[index].RewardValue,0,0);
            }
        }
    }

    //------------------------------------------------------------------------------------

    private void SetRank ( int _min_rank , int _max_rank )
    {
        StringBuilder sb = new StringBuilder();

        // A single rank shows only the localized text for it. A range such as 4 to 10 shows "4~"
        // followed by the localized text for 10.
        if ( _min_rank == _max_rank )
        {
            sb.AppendFormat(SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_RANK",_min_rank.ToString()));
        }
        else
        {
            sb.AppendFormat("{0}~{1}" , _min_rank , SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_RANK",_max_rank.ToString()));
        }

        Helper_Linker.SetText(this,"Ranking_Num_Text" , sb.ToString());
    }

    //------------------------------------------------------------------------------------
}

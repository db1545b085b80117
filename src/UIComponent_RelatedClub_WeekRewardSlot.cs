/*
 * Shows one ranking reward tier: the club grade icon, its name and the rank range come from the
 * first entry, and each entry in the list adds one reward to the group.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedClub_WeekRewardSlot : MonoBehaviour
{
    public Image clubRankImage;
    public Text clubRankNameText;
    public Text clubRankText; // 클럽 순위 범위 (1~100)
    public UIComponent_RewardGroup rewardGroup;

    #region Public Func
    /// <summary>
    /// 보상 리스트 초기화
    /// </summary>
    public void Init(List<GDS_ClientDefine.GDS_Club_RankingReward> _data_list)
    {
        // An empty list returns before anything is changed, so earlier contents remain.
        if (0 >= _data_list.Count)
            return;

        GDS_ClientDefine.GDS_Club_RankingReward data = _data_list[0];

        // grade
        if (null != clubRankImage)
            clubRankImage.sprite = UIUtility.LoadSprite_ClubGrade(data.ClubGrade);

        if (null != clubRankNameText)
            clubRankNameText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(data.ClubGrade.ToString());

        if (null != clubRankText)
        {
            // Min 1 and max 100 give "1~100"; equal values such as 3 give "3".
            string desc = data.MinRank != data.MaxRank ? string.Concat(data.MinRank, "~", data.MaxRank) : data.MinRank.ToString();
            clubRankText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_REWARD_CLUBRANK",desc);
        }

        // 보상정보 셋팅
        if(null != rewardGroup)
        {
            // Hidden first so rewards from a longer previous list do not stay visible; entry i
            // fills reward position i.
            rewardGroup.HideRewardArray();
            for(int i = 0, iMax = _data_list.Count; i < iMax; ++i)
            {
                rewardGroup.Init(i, _data_list[i].RewardType, _data_list[i].RewardValue, _data_list[i].RewardID, 0);
            }
        }
    }
    #endregion
}

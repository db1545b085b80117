/*
 * A club attendance reward row. It fills a localized member-count label from Member and a reward
 * view from RewardType and RewardValue, skipping either one when its reference is unset.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneRa;
using RenneRa.Window;
using common;
using common.dto.web;
using common.util;
using protocol;
using Singleton.Data;


/// <summary>
/// 클럽관련 UI - 문파 출석 보상 슬롯  
/// </summary>
public class UIComponent_RelatedClub_AttendRewardSlot : MonoBehaviour
{
	public UIComponent_Reward reward = null;
	public Text memberCountText = null;
	
	public void Init(GDS_ClientDefine.GDS_ClubAttendance _data)
	{
		if(null != memberCountText) {
			memberCountText.text = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_ATTENDANCE_REWARD_COUNT", _data.Member.ToString());
		}

		if(null != reward) {
			reward.Init_RewardName(_data.RewardType, _data.RewardValue, 0, 0);
		}
	}
}

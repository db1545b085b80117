/*
 * Fills one mission row of a scroll list from view data. It sets localized title and description
 * keys built by prefixing the mission's InName, a progress bar, a reward button clickable only in
 * the Complete state, the reward group, and a clear marker shown only in the Reward state.
 * OnClickReward passes the stored itemID to MissionMgr.
 */
using UnityEngine;
using UnityEngine.UI;
using Singleton.Data;

public class UIComponent_RelatedWorldTour_MissionSlot : ScrollListItem
{
    public Button rewardBtn;
    public GameObject clearObj;
    public UIComponent_RewardGroup rewardGroup;
    public UIComponent_ProgressBar progressBar;

    public override void Clear()
    {
        if (null != progressBar)
            progressBar.Clear();
    }

    public void Init(Client_MissionData.ViewData_Mission _data)
    {
        GDS_ClientDefine.GDS_Mission missionData = _data.script;
        if (null == missionData)
            return;

        // 데이터 세팅
        itemID     = missionData.ID;

        // UI 세팅
        // title
        this.SetText("Mission_TItle_Text", SingletonData<Localization>.Instance.GetLocalizeStr("MISSION_NAME_" + _data.script.InName));
        // desc
        this.SetText("Mission_Desc_Text", SingletonData<Localization>.Instance.GetLocalizeStr("MISSION_DESC_" + _data.script.InName, missionData.Count.ToString()));
        // 진행도
        long cur_mission_count = SingletonData<MissionMgr>.Instance.GetMissionCurCount(missionData, _data.state);
        // Missions that MissionMgr reports as grade missions complete at 1. Other missions
        // complete at the script's Count.
        long mission_complete_count = SingletonData<MissionMgr>.Instance.IsGradeMission(missionData.MissionType) ? 1 : missionData.Count;
        SetProgressBar(cur_mission_count, mission_complete_count);

        // 버튼 세팅
        SetButtonInteractable(Client_MissionData.MissionState.Complete == _data.state);

        // 보상 세팅
        SetReward(missionData.ClearRewardType, missionData.ClearReward);

        // 완료 표시 세팅
        SetActiveClear(Client_MissionData.MissionState.Reward == _data.state);
    }

    void SetActiveClear(bool _active)
    {
       if (null != clearObj)
           clearObj.SetActive(_active);
    }

    void SetReward(GDE_RewardType _type, int _count)
    {
        if(null != rewardGroup)
            rewardGroup.Init(0, _type, _count, 0, 0);
    }

    void SetProgressBar(long _cur_count, long _max_count)
    {
        // Clears the bar before Init so earlier progress on this slot is dropped.
        Clear();

        if (null != progressBar)
        {
            // Progress is capped at the target, so 7 of 5 shows as 5 of 5.
            long adjust_count = _max_count < _cur_count ? _max_count : _cur_count;
            progressBar.Init(adjust_count, _max_count);
        }
    }

    void SetButtonInteractable(bool _interactable)
    {
        // 일단...가능할 때 버튼 반짝이는 효과...
        if(null != rewardBtn)
        {
            rewardBtn.interactable = _interactable;
            // The Fx_Root child effect is shown only while the button is clickable.
            rewardBtn.transform.FindChild("Fx_Root").gameObject.SetActive(_interactable);
        }
    }

    public void OnClickReward()
    {
        // itemID holds the mission ID set in Init and is cast back to int here.
        SingletonData<MissionMgr>.Instance.TryMission_Reward((int)itemID);

        PlaySound_UI.Play(PlaySound_UI.UISoundType.BUTTON_CLICK_DEFAULT);
    }
}

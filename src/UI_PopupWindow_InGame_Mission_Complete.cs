/*
 * Shows a cleared mission's name, description and reward for the ID given to Init. The reward
 * button asks the mission manager to grant that reward and then hides the window. InitWindow must
 * run before Init, because Init writes its text through the linker that InitWindow sets up.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using RenneRa.Window;

using Singleton.Data;

using common.util;

public class UI_PopupWindow_InGame_Mission_Complete : WindowInGame
{
    public UIComponent_RewardGroup rewardGroup = null;

    private UILinker Linker;

    private int _missionID = 0;

    // Constructor
    public UI_PopupWindow_InGame_Mission_Complete()
        : base(WindowID.POPUP_WINDOW_INGAME_MISSION_COMPLETE, true) { }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        base.InitWindow();
    }

    public void Init(int _mission_id) 
    {
        // Stored for the reward button, even when the lookup below finds no mission.
        _missionID = _mission_id;

        GDS_ClientDefine.GDS_Mission m_data = singleton<common.GameDB>.instance.GetMissionByID(_mission_id);

        if (null != m_data)
        {
            String name_str = Localization.Instance.GetLocalizeStr("MISSION_NAME_" + m_data.InName);

            // 미션 보상 획득하였습니다.
            Helper_Linker.SetText(Linker, "Mission_Desc", Localization.Instance.GetLocalizeStr("LOBBY_MISSION_MISSIONCLEAR_INGAME_NOTICE", name_str));
            // 미션명
            Helper_Linker.SetText(Linker, "Mission_Name_Text", name_str);
            // 미션 설명
            Helper_Linker.SetText(Linker, "Mission_Info_Text", Localization.Instance.GetLocalizeStr("MISSION_DESC_" + m_data.InName, m_data.Count.ToString()));

            if (null != rewardGroup)
            {
                // 보상
                rewardGroup.Init(0, m_data.ClearRewardType, m_data.ClearReward, 0, 0);
            }
        }
    }

    public void OnBtnClick_Reward()
    {
        // Uses the ID stored by Init, which is still 0 if Init never ran. The claim is sent before
        // the window hides.
        MissionMgr.Instance.TryMission_Reward(_missionID);

        HideWindow();
    }
}

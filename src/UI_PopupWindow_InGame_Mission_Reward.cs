/*
 * Shows a mission's name and clear reward. Closing the window tells the mission manager to drop
 * that mission from its automatic completion popups. There is no claim button; hiding is the only
 * action.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using RenneRa.Window;

using Singleton.Data;

using common.util;

public class UI_PopupWindow_InGame_Mission_Reward : WindowInGame
{
    public UIComponent_RewardGroup rewardGroup = null;

    private UILinker Linker;

    private int _missionID = 0;

    // Constructor
    public UI_PopupWindow_InGame_Mission_Reward()
        : base(WindowID.POPUP_WINDOW_INGAME_MISSION_REWARD, true) { }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        base.InitWindow();
    }

    public void Init(int _mission_id) 
    {
        // Stored so HideWindow reports the same mission, even when the lookup below fails.
        _missionID = _mission_id;

        GDS_ClientDefine.GDS_Mission m_data = singleton<common.GameDB>.instance.GetMissionByID(_mission_id);

        if (null != m_data)
        {
            String name_str = Localization.Instance.GetLocalizeStr("MISSION_NAME_" + m_data.InName);

            // 미션명
            Helper_Linker.SetText(Linker, "Mission_Name_Text", name_str);

            if (null != rewardGroup) {
                // 보상
                rewardGroup.Init(0, m_data.ClearRewardType, m_data.ClearReward, 0, 0);
            }
        }
    }

    public override void HideWindow(bool isAnimation)
    {
        // Runs on every hide that goes through this overload, before the base class hides the
        // window.
        MissionMgr.Instance.RemoveShowComplete_AutoPopup(_missionID);

        base.HideWindow(isAnimation);
    }
}

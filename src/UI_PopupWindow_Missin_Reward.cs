/*
 * Shows the reward popup for one cleared mission. It looks up the mission, sets its localized
 * name, fills the reward group with the clear reward and plays a gain sound for that reward type.
 */
using UnityEngine;

public class UI_PopupWindow_Missin_Reward : UI_PopUpWindow_Base
{
	public UIComponent_RewardGroup rewardGroup;

	private UILinker Linker;

	public UI_PopupWindow_Missin_Reward() : base(RenneRa.Window.WindowID.POPUP_WINDOW_MISSION_REWARD, true)
	{
	}

	protected override void InitWindow()
	{
		this.Linker = base.GetComponent<UILinker>();
		// There is no null check here, so the window object must carry a UILinker for init to
		// complete.
		this.Linker.LinkAllComponent();
		base.InitWindow();
	}

	public void Init(int _mission_id)
	{
		GDS_ClientDefine.GDS_Mission missionByID = common.util.singleton<common.GameDB>.instance.GetMissionByID(_mission_id);
		if (missionByID != null)
		{
			// The name key is MISSION_NAME_ followed by the mission's InName. An unknown mission
			// ID leaves the popup untouched.
			Helper_Linker.SetText(this.Linker, "Mission_Name_Text", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MISSION_NAME_" + missionByID.InName, new string[0]));
			if (null != this.rewardGroup)
			{
				this.rewardGroup.Init(0, missionByID.ClearRewardType, missionByID.ClearReward, 0, 0);
				this.SetSound(missionByID.ClearRewardType);
			}
		}
	}

	private void SetSound(GDE_RewardType _reward_type)
	{
		// All three diamond types share one sound, and reward types not listed play nothing.
		switch (_reward_type)
		{
		case GDE_RewardType.GDE_RT_Dia:
		case GDE_RewardType.GDE_RT_FreeDia:
		case GDE_RewardType.GDE_RT_CashDia:
			PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_DIA_GAIN, false);
			break;
		case GDE_RewardType.GDE_RT_Gold:
			PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GOLD_GAIN, false);
			break;
		case GDE_RewardType.GDE_RT_Poly:
			PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_POLY_GAIN, false);
			break;
		}
	}
}

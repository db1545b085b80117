/*
 * Builds an in-game emoticon picker. On init it adds one slot to the slot root for each emoticon
 * ID the game database returns, and wires each slot to OnSlotClicked. Clicking a slot sends that
 * emoticon to the game server and closes the picker. Closing hides this window and shows the main
 * emoticon window again.
 */
using UnityEngine;
using System.Collections.Generic;

using common.logic.game;
using static common.protocol.c2g;
using Singleton.Component;
using RenneRa.Window;

public class UI_Window_Menu_Emoticon : WindowInGame
{
	public UI_Window_Menu_Emoticon()
		: base(WindowID.MENU_EMOTICON)
	{
	}

	#region Override UIWindow

	protected override void InitWindow()
	{
		AttachComponent();
		base.InitWindow();
	}

	public override void HideWindow(bool isAnimation)
	{
		base.HideWindow(isAnimation);

		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(WindowID.MAIN_WINDOW_EMOTICON, true);
	}

	#endregion

	void OnSlotClicked(int emoticon_id)
	{
		// If there is no local player, nothing is sent and the picker stays open.
		if (AbstractGlobalInstance<GamePlayerManager>.Get().GetMe() != null)
		{
			req_emoticon req = new req_emoticon();
			req.emoticon_id = emoticon_id;
			SingletonComponent<Network.Game.GameHandler>.Instance.try_send(req.msg_id, req);

			OnBtnClick_Close();
		}
	}

	public void OnBtnClick_Close()
	{
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(WindowID.MAIN_WINDOW_EMOTICON);
	}

	// @Window_Frame/PostBox_PopUp/Emoticon_Slot_Root/
	void AttachComponent()
	{
		// Slots are created before base.InitWindow runs, and they are created only once because
		// this runs at init, not on each show.
		Transform	ParentHolder	= transform.FindChild("@Window_Frame/PostBox_PopUp/Emoticon_Slot_Root");
		List<int>	idList			= new List<int>();
		common.util.singleton<common.GameDB>.instance.GetAllEmoticonIDs(ref idList);
		for (int i = 0; i < idList.Count; ++i)
		{
			UIComponent_Menu_EmoticonSlot slot = UIComponent_Menu_EmoticonSlot.CreateComponent(ParentHolder);
			slot.SetSlotData(idList[i], OnSlotClicked);
		}
	}
}

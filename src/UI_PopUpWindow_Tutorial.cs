/*
 * Shows the lobby tutorial page group that matches a given lobby window. Init maps the window ID
 * to a tutorial type, and that type's integer value indexes _tutorialList. It then hides every
 * group and activates and initializes the chosen one with a callback. For a negative view index,
 * it also records the window through SaveLobbyTutorial. The group calls back with an index, and a
 * negative one closes the popup, which also removes it from the lobby's auto-popup list.
 */
using RenneRa.Window;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_PopUpWindow_Tutorial : UI_PopUpWindow_Base
{
	public List<UIComponent_PopUp_TutorialGroup> _tutorialList;

	private Client_LobbyTutorialData.TutorialType _tutorialType;

	public UI_PopUpWindow_Tutorial() : base(RenneRa.Window.WindowID.POPUP_WINDOW_TUTORIAL, true)
	{
	}

	public override void HideWindow(bool isAnimation)
	{
		AbstractGlobalInstance<LobbyUI>.Get().RemoveAutoPopup(RenneRa.Window.WindowID.POPUP_WINDOW_TUTORIAL);
		base.HideWindow(isAnimation);
	}

	public void Init(RenneRa.Window.WindowID _win_id, int _view_index)
	{
		this._tutorialType = this.ConvertWindowIDToTutorialType(_win_id);
		this.Show_Tutorial(_view_index);
		if (_view_index < 0)
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SaveLobbyTutorial((int)_win_id);
		}
	}

	private void Show_Tutorial(int _view_index)
	{
		this.Hide_TurorialAll();
		int tutorialType = (int)this._tutorialType;
		// An out-of-range type value, or a list shorter than the enum, leaves every group hidden
		// instead of throwing.
		if (0 <= tutorialType && tutorialType < this._tutorialList.Count)
		{
			Helper_UI.SetActive(this._tutorialList[tutorialType], true);
			this._tutorialList[tutorialType].Init(new Action<int>(this.OnEvent_Next), _view_index);
		}
	}

	private void OnEvent_Next(int _cur_index)
	{
		if (_cur_index < 0)
		{
			this.HideWindow(true);
		}
	}

	private void Hide_TurorialAll()
	{
		int count = this._tutorialList.Count;
		for (int i = 0; i < count; i++)
		{
			Helper_UI.SetActive(this._tutorialList[i], false);
		}
	}

	private Client_LobbyTutorialData.TutorialType ConvertWindowIDToTutorialType(RenneRa.Window.WindowID _win_id)
	{
		switch (_win_id)
		{
		case RenneRa.Window.WindowID.SWIPE_WINDOW_WORLDTOUR:
			return Client_LobbyTutorialData.TutorialType.WorldTour;
		case RenneRa.Window.WindowID.SWIPE_WINDOW_CARDDECK:
			return Client_LobbyTutorialData.TutorialType.CardDeck;
		case RenneRa.Window.WindowID.SWIPE_WINDOW_CHARACTER:
			return Client_LobbyTutorialData.TutorialType.Character;
		case RenneRa.Window.WindowID.SWIPE_WINDOW_STORE:
			return Client_LobbyTutorialData.TutorialType.Store;
		case RenneRa.Window.WindowID.RELATED_WORLDTOUR_CRAFT:
			return Client_LobbyTutorialData.TutorialType.Craft;
		// Window IDs other than the five handled above fall back to the WorldTour tutorial.
		default:
			return Client_LobbyTutorialData.TutorialType.WorldTour;
		}
	}
}

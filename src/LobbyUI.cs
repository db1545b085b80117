using System;
using System.Collections.Generic;
using UnityEngine;
using RenneRa.Window;
using common.dto.web;

/// <summary>Named values of the CreateMessageBox parameters.</summary>
public static class PopUpData
{
	public static class Index
	{
		/// <summary>
		/// A zero for a CreateMessageBox parameter that is not used.
		/// </summary>
		public const long ZERO = 0;
	}
}

/// <summary>
/// Lobby scene UI entry points: message boxes and the openers of the lobby windows, which the
/// windows reach through LobbyUI.Get(). A window is shown through WindowOutGameManager first and
/// then given its data.
/// </summary>
public class LobbyUI : AbstractGlobalInstance<LobbyUI>
{
	/// <summary>
	/// The buttons of the message box. It is passed with the cost and price type to SetButtonState.
	/// </summary>
	public enum ButtonState
	{
		ONE_BTN_CONFIRM,
		ONE_BTN_PURCHASE,
		ONE_BTN_PRESENT,
		TWO_BTN_CONFIRM_AND_CANCEL,
		TWO_BTN_CONFIRM_AND_PURCHASE,
		TWO_BTN_CONFIRM_AND_PURCHASE_COST,
		TWO_BTN_CANCEL_AND_SELL_COST,
		TWO_BTN_CANCEL_AND_CLEAR_COST,
	}

	/// <summary>Windows that open by themselves on entering the lobby, shown one after another.</summary>
	List<WindowID> _autoPopups = new List<WindowID>();

	/// <summary>
	/// Null when the window manager is missing.
	/// </summary>
	public UI_Window_Main_Controller _Controller
	{
		get { return Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER); }
	}

	static WindowOutGameManager Windows
	{
		get { return AbstractGlobalInstance<WindowOutGameManager>.Get(); }
	}

	/// <summary>
	/// Null when the manager is missing or the window is not a T.
	/// </summary>
	static T Window<T>(WindowID _id) where T : WindowBase
	{
		WindowOutGameManager windows = Windows;
		return (null != windows) ? windows.GetWindow(_id) as T : null;
	}

	static T Show<T>(WindowID _id) where T : WindowBase
	{
		WindowOutGameManager windows = Windows;
		if (null == windows)
			return null;
		// Returns null without a manager, and the callers' ?. then skip their data call.
		windows.ShowWindowLobby(_id, true);
		return windows.GetWindow(_id) as T;
	}

	static void Show(WindowID _id)
	{
		Show<WindowBase>(_id);
	}

	/// <summary>
	/// Hiding without a manager does nothing.
	/// </summary>
	static void Hide(WindowID _id)
	{
		WindowOutGameManager windows = Windows;
		if (null != windows)
			windows.HideWindowLobby(_id, true);
	}

	#region Message box
	/// <summary>
	/// _cost and _price_type go only to SetButtonState, and _price_type is 2 when not given.
	/// </summary>
	UI_Window_PopUp_MessageBox ShowMessageBox(PopUpID _id, ButtonState _state, Action<ButtonID> _func, long _cost = 0, long _price_type = 2)
	{
		UI_Window_PopUp_MessageBox box = Show<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX);
		if (null == box)
			return null;
		// Each reply button sets isHide before its callback; a box shown again from that callback stays.
		box.isHide = false;
		box.SetPopUpID(_id);
		box.SetMessageEvent(_func);
		// Every box shows the close button again, undoing an earlier SetMsgBox_HideCloseBtn.
		box.SetActive_CloseBtn(true);
		box.SetButtonState(_state, _cost, _price_type);
		return box;
	}

	/// <summary>Title and text from _strs (title, text), localized when _is_localize.</summary>
	public void CreatePopUpWindow_Default(Action<ButtonID> _func, ButtonState _state, bool _is_localize, params string[] _strs)
	{
		UI_Window_PopUp_MessageBox box = ShowMessageBox(PopUpID.DEFAULT, _state, _func);
		if (null == box)
			return;
		// Missing strings become empty: a single string is a title with no text.
		string title = (0 < _strs.Length) ? _strs[0] : string.Empty;
		string desc = (1 < _strs.Length) ? _strs[1] : string.Empty;
		// With _is_localize the strings are treated as keys.
		if (_is_localize)
		{
			box.SetTitle(title);
			box.SetData_Bagic_Localize(desc);
		}
		else
		{
			box.SetTitle_Basic(title);
			box.SetData_Bagic(desc);
		}
	}

	public void CreateMessageBox_Default(Action<ButtonID> _func, ButtonState _state, params string[] _strs)
	{
		CreatePopUpWindow_Default(_func, _state, false, _strs);
	}

	/// <summary>
	/// _reward_type is cast to GDE_RewardType.
	/// </summary>
	public void CreateMessageBox_Reward(Action<ButtonID> _func, ButtonState _state, bool _is_localize, int _reward_type, long _value, params string[] _strs)
	{
		UI_Window_PopUp_MessageBox box = ShowMessageBox(PopUpID.REWARD, _state, _func);
		if (null == box)
			return;
		string title = (0 < _strs.Length) ? _strs[0] : string.Empty;
		string desc = (1 < _strs.Length) ? _strs[1] : string.Empty;
		if (_is_localize)
		{
			box.SetTitle(title);
			// Only the text is localized here; the title goes through SetTitle.
			desc = Localization.Instance.GetLocalizeStr(desc);
		}
		else
		{
			box.SetTitle_Basic(title);
		}
		// _value is cut to int, so a value beyond int range does not keep its number.
		box.SetData_Reward((GDE_RewardType)_reward_type, desc, (int)_value);
	}

	/// <summary>
	/// A box of a defined kind; its title and text are the localized strings named after the
	/// PopUpID (name, name_DESC). _p1.._p4 carry the data of the kind: an item uid, a reward type
	/// and count, a star card or skill id and grade; _p2 is the price type and _p4 the cost shown
	/// on the buttons.
	/// </summary>
	public void CreateMessageBox(PopUpID _id, ButtonState _state, Action<ButtonID> _func = null, long _p1 = 0, long _p2 = 0, long _p3 = 0, long _p4 = 0)
	{
		// For every kind, _p4 is the cost and _p2 the price type on the buttons.
		UI_Window_PopUp_MessageBox box = ShowMessageBox(_id, _state, _func, _p4, _p2);
		if (null == box)
			return;
		// Title and text keys come from the ID name, e.g. ASK_SELL_ITEM and ASK_SELL_ITEM_DESC.
		box.SetTitle(_id.ToString());
		string desc = Localization.Instance.GetLocalizeStr(_id + "_DESC");
		switch (_id)
		{
			case PopUpID.ASK_SELL_ITEM:
			case PopUpID.ASK_EQUIP_ITEM:
			case PopUpID.ASK_UNEQUIP_ITEM:
			case PopUpID.MAKE_ITEM_COMPLETE:
				// _p1 is the item uid; _p2 and _p3 are not read.
				box.SetData_Item(_p1, desc);
				break;
			case PopUpID.TUTORIAL_REWARD:
			case PopUpID.ATTENDANCE_ITEM_REWARD:
			case PopUpID.MAKE_STAR_DUST_COMPLETE:
				// Here _p2 serves as both the reward count and the price type on the buttons.
				box.SetData_Reward((GDE_RewardType)_p1, desc, (int)_p2);
				break;
			case PopUpID.MAKE_STAR_CARD_COMPLETE:
				// _p1 is cast to int; for a long beyond int range the number does not survive.
				box.SetData_ProductStarCard((int)_p1, desc, (int)_p2);
				break;
			case PopUpID.ADS_BOUNS_BOX:
				box.SetData_ADSBonusBox();
				break;
			case PopUpID.ASK_PRODUCT_CURRENCY_PURCHASE:
				box.SetData_ProductCurrency((int)_p1);
				break;
			case PopUpID.CAN_NOT_OVERLAP_SKILL:
				// _p2 is cast to GDE_StarCardGrade.
				box.SetData_SkillOverlap((int)_p1, (GDE_StarCardGrade)_p2);
				break;
			default:
				// Kinds not listed show only the localized text; _p1 and _p3 are not read.
				box.SetData_Bagic(desc);
				break;
		}
	}

	/// <summary>Hides the close button of the message box; the back key runs _on_close instead.</summary>
	public void SetMsgBox_HideCloseBtn(Action _on_close)
	{
		UI_Window_PopUp_MessageBox box = Window<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX);
		if (null != box)
			box.SetActive_CloseBtn(false);
		// The escape handler is added even when no box was found.
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(_on_close);
	}

	/// <summary>On entering the lobby: the account-link and review invitations that are due.</summary>
	public void ShowAutoPopups()
	{
		// Cleared first so popups left over from the last lobby entry are not shown again.
		_autoPopups.Clear();
		// GameInduce fills the list through ref.
		GameInduce.ShowInduceUI(ref _autoPopups);
		// Only the first popup is shown; RemoveAutoPopup shows the next one.
		if (0 < _autoPopups.Count)
			Show(_autoPopups[0]);
	}

	public void RemoveAutoPopup(WindowID _id)
	{
		// An ID not in the list shows nothing, so closing another window does not move the queue
		// on.
		if (_autoPopups.Remove(_id) && 0 < _autoPopups.Count)
			Show(_autoPopups[0]);
	}
	#endregion

	#region Main / swipe
	public void MainUI_ShowCreateNickName() { Show(WindowID.MAIN_WINDOW_CREATE_NICKNAME); }

	/// <summary>
	/// These only fetch the window and never show it; when the window is missing, the call is
	/// skipped.
	/// </summary>
	public void SwipeUI_ReleaseSelectedAllCardDeck() { Window<UI_Window_Swipe_CardDeck>(WindowID.SWIPE_WINDOW_CARDDECK)?.ReleaseSelectedAllCardDeck(); }
	public void SwipeUI_InactiveChangeCardDeck() { Window<UI_Window_Swipe_CardDeck>(WindowID.SWIPE_WINDOW_CARDDECK)?.InactiveChangeCardDeck(); }
	public void SwipeUI_ActiveChangeCardDeck(long _starcard_uid) { Window<UI_Window_Swipe_CardDeck>(WindowID.SWIPE_WINDOW_CARDDECK)?.ActiveChangeCardDeck(_starcard_uid); }
	public void SwipeUI_SetEffectText() { Window<UI_Window_Swipe_CardDeck>(WindowID.SWIPE_WINDOW_CARDDECK)?.SetEffectText(); }
	public void SwipeUI_ActiveNotClickable(bool _is_active) { Window<UI_Window_Swipe_Character>(WindowID.SWIPE_WINDOW_CHARACTER)?.ActiveNotClickable(_is_active); }
	#endregion

	#region Card deck
	public void RelatedCardDeckUI_ShowStarCardInformation_OwnedStarCard(long _starcard_uid) { Show<UI_Window_RelatedCardDeck_StarCardInformation>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION)?.SetOwnedStarCard(_starcard_uid); }
	/// <summary>
	/// The card's GRADE number is cast to GDE_StarCardGrade.
	/// </summary>
	public void RelatedCardDeckUI_ShowStarCardInformation_OtherCard(STARCARD _card) { Show<UI_Window_RelatedCardDeck_StarCardInformation>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION)?.SetNotOwnedStarCard(_card.STARCARD_ID, (GDE_StarCardGrade)_card.GRADE); }
	/// <summary>
	/// Hide does nothing without a manager.
	/// </summary>
	public void RelatedCardDeckUI_HideStarCardInformation() { Hide(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION); }
	public void RelatedCardDeckUI_ShowStarCardPromotionAsk(long _starcard_uid) { Show<UI_Window_RelatedCardDeck_StarCardPromotionAsk>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_ASK)?.SetWindowData(_starcard_uid); }
	public void RelatedCardDeckUI_HideStarCardPromotionAsk() { Hide(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_ASK); }
	public void RelatedCardDeckUI_ShowStarCardPromotionReconfirm(long _starcard_uid, int _blackcard_id) { Show<UI_Window_RelatedCardDeck_StarCardPromotionReconfirm>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_RECONFIRM)?.SetWindowData(_starcard_uid, _blackcard_id); }
	public void RelatedCardDeckUI_ShowStarCardPromotionCompletion(long _starcard_uid, int _blackcard_id) { Show<UI_Window_RelatedCardDeck_StarCardPromotionCompletion>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_COMPLETION)?.SetWindowData(_starcard_uid, _blackcard_id); }
	public void RelatedCardDeckUI_ShowStarCardSetEffect() { Show<UI_Window_RelatedCardDeck_StarCardSetEffect>(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_SETEFFECT)?.SetWindowData(); }
	#endregion

	#region Character
	public void RelatedCharacterUI_ShowCharacterCollect() { Show(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_COLLECT); }
	public void RelatedCharacterUI_ShowCharacterPreview(int _character_id) { Show<UI_Window_RelatedCharacter_CharacterPreview>(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PREVIEW)?.SetWindowData(_character_id); }
	public void RelatedCharacterUI_ShowCharacterPurchase(int _character_id) { Show<UI_Window_RelatedCharacter_CharacterPurchase>(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PURCHASE)?.SetWindowData(_character_id); }
	public void RelatedCharacterUI_ShowDiceCollect() { Show(WindowID.RELATED_CHARACTER_WINDOW_DICE_COLLECT); }
	/// <summary>
	/// This window is set up through Init instead of SetWindowData.
	/// </summary>
	public void RelatedCharacterUI_ShowDicePreview(int _dice_id) { Show<UI_Window_RelatedCharacter_DicePreview>(WindowID.RELATED_CHARACTER_WINDOW_DICE_PREVIEW)?.Init(_dice_id); }
	public void RelatedCharacterUI_ShowDicePurchase(int _dice_id) { Show<UI_Window_RelatedCharacter_DicePurchase>(WindowID.RELATED_CHARACTER_WINDOW_DICE_PURCHASE)?.SetWindowData(_dice_id); }
	public void RelatedCharacterUI_ShowItemDetailInfo(long _character_uid, long _item_uid, int _first_wearable_index) { Show<UI_Window_RelatedCharacter_ItemDetailInfo>(WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO)?.SetWindowData(_character_uid, _item_uid, _first_wearable_index); }
	public void RelatedCharacterUI_HideItemDetailInfo() { Hide(WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO); }
	public void RelatedCharacterUI_ShowItemSupervise(long _character_uid) { Show<UI_Window_RelatedCharacter_ItemSupervise>(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE)?.SetWindowData(_character_uid); }
	public void RelatedCharacterUI_HideItemSupervise() { Hide(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE); }
	public void RelatedCharacterUI_ShowItemUpgrade(long _item_uid) { Show<UI_Window_RelatedCharacter_ItemUpgrade>(WindowID.RELATED_CHARACTER_WINDOW_ITEM_UPGRADE)?.SetWindowData(_item_uid); }
	public void RelatedCharacterUI_ShowVoicePurchase(int _character_id) { Show<UI_Window_RelatedCharacter_VoicePurchase>(WindowID.RELATED_CHARACTER_WINDOW_VOICE_PURCHASE)?.SetWindowData(_character_id); }
	/// <summary>The voices of a character are looked at in the voice purchase window.</summary>
	public void RelatedCharacterUI_ShowVoiceLookInfo(int _character_id) { RelatedCharacterUI_ShowVoicePurchase(_character_id); }
	#endregion

	#region Club / store
	public void RelatedClubUI_ShowClubInfo(CLUB _club_info, List<CLUB_MEMBER> _member_list)
	{
		// SetData before the window shows: its Init reads the club.
		Window<UI_Window_RelatedClub_ClubInfo>(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO)?.SetData(_club_info, _member_list);
		Show(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO);
	}
	public void RelatedStoreUI_ShowGettingGoldGem(int _shop_id, long _amount, Vector3 _pos) { Show<UI_Window_RelatedStore_Getting_Goods>(WindowID.RELATED_STORE_WINDOW_GETTING_GOODS)?.PlayAni(_shop_id, _amount, _pos); }
	#endregion

	#region World tour
	public void RelatedWorldTour_ShowAttendance(bool _is_ani) { Show<UI_Window_RelatedWorldTour_Attendance>(WindowID.RELATED_WORLDTOUR_ATTENDANCE)?.Init(_is_ani); }
	public void RelatedWorldTour_ShowChallengeAdvice() { Show<UI_Window_RelatedWorldTour_ChallengeAdvice>(WindowID.RELATED_WORLDTOUR_CHALLENGE_ADVICE)?.SetWindowData(); }
	public void RelatedWorldTour_ShowChallengeMode() { Show<UI_Window_RelatedWorldTour_ChallengeMode>(WindowID.RELATED_WORLDTOUR_CHALLENGE_MODE)?.SetWindowData(); }
	public void RelatedWorldTour_ShowCharacterDeploy(int _office_id, int _index) { Show<UI_Window_RelatedWorldTour_CharacterDeploy>(WindowID.RELATED_WORLDTOUR_CHARACTER_DEPLOY)?.SetWindowData(_office_id, _index); }
	public void RelatedWorldTour_ShowChatting() { Show(WindowID.POPUP_WINDOW_CHATTING); }
	public void RelatedWorldTour_ShowCollection() { Show<UI_Window_RelatedWorldTour_Collection>(WindowID.RELATED_WORLDTOUR_COLLECTION)?.Init(); }
	public void RelatedWorldTour_ShowCollectionCardInfo(int _starcard_id) { Show<UI_PopUpWindow_CollectionCardInfo>(WindowID.POPUP_WINDOW_COLLECTION_CARD_INFO)?.Init(_starcard_id); }
	public void RelatedWorldTour_ShowEventProduct() { Show(WindowID.RELATED_WORLDTOUR_EVENT_PRODUCT); }
	public void RelatedWorldTour_ShowFriend() { Show<UI_Window_RelatedWorldTour_Friend>(WindowID.RELATED_WORLDTOUR_FRIEND)?.Init(); }
	public void RelatedWorldTour_ShowFriend_AllSend(int _send_count, long _get_gold) { Show<UI_PopUpWindow_Friend_AllSend>(WindowID.POPUP_WINDOW_FRIEND_ALL_SEND)?.Init(_send_count, _get_gold); }
	public void RelatedWorldTour_ShowFriendPartyMatching() { Show<UI_Window_RelatedWorldTour_FriendPartyMatching>(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING)?.Init(); }
	public void RelatedWorldTour_ShowFriendPartyMatchingList(bool _is_party_organizer) { Show<UI_Window_RelatedWorldTour_FriendPartyMatchingList>(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING_LIST)?.SetWindowData(_is_party_organizer); }
	public void RelatedWorldTour_ShowMailBox() { Show<UI_Window_RelatedWorldTour_MailBox>(WindowID.RELATED_WORLDTOUR_MAIL_BOX)?.Init(); }
	/// <summary>
	/// The overload for one mail and the overload for a list open the same window.
	/// </summary>
	public void RelatedWorldTour_ShowMailBox_GetItemList(MAIL _mail) { Show<UI_PopUpWindow_MailBox_GetItemList>(WindowID.POPUP_WINDOW_GET_MAIL_LIST)?.Init(_mail); }
	public void RelatedWorldTour_ShowMailBox_GetItemList(List<MAIL> _mails) { Show<UI_PopUpWindow_MailBox_GetItemList>(WindowID.POPUP_WINDOW_GET_MAIL_LIST)?.Init(_mails); }
	public void RelatedWorldTour_ShowMatchingList(bool _is_team_play, int _player_count) { Show<UI_Window_RelatedWorldTour_MatchingList>(WindowID.RELATED_WORLDTOUR_MATCHING_LIST)?.SetWindowData(_is_team_play, _player_count); }
	public void RelatedWorldTour_ShowMatchingLoading() { Show(WindowID.RELATED_WORLDTOUR_MATCHING_LOADING); }
	public void RelatedWorldTour_HideMatchingLoading() { Hide(WindowID.RELATED_WORLDTOUR_MATCHING_LOADING); }
	public void RelatedWorldTour_ShowMatchingSchema() { Show<UI_Window_RelatedWorldTour_MatchingScheme>(WindowID.RELATED_WORLDTOUR_MATCHING_SCHEME)?.SetUIData(); }
	public void RelatedWorldTour_ShowMission() { Show<UI_Window_RelatedWorldTour_Mission>(WindowID.RELATED_WORLDTOUR_MISSION)?.Init(); }
	public void RelatedWorldTour_ShowOfficeEdit(int _office_id) { Show<UI_Window_RelatedWorldTour_OfficeEdit>(WindowID.RELATED_WORLDTOUR_OFFICE_EDIT)?.SetWindowData(_office_id); }
	public void RelatedWorldTour_ShowOption() { Show<UI_PopupWindow_Option>(WindowID.POPUP_WINDOW_OPTION)?.Init(); }
	public void RelatedWorldTour_HideOption() { Hide(WindowID.POPUP_WINDOW_OPTION); }
	/// <summary>
	/// _mail_uid goes to the window together with the tutorial-reward flag.
	/// </summary>
	public void RelatedWorldTour_ShowRCardOption(bool _is_tutorial_reward, long _mail_uid) { Show<UI_Window_RelatedWorldTour_RCardOption>(WindowID.RELATED_WORLDTOUR_R_CARD_OPTION)?.SetWindowData(_is_tutorial_reward, _mail_uid); }
	public void RelatedWorldTour_HideRCardOption() { Hide(WindowID.RELATED_WORLDTOUR_R_CARD_OPTION); }
	public void RelatedWorldTour_ShowRanking() { Show<UI_Window_RelatedWorldTour_Ranking>(WindowID.RELATED_WORLDTOUR_RANKING)?.Init(); }
	public void RelatedWorldTour_ShowRanking_Reward(int _rank, long _score) { Show<UI_PopUpWindow_Ranking_Weekly_Reward>(WindowID.POPUP_WINDOW_RANKING_WEEKLY_REWARD)?.Init(_rank, _score); }
	public void RelatedWorldTour_ShowRanking_RewardList() { Show<UI_PopUpWindow_Ranking_Weekly_RewardList>(WindowID.POPUP_WINDOW_RANKING_WEEKLY_REWARD_LIST)?.Init(); }
	public void RelatedWorldTour_ShowTutorialChapter() { Show<UI_Window_RelatedWorldTour_TutorialChapter>(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER)?.SetWindowData(); }
	/// <summary>
	/// Only refreshes the new mark; the world tour window is not shown.
	/// </summary>
	public void RelatedWorldTour_UpdateNewMark() { Window<UI_Window_Swipe_WorldTour>(WindowID.SWIPE_WINDOW_WORLDTOUR)?.SetNewMark(); }
	public void ShowRelatedWorldTour_FreeMoneyCharge() { Show(WindowID.RELATED_WORLDTOUR_FREE_MONEY_CHARGE); }

	/// <summary>
	/// The help of a lobby page. A negative index is the automatic showing on entering the page,
	/// which happens once per page (the tutorial window records it).
	/// </summary>
	public void RelatedWorldTour_ShowTutorial(WindowID _win_id, int _view_index)
	{
		LobbyManager lobby = AbstractGlobalInstance<LobbyManager>.Get();
		// Without a lobby manager the automatic help still shows, and a non-negative index always
		// shows.
		if (_view_index < 0 && null != lobby && lobby.LobbyStatus.IsLobbyTutorial((int)_win_id))
			return;
		// _win_id names the page whose help the window shows.
		Show<UI_PopUpWindow_Tutorial>(WindowID.POPUP_WINDOW_TUTORIAL)?.Init(_win_id, _view_index);
	}
	#endregion
}

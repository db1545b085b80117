/*
 * Main lobby page showing account level, experience gauge, currency, booster timers, notification
 * marks, gift boxes, the daily mission and the in-use office map. ReceiveServerData refreshes all
 * of these from the lobby status and game data. Update keeps the booster countdowns running while
 * this page is current. Most buttons hand off to LobbyUI, the window manager or lobby status
 * requests. The world-tour button chooses between an inventory-full popup, matchmaking and a
 * server recharge request. The office map is created under BackGroundHolder, so showing or hiding
 * that holder shows or hides the map too.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Extension;
using common;
using common.dto.web;
using common.util;
using Singleton.Data;
using RenneRa.Window;

public class UI_Window_Swipe_WorldTour : WindowOutGame
{
	/// <summary>
	/// Order matters here, because SetNewMark maps each newMarkArray element to this enum by its
	/// position.
	/// </summary>
	public enum NewMarkType
	{
		Mail,
		Mission,
		Friend,
		Collection,
		All
	}

	public Image LevelGage;

	public Transform BackGroundHolder;

	protected UILinker Linker;

	protected UIComponent_RelatedWorldTour_OfficeMap LobbyOfficeMap;

	public GameObject closeGroup;

	public GameObject openGroup;

	public UIComponent_DailyMission dailyMission;

	public UIComponent_NewMark[] newMarkArray;

	public UIComponent_RelatedWorldTour_GiftBoxWin giftBoxWin;

	public UIComponent_RelatedWorldTour_GiftBoxFree giftBoxFree;

	public UIComponent_RelatedWorldTour_GiftBoxADS giftBoxADS;

	[SerializeField]
	private UIComponent_NewMark NewMark_EventProduct;

	public UI_Window_Swipe_WorldTour()
		: base(WindowID.SWIPE_WINDOW_WORLDTOUR, true)
	{
	}

	private void Update()
	{
		// Countdowns are recomputed only while this page is the current one, so the text is not
		// updated while the page is off screen.
		if (null != AbstractGlobalInstance<LobbyUI>.Get() && AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == WindowID.SWIPE_WINDOW_WORLDTOUR)
		{
			if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseExpBooster())
			{
				// Expiry dates are compared against UTC shifted forward by nine hours. Example: an
				// expiry of 12:30 and a shifted now of 12:00 give a 30-minute span. Once the
				// expiry has passed, the span is negative.
				DateTime now = DateTime.UtcNow.AddHours(9.0);
				DateTime accountExpBossterDate = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountExpBossterDate();
				TimeSpan timeSpan = new TimeSpan(accountExpBossterDate.Ticks - now.Ticks);
				string remainTimeText = UIUtility.GetRemainTimeText(timeSpan);
				Helper_Linker.SetText(Linker, "ExpBuffTimeRemaning_Txt", remainTimeText);
			}
			if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseGoldBooster())
			{
				DateTime now2 = DateTime.UtcNow.AddHours(9.0);
				DateTime accountGoldBossterDate = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGoldBossterDate();
				TimeSpan timeSpan2 = new TimeSpan(accountGoldBossterDate.Ticks - now2.Ticks);
				string remainTimeText2 = UIUtility.GetRemainTimeText(timeSpan2);
				Helper_Linker.SetText(Linker, "GoldBuffTimeRemaning_Txt", remainTimeText2);
			}
		}
	}

	protected override void InitWindow()
	{
		// Linker must be linked before any Helper_Linker call. The chat label starts empty in the
		// normal colour until a message arrives.
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		base.InitWindow();
		Helper_Linker.SetTextColor(Linker, "Chat_Text", DefChatColor.DEF_COLOR_NORMAL);
		Helper_Linker.SetText(Linker, "Chat_Text", string.Empty);
	}

	public override void Initialize_AfterAwake()
	{
		AttachComponent();
	}

	public override IEnumerator Initialize_AfterAwake_Async()
	{
		yield return AttachComponentAsync();
	}

	private void OnEnable()
	{
		ChatDataMgr.notifyMiniChatMsg += OnChatMsg;
	}

	private void OnDisable()
	{
		ChatDataMgr.notifyMiniChatMsg -= OnChatMsg;
	}

	/// <summary>
	/// SetupComponent may stop early when lobby data is missing, but the later steps still run
	/// regardless.
	/// </summary>
	public override void ReceiveServerData()
	{
		SetupComponent();
		SetDailyMission();
		SetStarterPack();
		SetUseOffice();
		SetNewMark();
		SetGiftBox();
	}

	public override void SwipeWindowActivation(bool isActive)
	{
		// Each target is toggled only when its state differs from isActive. BackGroundHolder also
		// carries the office map.
		if (Helper_Linker.ActiveInHierarchy(Linker, "Window_Frame") != isActive)
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "Window_Frame", isActive);
		}
		if (BackGroundHolder.gameObject.activeInHierarchy != isActive)
		{
			BackGroundHolder.gameObject.SetActive(isActive);
		}
	}

	private void SetupComponent()
	{
		ClientLobbyStatus lobbyStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
		// Any missing piece (the lobby status, the in-use character or its game data) aborts the
		// whole refresh. Level, name, money, gauge and booster icons then stay as they were.
		if (lobbyStatus == null)
		{
			return;
		}
		CHARACTER inUseCharacter = lobbyStatus.GetInUseCharacter();
		if (inUseCharacter == null)
		{
			return;
		}
		common.GameDB instance = singleton<common.GameDB>.instance;
		int characterId = inUseCharacter.CHARACTER_ID;
		GDS_ClientDefine.GDS_Character characterData = instance.FindCharacter(characterId);
		if (characterData == null)
		{
			return;
		}
		int level = lobbyStatus.GetAccountLevel();
		// The level is narrowed to byte for the label lookup.
		Helper_Linker.SetText(Linker, "User_Lv_Text", UIUtility.GetCharacter_Level_LK((byte)level));
		Helper_Linker.SetText(Linker, "User_Name_Text", lobbyStatus.GetAccountNickName());
		Helper_Linker.SetMoney(Linker, "PolyAmount_Money", lobbyStatus.GetAccountPoly());
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsAccountMaxLevel())
		{
			Helper_Linker.ToggleLinkedObject(Linker, "Exp", "Max");
		}
		else
		{
			// Progress within a level is the experience above the previous level's maximum,
			// divided by the current level's span. Example: exp 450, level 2 maximum 300, and
			// level 3 spanning 300 to 600 give 150/300 = 0.5, shown as 50%.
			float levelExp = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountExp() - singleton<common.GameDB>.instance.GetAccountExp_Max(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel() - 1);
			float levelExpRange = singleton<common.GameDB>.instance.GetAccountExp_Max(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel()) - singleton<common.GameDB>.instance.GetAccountExp_Min(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel());
			// Experience below the previous level's maximum is clamped to zero, so the gauge never
			// goes negative.
			if (levelExp < 0f)
			{
				levelExp = 0f;
			}
			float fillAmount = levelExp / levelExpRange;
			Helper_UI.SetImageFillAmount(LevelGage, fillAmount);
			Helper_Linker.ToggleLinkedObject(Linker, "Exp", "NotMax");
			// Truncation rounds down, so 0.999 shows as 99%, not 100%.
			Helper_Linker.SetText(Linker, "Percent_Text", Math.Truncate((double)(fillAmount * 100f)).ToString() + "%");
		}
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseExpBooster())
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "ExpBoosterIcon", true);
		}
		else
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "ExpBoosterIcon", false);
		}
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseGoldBooster())
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "GoldBoosterIcon", true);
		}
		else
		{
			Helper_Linker.SetActiveLinkedGO(Linker, "GoldBoosterIcon", false);
		}
	}

	private void SetUseOffice()
	{
		// Without an in-use office, the map keeps whatever active state it already had.
		// LobbyOfficeMap comes from AttachComponent or its async version, which must have finished
		// before server data arrives.
		OFFICE inUseOffice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseOffice();
		if (inUseOffice != null)
		{
			LobbyOfficeMap.SetWindowData(inUseOffice.OFFICE_ID);
			LobbyOfficeMap.gameObject.SetActive(true);
		}
	}

	public void SetGiftBox()
	{
		if (null != (object)giftBoxWin)
		{
			giftBoxWin.Init();
		}
		if (null != (object)giftBoxFree)
		{
			giftBoxFree.Init();
		}
	}

	public void SetDailyMission()
	{
		if (null != (object)dailyMission)
		{
			dailyMission.Init();
		}
	}

	public void SetStarterPack()
	{
	}

	public void SetNewMark()
	{
		int i = 0;
		// Null elements are skipped. Elements past the fifth match no NewMarkType case and are
		// left untouched.
		for (int num = newMarkArray.Length; i < num; i++)
		{
			SetNewMark(i, newMarkArray[i]);
		}
		// The event product mark is set separately from the array, based on whether any product is
		// still buyable.
		NewMark_EventProduct.Init(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBuyableProductList());
	}

	private void SetNewMark(int _index, UIComponent_NewMark _new_mark_ui)
	{
		if (null == (object)_new_mark_ui)
		{
			return;
		}
		switch ((NewMarkType)_index)
		{
		case NewMarkType.Mail:
			// The mail mark counts ordinary mail and mission-reward mail together and writes the
			// total into Mail_Number_Text.
			_new_mark_ui.Init(Linker, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetMailCount() + AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetMissionRewardMailCount(), "Mail_Number_Text");
			break;
		case NewMarkType.Mission:
			_new_mark_ui.Init(SingletonData<MissionMgr>.Instance.IsShowCompleteList());
			break;
		case NewMarkType.Friend:
			_new_mark_ui.Init(0 < AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.count_Friend_Response);
			break;
		case NewMarkType.Collection:
			_new_mark_ui.Init(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsCollectionNewMark());
			break;
		case NewMarkType.All:
			_new_mark_ui.Init(IsAllNewMark());
			break;
		}
	}

	private bool IsAllNewMark()
	{
		// Returns true if any of the four individual marks would be shown. The checks run in enum
		// order and stop at the first hit.
		if (0 < AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetMailCount() + AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetMissionRewardMailCount())
		{
			return true;
		}
		if (SingletonData<MissionMgr>.Instance.IsShowCompleteList())
		{
			return true;
		}
		if (0 < AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.count_Friend_Response)
		{
			return true;
		}
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsCollectionNewMark())
		{
			return true;
		}
		return false;
	}

	public void OnBtnClick_Chatting()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChatting();
	}

	public void OnBtnClick_WorldTour()
	{
		long accountPoly = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountPoly();
		GDS_ClientDefine.GDS_UserGrade userGrade = singleton<common.GameDB>.instance.FindUserGrade(GDE_UserGrade.GDE_UG_Manager);
		// A full inventory is checked first, so the game cannot start even with enough currency.
		// The popup body is the failure text, a blank line, then the owned item count against the
		// MaxInvenCount_Item constant.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsFullItemInven())
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendFormat("{0}\n\n{1}", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_POPUP_FAILSTARTGAME_DESC"), Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedItemCount().ToString(), singleton<common.GameDB>.instance.FindConstance("MaxInvenCount_Item").ToString()));
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, "LOBBY_POPUP_FAILSTARTGAME", stringBuilder.ToString());
			PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.LOBBY_CLEANUP_ITEMS);
		}
		else if (accountPoly >= userGrade.MinPoly)
		{
			// Reached when the balance meets the Manager grade's MinPoly. Matchmaking opens and
			// the friend list is requested along with it.
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMatchingSchema();
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_AllList(true);
		}
		else
		{
			// Below that threshold, a recharge request is sent instead of starting the game.
			OnRequest_ReChargePoly();
		}
	}

	public void OnBtnClick_MailBox()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMailBox();
	}

	public void OnBtnClick_Mission()
	{
		SingletonData<MissionMgr>.Instance.TryMission_Completeion(true);
	}

	public void OnBtnClick_Ranking()
	{
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryRanking_AllList();
	}

	public void OnBtnClick_Friend()
	{
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_AllList(false);
	}

	public void OnBtnClick_Collection()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowCollection();
	}

	public void OnBtnClick_OfficeEditing()
	{
		OFFICE inUseOffice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseOffice();
		if (inUseOffice != null)
		{
			// The deploy list is prepared for this office before the editor opens on it.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetOfficeDeployCharIDList(inUseOffice.OFFICE_ID);
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowOfficeEdit(inUseOffice.OFFICE_ID);
		}
	}

	public void OnBtnClick_OpenMore()
	{
		// This pair of handlers keeps closeGroup and openGroup mutually exclusive.
		Helper_UI.SetActive(closeGroup, false);
		Helper_UI.SetActive(openGroup, true);
	}

	public void OnBtnClick_CloseMore()
	{
		Helper_UI.SetActive(closeGroup, true);
		Helper_UI.SetActive(openGroup, false);
	}

	public void OnBtnClick_Guide()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.POPUP_WINDOW_GUIDE, true);
	}

	public void OnBtnClick_Craft()
	{
		AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.RELATED_WORLDTOUR_CRAFT, true);
	}

	public void OnBtnClick_Attendance()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowAttendance(false);
	}

	public void OnBtnClick_EventProduct()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowEventProduct();
	}

	public void OnBtnClick_Tutorial()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial(WindowID.SWIPE_WINDOW_WORLDTOUR, 0);
	}

	public void OnBtnClick_ChallengeMode()
	{
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChallengeMode();
	}

	private void OnRequest_ReChargePoly()
	{
		// No request is sent while another HTTP request is waiting for its response, so repeated
		// taps don't stack.
		if (!Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
		{
			common.net.msg.web.request.recharge_poly request = new common.net.msg.web.request.recharge_poly();
			if (request != null)
			{
				Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_ReChargePoly, null, true);
			}
		}
	}

	private void OnSuccess_ReChargePoly(common.net.msg.web.response.header response)
	{
		// Only a success code updates anything, and other results are ignored here. On success,
		// the account is replaced and this page's server data is pushed again so currency and the
		// gauge refresh. Then the charge popup appears.
		if (response.result_code == common.net.msg.web.result.success)
		{
			common.net.msg.web.response.recharge_poly rechargeResponse = response as common.net.msg.web.response.recharge_poly;
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(rechargeResponse.account_info);
			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);
			AbstractGlobalInstance<LobbyUI>.Get().ShowRelatedWorldTour_FreeMoneyCharge();
		}
	}

	private void OnChatMsg(string _msg)
	{
		Helper_Linker.SetText(Linker, "Chat_Text", _msg);
	}

	private void AttachComponent()
	{
		Transform holder = BackGroundHolder;
		LobbyOfficeMap = UIComponent_RelatedWorldTour_OfficeMap.CreateComponent(holder);
	}

	private IEnumerator AttachComponentAsync()
	{
		Transform holder = BackGroundHolder;
		// LobbyOfficeMap stays null until the creation callback fires.
		yield return UIComponent_RelatedWorldTour_OfficeMap.CreateComponentAsync(holder, delegate(UIComponent_RelatedWorldTour_OfficeMap w)
		{
			LobbyOfficeMap = w;
		});
	}
}

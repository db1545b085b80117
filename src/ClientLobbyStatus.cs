/*
 * Holds the lobby-side client copy of one player's state: the account record, attendance, mail,
 * rankings, and lists for characters, dice, items, offices, star cards, shop and tutorial
 * progress. The three SetData overloads copy the account fields from a login or relogin response,
 * hand the same response to per-area setters, publish the account UID to SceneSharedData, replace
 * the mail list and initialise MissionMgr. Mail reward handlers first apply the server's updated
 * account and inventory, then remove the mail and refresh the lobby windows. Ranking lists are
 * cached for one hour of server time. Account reset sends a withdrawal request, and on success
 * shows a restart confirmation.
 */
using System;
using System.Collections.Generic;
using common.dto.web;
using GDS_ClientDefine;
using common;
using System.Linq;
using RenneRa.Window;
using UnityEngine;
using common.net.msg.web.response;
using Network.Web.Client;
using UnityEngine.UI;
using common.dto;

public partial class ClientLobbyStatus
{
	/// <summary>
	/// Gives every list and dictionary an empty instance so getters, Clear and AddRange work before
	/// any server data arrives. It also seeds the two tutorial flag tables and the fixed lobby
	/// tutorial window order.
	/// </summary>
	public ClientLobbyStatus()
	{
		this.Account = new ACCOUNT();
		this.Account_Attendance = new ACCOUNT_ATTENDANCE();
		this.OwnedMailList = new List<MAIL>();
		this.CollectionRewardList = new List<COLLECTION_REWARD>();
		this.Ranking_AllList_ThisWeek = new List<ranking_user>();
		this.Ranking_AllList_LastWeek = new List<ranking_user>();
		this.Ranking_ClubList_ThisWeek = new List<ranking_user>();
		this.Ranking_ClubList_LastWeek = new List<ranking_user>();
		this.Ranking_FriendList = new List<ranking_user>();
		this.AllSetEffectList = new List<GDS_SetBuff>();
		this.OwnedCharacterList = new List<CHARACTER>();
		this.AllCharacterList = new List<GDS_Character>();
		this._clubMemberList = new List<CLUB_MEMBER>();
		this._clubWaitingList = new List<CLUB_MEMBER>();
		this._clubRecommendList = new List<CLUB_RECOMMEND>();
		this._msgKey = string.Empty;
		this._msgDesc = string.Empty;
		this.OwnedDiceList = new List<DICE>();
		this.AllDiceList = new List<GDS_Dice>();
		this.Friend_List = new List<FRIEND>();
		this.Friend_ResponseList = new List<FRIEND>();
		this.Friend_RequestList = new List<FRIEND>();
		this.Friend_DeleteList = new List<FRIEND>();
		this.Friend_RecommendList = new List<FRIEND_RECOMMEND>();
		this._onlineFriendList = new List<OnlineFriendData>();
		this._errorNickName = string.Empty;
		this.OwnedItemList = new List<CHARACTER_ITEM>();
		this.EquipItemList = new List<CHARACTER_ITEM>();
		this.OwnedOfficeList = new List<OFFICE>();
		this.AllOfficeList = new List<GDS_Office>();
		this.OfficeDeployCharIDList = new List<int>();
		this.RenewalSlotList = new Dictionary<int, bool>();
		this.UseDeckList = new List<DECK>();
		this.OwnedStarCardList = new List<STARCARD>();
		this.AllStarCardList = new List<GDS_StarCard>();
		this.OwnedStarCardBackList = new List<STARCARD_BACK>();
		this.Account_Shop = new ACCOUNT_SHOP();
		this.ProductList = new List<GDS_Shop>();
		this.EventProductList = new List<GDS_Shop>();
		this.ProductPurchaseList = new List<ACCOUNT_BUY_PRODUCT>();
		this._shopCategoryDic = new Dictionary<GDE_ShopSubCategoryType, List<GDS_Shop>>();
		// Both tutorial tables start with keys 1, 2 and 3 set to false.
		Dictionary<int, bool> dictionary = new Dictionary<int, bool>();
		dictionary.Add(1, false);
		dictionary.Add(2, false);
		dictionary.Add(3, false);
		this.CompleteTutorial = dictionary;
		// A second dictionary instance is created so that marking a reward as received never flips
		// the matching completion flag, and the reverse.
		dictionary = new Dictionary<int, bool>();
		dictionary.Add(1, false);
		dictionary.Add(2, false);
		dictionary.Add(3, false);
		this.GetTutorialReward = dictionary;
		// Five lobby windows in a fixed order; the array position is what the tutorial code can
		// index by.
		this._lobbyTutorialList = new WindowID[]
		{
			WindowID.SWIPE_WINDOW_WORLDTOUR,
			WindowID.SWIPE_WINDOW_CARDDECK,
			WindowID.SWIPE_WINDOW_STORE,
			WindowID.SWIPE_WINDOW_CHARACTER,
			WindowID.RELATED_WORLDTOUR_CRAFT
		};
	}

	/// <summary>
	/// Filled from next_withdrawal_date at login and compared with server time by
	/// CheckResetAccount.
	/// </summary>
	public DateTime nextResetDate { get; private set; }

	/// <summary>
	/// Account must be assigned first, because SetResponseCount reads FRIEND_RESPONSE_COUNT from it
	/// and MyID is copied from its ACCOUNT_UID. The per-area setters then each read their own part
	/// of the same response.
	/// </summary>
	public void SetData(account_login response)
	{
		this.Account = response.account_info;
		this.Account_Attendance = response.attendance_info;
		this.SetResponseCount(this.Account.FRIEND_RESPONSE_COUNT);
		this.rankingRewardFlag = response.ranking_reward;
		this.isClubRewardFlag = response.club_ranking_reward;
		this.nextResetDate = response.next_withdrawal_date;
		this.SetData_Office(response);
		this.SetData_StarCard(response);
		this.SetData_Character(response);
		this.SetData_Dice(response);
		this.SetData_Item(response);
		this.SetData_GiftBox();
		this.SetData_Collection(response.collection_reward_list);
		Singleton.Data.SingletonData<SceneSharedData>.Instance.MyID = this.Account.ACCOUNT_UID;
		this.AddMailList_All(response.mail_list);
		// MissionMgr.Init takes one object, so the separate mission items and stats arrays are
		// wrapped together here.
		common.dto.mission.data data = new common.dto.mission.data
		{
			items = response.mission_items,
			stats = response.mission_stats
		};
		Singleton.Data.SingletonData<MissionMgr>.Instance.Init(data);
		// The friend list is fetched only for accounts whose STAGE_UID is zero or below.
		this.RequestFreindAllList(response.account_info.STAGE_UID);
		this.SetData_TutorialComplete(response.tutorial_chapter_list);
		this.SetData_TutorialReward(response.tutorial_chapter_rewarded_list);
	}

	/// <summary>
	/// Runs the same sequence as the account_login overload for the dev login response; the three
	/// overloads must be changed together to stay in step.
	/// </summary>
	public void SetData(account_login_dev response)
	{
		this.Account = response.account_info;
		this.Account_Attendance = response.attendance_info;
		this.SetResponseCount(this.Account.FRIEND_RESPONSE_COUNT);
		this.rankingRewardFlag = response.ranking_reward;
		this.isClubRewardFlag = response.club_ranking_reward;
		this.nextResetDate = response.next_withdrawal_date;
		this.SetData_Office(response);
		this.SetData_StarCard(response);
		this.SetData_Character(response);
		this.SetData_Dice(response);
		this.SetData_Item(response);
		this.SetData_GiftBox();
		this.SetData_Collection(response.collection_reward_list);
		Singleton.Data.SingletonData<SceneSharedData>.Instance.MyID = this.Account.ACCOUNT_UID;
		this.AddMailList_All(response.mail_list);
		common.dto.mission.data data = new common.dto.mission.data
		{
			items = response.mission_items,
			stats = response.mission_stats
		};
		Singleton.Data.SingletonData<MissionMgr>.Instance.Init(data);
		this.RequestFreindAllList(response.account_info.STAGE_UID);
		this.SetData_TutorialComplete(response.tutorial_chapter_list);
		this.SetData_TutorialReward(response.tutorial_chapter_rewarded_list);
	}

	/// <summary>
	/// Runs the same sequence for a relogin, so a reconnect rebuilds the whole lobby state rather
	/// than merging into it. For example, the mail list is cleared and refilled.
	/// </summary>
	public void SetData(account_relogin response)
	{
		this.Account = response.account_info;
		this.Account_Attendance = response.attendance_info;
		this.SetResponseCount(this.Account.FRIEND_RESPONSE_COUNT);
		this.rankingRewardFlag = response.ranking_reward;
		this.isClubRewardFlag = response.club_ranking_reward;
		this.nextResetDate = response.next_withdrawal_date;
		this.SetData_Office(response);
		this.SetData_StarCard(response);
		this.SetData_Character(response);
		this.SetData_Dice(response);
		this.SetData_Item(response);
		this.SetData_GiftBox();
		this.SetData_Collection(response.collection_reward_list);
		Singleton.Data.SingletonData<SceneSharedData>.Instance.MyID = this.Account.ACCOUNT_UID;
		this.AddMailList_All(response.mail_list);
		common.dto.mission.data data = new common.dto.mission.data
		{
			items = response.mission_items,
			stats = response.mission_stats
		};
		Singleton.Data.SingletonData<MissionMgr>.Instance.Init(data);
		this.RequestFreindAllList(response.account_info.STAGE_UID);
		this.SetData_TutorialComplete(response.tutorial_chapter_list);
		this.SetData_TutorialReward(response.tutorial_chapter_rewarded_list);
	}

	/// <summary>
	/// Calls TryFriend_AllList(true) only when _stage_id is zero or negative. A stage id of 0
	/// triggers the request; a stage id of 5 does nothing.
	/// </summary>
	private void RequestFreindAllList(long _stage_id)
	{
		if (0L >= _stage_id)
		{
			this.TryFriend_AllList(true);
		}
	}

	/// <summary>
	/// True once the server clock has reached or passed nextResetDate. If no login has set the
	/// date, it is DateTime.MinValue with 0 ticks, so the check is true.
	/// </summary>
	public bool CheckResetAccount()
	{
		return this.nextResetDate.Ticks <= LobbyManager.Get().CurrentServerTime.Ticks;
	}

	/// <summary>
	/// Does no time check of its own; callers use CheckResetAccount first if they need one.
	/// </summary>
	public void TryResetAccount()
	{
		this.OnRequest_ResetAccount();
	}

	/// <summary>
	/// Reached only after a successful withdrawal response. It closes the reset-option popup and
	/// shows a one-button confirm built from the two string keys.
	/// </summary>
	private void DoResetAccount()
	{
		WindowOutGameManager.Get().HideWindowLobby(WindowID.POPUP_WINDOW_OPTION_RESET_ACCOUNT, true);
		LobbyUI.Get().CreatePopUpWindow_Default(new Action<ButtonID>(this.OnMsgEvent_Restart), LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[]
		{
			"LOBBY_OPTION_RESTART",
			"LOBBY_OPTION_RESTART_GAMEINITIALIZE"
		});
	}

	/// <summary>
	/// Any button other than BUTTON_CONFIRM leaves the game options untouched.
	/// </summary>
	private void OnMsgEvent_Restart(ButtonID _btn_id)
	{
		if (ButtonID.BUTTON_CONFIRM == _btn_id)
		{
			GameOption.Reset();
		}
	}

	private void OnRequest_ResetAccount()
	{
		common.net.msg.web.request.withdrawal request = new common.net.msg.web.request.withdrawal();
		if (request != null)
		{
			// The delegate routes the generic response header to OnSuccess_ResetAccount, which
			// does the type check.
			HttpProtocolManager.GetInstance().Request(request, delegate(common.net.msg.web.response.header response)
			{
				this.OnSuccess_ResetAccount(response);
			}, null, true);
		}
	}

	/// <summary>
	/// Casts the header to withdrawal. Only a success result code leads to DoResetAccount; any
	/// other code ends silently here.
	/// </summary>
	private void OnSuccess_ResetAccount(common.net.msg.web.response.header response)
	{
		withdrawal withdrawal = response as withdrawal;
		if (withdrawal.result_code == common.net.msg.web.result.success)
		{
			this.DoResetAccount();
		}
	}

	/// <summary>
	/// Fills the static game-database lists. It is separate from SetData, which carries per-account
	/// server data, so it can run independently of login.
	/// </summary>
	public void SetMDBData()
	{
		this.SetAllCharacterList();
		this.SetAllDiceList();
		this.SetAllSetEffectList();
		this.SetAllStarCardList();
		this.SetAllOfficeList();
	}

	private void SetAllSetEffectList()
	{
		// GameDB fills AllSetEffectList through the ref parameter.
		common.util.singleton<GameDB>.instance.GetAllSetEffect(ref this.AllSetEffectList);
	}

	public List<GDS_SetBuff> GetAllSetEffectList()
	{
		// Returns the stored list itself, so a caller that changes it changes this state.
		return this.AllSetEffectList;
	}

	/// <summary>
	/// Replaces the whole account record only when the incoming ACCOUNT_UID is positive; an account
	/// with UID 0 leaves the current record in place. The mail reward handlers rely on this.
	/// </summary>
	public void SetAccount(ACCOUNT Account)
	{
		if (0L < Account.ACCOUNT_UID)
		{
			this.Account = Account;
		}
	}

	/// <summary>
	/// The setters below change fields on the current Account object in place rather than replacing
	/// it.
	/// </summary>
	public void SetAccountGold(long Gold)
	{
		this.Account.GOLD = Gold;
	}

	public void SetAccountFreeDia(int Dia)
	{
		this.Account.FREE_DIA = Dia;
	}

	public void SetAccountNickName(string NickName)
	{
		this.Account.NICKNAME = NickName;
	}

	public long GetAccountSerialID()
	{
		return this.Account.ACCOUNT_UID;
	}

	public int GetAccountCharacterID()
	{
		return this.Account.USE_CHARACTER_ID;
	}

	public long GetAccountGold()
	{
		return this.Account.GOLD;
	}

	public long GetAccountPoly()
	{
		return this.Account.POLY;
	}

	public int GetAccountStarDust()
	{
		return this.Account.STAR_DUST;
	}

	/// <summary>
	/// Paid and free diamonds are summed; for example, CASH_DIA 100 plus FREE_DIA 25 gives 125.
	/// </summary>
	public int GetAccountCashSum()
	{
		return this.Account.CASH_DIA + this.Account.FREE_DIA;
	}

	public string GetAccountNickName()
	{
		return this.Account.NICKNAME;
	}

	public GDE_UserGrade GetAccountUserGrade()
	{
		return this.Account.USER_GRADE_ID;
	}

	public int GetMcc()
	{
		return this.Account.MCC;
	}

	public int GetNeedReview()
	{
		return this.Account.WRITE_REVIEW;
	}

	public int GetAccountLevel()
	{
		return this.Account.LEV;
	}

	public int GetAccountExp()
	{
		return this.Account.EXP;
	}

	public int GetWinCount()
	{
		return this.Account.ACCUM_WIN_COUNT;
	}

	public int GetBonusBoxRewardCount()
	{
		return this.Account.BONUS_BOX_REWARD_COUNT;
	}

	public DateTime GetBonusBoxReward_LastOpenTime()
	{
		return this.Account.LAST_OPEN_BONUS_BOX_DATE;
	}

	/// <summary>
	/// True only when ISADMIN is exactly 1; any other value, including 2, gives false.
	/// </summary>
	public bool IsUseCheatKey()
	{
		return 1 == this.Account.ISADMIN;
	}

	public long GetClubUID()
	{
		return this.Account.CLUB_UID;
	}

	public string GetClubName()
	{
		return this.Account.CLUB_NAME;
	}

	public int GetFreeBoxTimeCutCount()
	{
		return this.Account.FREE_BOX_TIME_CUT_COUNT;
	}

	public DateTime GetLastOpenFreeBoxDate()
	{
		return this.Account.LAST_OPEN_FREE_BOX_DATE;
	}

	public DateTime GetAccountExpBossterDate()
	{
		return this.Account.EXP_BOOSTER_EXPIRE_DATE;
	}

	public DateTime GetAccountGoldBossterDate()
	{
		return this.Account.GOLD_BOOSTER_EXPIRE_DATE;
	}

	public bool IsAccountChallenging()
	{
		return this.Account.CHALLENGE_MODE_ACTIVATED;
	}

	public int GetChallengePlayCount()
	{
		return this.Account.CHALLENGE_MODE_PLAY_COUNT;
	}

	public int GetChallengeWinCount()
	{
		return this.Account.CHALLENGE_MODE_WIN_COUNT;
	}

	public int GetChallengeLoseCount()
	{
		return this.Account.CHALLENGE_MODE_LOSE_COUNT;
	}

	/// <summary>
	/// Replaces the whole mail list with the server's list, so mail dropped on the server also
	/// disappears locally. A non-null list is required by AddRange.
	/// </summary>
	public void AddMailList_All(List<MAIL> _list)
	{
		this.OwnedMailList.Clear();
		this.OwnedMailList.AddRange(_list);
	}

	/// <summary>
	/// Merges rather than replaces. A null list is ignored, and each entry goes through AddMail's
	/// match on MAIL_UID.
	/// </summary>
	public void AddMailList(List<MAIL> _list)
	{
		if (null == _list)
		{
			return;
		}
		int count = _list.Count;
		for (int i = 0; i < count; i++)
		{
			this.AddMail(_list[i]);
		}
	}

	public void AddMail(MAIL _mail)
	{
		if (null == _mail)
		{
			return;
		}
		// When a mail with the same MAIL_UID is found, it is overwritten at its current position;
		// an unmatched mail is appended at the end.
		int num = this.OwnedMailList.FindIndex((MAIL data) => data.MAIL_UID == _mail.MAIL_UID);
		if (0 <= num)
		{
			this.OwnedMailList[num] = _mail;
		}
		else
		{
			this.OwnedMailList.Add(_mail);
		}
	}

	/// <summary>
	/// Removes only the first mail whose UID matches. When no mail matches, the list is unchanged,
	/// but the mailbox refresh still runs if _is_update is true. Passing false lets a caller remove
	/// several mails and refresh once.
	/// </summary>
	public void RemoveMail(long _mail_id, bool _is_update = true)
	{
		int count = this.OwnedMailList.Count;
		for (int i = 0; i < count; i++)
		{
			if (this.OwnedMailList[i].MAIL_UID == _mail_id)
			{
				this.OwnedMailList.RemoveAt(i);
				break;
			}
		}
		if (_is_update)
		{
			LobbyManager.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_MAIL_BOX, -1);
		}
	}

	/// <summary>
	/// Removes every mail except the Gacha and RCardSelect types, which are not taken by a bulk
	/// receive. The i-- rechecks the slot that the next item shifted into. For example, [Gold,
	/// Gacha, Dia] becomes [Gacha].
	/// </summary>
	public void RemoveAllMail()
	{
		for (int i = 0; i < this.OwnedMailList.Count; i++)
		{
			if (!this.IsMailAllReceive_ExceptType((GDE_RewardType)this.OwnedMailList[i].ATTACH_TYPE))
			{
				this.OwnedMailList.RemoveAt(i);
				i--;
			}
		}
		LobbyManager.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_MAIL_BOX, -1);
	}

	/// <summary>
	/// The order matters. The account and inventory lists are updated from the response first, then
	/// the received items are shown from remove_mail_info, then the mails are dropped locally, and
	/// finally the windows and missions are refreshed against the new data.
	/// </summary>
	public void DoMail_AllReceiveReward(mail_all_receive _response)
	{
		this.SetAccount(_response.account_info);
		this.RenewalAccountShop(_response.account_shop_info);
		this.RenewalCharacterList(_response.character_list);
		this.RenewalDiceList(_response.dice_list);
		this.RenewalStarCardList(_response.starcard_list);
		this.RenewalStarCardBackList(_response.starcard_back_list);
		this.SetOwnedItemList(_response.item_list);
		LobbyUI.Get().RelatedWorldTour_ShowMailBox_GetItemList(_response.remove_mail_info);
		this.RemoveAllMail();
		LobbyManager.Get().ReceiveUIServerData_AllSwipeWindow();
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
	}

	/// <summary>
	/// A gacha mail is removed singly by UID.
	/// </summary>
	public void DoMail_GachaReceiveReward(mail_gacha_receive _response)
	{
		this.SetAccount(_response.account_info);
		this.RenewalStarCardList(_response.starcard_list);
		this.RenewalCharacter(_response.character_info);
		this.AddDice(_response.dice_info);
		this.SetOwnedItemList(_response.item_list);
		this.RemoveMail(_response.remove_mail_info.MAIL_UID, true);
		LobbyManager.Get().ReceiveUIServerData_AllSwipeWindow();
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
		// The gacha popup is initialised and shown only when the window exists and is not already
		// visible, so an open popup keeps its current contents.
		UI_PopUpWindow_Gacha ui_PopUpWindow_Gacha = WindowOutGameManager.Get().GetWindow(WindowID.POPUP_WINDOW_GACHA) as UI_PopUpWindow_Gacha;
		if (null != ui_PopUpWindow_Gacha && !ui_PopUpWindow_Gacha.IsShown)
		{
			ui_PopUpWindow_Gacha.Init(_response);
			WindowOutGameManager.Get().ShowWindowLobby(WindowID.POPUP_WINDOW_GACHA, true);
		}
	}

	/// <summary>
	/// The attach type decides which single record to add. Character, dice, star card, item and
	/// card-back rewards each add one record. Every other type, such as currencies, falls to
	/// default and replaces the account through SetAccount.
	/// </summary>
	public void DoMail_ReceiveReward(mail_receive _response)
	{
		GDE_RewardType gde_RewardType = (GDE_RewardType)_response.remove_mail_info.ATTACH_TYPE;
		switch (gde_RewardType)
		{
		case GDE_RewardType.GDE_RT_Character:
			this.AddCharacter(_response.character_info);
			break;
		case GDE_RewardType.GDE_RT_Dice:
			this.AddDice(_response.dice_info);
			break;
		case GDE_RewardType.GDE_RT_StarCard:
			this.AddStarCard(_response.starcard_info);
			break;
		case GDE_RewardType.GDE_RT_CharItem:
			this.SetOwnedItem(_response.item_info);
			break;
		case GDE_RewardType.GDE_RT_CardBack:
			this.SetOwnedStarCardBack(_response.starcard_back_info);
			break;
		default:
			this.SetAccount(_response.account_info);
			break;
		}
		LobbyUI.Get().RelatedWorldTour_ShowMailBox_GetItemList(_response.remove_mail_info);
		this.RemoveMail(_response.remove_mail_info.MAIL_UID, true);
		// The reward type is refreshed first and the world tour window after it, because removing
		// the mail changes that window's list.
		LobbyManager.Get().ReceiveUIServerData_RewardType(gde_RewardType);
		LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
	}

	/// <summary>
	/// Walks the mail list and removes each mail whose time since CREATE_DATE has passed
	/// EXPIRE_TIME, according to UIUtility.IsRemainTime. Null entries are skipped. The i--
	/// compensates for the removal shifting later mails down one slot. Removals pass false to skip
	/// per-mail UI refreshes. For example, removing two expired mails sets _del_count to 2 and
	/// returns true.
	/// </summary>
	public bool CheckTimeOver_MailList(out int _del_count)
	{
		_del_count = 0;
		MAIL mail = null;
		for (int i = 0; i < this.OwnedMailList.Count; i++)
		{
			mail = this.OwnedMailList[i];
			if (null != mail)
			{
				if (!UIUtility.IsRemainTime(mail.CREATE_DATE.Ticks, mail.EXPIRE_TIME))
				{
					this.RemoveMail(mail.MAIL_UID, false);
					i--;
					_del_count++;
				}
			}
		}
		return 0 < _del_count;
	}

	/// <summary>
	/// Returns null instead of throwing when the index is negative or past the end.
	/// </summary>
	public MAIL FindMailData(int _index)
	{
		int count = this.OwnedMailList.Count;
		if (0 <= _index && _index < count)
		{
			return this.OwnedMailList[_index];
		}
		return null;
	}

	/// <summary>
	/// True when at least one mail can be taken by a bulk receive, meaning it is neither Gacha nor
	/// RCardSelect. An empty list or a list of only excluded types gives false.
	/// </summary>
	public bool IsMailAllReceive()
	{
		int count = this.OwnedMailList.Count;
		for (int i = 0; i < count; i++)
		{
			if (!this.IsMailAllReceive_ExceptType((GDE_RewardType)this.OwnedMailList[i].ATTACH_TYPE))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True only for Gacha and RCardSelect rewards; these are the types that bulk receive and
	/// RemoveAllMail leave in place.
	/// </summary>
	public bool IsMailAllReceive_ExceptType(GDE_RewardType _reward_type)
	{
		switch (_reward_type)
		{
		case GDE_RewardType.GDE_RT_Gacha:
		case GDE_RewardType.GDE_RT_RCardSelect:
			return true;
		}
		return false;
	}

	public int GetMailCount()
	{
		return (null != this.OwnedMailList) ? this.OwnedMailList.Count : 0;
	}

	/// <summary>
	/// Adds to the running total rather than setting it. For example, calls with 2 and then 3 give
	/// 5 until ClearMissionRewardMailCount resets it to 0.
	/// </summary>
	public void SetMissionRewardMailCount(int count)
	{
		this.MissionRewardMailCount += count;
	}

	public int GetMissionRewardMailCount()
	{
		return this.MissionRewardMailCount;
	}

	public void ClearMissionRewardMailCount()
	{
		this.MissionRewardMailCount = 0;
	}

	/// <summary>
	/// Currency types read the amount from _value1. Character, dice, item and card-back rewards
	/// always count as 1. StarCard and RcardRandom read the count from _value2, and unlisted types
	/// give 0. For example, Gold with _value1 500 returns 500.
	/// </summary>
	public long GetItemCount(GDE_RewardType _type, long _value1, long _value2)
	{
		long result = 0L;
		switch (_type)
		{
		case GDE_RewardType.GDE_RT_Poly:
		case GDE_RewardType.GDE_RT_Gold:
		case GDE_RewardType.GDE_RT_CashDia:
		case GDE_RewardType.GDE_RT_Dia:
		case GDE_RewardType.GDE_RT_FreeDia:
		case GDE_RewardType.GDE_RT_Stardust:
			return _value1;
		case GDE_RewardType.GDE_RT_Character:
		case GDE_RewardType.GDE_RT_Dice:
		case GDE_RewardType.GDE_RT_CharItem:
		case GDE_RewardType.GDE_RT_CardBack:
			return 1L;
		case GDE_RewardType.GDE_RT_StarCard:
			return _value2;
		case GDE_RewardType.GDE_RT_RcardRandom:
			return _value2;
		}
		return result;
	}

	/// <summary>
	/// Returns _value1 as the reward's id for types that carry one, and 0 for currencies and any
	/// unlisted type.
	/// </summary>
	public long GetItemID(GDE_RewardType _type, long _value1)
	{
		long result = 0L;
		switch (_type)
		{
		case GDE_RewardType.GDE_RT_Character:
		case GDE_RewardType.GDE_RT_Dice:
		case GDE_RewardType.GDE_RT_StarCard:
		case GDE_RewardType.GDE_RT_CharItem:
		case GDE_RewardType.GDE_RT_CardBack:
		case GDE_RewardType.GDE_RT_RcardRandom:
			return _value1;
		}
		return result;
	}

	public bool isAttendReward
	{
		get
		{
			// Any positive REWARD_FLAG counts as a reward being available; zero or negative does
			// not.
			return 0 < this.Account_Attendance.REWARD_FLAG;
		}
	}

	public int curAttendDay
	{
		get
		{
			return this.Account_Attendance.ATTENDANCE_COUNT;
		}
	}

	/// <summary>
	/// Taken from the current snapshot's end_time each time ranking data arrives.
	/// </summary>
	public DateTime rankSeasonEndTime { get; private set; }

	public bool rankingRewardFlag { get; private set; }

	public int MyCurrentRank { get; set; }

	public long MyCurrentPoly { get; set; }

	public int MyClubRank { get; set; }

	public long MyClubTrophy { get; set; }

	/// <summary>
	/// Server-time ticks after which the cached rankings are treated as stale. The default of 0
	/// means nothing has been loaded yet.
	/// </summary>
	private long _refreshRankingListTick { get; set; }

	/// <summary>
	/// Copies the player's own rank and score values, then refills all five lists from their
	/// snapshots. Every snapshot object must be present, though its ranking list may be null.
	/// </summary>
	private void SetRanking_AllList(get_ranking_list _response)
	{
		this.MyCurrentRank = _response.curr_rank;
		this.MyCurrentPoly = _response.accum_poly_score;
		this.MyClubRank = _response.club_curr_rank;
		this.MyClubTrophy = _response.club_trophy_score;
		this.SetRankingList(this.Ranking_AllList_ThisWeek, _response.snapshot.ranking);
		this.SetRankingList(this.Ranking_AllList_LastWeek, _response.prev_snapshot.ranking);
		this.SetRankingList(this.Ranking_ClubList_ThisWeek, _response.club_snapshot.ranking);
		this.SetRankingList(this.Ranking_ClubList_LastWeek, _response.club_prev_snapshot.ranking);
		this.SetRankingList(this.Ranking_FriendList, _response.friend_snapshot.ranking);
	}

	/// <summary>
	/// Clears first, so a null or empty server list leaves the cached list empty rather than
	/// holding stale entries.
	/// </summary>
	private void SetRankingList(List<ranking_user> _list, List<ranking_user> _server_list)
	{
		_list.Clear();
		if (null != _server_list && 0 < _server_list.Count)
		{
			_list.AddRange(_server_list);
		}
		this.SortRankList(_list);
	}

	/// <summary>
	/// Sorts ascending by rank, then moves entries with rank 0 or below from the front to the end,
	/// so unranked users follow the ranked ones. The loop is bounded by count. For example, ranks
	/// [0, 3, 1] sort to [0, 1, 3] and end as [1, 3, 0].
	/// </summary>
	private void SortRankList(List<ranking_user> _list)
	{
		if (this.IsRankingList(_list))
		{
			_list.Sort((ranking_user x, ranking_user y) => x.rank.CompareTo(y.rank));
			int count = _list.Count;
			for (int i = 0; i < count; i++)
			{
				if (0 < _list[0].rank)
				{
					break;
				}
				_list.Add(_list[0]);
				_list.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Returns null instead of an empty list, so callers must check for null before iterating.
	/// </summary>
	public List<ranking_user> GetRanking_AllList(bool _is_this_week)
	{
		if (_is_this_week)
		{
			return (!this.IsRankingList(this.Ranking_AllList_ThisWeek)) ? null : this.Ranking_AllList_ThisWeek;
		}
		return (!this.IsRankingList(this.Ranking_AllList_LastWeek)) ? null : this.Ranking_AllList_LastWeek;
	}

	public List<ranking_user> GetRanking_ClubList(bool _is_this_week)
	{
		if (_is_this_week)
		{
			return (!this.IsRankingList(this.Ranking_ClubList_ThisWeek)) ? null : this.Ranking_ClubList_ThisWeek;
		}
		return (!this.IsRankingList(this.Ranking_ClubList_LastWeek)) ? null : this.Ranking_ClubList_LastWeek;
	}

	public List<ranking_user> GetRanking_FriendList()
	{
		return (!this.IsRankingList(this.Ranking_FriendList)) ? null : this.Ranking_FriendList;
	}

	private bool CheckRefreshRanking()
	{
		// A refresh is due when no data has been loaded (tick 0 or below) or when the server clock
		// has reached the stored tick.
		return 0L >= this._refreshRankingListTick || this._refreshRankingListTick <= LobbyManager.Get().CurrentServerTime.Ticks;
	}

	private bool IsRankingList(List<ranking_user> _list)
	{
		return null != _list && 0 < _list.Count;
	}

	/// <summary>
	/// Within the refresh window, the cached lists are shown without a network request.
	/// </summary>
	public void TryRanking_AllList()
	{
		if (this.CheckRefreshRanking())
		{
			this.OnRequest_RankingAllList();
		}
		else
		{
			LobbyUI.Get().RelatedWorldTour_ShowRanking();
		}
	}

	private void DoRanking_AllList(get_ranking_list _response)
	{
		// The next refresh becomes due one hour after the current server time; for example, data
		// loaded at 10:00 is reused until 11:00.
		this._refreshRankingListTick = LobbyManager.Get().CurrentServerTime.Ticks + new TimeSpan(1, 0, 0).Ticks;
		this.rankSeasonEndTime = _response.snapshot.end_time;
		this.SetRanking_AllList(_response);
		LobbyUI.Get().RelatedWorldTour_ShowRanking();
	}

	/// <summary>
	/// Replaced wholesale by SetData and SetAccount, and changed field by field by the SetAccount*
	/// setters.
	/// </summary>
	private ACCOUNT Account;

	private ACCOUNT_ATTENDANCE Account_Attendance;

	/// <summary>
	/// Running total kept by SetMissionRewardMailCount until it is cleared.
	/// </summary>
	private int MissionRewardMailCount;

	/// <summary>
	/// Keeps the server's order after AddMailList_All; mails merged in later through AddMail are
	/// appended at the end.
	/// </summary>
	private List<MAIL> OwnedMailList;

	private List<COLLECTION_REWARD> CollectionRewardList;

	private List<ranking_user> Ranking_AllList_ThisWeek;

	private List<ranking_user> Ranking_AllList_LastWeek;

	private List<ranking_user> Ranking_ClubList_ThisWeek;

	private List<ranking_user> Ranking_ClubList_LastWeek;

	private List<ranking_user> Ranking_FriendList;

	private List<GDS_SetBuff> AllSetEffectList;

	protected List<CHARACTER> OwnedCharacterList;

	protected List<GDS_Character> AllCharacterList;

	private const string COLLECTION_CARD_ID_KEY = "collection_card_id_";

	private const string CHARACTER_ID_KEY = "Character_ID_";

	private List<CLUB_MEMBER> _clubMemberList;

	private List<CLUB_MEMBER> _clubWaitingList;

	private List<CLUB_RECOMMEND> _clubRecommendList;

	private string _msgKey;

	private string _msgDesc;

	protected List<DICE> OwnedDiceList;

	protected List<GDS_Dice> AllDiceList;

	private const string DICE_ID_KEY = "Dice_ID_";

	private List<FRIEND> Friend_List;

	private List<FRIEND> Friend_ResponseList;

	private List<FRIEND> Friend_RequestList;

	private List<FRIEND> Friend_DeleteList;

	private List<FRIEND_RECOMMEND> Friend_RecommendList;

	private List<OnlineFriendData> _onlineFriendList;

	private int _responseCount;

	private long _removeUID;

	private string _errorNickName;

	private bool _isOnlyFriendData;

	private bool _isPartyOrganizer;

	private List<CHARACTER_ITEM> OwnedItemList;

	private List<CHARACTER_ITEM> EquipItemList;

	private List<OFFICE> OwnedOfficeList;

	private List<GDS_Office> AllOfficeList;

	private List<int> OfficeDeployCharIDList;

	private Dictionary<int, bool> RenewalSlotList;

	private List<DECK> UseDeckList;

	private List<STARCARD> OwnedStarCardList;

	private List<GDS_StarCard> AllStarCardList;

	private List<STARCARD_BACK> OwnedStarCardBackList;

	private const string STARCARD_ID_KEY = "StarCard_ID_";

	private DateTime RenewalStarCardDate;

	private DateTime RenewalRotationPackDate;

	private ACCOUNT_SHOP Account_Shop;

	private List<GDS_Shop> ProductList;

	private List<GDS_Shop> EventProductList;

	private List<ACCOUNT_BUY_PRODUCT> ProductPurchaseList;

	private Dictionary<GDE_ShopSubCategoryType, List<GDS_Shop>> _shopCategoryDic;

	private GDE_PriceType _notEnoughPriceType;

	private int _buyStarCardID;

	private long _notEnouchGold;

	private RenneRa.Window.WindowID _renewalWindowID;

	/// <summary>
	/// Keyed 1 to 3 from the constructor and updated from the login tutorial lists;
	/// GetTutorialReward uses the same keys for the reward-received flags.
	/// </summary>
	protected Dictionary<int, bool> CompleteTutorial;

	protected Dictionary<int, bool> GetTutorialReward;

	private const string TUTORIAL_KEY = "First_Time_Play";

	private const string LOBBY_TUTORIAL_KEY = "lobby_tutorial_id_";

	/// <summary>
	/// Set once in the constructor, and its order is the lobby tutorial sequence.
	/// </summary>
	private WindowID[] _lobbyTutorialList;
}

/*
 * Holds the lobby client's account-side data and the server round trips that change it. The
 * covered areas are ranking rewards, gift boxes, collection rewards, stardust and star-card
 * crafting, boosters, in-game backgrounds and owned characters. Each server action follows the
 * same path: a public Try or OnRequest method sends a web request through HttpProtocolManager. The
 * matching OnSuccess callback checks the result code and casts the response, then a Do or Set step
 * stores the returned account, card, item or character data. Lobby windows are refreshed only
 * after that data is stored, so each window reads the updated state.
 */
using System.Collections.Generic;
using GDS_Character = GDS_ClientDefine.GDS_Character;
using GDS_Collection = GDS_ClientDefine.GDS_Collection;
using GDS_CollectionList = GDS_ClientDefine.GDS_CollectionList;
using GDS_InGame_BG = GDS_ClientDefine.GDS_InGame_BG;
using GDS_UserGrade = GDS_ClientDefine.GDS_UserGrade;
using RequestMsg = common.net.msg.web.request;
using ResponseMsg = common.net.msg.web.response;
using Network.Web.Client;
using RenneRa.Window;
using System;
using UI.Lobby;
using UI.Lobby.RelatedStore;
using UI.Lobby.RelatedWorldTour;
using UnityEngine;
using common;
using common.dto.web;
using common.util;

public partial class ClientLobbyStatus
{
	/// <summary>
	/// Starts the ranking-reward round trip; the result arrives later in OnSuccess_RankingReward
	/// and then DoRanking_Rewad.
	/// </summary>
	public void TryRanking_Rewad()
	{
		OnRequest_RankingReward();
	}

	/// <summary>
	/// Applies a ranking-reward response: clears the pending flag, stores the returned account and
	/// shop data, then shows the reward UI with the rank and score.
	/// </summary>
	void DoRanking_Rewad(ACCOUNT _account, ACCOUNT_SHOP _account_shop, int _rank, long _score)
	{
		// The flag is cleared before the account data is replaced and the reward UI opens.
		rankingRewardFlag = false;

		SetAccount( _account);
		SetAccount_Shop( _account_shop);
		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowRanking_Reward(_rank, _score);
	}

	/// <summary>
	/// Unlike the craft, gift-box and collection requests, this request and the ranking-reward
	/// request do not first check IsWaitingResponse.
	/// </summary>
	void OnRequest_RankingAllList()
	{
		RequestMsg.get_ranking_list req = new RequestMsg.get_ranking_list();
		if (req != null)
		{
			HttpProtocolManager.GetInstance().Request(req, OnSuccess_RankingAllList);
		}
	}

	/// <summary>
	/// Only a success result is cast to the ranking-list response and handed on; any other result
	/// code is dropped with no UI feedback.
	/// </summary>
	void OnSuccess_RankingAllList(ResponseMsg.header _res)
	{
		if (_res.result_code == common.net.msg.web.result.success)
		{
			ResponseMsg.get_ranking_list res = _res as ResponseMsg.get_ranking_list;

			DoRanking_AllList( res);
		}
	}

	/// <summary>
	/// Sends the ranking-reward request; OnSuccess_RankingReward receives the reply.
	/// </summary>
	void OnRequest_RankingReward()
	{
		RequestMsg.get_ranking_reward req = new RequestMsg.get_ranking_reward();
		if (req != null)
		{
			HttpProtocolManager.GetInstance().Request(req, OnSuccess_RankingReward);
		}
	}

	void OnSuccess_RankingReward(ResponseMsg.header _res)
	{
		if (_res.result_code == common.net.msg.web.result.success)
		{
			ResponseMsg.get_ranking_reward res = _res as ResponseMsg.get_ranking_reward;
			// The response's poly value is what reaches DoRanking_Rewad and the ranking reward UI
			// as the score.
			DoRanking_Rewad(res.account_info, res.account_shop_info, res.rank, res.poly);
		}
	}

	/// <summary>
	/// Copies the gift-box fields of the current Account into the static data of the free, win and
	/// ads gift-box components, so these components reflect whatever Account holds when this runs.
	/// </summary>
	void SetData_GiftBox()
	{
		UIComponent_RelatedWorldTour_GiftBoxFree.data.SetData(Account.LAST_OPEN_FREE_BOX_DATE);
		UIComponent_RelatedWorldTour_GiftBoxWin.data.SetData(Account.DAILY_WIN_COUNT, Account.PREMIUM_BOX_REWARDED);
		UIComponent_RelatedWorldTour_GiftBoxADS.data.SetData(Account.LAST_OPEN_BONUS_BOX_DATE);
	}

	/// <summary>
	/// Sends a gift-box open for the given product; the reply is handled by OnSuccess_GiftBox.
	/// </summary>
	public void OnRequest_GiftBox(int _product_id)
	{
		// While another web request is awaiting its reply, the call is dropped silently instead of
		// being queued.
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		RequestMsg.gift_box_open req = new RequestMsg.gift_box_open();
		if (req != null)
		{
			req.product_id = _product_id;

			HttpProtocolManager.GetInstance().Request(req, OnSuccess_GiftBox);
		}
	}

	/// <summary>
	/// Stores every part of a gift-box reply through LobbyManager's LobbyStatus: account, star
	/// cards, character, dice and items. It then rebuilds the gift-box data, refreshes the swipe
	/// windows, rechecks missions and finally opens the gacha popup.
	/// </summary>
	void OnSuccess_GiftBox(ResponseMsg.header _res)
	{
		ResponseMsg.gift_box_open res = _res as ResponseMsg.gift_box_open;

		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(res.account_info);
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalStarCardList(res.starcard_list);
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalCharacter(res.character_info);
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.AddDice(res.dice_info);
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetOwnedItemList(res.item_list);

		// Runs after SetAccount above, so the gift-box components read the account values from
		// this reply.
		SetData_GiftBox();

		AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData_AllSwipeWindow();
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion( false);

		// The popup is initialised with the reply and shown only when it exists and is not already
		// on screen, so a visible gacha popup is not re-initialised.
		UI_PopUpWindow_Gacha pWindow = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_GACHA) as UI_PopUpWindow_Gacha;
		if (null != pWindow && pWindow.IsShown == false)
		{
			pWindow.Init(res);
			AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.POPUP_WINDOW_GACHA, true);
		}
	}

	/// <summary>
	/// Takes a snapshot of card ownership on first use. The key for the first collection group's
	/// star card serves as the marker: if it is absent, every group's value is written.
	/// </summary>
	public void InitSaveClient_Collection()
	{
		List<GDS_CollectionList> pListCollectionGroup = GameDB.instance.GetCollectionList();
		if (null == pListCollectionGroup || 0 >= pListCollectionGroup.Count)
			return;

		// Unity's PlayerPrefs.HasKey is false for a key never written, so an absent key triggers
		// the full save below.
		if (false == PlayerPrefs.HasKey(GetClient_SaveCollectionKey(pListCollectionGroup[0].StarCardID)))
		{
			SaveClient_Collection();
		}
	}

	/// <summary>
	/// Writes a value for each collection group's star card: 1 when the card is owned now, 0 when
	/// it is not. This overwrites the snapshot that IsSaveClient_Collection compares against.
	/// </summary>
	public void SaveClient_Collection()
	{
		List<GDS_CollectionList> pListCollectionGroup = GameDB.instance.GetCollectionList();
		if (null == pListCollectionGroup || 0 >= pListCollectionGroup.Count)
			return;

		int nStarCardId = 0;
		int nListCount = pListCollectionGroup.Count;
		for (int i = 0; nListCount > i; ++i)
		{
			nStarCardId = pListCollectionGroup[i].StarCardID;
			// For example, with star card 7 owned the stored pair is COLLECTION_CARD_ID_KEY + 7 →
			// 1.
			PlayerPrefs.SetInt(GetClient_SaveCollectionKey(nStarCardId), GetClient_OwnedCardValue(nStarCardId));
		}
	}

	/// <summary>
	/// Deletes the saved value of each collection group's star card; the next
	/// InitSaveClient_Collection call then finds no marker key and writes a fresh snapshot.
	/// </summary>
	public void ClearPlayerPrefs_Collection()
	{
		List<GDS_CollectionList> pListCollectionGroup = GameDB.instance.GetCollectionList();
		if (null == pListCollectionGroup || 0 >= pListCollectionGroup.Count)
			return;

		int nStarCardId = 0;
		int nListCount = pListCollectionGroup.Count;
		for (int i = 0; nListCount > i; ++i)
		{
			nStarCardId = pListCollectionGroup[i].StarCardID;
			PlayerPrefs.DeleteKey(GetClient_SaveCollectionKey(nStarCardId));
		}
	}

	/// <summary>
	/// The key is the prefix constant followed by the card id as text, so every card gets its own
	/// PlayerPrefs entry.
	/// </summary>
	string GetClient_SaveCollectionKey(int _card_id)
	{
		return (COLLECTION_CARD_ID_KEY + _card_id);
	}

	/// <summary>
	/// Ownership reduced to 1 or 0: 1 when FindStarCardFromStarCardID finds the card, 0 when it
	/// returns null.
	/// </summary>
	int GetClient_OwnedCardValue(int _card_id)
	{
		STARCARD pCard = FindStarCardFromStarCardID( _card_id);
		int nReturn = (null != pCard ? 1 : 0);
		return nReturn;
	}

	/// <summary>
	/// Client 내 수집보상 정보 변경 체크
	/// </summary>
	public bool IsSaveClient_Collection()
	{
		// Returns true at the first collection group whose saved value differs from current
		// ownership; it returns false when the collection list is null or empty.
		List<GDS_CollectionList> pListCollectionGroup = GameDB.instance.GetCollectionList();
		if (null != pListCollectionGroup && 0 < pListCollectionGroup.Count)
		{
			for (int i = 0, nmax = pListCollectionGroup.Count; nmax > i; ++i)
			{
				// The int overload is called here, once per group star card.
				if (true == IsSaveClient_Collection(pListCollectionGroup[i].StarCardID))
					return true;
			}
		}

		return false;
	}

	/// <summary>
	/// client에 저장된 기록 정보로 확인.
	/// </summary>
	public bool IsSaveClient_Collection( int _starcard_id)
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unsaved card that is not owned
		// counts as unchanged, and an unsaved card that is owned counts as changed.
		int nSaveValue = PlayerPrefs.GetInt(GetClient_SaveCollectionKey(_starcard_id));
		int nValue = GetClient_OwnedCardValue(_starcard_id);
		if (nSaveValue != nValue)
			return true;

		return false;
	}

	/// <summary>
	/// The new mark is set when the client snapshot differs from ownership; otherwise the
	/// server-side reward check decides.
	/// </summary>
	public bool IsCollectionNewMark()
	{
		if (IsSaveClient_Collection())
			return true;
		if (IsSaveServer_Collection())
			return true;
		return false;
	}

	/// <summary>
	/// Replaces the contents of the existing reward list in place rather than assigning a new list.
	/// </summary>
	void SetData_Collection( List<COLLECTION_REWARD> _reward_list)
	{
		CollectionRewardList.Clear();
		CollectionRewardList.AddRange( _reward_list);
	}

	/// <summary>
	/// Works as an upsert keyed by COLLECTION_ID: an entry with the same id is overwritten in
	/// place, otherwise the reward is appended.
	/// </summary>
	void SetCollectionReward(COLLECTION_REWARD _reward)
	{
		if (null != CollectionRewardList)
		{
			// For example, a reward with COLLECTION_ID 3 replaces the entry at the index whose id
			// is 3; when no entry has id 3, FindIndex returns -1 and the reward is added at the
			// end.
			int nIndex = CollectionRewardList.FindIndex(data => data.COLLECTION_ID == _reward.COLLECTION_ID);
			if (0 <= nIndex)
				CollectionRewardList[nIndex] = _reward;
			else
				CollectionRewardList.Add(_reward);
		}
	}

	/// <summary>
	/// True when any pair returned by check_collection_reward_list for the owned cards and the
	/// stored rewards carries true. It is false when OwnedStarCardList is null or no pair is true.
	/// </summary>
	public bool IsSaveServer_Collection()
	{
		if (null != OwnedStarCardList)
		{
			List<KeyValuePair<int, bool>> pListCheck = STARCARD_extensions.check_collection_reward_list(OwnedStarCardList, CollectionRewardList);
			if (null != pListCheck && 0 < pListCheck.Count)
			{
				for (int i = 0, nmax = pListCheck.Count; nmax > i; ++i)
				{
					if (pListCheck[i].Value)
						return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Does the same check as the parameterless overload, but for the single pair whose Key equals
	/// the given group id.
	/// </summary>
	public bool IsSaveServer_Collection(int _group_id)
	{
		if (null != OwnedStarCardList)
		{
			List<KeyValuePair<int, bool>> pListCheck = STARCARD_extensions.check_collection_reward_list(OwnedStarCardList, CollectionRewardList);
			if (null != pListCheck && 0 < pListCheck.Count)
			{
				// When no pair has that key, FindIndex gives -1 and the method falls through to
				// false.
				int nIndex = pListCheck.FindIndex(data => data.Key == _group_id);
				if (0 <= nIndex)
					return pListCheck[nIndex].Value;
			}
		}
		return false;
	}

	/// <summary>
	/// Requests the reward for one collection; the call is dropped while another request is
	/// pending.
	/// </summary>
	public void OnRequest_CollectionReward(int _collection_id)
	{
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		RequestMsg.collection_reward req = new RequestMsg.collection_reward();
		if (req != null)
		{
			req.m_collection_id = _collection_id;
			HttpProtocolManager.GetInstance().Request(req, OnSuccess_CollectionReward);
		}
	}

	/// <summary>
	/// On success, stores the reply's account, reward, item and card-back data, then refreshes the
	/// world-tour UI. It shows a reward popup and asks the collection window to update its list.
	/// </summary>
	void OnSuccess_CollectionReward(ResponseMsg.header _res)
	{
		if (_res.result_code == common.net.msg.web.result.success)
		{
			ResponseMsg.collection_reward res = _res as ResponseMsg.collection_reward;

			// These Set calls run before ReceiveUIServerData_WorldTour so the refreshed UI reads
			// the new reward state.
			SetAccount( res.account_info);
			SetCollectionReward( res.collection_reward_info);
			SetOwnedItem(res.item_info);
			SetOwnedStarCardBack(res.starcard_back_info);
			AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData_WorldTour();

			// The popup appears only when GameDB knows the rewarded collection; its text puts the
			// localized reward type into the LOBBY_COMMON_REWARD string.
			GDS_Collection pCollection = GameDB.instance.FindCollection(res.collection_reward_info.COLLECTION_ID);
			if (null != pCollection)
			{
				string sRewardTitle = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_REWARD"
					, Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(pCollection.RewardType.ToString()));
				AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default( null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false,
					"LOBBY_COLLECTION_PERFECTREWARD",
					sRewardTitle);
			}

			// TryListUpdate runs whenever the window exists, not only when it is shown.
			UI_Window_RelatedWorldTour_Collection pWindow = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_WORLDTOUR_COLLECTION) as UI_Window_RelatedWorldTour_Collection;
			if (null != pWindow)
			{
				pWindow.TryListUpdate();
			}
		}
	}

	/// <summary>
	/// Remaining weekly stardust allowance: the grade's CraftStardustUseLimit minus
	/// WEEKLY_USE_STAR_DUST, looked up by BEST_USER_GRADE_ID.
	/// </summary>
	public long GetWeeklyLimitDust()
	{
		long nValue = 0;
		GDS_UserGrade pGradeInfo = singleton<GameDB>.instance.FindUserGrade(Account.BEST_USER_GRADE_ID);
		if (null != pGradeInfo)
		{
			int nLimitDust = pGradeInfo.CraftStardustUseLimit;
			int nUseStarDust = Account.WEEKLY_USE_STAR_DUST;
			// With a limit of 1000 and 300 used the result is 700; with 1200 used, or with a limit
			// of 0 or an unknown grade, it stays 0.
			if (0 < nLimitDust && nUseStarDust <= nLimitDust)
				nValue = (nLimitDust - nUseStarDust);
		}

		return nValue;
	}

	/// <summary>
	/// Grade 1 cards report their own STACK_COUNT; other grades use get_total_stack_count(). A null
	/// card counts as 0.
	/// </summary>
	public int GetStarCardCount(STARCARD _card_data)
	{
		if (null != _card_data)
			return (1 == _card_data.GRADE ? _card_data.STACK_COUNT : _card_data.get_total_stack_count());

		return 0;
	}

	/// <summary>
	/// Runs the checks for a craft in a fixed order: the weekly allowance, then owned stardust,
	/// then gold. The first failing check shows its popup and returns false, so at most one popup
	/// appears.
	/// </summary>
	bool CheckCraft_Make(long _price, int _dust_count)
	{
		// With 400 remaining and a cost of 500 dust this branch shows the used-all-stardust
		// message, and the owned-dust and gold checks are never reached.
		if (GetWeeklyLimitDust() <= 0
		|| GetWeeklyLimitDust() < _dust_count)
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true
				, "LOBBY_CRAFT"
				, "LOBBY_CRAFT_USEALLSTSTARDUST");
			return false;
		}
		else if (false == CheckCraft_StarDust(_dust_count))
		{
			return false;
		}
		else if (false == CheckStore_Currency(GDE_PriceType.GDE_PT_Gold, _price))
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchGold(_price
				, PopUpID.NOT_ENOUCH_GOLD_UPGRADE_STARCARD
				, WindowID.RELATED_WORLDTOUR_CRAFT);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Checks only the weekly allowance, with its own fail message; the checks in CheckCraft_Make
	/// share the same rule but show a different popup.
	/// </summary>
	public bool CheckCraft_LimitDust(int _dust_count)
	{
		long nLimitDust = GetWeeklyLimitDust();
		if (nLimitDust <= 0
		|| nLimitDust < _dust_count)
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true
				, "LOBBY_CRAFT"
				, "LOBBY_CRAFT_ITEM_MAKE_FAIL_MAXSTARDUST");
			return false;
		}

		return true;
	}

	/// <summary>
	/// Compares GetAccountStarDust against the cost and shows the missing-stardust popup when it is
	/// short.
	/// </summary>
	public bool CheckCraft_StarDust(int _dust_count)
	{
		if (GetAccountStarDust() < _dust_count)
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true
				, "LOBBY_CRAFT"
				, "LOBBY_CRAFT_ITEM_MAKE_FAIL_REQSTARDUST");
			return false;
		}

		return true;
	}

	/// <summary>
	/// Refreshes the craft window only while it is shown; the controller's asset mark and amount
	/// are refreshed every time.
	/// </summary>
	void TryUpdate_Craft()
	{
		UI_Window_RelatedWorldTour_Craft pWindow = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_WORLDTOUR_CRAFT) as UI_Window_RelatedWorldTour_Craft;
		// IsShown is checked so a hidden window does not rebuild its contents.
		if (null != pWindow && true == pWindow.IsShown)
		{
			pWindow.TryUpdate();
		}

		// These run after the craft window refresh, so the asset display matches the account
		// stored just before.
		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();
	}

	public void TryCraft_MakeStarDust(long _card_uid, int _count)
	{
		OnRequest_MakeStarDust( _card_uid, _count);
	}

	/// <summary>
	/// Stores the account and the reduced card before refreshing the craft UI and card deck, then
	/// reports the reply's delta_star_dust in the completion message box.
	/// </summary>
	void DoCraft_MakeStarDust( ResponseMsg.star_dust_craft _response)
	{
		SetAccount( _response.account_info);
		RenewalStarCard( _response.starcard_info);

		TryUpdate_Craft();
		AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);

		AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.MAKE_STAR_DUST_COMPLETE
			, LobbyUI.ButtonState.ONE_BTN_CONFIRM
			, null
			, 15
			, _response.delta_star_dust
			, PopUpData.Index.ZERO
			, PopUpData.Index.ZERO
			);
	}

	/// <summary>
	/// The request is sent only when CheckCraft_Make passes; on failure the popup from the failed
	/// check is the only result.
	/// </summary>
	public void TryCraft_MakeStarCard( int _card_id, int _count, long _price, int _dust_count)
	{
		if (CheckCraft_Make( _price, _dust_count))
			OnRequest_MakeStarCard(_card_id, _count);
	}

	/// <summary>
	/// The crafted card goes through AddStarCard; the message box shows the card id and
	/// delta_stack_count from the reply.
	/// </summary>
	void DoCraft_MakeStarCard(ResponseMsg.starcard_craft _response)
	{
		SetAccount(_response.account_info);
		AddStarCard(_response.starcard_info);

		TryUpdate_Craft();
		AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CARDDECK);

		AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.MAKE_STAR_CARD_COMPLETE
			, LobbyUI.ButtonState.ONE_BTN_CONFIRM
			, null
			, _response.starcard_info.STARCARD_ID
			, _response.delta_stack_count
			, PopUpData.Index.ZERO
			, PopUpData.Index.ZERO
			);
	}

	/// <summary>
	/// Validates with the same gold and stardust rules as a card craft, but the request carries
	/// only the craft item id.
	/// </summary>
	public void TryCraft_MakeItem(int _craft_item_id, int _star_dust, long _price)
	{
		if (CheckCraft_Make(_price, _star_dust))
			OnRequest_MakeItem(_craft_item_id);
	}

	void DoCraft_MakeItem(ResponseMsg.item_craft _response)
	{
		SetAccount(_response.account_info);
		SetOwnedItem(_response.item_info);

		TryUpdate_Craft();

		AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.MAKE_ITEM_COMPLETE
		   , LobbyUI.ButtonState.ONE_BTN_CONFIRM
		   , null
		   , _response.item_info.ITEM_UID
		   , PopUpData.Index.ZERO
		   , PopUpData.Index.ZERO
		   , PopUpData.Index.ZERO
		   );
	}

	/// <summary>
	/// Sends the card uid and the stack count to turn into stardust; the reply goes to
	/// OnSuccess_MakeStarDust.
	/// </summary>
	void OnRequest_MakeStarDust(long _card_uid, int _count)
	{
		// Requests made while a reply is pending are dropped, which also prevents a second craft
		// from being sent by repeated taps.
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		RequestMsg.star_dust_craft req = new RequestMsg.star_dust_craft();
		if (req != null)
		{
			req.starcard_uid = _card_uid;
			req.delta_stack_count = _count;

			HttpProtocolManager.GetInstance().Request(req, OnSuccess_MakeStarDust);
		}
	}

	/// <summary>
	/// The cast happens before the result check, but the cast value is used only on success.
	/// </summary>
	void OnSuccess_MakeStarDust(ResponseMsg.header _res)
	{
		ResponseMsg.star_dust_craft res = _res as ResponseMsg.star_dust_craft;
		if (_res.result_code == common.net.msg.web.result.success)
		{
			this.DoCraft_MakeStarDust(res);
		}
	}

	void OnRequest_MakeStarCard(int _card_id, int _count)
	{
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		RequestMsg.starcard_craft req = new RequestMsg.starcard_craft();
		if (req != null)
		{
			req.starcard_id = _card_id;
			req.delta_stack_count = _count;

			HttpProtocolManager.GetInstance().Request(req, OnSuccess_MakeStarCard);
		}
	}

	void OnSuccess_MakeStarCard(ResponseMsg.header _res)
	{
		ResponseMsg.starcard_craft res = _res as ResponseMsg.starcard_craft;
		if (_res.result_code == common.net.msg.web.result.success)
		{
			this.DoCraft_MakeStarCard(res);
		}
	}

	void OnRequest_MakeItem(int _craft_item_id)
	{
		if (HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		RequestMsg.item_craft req = new RequestMsg.item_craft();
		if (req != null)
		{
			req.craft_item_id = _craft_item_id;

			HttpProtocolManager.GetInstance().Request(req, OnSuccess_MakeItem);
		}
	}

	void OnSuccess_MakeItem(ResponseMsg.header _res)
	{
		ResponseMsg.item_craft res = _res as ResponseMsg.item_craft;
		if (_res.result_code == common.net.msg.web.result.success)
		{
			this.DoCraft_MakeItem(res);
		}
	}

	/// <summary>
	/// Uses &gt;=, so a level above the table maximum also counts as max.
	/// </summary>
	public bool IsAccountMaxLevel()
	{
		return GetAccountLevel() >= GameDB.instance.GetAccountMaxLevel();
	}

	public bool IsUseExpBooster()
	{
		// DateTime comparison looks only at ticks and ignores Kind, so the expire date is compared
		// as a UTC+9 wall-clock value.
		DateTime dtCurrentTime = DateTime.UtcNow;
		dtCurrentTime = dtCurrentTime.AddHours(9);   //대한민국 시간
		return Account.EXP_BOOSTER_EXPIRE_DATE > dtCurrentTime;
	}

	public bool IsUseGoldBooster()
	{
		DateTime dtCurrentTime = DateTime.UtcNow;
		dtCurrentTime = dtCurrentTime.AddHours(9);   //대한민국 시간
		return Account.GOLD_BOOSTER_EXPIRE_DATE > dtCurrentTime;
	}

	//인게임 배경 리스트 가저옴
	public GDS_InGame_BG FindInGameBG(int id)
	{
		// Returns the first entry from get_ingame_bg_list whose ID matches; it is null when
		// Account, the list or a match is missing.
		if(Account != null)
		{
			List<GDS_InGame_BG> InGameBGList = new List<GDS_InGame_BG>();
			InGameBGList = Account.get_ingame_bg_list();
			if(InGameBGList != null)
			{
				foreach(var InGameBG in InGameBGList)
				{
					if(InGameBG.ID == id)
					{
						return InGameBG;
					}
				}
			}
		}

		return null;
	}

	//인게임 배경 리스트 중 사용중인 것 리턴. 없다면 Null 리턴
	public GDS_InGame_BG GetUseInGameBG()
	{
		// The first background for which usable_ingaem_bg returns true wins, so list order decides
		// when more than one is usable.
		if(Account != null)
		{
			List<GDS_InGame_BG> InGameBGList = new List<GDS_InGame_BG>();
			InGameBGList = Account.get_ingame_bg_list();
			if(InGameBGList != null)
			{
				foreach(var InGameBG in InGameBGList)
				{
					if(Account.usable_ingaem_bg(InGameBG.ID))
					{
						return InGameBG;
					}
				}
			}
		}

		return null;
	}

	//소유중인 인게임 배경 리스트 얻어옴.
	public List<GDS_InGame_BG> GetOwnedInGameBGList()
	{
		if(Account != null)
		{
			// Returns whatever get_ingame_bg_list gives, with no copy made here.
			return Account.get_ingame_bg_list();
		}
        return null;
    }


    /// <summary>
    /// Sorts the caller's list in place using InGameBGSort.
    /// </summary>
    public void SortInGameBGList(ref List<GDS_InGame_BG> List)
	{
		List.Sort(new InGameBGSort());
	}

	/// <summary>
	/// Plays the gold animation at vPos before storing the reply's account, sets the money
	/// animation timing and then reloads controller data and rechecks missions.
	/// </summary>
	public void GetGoldByAds(ResponseMsg.bonus_box_open _response, Vector3 vPos)
	{
		// The animation is started before SetAccount, so it runs independently of the stored gold
		// value.
		AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(60001, 100, vPos);		//홍보 금화 획득 애니
		SetAccount(_response.account_info);

		UI_Window_Main_Controller pMainControllerUI = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_CONTROLLER) as UI_Window_Main_Controller;
		pMainControllerUI.SetMoneyAniTime(1.0f, 1.0f);
		AbstractGlobalInstance<LobbyManager>.Get().ReceiveControllerServerData();
		Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
	}

	#region 캐릭터 데이터
	void SetData_Character(ResponseMsg.account_login response)
	{
		SetOwnedCharacterList(response.character_list);
	}

	void SetData_Character(ResponseMsg.account_login_dev response)
	{
		SetOwnedCharacterList(response.character_list);
	}
	
	void SetData_Character(ResponseMsg.account_relogin response)
	{
		SetOwnedCharacterList(response.character_list);
	}

	public void SetAllCharacterList()
	{
		singleton<GameDB>.instance.GetAllCharacter(ref AllCharacterList);
	}

	public List<GDS_Character> GetAllCharacterList()
	{
		return AllCharacterList;
	}

	/// <summary>
	/// Replaces the owned list's contents in place, so references already handed out by
	/// GetOwnedCharacterList see the new data; InitClient_Character then runs on the new list.
	/// </summary>
	public void SetOwnedCharacterList(List<CHARACTER> list)
	{
		// A null list would make AddRange throw after Clear has already emptied the owned list.
		OwnedCharacterList.Clear();
		OwnedCharacterList.AddRange(list);
		
		InitClient_Character();
	}

	public List<CHARACTER> GetOwnedCharacterList()
	{
		return OwnedCharacterList;
	}

	/// <summary>
	/// Copies AllCharacterList, which SetAllCharacterList fills, and removes every entry whose ID
	/// matches an owned CHARACTER_ID, then sorts the rest with NotOwnedCharacerSort.
	/// </summary>
	public List<GDS_Character> GetNotOwnedCharacterList()
	{
		List<GDS_Character> NotOwnedCharacterList = new List<GDS_Character>(AllCharacterList);

		// Walking backwards lets RemoveAt run without skipping entries: with [A, B, C] and B
		// owned, index 1 is removed and index 0 is still visited next.
		for (int i = NotOwnedCharacterList.Count - 1; i >= 0; --i)
		{
			for(int j = 0; j < OwnedCharacterList.Count; ++j)
			{
				if (NotOwnedCharacterList[i].ID == OwnedCharacterList[j].CHARACTER_ID)
				{
					NotOwnedCharacterList.RemoveAt(i);
					break;
				}
			}
		}

		NotOwnedCharacterList.Sort(new NotOwnedCharacerSort());
		return NotOwnedCharacterList;
	}

	/// <summary>
	/// Returns the first owned character whose ISUSE_CHARACTER equals CharacterUse.USE, or null
	/// when none is in use.
	/// </summary>
	public CHARACTER GetInUseCharacter()
	{
		int count = OwnedCharacterList.Count;

		for (int i = 0; i < count; i++)
		{
			if (OwnedCharacterList[i].ISUSE_CHARACTER == (int)CharacterUse.USE)
			{
				return OwnedCharacterList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Linear search by CHARACTER_UID; it behaves the same as FindCharacterFromCharacterUID.
	/// </summary>
	public CHARACTER GetToUseCharacter(long characterUID)
	{
		int count = OwnedCharacterList.Count;

		for (int i = 0; i < count; i++)
		{
			if (OwnedCharacterList[i].CHARACTER_UID == characterUID)
			{
				return OwnedCharacterList[i];
			}
		}
		return null;
	}

	public CHARACTER FindCharacterFromCharacterID(long characterID)
	{
		int count = OwnedCharacterList.Count;

		for (int i = 0; i < count; i++)
		{
			if (OwnedCharacterList[i].CHARACTER_ID == characterID)
			{
				return OwnedCharacterList[i];
			}
		}
		return null;
	}

	public CHARACTER FindCharacterFromCharacterUID(long caracterUID)
	{
		int count = OwnedCharacterList.Count;

		for (int i = 0; i < count; i++)
		{
			if (OwnedCharacterList[i].CHARACTER_UID == caracterUID)
			{
				return OwnedCharacterList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// True when an owned character has this CHARACTER_ID.
	/// </summary>
	public bool HasOwnedCharacter(long characterID)
	{
		return !(null == FindCharacterFromCharacterID(characterID));
	}

	/// <summary>
	/// Ignores null input and non-positive ids; replaces an entry with the same CHARACTER_ID, or
	/// appends one when no entry matches.
	/// </summary>
	public void AddCharacter(CHARACTER character)
	{
		if (null == character || character.CHARACTER_ID <= 0)
		{
			return;
		}

		int count = OwnedCharacterList.Count;

		for (int i = 0; i < count; i++)
		{
			if (OwnedCharacterList[i].CHARACTER_ID == character.CHARACTER_ID)
			{
				OwnedCharacterList[i] = character;
				return;
			}
		}

		OwnedCharacterList.Add(character);
	}

	/// <summary>
	/// Unlike AddCharacter, this only replaces an existing entry; a character not already owned is
	/// not added.
	/// </summary>
	public void RenewalCharacter(CHARACTER Character)
	{
		if (null == Character || Character.CHARACTER_ID <= 0)
		{
			return;
		}

		int count = OwnedCharacterList.Count;

		for (int i = 0; i < count; i++)
		{
			if (OwnedCharacterList[i].CHARACTER_ID == Character.CHARACTER_ID)
			{
				OwnedCharacterList[i] = Character;
				return;
			}
		}
	}

	/// <summary>
	/// Merges by CHARACTER_ID: each incoming character overwrites the owned entry with its id or is
	/// appended. With owned [1, 2] and incoming [2, 5], entry 2 is replaced and 5 is added.
	/// </summary>
	public void RenewalCharacterList(List<CHARACTER> CharacterList)
	{
		// Returns early on an empty list.
		if(CharacterList.Count<=0)
		{
			return;
		}

		bool IsFindID = false;
		for (int i=0;i< CharacterList.Count;i++)
		{
			IsFindID = false;

			for (int j = 0; j < OwnedCharacterList.Count; j++)
			{
				if (CharacterList[i].CHARACTER_ID == OwnedCharacterList[j].CHARACTER_ID)
				{
					IsFindID = true;
					OwnedCharacterList[j] = CharacterList[i];
					break;
				}
			}

			if(!IsFindID)
			{
				OwnedCharacterList.Add(CharacterList[i]);
			}
		}
	}

	/// <summary>
	/// UIDs of 0 or below return false without searching the owned list.
	/// </summary>
	public bool IsOwnedCharacter(long CharacterUID)
	{
		if (CharacterUID > 0)
		{
			CHARACTER character = FindCharacterFromCharacterUID(CharacterUID);
			return !(null == character);
		}
		return false;
	}

	public bool IsOwnedCharacterFromCharID(int CharacterID)
	{
		if (CharacterID > 0)
		{
			CHARACTER character = FindCharacterFromCharacterID(CharacterID);
			return !(null == character);
		}
		return false;
	}

	public bool IsUsingCharacter(long CharacterUID)
	{
		if (IsOwnedCharacter(CharacterUID))
		{
			CHARACTER character = FindCharacterFromCharacterUID(CharacterUID);
			if (null != character)
			{
				return CharacterUse.USE == (CharacterUse)character.ISUSE_CHARACTER;
			}
		}
		return false;
	}

	public bool IsUsingCharacterFromCharID(int CharacterID)
	{
		if (IsOwnedCharacterFromCharID(CharacterID))
		{
			CHARACTER character = FindCharacterFromCharacterID(CharacterID);
			if (null != character)
			{
				return CharacterUse.USE == (CharacterUse)character.ISUSE_CHARACTER;
			}
		}
		return false;
	}

	public bool IsBonusAbilityCharacter(long CharacterUID)
	{
		if (IsOwnedCharacter(CharacterUID))
		{
			CHARACTER character = FindCharacterFromCharacterUID(CharacterUID);
			if (null != character)
			{
				GDS_Character gdsCharacter = GameDB.instance.FindCharacter(character.CHARACTER_ID);
				if(null != gdsCharacter)
				{
					return GDE_AbilityType.GDE_ABT_None != gdsCharacter.BonusAbility;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// True only when the character is owned and the account can pay the voice price: Dia prices
	/// are checked against GetAccountCashSum and Gold prices against GetAccountGold. Any other
	/// price type returns false.
	/// </summary>
	public bool IsPurchaseVoiceFromCharID(int CharacterID)
	{
		if (IsOwnedCharacterFromCharID(CharacterID))
		{
			GDS_Character character = GameDB.instance.FindCharacter(CharacterID);
			if(null != character)
			{
				// With a VoicePrice of 500 Dia and a cash sum of 500 the result is true, because
				// the comparison is >=.
				if(GDE_PriceType.GDE_PT_Dia == character.VoicePriceType)
				{
					return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum() >= character.VoicePrice;
				}
				else if(GDE_PriceType.GDE_PT_Gold == character.VoicePriceType)
				{
					return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= character.VoicePrice;
				}
			}	
		}
		return false;
	}

	public bool IsPurchasedVoiceFromCharID(int CharacterID)
	{
		if (IsOwnedCharacterFromCharID(CharacterID))
		{
			CHARACTER character = FindCharacterFromCharacterID(CharacterID);
			if (null != character)
			{
				return CharacterPurchaseVoice.PURCHASED == (CharacterPurchaseVoice)character.BUYING_VOICE;
			}
		}
		return false;
	}

	/// <summary>
	/// For an owned UID, the table row is found through the owned character's CHARACTER_ID and the
	/// CharacterID argument is ignored. Otherwise the CharacterID argument is used directly.
	/// </summary>
	public GDS_Character GetDBCharacter(long CharacterUID, int CharacterID)
	{
		// If the UID is owned but the lookup somehow returns null, the method falls through to
		// null instead of trying CharacterID.
		if (IsOwnedCharacter(CharacterUID))
		{
			CHARACTER character = FindCharacterFromCharacterUID(CharacterUID);
			if (null != character)
			{
				return GameDB.instance.FindCharacter(character.CHARACTER_ID);
			}
		}
		else
		{
			return GameDB.instance.FindCharacter(CharacterID);
		}

		return null;
	}
	#endregion
}

/// <summary>CHARACTER.ISUSE_CHARACTER: 1 for the character in use.</summary>
public enum CharacterUse { USE = 1 }

/// <summary>CHARACTER.BUYING_VOICE: 1 once the voice is bought.</summary>
public enum CharacterPurchaseVoice { PURCHASED = 1 }

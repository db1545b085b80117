/*
 * Runs the lobby store's purchase flow, tracks tutorial progress, and supplies the comparers used
 * to order lobby lists. Each purchase request method drops the call if HttpProtocolManager already
 * has a request in flight. Otherwise it builds a request and registers a callback, which casts the
 * response and passes it to a DoBuy_* handler. When a purchase cannot be afforded,
 * CreateMessageBox opens a shortage popup. The gold popup stores the shortfall in _notEnouchGold
 * and the window to refresh in _renewalWindowID, and OnMsgEvent_NotEnoughGold and
 * OnSuccess_ExchangeGold read those fields later. Tutorial state is kept in the CompleteTutorial
 * and GetTutorialReward maps and in PlayerPrefs flags.
 */
using System;
using System.Collections.Generic;
using Network.Web.Client;
using protocol;
using System.Collections;
using RenneRa.Window;
using Singleton.Data;
using RenneRa.Data;
using common;
using common.user;
using DG.Tweening;
using Singleton.Component;
using common.dto.web;
using UnityEngine;
using Network.Web.Client.Data;
using common.logic.game;

public partial class ClientLobbyStatus
{
	#region EventShop

	/// <summary>
	/// 구매 성공 : 골드
	/// </summary>
	public void DoBuy_Currency_Gold(common.net.msg.web.response.buy_gold _response)
	{
		//연출표시
		AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(_response.account_buy_product_info.PRODUCT_ID, 100000, Vector3.zero);

		// The account and purchase record are replaced before the money animation, the store
		// refresh and the mission check below run.
		SetAccount(_response.account_info);
		SetAccountBuyProduct(_response.account_buy_product_info);

		// The as cast gives null when the window returned for MAIN_WINDOW_CONTROLLER is not a
		// UI_Window_Main_Controller.
		UI_Window_Main_Controller _main = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_CONTROLLER) as UI_Window_Main_Controller;
		_main.SetMoneyAniTime(1.0f, 1.0f);
		UpdateStoreUI();

		//미션체크 (골드 가져오기 제외)
		SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
		AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_NORMAL, true);


		PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GOLDS_GAIN);
	}

	/// <summary>
	/// 재화 구매 : gold
	/// </summary>
	public void TryBuy_NotEnouchGold(long _price, PopUpID _pop_up_id, RenneRa.Window.WindowID _window_id = RenneRa.Window.WindowID.NONE)
	{
		// Does nothing when the account already holds at least _price gold.
		long hasGold = GetAccountGold();
		if (hasGold < _price)
		{
			// Both fields outlive this call: the popup's accept button reads _notEnouchGold, and
			// OnSuccess_ExchangeGold passes _renewalWindowID to ReceiveUIServerData. Example:
			// price 1500 with 1000 gold stores a shortfall of 500.
			_renewalWindowID = _window_id;
			_notEnouchGold = _price - hasGold;
			// The last argument is the dia cost of the shortfall, as computed by
			// GetGoldExchangeDia.
			AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(_pop_up_id, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_PURCHASE_COST,
				(btn_id) => { this.OnMsgEvent_NotEnoughGold(btn_id); }, 0, 3, 0, GetGoldExchangeDia(_notEnouchGold));
		}
	}
	
	/// <summary>
	/// dia 재화 부족
	/// </summary>
	public void TryBuy_NotEnouchDia(PopUpID _pop_up_id)
	{
		AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(_pop_up_id, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_PURCHASE,
				(btn_id) => { this.OnMsgEvent_NotEnoughDia(btn_id); });
	}

	/// <summary>
	/// 골드 재화 교환 시도
	/// </summary>
	public void TryBuy_ExchangeGold(long _not_enough_gold)
	{
		// The gold requested is never below the "DiaExchangeGold" constant. Example: with a
		// constant of 100 and a shortfall of 40, needGold is 100. With a shortfall of 250, if
		// GetGoldExchangeDia returns 3, needGold is 100 * 3 = 300.
		int diaConst = common.util.singleton<common.GameDB>.instance.FindConstance("DiaExchangeGold");
		int costDia = GetGoldExchangeDia(_not_enough_gold);
		int needGold = _not_enough_gold < diaConst ? diaConst : diaConst * costDia;
		// The exchange is sent only when the dia total (GetAccountCashSum) covers costDia.
		// Otherwise the dia shortage popup opens instead.
		if (CheckStore_Currency(GDE_PriceType.GDE_PT_Dia, costDia) == true)
		{
			OnRequest_ExchangeGold(needGold);
		}
		else
		{
			this.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_DICE);
		}
	}

	/// <summary>
	/// 재화 교환
	/// </summary>
	private void DoBuy_ExchangeGold(common.dto.web.ACCOUNT _account)
	{
		// Updates only the account and the asset display; refreshing the window that started the
		// exchange is left to OnSuccess_ExchangeGold.
		SetAccount(_account);
		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();
	}

	/// <summary>
	/// 구매 : 라인 인앱 팝업
	/// </summary>
	public void DoPurchase(string _biling_code)
	{
		// A null or empty billing code returns without any effect.
		if( String.IsNullOrEmpty(_biling_code) )
		{
			return;
		}

		// This path plays only the effect, the popup close and the sound. No account data is set
		// here.
		GDS_ClientDefine.GDS_Shop shop_product = GetProduct_ID(_biling_code);
		if (shop_product != null)
		{
			//다이아 파티클 듯뿌ㅋㅋ
			AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_NORMAL, true);
			AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(shop_product.ID, 100000, Vector3.zero);

			PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_DIAS_GAIN);
		}
	}

	/// <summary>
	/// 스타카드 구입을 요청한다.
	/// </summary>
	private void OnRequest_ShopBuyStarCard(int _star_card_id, int _count)
	{
		// A call made while another request is pending is dropped, not queued. Repeated taps
		// therefore send a single purchase.
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}

		// An unknown star card id sends nothing.
		GDS_ClientDefine.GDS_Shop _shop_data = GetProduct_RandomStarcardByID(_star_card_id);
		if (_shop_data != null)
		{
			common.net.msg.web.request.buy_random_starcard _request = new common.net.msg.web.request.buy_random_starcard();
			_request.product_id = _shop_data.ID;
			_request.buy_count = _count;
			if (_request != null)
			{
				HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopBuyStarCard);
			}
		}
	}

	/// <summary>
	/// 스타카드 구매 응답
	/// </summary>
	void OnSuccess_ShopBuyStarCard(common.net.msg.web.response.header response)
	{
		// The response goes to DoBuy_StarCard without a result_code check.
		common.net.msg.web.response.buy_random_starcard _response = response as common.net.msg.web.response.buy_random_starcard;
		DoBuy_StarCard(_response);
	}

	/// <summary>
	/// 링크로테이션 팩 구입을 요청한다.
	/// </summary>
	private void OnRequest_ShopBuyRotationPack(int _product_id)
	{
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}

		// Unlike the star card path, no shop lookup is made; the product id is sent as given.
		common.net.msg.web.request.buy_rotation_pack _request = new common.net.msg.web.request.buy_rotation_pack();
		if (_request != null)
		{
			_request.product_id = _product_id;
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopBuyRotationPack);
		}
	}

	/// <summary>
	/// 링크 로테이션 팩 구매 응답
	/// </summary>
	void OnSuccess_ShopBuyRotationPack(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.buy_rotation_pack _response = response as common.net.msg.web.response.buy_rotation_pack;
		DoBuy_RotationPack(_response);
	}

	//상점 상품 목록 업데이트(재화구매가격,상품정보)
	public void OnRequest_ShopProductList(bool _is_entry_lobby = true)
	{
		// This request has no IsWaitingResponse guard. With the default argument, the callback
		// also enters the lobby once the list arrives.
		common.net.msg.web.request.shop_get_list _request = new common.net.msg.web.request.shop_get_list();
		if (_request != null)
		{
			if (true == _is_entry_lobby)
				HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopProductList_EntryLobby);
			else
				HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopProductList);
		}
	}
	//응답처리
	void OnSuccess_ShopProductList(common.net.msg.web.response.header response)
	{
		// On failure, the star card buy popup is closed and _buyStarCardID is reset to 0.
		if (response.result_code == common.net.msg.web.result.success)
		{
			common.net.msg.web.response.shop_get_list _response = response as common.net.msg.web.response.shop_get_list;
			DoShop_ProductList(_response);
		}
		else
		{
			AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_STAR_CARD, true);
			_buyStarCardID = 0;
		}
	}
	public void OnSuccess_ShopProductList_EntryLobby(common.net.msg.web.response.header response)
	{
		// EntryToTheLobby is reached only on success; a failed response leaves the lobby entry
		// pending here.
		if (response.result_code == common.net.msg.web.result.success)
		{
			common.net.msg.web.response.shop_get_list _response = response as common.net.msg.web.response.shop_get_list;
			DoShop_ProductList(_response);

			AbstractGlobalInstance<LobbyManager>.Get().EntryToTheLobby();	
		}
	}

	/// <summary>
	/// 카드팩 구입을 요청한다.
	/// </summary>
	private void OnRequest_ShopBuyCardPack(int _shop_id)
	{
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}
		// Same guard-then-send pattern as the other purchase requests, with the shop id sent as
		// product_id.
		common.net.msg.web.request.buy_gacha _request = new common.net.msg.web.request.buy_gacha();
		_request.product_id = _shop_id;

		if (_request != null)
		{
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopBuyCardPack);
		}
	}

	/// <summary>
	/// 카드팩 구매 응답
	/// </summary>
	void OnSuccess_ShopBuyCardPack(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.buy_gacha _response = response as common.net.msg.web.response.buy_gacha;
		DoBuy_CardPack(_response);
	}
	/// <summary>
	/// 시작 조각(보옥)을 구입을 요청한다.
	/// </summary>
	private void OnRequest_ShopBuyPackage(int _shop_id)
	{
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}

		// Same pattern for buy_package; the response goes to DoBuy_Package.
		common.net.msg.web.request.buy_package _request = new common.net.msg.web.request.buy_package();
		_request.product_id = _shop_id;

		if (_request != null)
		{
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopBuyPackage);
		}
	}
	/// <summary>
	/// 시작 조각(보옥) 구매 응답
	/// </summary>
	void OnSuccess_ShopBuyPackage(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.buy_package _response = response as common.net.msg.web.response.buy_package;
		DoBuy_Package(_response);
	}

	/// <summary>
	/// 재화 구입을 요청한다. : 다이아
	/// </summary>
	private void OnRequest_ShopBuyCurrency_Dia(int _shop_id)
	{
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}

		// Same pattern for buy_dia; the response goes to DoBuy_Currency_Dia.
		common.net.msg.web.request.buy_dia _request = new common.net.msg.web.request.buy_dia();
		_request.product_id = _shop_id;

		if (_request != null)
		{
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopBuyCurrency_Dia);
		}
	}

	/// <summary>
	/// 재화 구매 응답(다이아)
	/// </summary>
	void OnSuccess_ShopBuyCurrency_Dia(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.buy_dia _response = response as common.net.msg.web.response.buy_dia;
		DoBuy_Currency_Dia(_response);
	}

	/// <summary>
	/// 재화 구입을 요청한다. : 골드
	/// </summary>
	private void OnRequest_ShopBuyCurrency_Gold(int _shop_id)
	{
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}

		// Same pattern for buy_gold; the response goes to DoBuy_Currency_Gold.
		common.net.msg.web.request.buy_gold _request = new common.net.msg.web.request.buy_gold();
		_request.product_id = _shop_id;

		if (_request != null)
		{
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ShopBuyCurrency_Gold);
		}
	}

	/// <summary>
	/// 재화 구매 응답(골드)
	/// </summary>
	void OnSuccess_ShopBuyCurrency_Gold(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.buy_gold _response = response as common.net.msg.web.response.buy_gold;
		DoBuy_Currency_Gold(_response);
	}

	/// <summary>
	/// 골드(코인) 교환 서버로 요청한다.
	/// </summary>
	private void OnRequest_ExchangeGold(long _gold)
	{
		if ( HttpProtocolManager.GetInstance().IsWaitingResponse == true)
		{
			return;
		}

		common.net.msg.web.request.exchange_wallet _request = new common.net.msg.web.request.exchange_wallet();
		// delta_gold carries the needGold value that TryBuy_ExchangeGold computed.
		_request.delta_gold = _gold;

		if (_request != null)
		{
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_ExchangeGold);
		}
	}

	/// <summary>
	/// 응답 : 골드
	/// </summary>
	void OnSuccess_ExchangeGold(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.exchange_wallet _response = response as common.net.msg.web.response.exchange_wallet;
		// The account is applied first. The window id stored by TryBuy_NotEnouchGold is then
		// refreshed, which is NONE when the caller gave none.
		DoBuy_ExchangeGold(_response.account_info);
		AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(_renewalWindowID);
	}

	/// <summary>
	/// 구매  : 스타 카드ID
	/// </summary>
	public bool CheckStore_Currency_StartCardID(int _star_card_id, int _count = 1)
	{
		// The price comes from GetBuyShopPrice with the count, so buying several cards is checked
		// against the total price. An unknown id yields false.
		GDS_ClientDefine.GDS_Shop _shop_data = GetProduct_RandomStarcardByID(_star_card_id);
		if (_shop_data != null)
		{
			return CheckStore_Currency(_shop_data.PriceType, GetBuyShopPrice(_shop_data, _count) );
		}
		return false;
	}
	/// <summary>
	/// 구매 : 상점ID
	/// </summary>
	public bool CheckStore_Currency_ShopID(int _shop_id)
	{
		GDS_ClientDefine.GDS_Shop _shop_data = GetProduct_ID(_shop_id);
		if (_shop_data != null)
		{
			// Checks the catalogue Price as is, with no count.
			return CheckStore_Currency(_shop_data.PriceType, _shop_data.Price);
		}
		return false;
	}

	/// <summary>
	/// 구매가능 체크 : 재화와 재화량
	/// </summary>
	public bool CheckStore_Currency(GDE_PriceType _type, long _price)
	{
		// The price is affordable when it is less than or equal to the balance: a 500 price with
		// 500 gold passes. Price types without a case here, such as RealCash, return false.
		switch (_type)
		{
			case GDE_PriceType.GDE_PT_Gold:
				{
					return _price <= GetAccountGold();
				}
			case GDE_PriceType.GDE_PT_Dia:
				{
					return _price <= GetAccountCashSum();
				}
			case GDE_PriceType.GDE_PT_Poly:
				{
					return _price <= GetAccountPoly();
				}
		}
		return false;
	}

	/// <summary>
	/// Only gold and dia map to a subcategory; Poly and every other type give GDE_SCT_None.
	/// </summary>
	GDE_ShopSubCategoryType ConvertPriceTypeToSubCategory(GDE_PriceType _price_type)
	{
		switch (_price_type)
		{
		case GDE_PriceType.GDE_PT_Gold:
			{
				return GDE_ShopSubCategoryType.GDE_SCT_Gold;
			}
		case GDE_PriceType.GDE_PT_Dia:
			{
				return GDE_ShopSubCategoryType.GDE_SCT_Dia;
			}
		}
		return GDE_ShopSubCategoryType.GDE_SCT_None;
	}

	/// <summary>
	/// 구매했는지 체크
	/// </summary>
	public bool IsBuyStarCard(int _start_card_id)
	{
		// True when the purchase count for this card is above zero.
		return 0 < GetBuyStarCardCount(_start_card_id);
	}

	/// <summary>
	/// 링크 로테이션 팩 구매했는지 체크
	/// </summary>
	public bool IsBuyRotationPack(int _product_id)
	{
		return 0 < GetBuyProductCount(_product_id);
	}

	/// <summary>
	/// 실결제 구입아이템인지 여부..
	/// </summary>
	public bool IsStore_RealCash(int _shop_id)
	{
		GDS_ClientDefine.GDS_Shop _shop_data = GetProduct_ID(_shop_id);
		if (_shop_data != null)
		{
			// True only for products priced in real cash; unknown ids give false.
			return _shop_data.PriceType == GDE_PriceType.GDE_PT_RealCash;
		}
		return false;
	}

	/// <summary>
	/// 상점 구매창이 열린 상태인지 체크
	/// </summary>
	public bool IsOpenBuyWindow()
	{
		// True if any one of the four store buy popups is shown.
		return AbstractGlobalInstance<WindowOutGameManager>.Get().IsShownWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK) ||
			AbstractGlobalInstance<WindowOutGameManager>.Get().IsShownWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_STAR_CARD) ||
			AbstractGlobalInstance<WindowOutGameManager>.Get().IsShownWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_NORMAL) ||
			AbstractGlobalInstance<WindowOutGameManager>.Get().IsShownWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_ROTATION_PACK);
	}

	/// <summary>
	/// 받을 카드가 더이상 없을경우 메시지 박스 띄워준다.
	/// </summary>
	public void ShowMsgBox_RandomCardSoldOut(int _starCard_id)
	{
		// The purchase limit is inserted into the localized sold-out text.
		int buyLimitCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBuyStarCardLimitCount(_starCard_id);
		string strMsg = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_CATEGORY_RANDOMCARD_SOLOUT", new string[] { buyLimitCount.ToString() });

		AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { "LOBBY_SHOP_BUY_STARCARD", strMsg });
	}

	public void ShowMsgBox_RotationPackSoldOut()
	{
		AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_SHOP_ROTATIONPACK", "LOBBY_SHOP_LIMITIED_DAY_DESC" });
	}

	/// <summary>
	/// 통화부족 메시지 창을 여기서 만들어 줍시다.
	/// </summary>
	private void NotifyMsgBox_Currency_StartCardID(int _card_id, int _count)
	{
		// Star card products pass the count so the price check covers all units. The shop id path
		// uses the default count of 0.
		CreateMessageBox(GetProduct_RandomStarcardByID(_card_id), _count);
	}
	private void NotifyMsgBox_Currency_ShopID(int _shop_id)
	{
		CreateMessageBox(GetProduct_ID(_shop_id));
	}

	private void CreateMessageBox(GDS_ClientDefine.GDS_Shop _shop_data, int _count = 0)
	{
		if (_shop_data != null)
		{
			// The price type is stored even when no case below handles it, in which case no popup
			// is shown.
			_notEnoughPriceType = _shop_data.PriceType;

			switch (_notEnoughPriceType)
			{
			case GDE_PriceType.GDE_PT_Gold:
				{
					// TryBuy_NotEnouchGold compares the price with the balance again and opens a
					// popup only if gold is still short.
					this.TryBuy_NotEnouchGold(GetBuyShopPrice(_shop_data, _count), PopUpID.NOT_ENOUGH_GOLD_PURCHASE_DICE);
				}
				break;
			case GDE_PriceType.GDE_PT_Dia:
				{
					this.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_DICE);
				}
				break;
			case GDE_PriceType.GDE_PT_Poly:
				{
					// Poly has no exchange route; the popup is a single-button notice.
					AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.NOT_ENOUCH_POLY_PURCHASE, LobbyUI.ButtonState.ONE_BTN_CONFIRM);
				}
				break;
			}
		}
	}

	/// <summary>
	/// 골드 부족에 관한 메시지 이벤트
	/// </summary>
	void OnMsgEvent_NotEnoughGold(ButtonID BtnID)
	{
		// Only the accept button starts the exchange, using the shortfall stored when the popup
		// was opened.
		if (BtnID == ButtonID.BUTTON_ACCEPT)
		{
			this.TryBuy_ExchangeGold(_notEnouchGold);
		}
	}

	/// <summary>
	/// 다이아 부족에 관한 메시지 이벤트
	/// </summary>
	void OnMsgEvent_NotEnoughDia(ButtonID BtnID)
	{
		if (BtnID == ButtonID.BUTTON_ACCEPT)
		{
			// Closes all windows first, then pages to the store and selects the dia subcategory.
			SingletonComponent<WindowEscapeMgr>.Instance.HideAllWindow();
			AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetDirectPagingScrollView(WindowID.SWIPE_WINDOW_STORE);
			SetSelectSubCategory(GDE_ShopSubCategoryType.GDE_SCT_Dia);
		}
	}

	/// <summary>
	/// 구매가능 여부 
	/// </summary>
	public bool IsBuyableProduct(int ProductID)
	{
		// An unknown product id logs an error and returns false.
		GDS_ClientDefine.GDS_Shop ShopData = common.util.singleton<common.GameDB>.instance.FindShop(ProductID);
		if (ShopData != null)
		{
			// These two listed ids are buyable whatever their purchase count.
			if (ShopData.ID == 51002 || ShopData.ID == 52001)
			{
				return true;
			}

			// Other products are buyable only while their purchase count is zero or less.
			return (0 < FindBuyProduct_Count(ShopData.ID)) == false;
		}
		else
		{
			common.log.error("IsPurchasedProduct() : Invalid ProductID");
		}

		return false;
	}

	/// <summary>
	/// 리스트 상품 중에 하나라도 구매가능하다면 true 모두 구매완료 상태라면 false
	/// </summary>
	public bool IsBuyableProductList()
	{
		// Returns true at the first product with no recorded purchase. An empty list returns
		// false.
		int Count = EventProductList.Count;
		for (int i = 0; i < Count; ++i)
		{
			if (FindBuyProduct_Count(EventProductList[i].ID) <= 0)
			{
				return true;
			}
		}
		return false;
	}
	#endregion


	#region Tutorial-튜토리얼

	/// <summary>
	/// Each pair overwrites the entry for its key, and keys not in Marks keep their old value. If
	/// Marks holds a key twice, the last pair wins.
	/// </summary>
	public void SetData_TutorialComplete(List<KeyValuePair<int, bool>> Marks)
	{
		for (int i = 0; i < Marks.Count; i++)
			CompleteTutorial[Marks[i].Key] = Marks[i].Value;
	}
	public void SetData_TutorialReward(List<KeyValuePair<int, bool>> Marks)
	{
		for (int i = 0; i < Marks.Count; i++)
			GetTutorialReward[Marks[i].Key] = Marks[i].Value;
	}
	public bool isShowTutorialRewardPopup {
		get {
			// The reward popup applies while entry 3 of GetTutorialReward is false.
			return GetTutorialReward[3] == false;
		}
	}

	public bool IsTutorialComplete()
	{
		// Only keys 1 through Count are checked, and missing keys are skipped. Example: keys {1,
		// 2, 5} give Count 3, so 1, 2 and 3 are checked, 3 is skipped as missing, and 5 is never
		// read. Both maps empty gives true.
		for (int i = 1; i <= CompleteTutorial.Count; ++i)
			if (CompleteTutorial.ContainsKey(i) && CompleteTutorial[i] == false)
				return false;

		for (int i = 1; i <= GetTutorialReward.Count; ++i)
			if (GetTutorialReward.ContainsKey(i) && GetTutorialReward[i] == false)
				return false;

		return true;
	}

	public bool IsTutorialChapterComplete(int chapter)
	{
		// Reads the map directly, with no ContainsKey check.
		return CompleteTutorial[chapter];
	}

	public bool IsTutorialChapterGetReward(int chapter) 
	{
		return GetTutorialReward[chapter];
	}

	public void SaveTutorial()
	{
		// The flag is written as 1, and Save flushes it to storage at once.
		PlayerPrefs.SetInt(TUTORIAL_KEY, 1);
		PlayerPrefs.Save();
	}
	public void ClearPlayerPrefs_Tutorial()
	{
		PlayerPrefs.DeleteKey(TUTORIAL_KEY);
	}

	public void SaveLobbyTutorial(int _win_id)
	{
		// The key is LOBBY_TUTORIAL_KEY joined with the window id; for example, id 7 appends "7".
		// PlayerPrefs.Save is not called here.
		PlayerPrefs.SetInt(LOBBY_TUTORIAL_KEY + _win_id, 1);
		 
	}
	public void ClearPlayerPrefs_LobbyTutorialList()
	{
		if (_lobbyTutorialList != null && 0 < _lobbyTutorialList.Length)
		{
			int Count = _lobbyTutorialList.Length;
			for (int i = 0; i < Count; i++)
			{
				// Each entry is cast to int so the key matches the one SaveLobbyTutorial and
				// IsLobbyTutorial build.
				PlayerPrefs.DeleteKey(LOBBY_TUTORIAL_KEY + (int)_lobbyTutorialList[i]);
			}
		}
	}

	public bool IsLobbyTutorial(int _win_id)
	{
		// GetInt returns 0 for a missing key, so a window whose tutorial was never saved returns
		// false.
		return 0 < PlayerPrefs.GetInt(LOBBY_TUTORIAL_KEY + _win_id);
	}

	#endregion

	#region sort
	class InGameBGSort: IComparer<GDS_ClientDefine.GDS_InGame_BG>
	{
		public int Compare(GDS_ClientDefine.GDS_InGame_BG _left, GDS_ClientDefine.GDS_InGame_BG _right)
		{
			// Ascending by background ID.
			return _left.ID.CompareTo(_right.ID);
		}
	}

	/// <summary>
	/// Orders higher ISUSE_CHARACTER first, then ascending grade from GetLoadClient_Character, then
	/// ascending CHARACTER_ID. Each comparison looks up both grades through LobbyManager.
	/// </summary>
	class OwnedCharacterSort : IComparer<common.dto.web.CHARACTER>
	{
		public int Compare(common.dto.web.CHARACTER _left, common.dto.web.CHARACTER _right)
		{
			int _grade_1 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetLoadClient_Character(_left.CHARACTER_ID);
			int _grade_2 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetLoadClient_Character(_right.CHARACTER_ID);

			if (_right.ISUSE_CHARACTER.CompareTo(_left.ISUSE_CHARACTER) == 0)
			{
				if (_grade_1.CompareTo(_grade_2) == 0)
				{ 
					return _left.CHARACTER_ID.CompareTo(_right.CHARACTER_ID);
				}
				else
				{
					return _grade_1.CompareTo(_grade_2);
				}
			}
			else
				return _right.ISUSE_CHARACTER.CompareTo(_left.ISUSE_CHARACTER);
		}
	}

	class NotOwnedCharacerSort : IComparer<GDS_ClientDefine.GDS_Character>
	{
		public int Compare(GDS_ClientDefine.GDS_Character _left, GDS_ClientDefine.GDS_Character _right)
		{ 
			// Ascending by catalogue ID.
			return _left.ID.CompareTo(_right.ID);
		}
	}

	class OwnedDeployCharacterSort : IComparer<common.dto.web.CHARACTER>
	{
		int OfficeID = 0;
		public OwnedDeployCharacterSort(int OfficeID) 
		{
			this.OfficeID = OfficeID;
		}

		public int Compare(common.dto.web.CHARACTER _left, common.dto.web.CHARACTER _right)
		{
			// Order: higher ISUSE_CHARACTER first, then office-deployed characters first
			// (right-to-left compare puts true ahead of false), then ascending CHARACTER_ID.
			bool _IsDeployChar1 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOfficeDeployCharID(_left.CHARACTER_UID);
			bool _IsDeployChar2 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOfficeDeployCharID(_right.CHARACTER_UID);

			if (_right.ISUSE_CHARACTER.CompareTo(_left.ISUSE_CHARACTER) == 0)
			{
				if (_IsDeployChar2.CompareTo(_IsDeployChar1) == 0)
				{
					return _left.CHARACTER_ID.CompareTo(_right.CHARACTER_ID);
				}
				else
				{
					return _IsDeployChar2.CompareTo(_IsDeployChar1);
				}
			}
			else
				return _right.ISUSE_CHARACTER.CompareTo(_left.ISUSE_CHARACTER);
		}
	}

	class OwnedDiceSort : IComparer<common.dto.web.DICE>
	{
		public int Compare(common.dto.web.DICE _left, common.dto.web.DICE _right)
		{
			// Order: higher ISUSE_DICE first, then ascending grade, then higher LEV first, then
			// ascending DICE_ID.
			int _grade_1 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetLoadClient_Dice(_left.DICE_ID);
			int _grade_2 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetLoadClient_Dice(_right.DICE_ID);
			if (_right.ISUSE_DICE.CompareTo(_left.ISUSE_DICE) == 0)
			{
					if (_grade_1.CompareTo(_grade_2) == 0)
					{
						if (_right.LEV.CompareTo(_left.LEV) == 0)
						{
							return _left.DICE_ID.CompareTo(_right.DICE_ID);
						}
						else
						{
							return _right.LEV.CompareTo(_left.LEV);
						}
					}
					else
					{
						return _grade_1.CompareTo(_grade_2);
					}
			}
			else
				return _right.ISUSE_DICE.CompareTo(_left.ISUSE_DICE);
		}
	}

	class NotOwnedDiceSort : IComparer<GDS_ClientDefine.GDS_Dice>
	{
		public int Compare(GDS_ClientDefine.GDS_Dice _left, GDS_ClientDefine.GDS_Dice _right)
		{
			// Ascending by catalogue ID.
			return _left.ID.CompareTo(_right.ID);
		}
	}
	#endregion

	#region friend

	public class OnlineFriendData
	{
		public long serialID;
		public common.dto.web.FRIEND friendData;
		public bool isOnline;

		public OnlineFriendData() { }

		public void SetData(common.dto.web.FRIEND _data, bool _is_online)
		{
			friendData = _data;
			isOnline = _is_online;
			// A null friend leaves serialID at 0.
			serialID = (_data != null) ? _data.FRIEND_ACCOUNT_UID : 0;
		}
	}
	/// <summary>
	/// 추천친구
	/// </summary>
	class FriendRecommendSort : IComparer<common.dto.web.FRIEND_RECOMMEND>
	{
		public int Compare(common.dto.web.FRIEND_RECOMMEND _left, common.dto.web.FRIEND_RECOMMEND _right)		
		{
			// Most recent LAST_LOGIN_DATE first; ties fall back to ascending USE_CHARACTER_ID.
			int dayCompare = _right.LAST_LOGIN_DATE.CompareTo(_left.LAST_LOGIN_DATE);
			if (dayCompare == 0)
			{
				return _left.USE_CHARACTER_ID.CompareTo(_right.USE_CHARACTER_ID);
			}
			return dayCompare;
		}
	}
	/// <summary>
	/// 친구 마지막 접속시간
	/// </summary>
	class FriendSort : IComparer<common.dto.web.FRIEND>
	{
		public int Compare(common.dto.web.FRIEND _left, common.dto.web.FRIEND _right)
		{
			// Most recent LAST_LOGIN_DATE first, with no tie-breaker.
			return _right.LAST_LOGIN_DATE.CompareTo(_left.LAST_LOGIN_DATE);
		}
	}

	class FriendOnlineSort : IComparer<OnlineFriendData>
	{
		public int Compare(OnlineFriendData _left, OnlineFriendData _right)
		{
			// Online maps to 1 and offline to 0, and comparing right to left puts online friends
			// first. Ties fall back to higher USER_GRADE_ID first.
			int leftState = (_left.isOnline == true) ? 1: 0;
			int rightState = (_right.isOnline == true) ? 1 : 0;
			int stateCompare = rightState.CompareTo(leftState);
			if (stateCompare == 0)
			{
				return _right.friendData.USER_GRADE_ID.CompareTo(_left.friendData.USER_GRADE_ID);
			}
			return stateCompare;
		}
	}


	#endregion
	#region Item
	class OwnedItemSort : IComparer<common.dto.web.CHARACTER_ITEM>
	{
		SortType _SortType;
		public OwnedItemSort(SortType SortType)
		{
			_SortType = SortType;
		}

		public int Compare(common.dto.web.CHARACTER_ITEM _left, common.dto.web.CHARACTER_ITEM _right)
		{
			// GetOrder sorts by ascending CREATE_DATE, and GradeOrder by descending GRADE; both
			// break ties by descending ITEM_ID. Any other sort type treats every pair as equal.
			switch (_SortType)
			{
				case SortType.GetOrder:
					{
						if (_left.CREATE_DATE.CompareTo(_right.CREATE_DATE) == 0)
						{
							return _right.ITEM_ID.CompareTo(_left.ITEM_ID);	//정렬이 같을경우 아이템의 Index번호로 한번더 정렬시켜준다.
						}
						return _left.CREATE_DATE.CompareTo(_right.CREATE_DATE);
					}
				case SortType.GradeOrder:
					{
						if (_right.GRADE.CompareTo(_left.GRADE) == 0)
						{
							return _right.ITEM_ID.CompareTo(_left.ITEM_ID);	//정렬이 같을경우 아이템의 Index번호로 한번더 정렬시켜준다.
						}
						return _right.GRADE.CompareTo(_left.GRADE);
					}
			}
			return 0;
		}
	}

	#endregion

	#region office

	class OfficeSort : IComparer<GDS_ClientDefine.GDS_Office>
	{
		public int Compare(GDS_ClientDefine.GDS_Office _left, GDS_ClientDefine.GDS_Office _right)
		{
			// Owned offices come first, then ascending ID.
			bool _is_owned_office1 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedOffice(_left.ID);
			bool _is_owned_office2 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedOffice(_right.ID);

			if ( _is_owned_office2.CompareTo(_is_owned_office1) == 0 )
			{
				return _left.ID.CompareTo(_right.ID);
			}
			else
			{
				return _is_owned_office2.CompareTo(_is_owned_office1);
			}
		}
	}


	#endregion

	#region StarCard

	class OwnedStarCardSort : IComparer<common.dto.web.STARCARD>
	{
		SortType _SortType;
		public OwnedStarCardSort(SortType SortType)
		{
			_SortType = SortType;
		}
		public int Compare(common.dto.web.STARCARD _left, common.dto.web.STARCARD _right)
		{
			GDS_ClientDefine.GDS_StarCard _db_star_card1 = common.util.singleton<common.GameDB>.instance.FindStarCard(_left.STARCARD_ID);
			GDS_ClientDefine.GDS_StarCard _db_star_card2 = common.util.singleton<common.GameDB>.instance.FindStarCard(_right.STARCARD_ID);

			// A card missing from GameDB compares equal to everything.
			if(_db_star_card1 == null || _db_star_card2 == null)
			{
				return 0;
			}

			switch (_SortType)
			{
				case SortType.GradeOrder:
					{
						// GradeOrder sorts by descending CardType, then descending GRADE, then
						// descending STACK_COUNT, then ascending STARCARD_ID. AgeOrder uses
						// STARCARD_ID alone.
						if (_db_star_card2.CardType.CompareTo(_db_star_card1.CardType) == 0)
						{
							if (_right.GRADE.CompareTo(_left.GRADE) == 0)
							{
								if (_right.STACK_COUNT.CompareTo(_left.STACK_COUNT) == 0)
								{
									return _left.STARCARD_ID.CompareTo(_right.STARCARD_ID);	//정렬이 같을경우 스타 카드의 Index번호로 한번더 정렬시켜준다.
								}
								return _right.STACK_COUNT.CompareTo(_left.STACK_COUNT);
							}
							return _right.GRADE.CompareTo(_left.GRADE);	//인덱스 내림 정렬
						}
						return _db_star_card2.CardType.CompareTo(_db_star_card1.CardType);
					}
				case SortType.AgeOrder:
					{
						return _left.STARCARD_ID.CompareTo(_right.STARCARD_ID);
					}
			}
			return 0;
		}
	}

	class NotOwnedStarCardSort : IComparer<GDS_ClientDefine.GDS_StarCard>
	{
		public int Compare(GDS_ClientDefine.GDS_StarCard _left, GDS_ClientDefine.GDS_StarCard _right)
		{
			// Descending CardType, then ascending ID.
			if (_right.CardType.CompareTo(_left.CardType) == 0)
			{
				return _left.ID.CompareTo(_right.ID);	//정렬이 같을경우 스타 카드의 Index번호로 한번더 정렬시켜준다.
			}
			return _right.CardType.CompareTo(_left.CardType);	//인덱스 내림 정렬
		}
	}

	#endregion

	#region SetEffect
	class SetEffectSort : IComparer<GDS_ClientDefine.GDS_SetBuff>
	{
		public int Compare(GDS_ClientDefine.GDS_SetBuff _left, GDS_ClientDefine.GDS_SetBuff _right)
		{
			// Selectable set effects come first, then higher SetBuff_Grade, then ascending ID.
			bool _is_selectable1 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsSelectableSetEffect(_left.ID);
			bool _is_selectable2 = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsSelectableSetEffect(_right.ID);

			if (_is_selectable1.CompareTo(_is_selectable2) == 0)
			{
				if (_right.SetBuff_Grade.CompareTo(_left.SetBuff_Grade) == 0)
				{
					return _left.ID.CompareTo(_right.ID);
				}
				return _right.SetBuff_Grade.CompareTo(_left.SetBuff_Grade);
			}
			return _is_selectable2.CompareTo(_is_selectable1);
		}
	}
	#endregion
}

/*
 * Shop slot for a gacha card pack: SetProductGacha stores a product ID and fills the slot from its
 * shop entry with image, title, price and a daily purchase counter. The click handler reads the
 * same ID, blocks the purchase with a message once the daily limit is reached, and otherwise opens
 * the card-pack buy popup with it.
 */
using UnityEngine;
using RenneRa;
using RenneRa.Window;
using common.util;
using common;

public class UIComponent_Product_CardPack : UILinker
{
	#region properties
	/// <summary>
	/// 상점에서 클릭했던 상품정보를 저장
	/// (샀다는 표시가 아님. 상점창에서 바로 구매하지 않음)
	/// 상점창에서 슬롯선택시 클릭했던 상품정보에 대한 정보가 들어가는데, 이 때 ProductID에 입력됨
	/// 다이얼로그에서 구매확인후 구매연출을 진행하는데 이 때 필요한 정보가 상품ID이기에 ProductID에 입력해줌
	/// </summary>
	protected int ProductID = 0;

	/// <summary>
	/// 현재 가차 사용횟수
	/// </summary>
	protected int GachaCount = 0;

	public UIComponent_Product_SaleType saleTypeUI;

	#endregion

	#region public method

	void Awake()
	{
		LinkAllComponent();
	}

	public void SetProductGacha(int productID)
	{
		ProductID = productID;
		SetUpComponent();
		gameObject.SetActive(true);
	}

	#endregion

	#region private method

	private void SetUpComponent()
	{
		// Badge and button state are set before the shop entry is read, so they apply even when no
		// entry is found.
		Helper_Linker.SetActiveLinkedGO(this, "Count_Circle", false);
		Helper_Linker.ToggleLinkedObject(this, "Btn", "GachaPurchase");

		GDS_ClientDefine.GDS_Shop dbShop = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(ProductID);
		if (null != dbShop)
		{
			if (null != saleTypeUI)
			{
				saleTypeUI.Init(dbShop.SaleType);
			}

			// GoodsValue is used as the gacha ID; without a matching gacha the image, title and
			// daily text keep their old values while the price is still set.
			GDS_ClientDefine.GDS_GachaList dbGacha = singleton<GameDB>.instance.FindGachaInfo(dbShop.GoodsValue);
			if (null != dbGacha)
			{
				Helper_Linker.SetSprite(this, "Product_Image", UIUtility.LoadSprite_GachaBoxImage(dbGacha.ID));
				Helper_Linker.SetText(this, "ProductTitle_Text", UIUtility.GetProduct_Name_LK(dbShop.InName));

				if (0 < dbShop.DailyLimit)
				{
					int dailyCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindBuyProduct_Count(ProductID);
					// The bought count is clamped into 0..DailyLimit for display; e.g. a limit of
					// 3 with 5 recorded buys shows 3 of 3, and a negative count shows 0.
					dailyCount = (dailyCount > dbShop.DailyLimit) ? dbShop.DailyLimit : dailyCount;
					dailyCount = (dailyCount < 0) ? 0 : dailyCount;

					string dailyTxt = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT_SPACE", dailyCount.ToString(), dbShop.DailyLimit.ToString());
					Helper_Linker.SetText(this, "DailyLimit_Txt", dailyTxt);
				}
				else
				{
					Helper_Linker.SetText(this, "DailyLimit_Txt", string.Empty);
				}
			}

			Helper_Linker.SetMoney_Notation(this, "Cost_Text", dbShop.Price, dbShop.PriceType);
			Helper_Linker.SetSprite(this, "Coin_Icon", UIUtility.LoadSprite_PriceIcon(dbShop.PriceType));
		}
	}

	/// <summary>
	/// A missing shop entry or a limit of zero or less counts as unlimited.
	/// </summary>
	private bool IsDailyLimitProduct()
	{
		GDS_ClientDefine.GDS_Shop dbshop = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(ProductID);
		if (null != dbshop)
		{
			return dbshop.DailyLimit > 0;
		}
		return false;
	}
	#endregion

	public void OnBtnClick_GachaPurchase()
	{
		// 일일 구매 제한 확인
		if (IsDailyLimitProduct())
		{
			GDS_ClientDefine.GDS_Shop dbshop = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(ProductID);
			if (null != dbshop)
			{
				int nowCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindBuyProduct_Count(ProductID);
				// This compares the unclamped count, so any count at or above the limit blocks the
				// purchase with a one-button message.
				if (nowCount >= dbshop.DailyLimit)
				{
					string name = UIUtility.GetProduct_Name_LK(dbshop.InName);
					string desc = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_LIMITIED_DAY_DESC");

					//구매제한인데 구매시도
					//[title] 이미 구매한 가챠입니다.
					//[message]{{%d}}님, 해당 가챠는 일일 구매 제한수량의 제한이 존재합니다. 제한수량을 초과하여 가챠 구매를 할 수 없습니다.
					AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, name, desc);
					return;
				}
			}
		}


		// 구매 패킷 요청 중일시 창 활성화 막기
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOpenBuyWindow()) return;

		// 카드 뽑기 창 활성화
		var window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK) as UI_PopUpWindow_Store_BuyCardPack;
		// Showing only a hidden popup keeps repeated clicks from reopening it; the product ID is
		// handed over after showing it.
		if (null != window && false == window.IsShown)
		{
			AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(window.WndID, true);
			window.SetWindowData(ProductID);
		}
	}

	// 동적 리소스 생성
	public static UIComponent_Product_CardPack CreateComponent(Transform parent)
	{
		// The clone keeps the prefab's scale and a zero local position under the parent, and stays
		// inactive until SetProductGacha activates it.
		GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_Product_CardPack");
		GameObject component = GameObject.Instantiate(prefab);

		component.transform.localScale = prefab.transform.localScale;
		component.transform.localPosition = Vector3.zero;
		component.transform.SetParent(parent, false);
		component.SetActive(false);

		return component.GetComponent<UIComponent_Product_CardPack>();
	}
}

/*
 * Shop slot for a currency product: a product ID selects the shop entry, which fills one of two
 * layouts, the bonus layout when the entry has a positive bonus amount and the normal one
 * otherwise, through the same helpers with different linked names. Price display splits on real
 * cash, which shows a store-formatted cash price without a coin icon, versus other price types,
 * which show a coin icon and an in-game amount. Clicking opens the normal buy popup with the
 * stored ID.
 */
using UnityEngine;
using RenneRa.Window;

public class UIComponent_Product_Currency : UILinker
{
	#region properties

	public GameObject normalObj;
	public GameObject bonusObj;
	
	public UIComponent_Product_SaleType saleTypeUI;

	/// <summary>
	/// 상점에서 클릭했던 상품정보를 저장
	/// (샀다는 표시가 아님. 상점창에서 바로 구매하지 않음)
	/// 상점창에서 슬롯선택시 클릭했던 상품정보에 대한 정보가 들어가는데, 이 때 ProductID 에 입력됨
	/// 다이얼로그에서 구매확인후 구매연출을 진행하는데 이 때 필요한 정보가 상품ID
	/// 이에 ProductID 에 입력해줌
	/// </summary>
	public int ProductID { get; protected set; }

	#endregion

	#region public method

	void Awake()
	{
		LinkAllComponent();
	}

	public void SetUIData(int ProductID)
	{		
		this.ProductID = ProductID;
		SetUpComponent();
		this.gameObject.SetActive(true);
	}

	private void SetUpComponent()
	{
		GDS_ClientDefine.GDS_Shop dbShop = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(ProductID);
		// Without a shop entry the layouts, texts and sale badge keep whatever they showed before,
		// though SetUIData still activates the slot.
		if (null == dbShop) return;

		// For example a bonus value of 0 selects the normal layout, while 100 selects the bonus
		// layout and also writes 100 into Bonus_Value_Text.
		if (0 < dbShop.GoodsBonusValue)
		{
			Helper_UI.SetActive(bonusObj, true);
			Helper_UI.SetActive(normalObj, false);

			SetBonusUI(dbShop);
		}
		else
		{
			Helper_UI.SetActive(bonusObj, false);
			Helper_UI.SetActive(normalObj, true);

			SetNormalUI(dbShop);
		}

		// The sale badge is updated after either layout is filled.
		if (null != saleTypeUI)
		{
			saleTypeUI.Init(dbShop.SaleType);
		}
	}

	private void SetNormalUI(GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		SetProductName("Product_Stack", _db_Shop);
		SetProductImage("Product_Image", _db_Shop);
		SetProductValue("Goods_Value_Text", _db_Shop);
		SetPriceIcon("Cost_Icon", "MonetaryUnit_Text", _db_Shop);
		SetPriceText("Cost_Text", "Cost_Text_USD", _db_Shop);
	}

	private void SetBonusUI(GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		SetProductName("Product_Bonus_Stack", _db_Shop);
		SetProductImage("Product_Bonus_Image", _db_Shop);
		SetProductValue("Goods_Bonus_Value_Text", _db_Shop);
		SetBonusText("Bonus_Value_Text", _db_Shop);
		SetPriceIcon("Bonus_Cost_Icon", "Bonus_MonetaryUnit_Text", _db_Shop);
		SetPriceText("Bonus_Cost_Text", "Bonus_Cost_Text_USD", _db_Shop);
	}

	private void SetPriceIcon(string _linker_cost, string _linker_unit_text, GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		// The unit text is hidden in both branches; only the coin icon differs, hidden for real
		// cash and shown with the price-type sprite otherwise.
		if (_db_Shop.PriceType == GDE_PriceType.GDE_PT_RealCash)
		{
			Helper_UI.SetActive(GetLinked_Image(_linker_cost), false);
			Helper_UI.SetActive(GetLinked_Text(_linker_unit_text), false);
		}
		else
		{
			Helper_UI.SetActive(GetLinked_Image(_linker_cost), true);
			Helper_UI.SetActive(GetLinked_Text(_linker_unit_text), false);
			Helper_Linker.SetSprite(this, _linker_cost, UIUtility.LoadSprite_PriceIcon(_db_Shop.PriceType));
		}
	}
	
	private void SetBonusText(string _linker_name , GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		Helper_Linker.SetMoney_Notation(this, _linker_name, _db_Shop.GoodsBonusValue);
	}
	
	private void SetPriceText(string _linker_name, string _linker_usd_name, GDS_ClientDefine.GDS_Shop _db_shop)
	{
		// Exactly one of the two price texts stays visible: real cash shows the USD text, filled
		// by ProductInfoMgr from BillingCode and Price_USD, and other price types show the plain
		// text built from Price.
		if ( _db_shop.PriceType == GDE_PriceType.GDE_PT_RealCash)
		{
			Helper_UI.SetActive(GetLinked_MoneyText(_linker_usd_name), true);
			Helper_UI.SetActive(GetLinked_MoneyText(_linker_name), false);

			Helper_Linker.SetMoney(this, _linker_usd_name, Singleton.Data.SingletonData<ProductInfoMgr>.Instance.GetFormattedPrice(_db_shop.BillingCode, _db_shop.Price_USD));
		}
		else
		{
			Helper_UI.SetActive(GetLinked_MoneyText(_linker_usd_name), false);
			Helper_UI.SetActive(GetLinked_MoneyText(_linker_name), true);

			// The string is built with the gold reward type regardless of the entry's PriceType.
			Helper_Linker.SetMoney(this, _linker_name, UIUtility.Util_MakeMoneyString( GDE_RewardType.GDE_RT_Gold, _db_shop.Price) );
		}
	}

	private void SetProductName(string _linker_name, GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		// The name key is GOODS_NAME_ followed by InName, and the text color comes from the
		// entry's sub-category.
		Helper_Linker.SetText(this, _linker_name, Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("GOODS_NAME_" + _db_Shop.InName));
		Helper_Linker.SetTextColor(this, _linker_name, UIUtility.GetProduct_StackColor( _db_Shop.SubCategoryType ) );
	}

	private void SetProductValue(string _linker_name, GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		Helper_Linker.SetMoney_Notation(this, _linker_name, _db_Shop.GoodsValue);
	}

	private void SetProductImage(string _linker_name, GDS_ClientDefine.GDS_Shop _db_Shop)
	{
		// The icon is loaded by its name from the store UI atlas.
		Sprite sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, _db_Shop.Icon);
		Helper_Linker.SetSprite(this, _linker_name, sprite);
	}

	#endregion

	#region private method

	public void OnBtnClick_Purchase()
	{
		// 구매 패킷 요청 중일시 창 활성화 막기
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOpenBuyWindow())
			return;

		var window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_STORE_BUY_NORMAL) as UI_PopUpWindow_Store_BuyNormal;
		// The popup opens only if it exists and is hidden, then receives the stored product ID.
		if (null != window && false == window.IsShown)
		{
			AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(window.WndID, true);
			window.Init(ProductID);
		}
	}

	// 동적 리소스 생성
	public static UIComponent_Product_Currency CreateComponent(Transform parent)
	{
		// Created inactive under the parent with the prefab's scale; SetUIData activates it after
		// filling.
		GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_Product_Currency");
		GameObject component = GameObject.Instantiate(prefab);

		component.transform.localScale = prefab.transform.localScale;
		component.transform.localPosition = Vector3.zero;
		component.transform.SetParent(parent, false);
		component.SetActive(false);

		return component.GetComponent<UIComponent_Product_Currency>();
	}
	#endregion
}

using UnityEngine;

/// <summary>
/// Currency purchase confirmation; shows the bonus layout when the product has a bonus amount, else
/// the plain one.
/// </summary>
public class UI_PopUpWindow_Store_BuyNormal : UI_PopUpWindow_Base
{
	public UIComponent_PopUp_BuyNormal_Item	nomalItem;
	public UIComponent_PopUp_BuyNormal_Item	bonusItem;
	
	private int _shopID;

	public UI_PopUpWindow_Store_BuyNormal()
		: base(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_NORMAL, true)
	{ }

	public void Init(int _shop_id)
	{
		_shopID = _shop_id;

		// The shop ID is stored before this check, so Buy still works even when the item views are
		// missing.
		if(null == nomalItem || null == bonusItem)
		{
			return;
		}


		// 현재 구매할 수 있는 상품 목록 받기
		GDS_ClientDefine.GDS_Shop param = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(_shop_id);
		if(null == param)
		{
			return;	// 클라에서 할수 있는것이 없음
		}

		// Exactly one of the two item views is active at a time.
		if(0 < param.GoodsBonusValue)
		{
			// 보너스 추가
			Helper_UI.SetActive(bonusItem, true);
			Helper_UI.SetActive(nomalItem, false);
			bonusItem.Init(param);
		}
		else
		{
			Helper_UI.SetActive(nomalItem, true);
			Helper_UI.SetActive(bonusItem, false);
			nomalItem.Init(param);
		}
	}

	#region ButtonEvent
	/// <summary>
	/// 구매 버튼 Click 시 이벤트 처리
	/// </summary>
	public void OnBtnClick_Buy()
	{
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_Currency(_shopID);
	}
	#endregion
}

/*
 * Shop slot for a rotation pack: it shows the pack image, price and the logo of the star group the
 * pack draws from, and on click opens the rotation-pack buy popup if the pack can still be bought
 * or shows a sold-out message otherwise. The logo is found through a chain: the shop entry's
 * GoodsValue gives a gacha card list, its first card gives a star card, and that card's Group
 * gives the star group.
 */
using UnityEngine;
using RenneRa;
using RenneRa.Window;
using common.util;
using common;

public class UIComponent_Product_RotationPack : UILinker
{
	protected int ProductID = 0;

	void Awake()
	{
		LinkAllComponent();
	}

	public void SetUIData(int productID)
	{
		ProductID = productID;
		// Activation comes before setup, so for a slot created inactive, Awake runs on this first
		// activation and calls LinkAllComponent before setup uses linked names.
		gameObject.SetActive(true);
		SetUpComponent();
	}
	#region private method
	private void SetUpComponent()
	{
		GDS_ClientDefine.GDS_Shop dbShop = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(ProductID);
		if (null != dbShop)
		{
			Helper_Linker.SetSprite(this, "GroupPack_Image", Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, dbShop.Icon));
			Helper_Linker.SetSprite(this, "Coin_Icon", UIUtility.LoadSprite_PriceIcon(dbShop.PriceType));
			Helper_Linker.SetMoney_Notation(this, "Cost_Text", dbShop.Price, dbShop.PriceType);

            { // 어떤 그룹 가방인지 보여준다.
                // 상품정보 - 그룹가방정보 - 스타카드
                // 상품정보 GoodsValue 에 해당 순번에 보여줄 그룹가방정보가 있다.
                System.Collections.Generic.List<GDS_ClientDefine.GDS_GachaCardList> dbs_gacha_card_list = common.util.singleton<GameDB>.instance.FindGachaCardList(dbShop.GoodsValue);
                // Only the first card in the list decides the logo; a missing or empty list, card
                // or group leaves the previous logo in place.
                if (null != dbs_gacha_card_list && 0 < dbs_gacha_card_list.Count)
                {
                    GDS_ClientDefine.GDS_StarCard dbs_star_card = common.util.singleton<GameDB>.instance.FindStarCard(dbs_gacha_card_list[0].CardID);
                    if( null != dbs_star_card)
                    {
                        GDS_ClientDefine.GDS_StarGroup db_star_group = common.util.singleton<GameDB>.instance.FindStarGroup(dbs_star_card.Group);
                        if( null != db_star_group )
                        {
		                    Helper_Linker.SetSprite(this, "GroupLogo_Image", Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, db_star_group.LogoPath));
                        }
                    }
                }
            }
		}
	}
	#endregion
	public void OnBtnClick_Purchase()
	{
		// 구매 패킷 요청 중일시 창 활성화 막기
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOpenBuyWindow()) return;

		// When this returns false the sold-out message is shown instead of the popup; the
		// open-window check above runs first, so neither appears in that state.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBuyRotationPack(ProductID))
		{
			var window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_STORE_BUY_ROTATION_PACK) as UI_PopUpWindow_Store_BuyRotationPack;
			if (null != window && false == window.IsShown)
			{
				AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(window.WndID, true);
				window.Init(ProductID);
			}
		}
		else
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_RotationPackSoldOut();
		}
	}

	// 동적 리소스 생성
	public static UIComponent_Product_RotationPack CreateComponent(Transform parent)
	{
		// Created inactive under the parent with the prefab's scale; SetUIData activates it before
		// filling.
		GameObject prefab 	= UIUtility.CreateComponent_OutGame("UIComponent_Product_RotationPack");
		GameObject component = GameObject.Instantiate(prefab);

		component.transform.localScale 		= prefab.transform.localScale;
		component.transform.localPosition 	= Vector3.zero;
		component.transform.SetParent(parent, false);
		component.SetActive(false);

		return component.GetComponent<UIComponent_Product_RotationPack>();
	}
}

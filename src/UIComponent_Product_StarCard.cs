/*
 * Shop slot for a random star card: Awake builds a small card view under starCardTrans scaled by
 * STARCARD_SCALE, and a card ID then drives the card display, a sold-out mark, the price and an
 * upgrade progress bar. Clicking opens the star-card buy popup, or a sold-out message for that ID
 * when the card cannot be bought.
 */
using UnityEngine;
using RenneRa;
using RenneRa.Window;
using common.util;
using common;

public class UIComponent_Product_StarCard : UILinker
{
	#region properties
	/// <summary>
	/// 진행도바
	/// </summary>
	public UIComponent_PopUp_CardUpgradeProgress upgradeGage;

	public Transform starCardTrans;

	const float STARCARD_SCALE = 1.3f;
	protected int StarCardID = 0;
	#endregion

	private UIComponent_StarCard_S _starCard;

	#region public method

	void Awake()
	{
		LinkAllComponent();

		_starCard = UIComponent_StarCard_S.CreateComponent(starCardTrans);
		if (null != _starCard)
		{
			Vector2 temp = Vector2.one;
			temp.x = UIComponent_Product_StarCard.STARCARD_SCALE;
			temp.y = UIComponent_Product_StarCard.STARCARD_SCALE;
			_starCard.transform.localScale = temp;
		}

		Helper_UI.SetActive(_starCard, true);
	}

	public void SetUIData(int starCardID)
	{
		StarCardID = starCardID;
		// Activation comes before setup, so for a slot created inactive, Awake has built the card
		// view by the time SetUpComponent checks for it.
		gameObject.SetActive(true);

		SetUpComponent();
	}

    public void SetProgressBar()
    {
        if (null != upgradeGage)
        {
            upgradeGage.Init(StarCardID);
        }
    }
	#endregion

	#region private method

	private void SetUpComponent()
	{
		if (null != _starCard)
		{
			_starCard.SetNotOwnedDeck_ForGacha(StarCardID);

			// A remaining count of zero or less shows the SoldOut mark, e.g. 0 shows it and 2
			// hides it; this check only runs when the card view exists.
			int dailyCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBuyStarCardCount(StarCardID);
			bool isDeadline = (0 >= dailyCount) ? true : false;
			Helper_Linker.SetActiveLinkedGO(this, "SoldOut", isDeadline);
		}

		// The price entry is looked up by star card ID through the random star card lookup, not by
		// a product ID.
		GDS_ClientDefine.GDS_Shop dbShop = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_RandomStarcardByID(StarCardID);
		if (null != dbShop)
		{
			Helper_Linker.SetSprite(this, "Coin_Icon", UIUtility.LoadSprite_PriceIcon(dbShop.PriceType));
			Helper_Linker.SetMoney_Notation(this, "Cost_Text", dbShop.Price, dbShop.PriceType);
		}

        // The progress bar is refreshed even when no shop entry is found.
        SetProgressBar();
	}
	#endregion

	public void OnBtnClick_Purchase()
	{
		// 구매 패킷 요청 중일시 창 활성화 막기
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOpenBuyWindow()) return;

		// False here shows the sold-out message for this card instead of the popup.
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBuyStarCard(StarCardID))
		{
			var window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_STORE_BUY_STAR_CARD) as UI_PopUpWindow_Store_BuyStarcard;
			if (null != window && false == window.IsShown)
			{
				AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(window.WndID, true);
				window.Init(StarCardID);
			}
		}
		else
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_RandomCardSoldOut(StarCardID);
		}
	}

	// 동적 리소스 생성
	public static UIComponent_Product_StarCard CreateComponent(Transform parent)
	{
		GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_Product_StarCard");
		GameObject component = GameObject.Instantiate(prefab);

		component.transform.localScale = prefab.transform.localScale;
		component.transform.localPosition = Vector3.zero;
		component.transform.SetParent(parent, false);
		component.SetActive(false);

		return component.GetComponent<UIComponent_Product_StarCard>();
	}
}

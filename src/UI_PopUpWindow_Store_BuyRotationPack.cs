/*
 * Shows the purchase popup for a rotation pack, with a grid of the cards it contains. Init clears
 * the card data, hides existing card slots, then loads the shop entry and its gacha card list. The
 * first card's star group supplies the header art, and the full list fills the grid. Card slot
 * objects are created on demand and kept for reuse across openings, and the grid is four cards
 * wide. Buying checks IsBuyRotationPack first and shows a sold-out message when that check fails.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_PopUpWindow_Store_BuyRotationPack : UI_PopUpWindow_Base
{
	public Text				titleText;
	public Image			groupImage;
	public Text				buyCountText;
	public Image			coinImage;
	public Text				coinText;
	public Text				cardCountText;
	public Image			groupPackImage;
	public RectTransform	scrollContentRect;

	private const string GOODS_NAME = "GOODS_NAME_";

	private int		_productID				= 0;
	/// <summary>
	/// Height of one card slot, read once from the first slot's RectTransform. It is reset to 0 on
	/// hide, so it is read again the next time.
	/// </summary>
	private float	_cardHeight				= 0.0f;

	private const int CARD_X_COUNT = 4;

	/// <summary>
	/// Pooled card slots. They are never removed: AttachComponent only adds to them and
	/// HideAllCardUI only hides them, so this list can be longer than _cardDataList.
	/// </summary>
	private List<UIComponent_StarCard_S>				_cardUIList		= new List<UIComponent_StarCard_S>();
	private List<GDS_ClientDefine.GDS_GachaCardList>	_cardDataList	= new List<GDS_ClientDefine.GDS_GachaCardList>();
	
	public UI_PopUpWindow_Store_BuyRotationPack()
		: base(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_ROTATION_PACK, true)
	{ }

	// override functions
	#region [override]
	public override void HideWindow(bool isAnimation)
	{
		_productID		= 0;
		_cardHeight		= 0.0f;

		base.HideWindow(isAnimation);
	}
	#endregion

	#region initialize
	public void Init(int _product_id)
	{
		_cardDataList.Clear();
		_productID = _product_id;
		// Slots are hidden before the early return, so an invalid ID leaves no cards from a
		// previous pack visible.
		HideAllCardUI();

		if (_productID <= 0)
			return;

		GDS_ClientDefine.GDS_Shop param = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(_product_id);

		if (null != param)
		{
			_cardDataList.AddRange(common.util.singleton<common.GameDB>.instance.FindGachaCardList(param.GoodsValue));

			if (0 < _cardDataList.Count)
			{
				// The first card stands for the whole pack; its star group supplies the logo
				// image.
				SetUIData(_cardDataList[0].CardID, param.PriceType, param.Price);
				SetCardList(_cardDataList.Count);
			}
		}
	}

	private void SetCardList(int _count)
	{
		AttachComponent(_count);

		int cardUICount = _cardUIList.Count;
		for (int i = 0; i < cardUICount;++i )
		{
			// Slots past _count stay hidden, because HideAllCardUI already hid them at the start
			// of Init.
			if (i < _count)
			{
				Helper_UI.SetActive(_cardUIList[i], true);
				_cardUIList[i].SetNotOwnedDeck_ForGacha(_cardDataList[i].CardID);
			}
		}

		if (0 < _cardUIList.Count)
		{
			if (_cardHeight == 0.0f)
			{
				_cardHeight = _cardUIList[0].GetComponent<RectTransform>().sizeDelta.y;
			}

			SetContentSize(_cardDataList.Count, _cardHeight);
		}
	}

	private void SetContentSize(int _count, float _card_height)
	{
		// The row count is the card count divided by four, rounded up. For example, 9 cards give 2
		// + 1 = 3 rows, and with 100-unit slots the content becomes 300 tall. Only the height
		// changes; the width is kept.
		int y_count = _count/CARD_X_COUNT + (0 < _count % CARD_X_COUNT ? 1 : 0);

		Vector2 size = scrollContentRect.sizeDelta;
		size.y = y_count * _card_height;
		scrollContentRect.sizeDelta = size;
	}

	private void HideAllCardUI()
	{
		int cardUICount = _cardUIList.Count;
		for (int i = 0; i < cardUICount;++i )
		{
			Helper_UI.SetActive(_cardUIList[i], false);
		}
	}

	private void SetUIData(int _card_id, GDE_PriceType _price_type, long _price)
	{
		GDS_ClientDefine.GDS_StarCard starCardData = common.util.singleton<common.GameDB>.instance.FindStarCard(_card_id);
		if(null != starCardData)
		{
			GDS_ClientDefine.GDS_StarGroup starGroupData = common.util.singleton<common.GameDB>.instance.FindStarGroup(starCardData.Group);

			if (null != starGroupData && null != groupImage)
			{
				groupImage.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, starGroupData.LogoPath);
			}
			
			if(null != coinImage)
			{
				coinImage.sprite = UIUtility.LoadSprite_PriceIcon(_price_type);
			}

			if(null != coinText)
			{
				coinText.text = UIUtility.Util_MakeMoneyString_InsertComma(_price);
			}
			
			// The product is looked up again here for the title, pack icon, card count and
			// purchase limit.
			GDS_ClientDefine.GDS_Shop shopData = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(_productID);

			if(null != shopData)
			{
				if(null != cardCountText)
				{
					GDS_ClientDefine.GDS_GachaList gachaData = common.util.singleton<common.GameDB>.instance.FindGachaInfo(shopData.GoodsValue);
					if(null != gachaData)
					{
						string cardCountStr = UIUtility.Util_MakeMoneyString_InsertComma(gachaData.StarCard_Stack);
						cardCountText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_MULTIPLE", cardCountStr);
					}
				}

				if(null != titleText)
				{
					titleText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(GOODS_NAME + shopData.InName);
				}

				if(null != groupPackImage)
				{
					groupPackImage.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, shopData.Icon);
				}
			}

			if(null != buyCountText)
			{
				common.dto.web.ACCOUNT_BUY_PRODUCT findInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindBuyProduct_Data(_productID);
				// A product never bought has no record and counts as 0 purchases. The limit falls
				// back to 0 if the shop entry is missing.
				int	curCount	= (null == findInfo) ? 0 : findInfo.BUY_COUNT;
				var limitCount	= (null == shopData) ? 0 : shopData.RotationLimit;
				buyCountText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_ROTATIONPACK_LIMIT", curCount.ToString(), limitCount.ToString());
			}
		}
	}
	#endregion

	#region buttonEvent
	public void OnBtnClick_Buy()
	{
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBuyRotationPack(_productID))
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_RotationPack(_productID);
		}
		else
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_RotationPackSoldOut();
		}
	}
	#endregion

	#region private function
	/// <summary>
	/// 카드UI Object 부족분 생성
	/// </summary>
	private void AttachComponent(int _count)
	{
		// Creates only the shortfall. For example, with 5 slots and 8 cards, 3 more slots are
		// created under scrollContentRect.
		if (_cardUIList.Count < _count)
		{
			int createCount = _count - _cardUIList.Count;
			for (int i = 0; i < createCount; ++i)
			{
				_cardUIList.Add(UIComponent_StarCard_S.CreateComponent(scrollContentRect));
			}
		}
	}
	#endregion
}

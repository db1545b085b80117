/*
 * Shows the purchase popup for a shop card pack. SetWindowData stores the product ID and fills the
 * window from the shop entry and its gacha entry. Based on the gacha type, it picks one of three
 * reward layouts: item box, gold box, or a gold range with a card count. It also saves the product
 * name and random list ID. The Buy button sends the product ID to LobbyStatus, and the bonus
 * button passes the saved name and list ID to the bonus popup. InitWindow must have linked the
 * components, and SetWindowData must run before either button is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UI_PopUpWindow_Store_BuyCardPack : UI_PopUpWindow_Base
{
	private int	ProductID;
	private UILinker Linker;

	private string	ProductName;

	private int RandomGachaListID;

	public UI_PopUpWindow_Store_BuyCardPack()
		: base(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK, true)
	{ }

	#region override
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		base.InitWindow();
	}
	#endregion

	/// <summary>
	/// 윈도우 셋업
	/// </summary>
	public void SetWindowData(int productID)
	{
		ProductID = productID;

		SetupComponent();
	}

	#region Initialize
	/// <summary>
	/// 구성요소 세팅
	/// </summary>
	private void SetupComponent()
	{
		// If the product is not found, nothing on the window is changed.
		GDS_ClientDefine.GDS_Shop Data = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(ProductID);

		if(null != Data)
		{
			ProductName = Data.InName;
			string TitleStr = UIUtility.GetProduct_Name_LK(ProductName);
			Sprite priceSp = UIUtility.LoadSprite_PriceIcon(Data.PriceType);

			Helper_Linker.SetText(Linker, "Title_Text", TitleStr);
			Helper_Linker.SetSprite(Linker, "Price_Icon", priceSp);
			Helper_Linker.SetMoney_Notation(Linker, "Price_Text", Data.Price, Data.PriceType);

			GDS_ClientDefine.GDS_GachaList Item = common.util.singleton<common.GameDB>.instance.FindGachaInfo(Data.GoodsValue);
			if(null != Item)
			{
				// Kept for OnBtnClick_BonusItem, which passes it to the bonus popup.
				RandomGachaListID = Item.RandomListID;
				Sprite backSp = UIUtility.LoadSprite_GachaBoxImage(Item.ID);
				Helper_Linker.SetSprite(Linker, "Product_Image", backSp);

				if(Item.GachaType == GDE_ShopGachaType.GDE_SGT_Poly_ItemBox)
				{
					// The item-box layout shows only the first entry of the random list as its
					// bonus item.
					List<GDS_ClientDefine.GDS_GachaRandomList> itemRandomList = common.util.singleton<common.GameDB>.instance.FindGachaRandomList(RandomGachaListID);
					if(null != itemRandomList && itemRandomList.Count > 0)
					{
						string randAmuletNameStr	= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(itemRandomList[0].LocalKey);
						Sprite amuletSp				= UIUtility.LoadSprite_GoodsType(itemRandomList[0].GoodsType);

						Helper_Linker.SetText(Linker, "BonusItem_Text", randAmuletNameStr);
						Helper_Linker.SetSprite(Linker, "BonusItem_Icon", amuletSp);
						Helper_Linker.ToggleLinkedObject(Linker, "Reward", "ItemBox");
					}
				}
				else if(Item.GachaType == GDE_ShopGachaType.GDE_SGT_Poly_GoldBox
					|| Item.GachaType == GDE_ShopGachaType.GDE_SGT_GoldBox)
				{
					String gachaStr = string.Empty;

					Helper_Linker.ToggleLinkedObject(Linker, "Reward", "GoldBox");

					// The two gold-box gacha types share one layout and differ only in their
					// description key.
					if(Item.GachaType == GDE_ShopGachaType.GDE_SGT_GoldBox)
					{
						gachaStr = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("GOODS_NAME_DIAGACHA_GOLDBOX_DESC");
					}
					else if(Item.GachaType == GDE_ShopGachaType.GDE_SGT_Poly_GoldBox)
					{
						gachaStr = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("GOODS_NAME_POLYGACHA_GOLDBOX_DESC");
					}
					
					Helper_Linker.SetText(Linker, "GoldBox_Txt", gachaStr);
				}
				else
				{
					// The bonus button appears only for a positive random list ID; 0 or less hides
					// it.
					bool	isActiveBonusButton = 0 < RandomGachaListID;
					String	cardStackStr		= Item.StarCard_Stack.ToString();
					String	minMaxStr			= GetMinMaxText(Item.Gold_Min, Item.Gold_Max);

					Helper_Linker.ToggleLinkedObject(Linker, "Reward", "Normal");
					Helper_Linker.SetText(Linker, "RewardGold_Text", minMaxStr);
					Helper_Linker.SetText(Linker, "RewardCard_Text", cardStackStr);
					
					Helper_Linker.SetActiveLinkedGO(Linker, "Btn_BonusReward", isActiveBonusButton);
				}
			}
		}
	}

	/// <summary>
	/// 보상 텍스트 생성
	/// </summary>
	private String GetMinMaxText(int _min, int _max)
	{
		// Joins the two amounts with " ~ ", each passed through the comma formatter first. For
		// example, 1000 and 5000 become "1,000 ~ 5,000".
		StringBuilder builder = new StringBuilder();
		builder.AppendFormat("{0} ~ {1}", UIUtility.Util_MakeMoneyString_InsertComma(_min), UIUtility.Util_MakeMoneyString_InsertComma(_max));

		return builder.ToString();
	}
	#endregion

	#region ButtonEvent
	/// <summary>
	/// 구매 버튼 Click 시 이벤트 처리
	/// </summary>
	public void OnBtnClick_Buy()
	{
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_CardPack(ProductID);
	}

	public void OnBtnClick_BonusItem()
	{
		UI_PopUpWindow_Store_BuyCardPack_Bonus wnd = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK_BONUS) as UI_PopUpWindow_Store_BuyCardPack_Bonus;
		// Opens the bonus popup only when it exists and is not already shown. It is shown first
		// and then filled with the saved name and list ID.
		if(null != wnd && wnd.IsShown == false)
		{
			AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(wnd.WndID, true);
			wnd.Init(ProductName, RandomGachaListID);
		}
	}
	#endregion
}

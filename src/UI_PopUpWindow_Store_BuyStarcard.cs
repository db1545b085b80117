/*
 * Fills and drives a popup for buying random copies of one star card. Init stores the card ID and
 * then runs the setters in sequence: animation reset or replay, upgrade progress, title and count
 * text, card previews, gauge arrows, and button labels with gold prices. The count read from
 * LobbyStatus is cached in _buyCount. That cached count decides whether each buy handler sends a
 * purchase or shows a sold-out message. A buy handler also raises a flag that the next Init
 * consumes to play the matching pack animation, and HideWindow wipes all of this state through
 * Clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_PopUpWindow_Store_BuyStarcard : UI_PopUpWindow_Base
{
	public Animation aniHundred;

	public Animation aniOne;

	public Text btnHundredText;

	public Text btnOneText;

	public UIComponent_MoneyText btnHundredGoldText;

	public UIComponent_MoneyText btnOneGoldText;

	public Text titleText;

	public Text buyCountText;

	public UIComponent_PopUp_CardUpgradeProgress upgradeProgress;

	public UIComponent_StarCard_S[] starCardArray;

	public Image[] arrowArray;

	private const int BTN_BUY_ONE = 1;

	private int _starCardID;

	private int _buyCount;

	/// <summary>
	/// Set by a buy click, then read and cleared by SetAni on the next Init. Only one clip plays
	/// per call, and the single-pack flag is checked first.
	/// </summary>
	private bool _isAniOne;

	private bool _isAniHundred;

	public int StarCardID => this._starCardID;

	public UI_PopUpWindow_Store_BuyStarcard() : base(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_STAR_CARD, true)
	{
	}

	public override void HideWindow(bool isAnimation)
	{
		// Clear runs before the base hide, so the cached count and any pending animation flag
		// never carry into the next opening. Until Init runs again, a buy click sees a count of 0
		// and shows the sold-out message.
		this.Clear();
		base.HideWindow(isAnimation);
	}

	public void Init(int _card_id)
	{
		this._starCardID = _card_id;
		this.SetAni();
		this.SetUpgradeProgress();
		this.SetText();
		this.SetStarCard();
		this.SetArrowSprite();
		this.SetBtnText();
	}

	public void Clear()
	{
		this._starCardID = 0;
		this._buyCount = 0;
		this._isAniOne = false;
		this._isAniHundred = false;
		if (null != this.aniOne)
		{
			AnimationUtil.StopAnimation(this.aniOne);
		}
		if (null != this.aniHundred)
		{
			AnimationUtil.StopAnimation(this.aniHundred);
		}
	}

	private void SetAni()
	{
		if (null == this.aniOne || null == this.aniHundred)
		{
			return;
		}
		// Both clips are reset on every call, so a clip left mid-play by an earlier purchase is
		// rewound even when neither flag is set.
		AnimationUtil.ResetAni(this.aniOne, "Buy_Starcard_1pack");
		AnimationUtil.ResetAni(this.aniHundred, "Buy_Starcard_100pack");
		if (this._isAniOne)
		{
			AnimationUtil.PlayAnimation(this.aniOne, "Buy_Starcard_1pack", WrapMode.Once, 1f);
			this._isAniOne = false;
		}
		else if (this._isAniHundred)
		{
			AnimationUtil.PlayAnimation(this.aniHundred, "Buy_Starcard_100pack", WrapMode.Once, 1.3f);
			this._isAniHundred = false;
		}
	}

	private void SetUpgradeProgress()
	{
		if (null != this.upgradeProgress)
		{
			this.upgradeProgress.Init(this._starCardID);
		}
	}

	private void SetStarCard()
	{
		if (this.starCardArray != null && 0 < this.starCardArray.Length)
		{
			int count = this.starCardArray.Length;
			int i = 0;
			while (i < count)
			{
				this.starCardArray[i].SetNotOwnedDeck_ForGacha(this._starCardID);
				i++;
			}
		}
	}

	private void SetArrowSprite()
	{
		if (this.arrowArray != null && 0 < this.arrowArray.Length)
		{
			// Picks the gauge arrow by comparing copies owned with copies an upgrade needs. With
			// 12 owned and 10 needed, the Arrow02 sprite is used; with 9 owned, Arrow01 is used.
			// The one loaded sprite is shared by every arrow image.
			int ownedStarCardStack = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedStarCardStack(this._starCardID);
			int starCardUpgredCount = UIUtility.GetStarCardUpgredCount(this._starCardID);
			string fileName = (starCardUpgredCount <= ownedStarCardStack) ? "Out_Card_Gage_Arrow02" : "Out_Card_Gage_Arrow01";
			Sprite sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_CARD, fileName);
			int count = this.arrowArray.Length;
			int i = 0;
			while (i < count)
			{
				this.arrowArray[i].sprite = sprite;
				i++;
			}
		}
	}

	private void SetText()
	{
		if (null != this.titleText)
		{
			// The title is set only when both the random-card product and the card record exist.
			// Otherwise the text keeps whatever it showed before.
			GDS_ClientDefine.GDS_Shop product_RandomStarcardByID = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_RandomStarcardByID(this._starCardID);
			if (product_RandomStarcardByID != null)
			{
				GDS_ClientDefine.GDS_StarCard starCard = common.util.singleton<common.GameDB>.instance.FindStarCard(this._starCardID);
				if (starCard != null)
				{
					string starCard_Name_LK = UIUtility.GetStarCard_Name_LK(starCard.Name);
					this.titleText.text = UIUtility.GetProduct_Name_LK(product_RandomStarcardByID.InName, new string[]
					{
						starCard_Name_LK
					});
				}
			}
		}
		if (null != this.buyCountText)
		{
			this._buyCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBuyStarCardCount(this._starCardID);
			// For example, a count of 37 is displayed as x37.
			this.buyCountText.text = "x" + this._buyCount;
		}
	}

	private void SetBtnText()
	{
		if (null == this.btnHundredText || null == this.btnOneText)
		{
			return;
		}
		if (null == this.btnHundredGoldText || null == this.btnOneGoldText)
		{
			return;
		}
		GDS_ClientDefine.GDS_StarCard starCard = common.util.singleton<common.GameDB>.instance.FindStarCard(this._starCardID);
		if (starCard != null)
		{
			// Re-reads the count, so the buttons match the current LobbyStatus value even when
			// SetText skipped it because buyCountText is missing.
			this._buyCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBuyStarCardCount(this._starCardID);
			string starCard_Name_LK = UIUtility.GetStarCard_Name_LK(starCard.Name);
			// The single button offers one copy while any remain and zero when sold out. With a
			// count of 37, the bulk button reads 37 and costs GetHundredGold(product, 37), while
			// the single button reads 1 and costs Price × 1. With a count of 0, both read 0 and
			// the single price is 0.
			int oneCount = (0 < this._buyCount) ? 1 : 0;
			this.btnHundredText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_CATEGORY_RANDOMCARD_BUYBUTTON", new string[]
			{
				starCard_Name_LK,
				this._buyCount.ToString()
			});
			this.btnOneText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_CATEGORY_RANDOMCARD_BUYBUTTON", new string[]
			{
				starCard_Name_LK,
				oneCount.ToString()
			});
			GDS_ClientDefine.GDS_Shop product_RandomStarcardByID = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_RandomStarcardByID(this._starCardID);
			if (product_RandomStarcardByID != null)
			{
				this.btnHundredGoldText.SetMoney(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetHundredGold(product_RandomStarcardByID, this._buyCount));
				this.btnOneGoldText.SetMoney(product_RandomStarcardByID.Price * oneCount);
			}
		}
	}

	/// <summary>
	/// Closes the popup only for the confirm button; any other button ID is ignored.
	/// </summary>
	private void OnMsgEvent_HideWindow(RenneRa.Window.ButtonID _btn_id)
	{
		if (_btn_id == RenneRa.Window.ButtonID.BUTTON_CONFIRM)
		{
			this.HideWindow(true);
		}
	}

	public void OnBtnClick_Buy_One()
	{
		// Uses the count cached by the last Init, not a fresh read.
		if (0 < this._buyCount)
		{
			this._isAniOne = true;
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_StarCard(this._starCardID, 1);
		}
		else
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_RandomCardSoldOut(this._starCardID);
		}
	}

	public void OnBtnClick_Buy_Hundred()
	{
		if (0 < this._buyCount)
		{
			this._isAniHundred = true;
			// The bulk purchase requests every remaining copy, not a fixed hundred.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_StarCard(this._starCardID, this._buyCount);
		}
		else
		{
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ShowMsgBox_RandomCardSoldOut(this._starCardID);
		}
	}
}

	/*
	 * Fills one purchase-confirmation entry from a shop record: product sprite, name, localized
	 * confirm text, goods value, bonus and price. Every UI reference is optional; a missing one is
	 * skipped without affecting the others. A RealCash price shows the USD text and hides both
	 * icons, while any other price type shows the normal price text and loads an icon for that
	 * type.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using Common;

	public class UIComponent_PopUp_BuyNormal_Item : MonoBehaviour
	{
		public Image                productImage = null;
		public Image                priceIcon = null;
		public UIComponent_MoneyText      priceText = null;
		public UIComponent_MoneyText      priceText_USD = null;
		public Text                 descText = null;
		public Text                 titleText = null;
		public Text                 realCashIconText = null;
		public UIComponent_MoneyText      goodsdValueText = null;
		public UIComponent_MoneyText      bonusText = null;

		/// <summary>
		/// A null record returns at once, so the entry keeps whatever it showed before.
		/// </summary>
		public  void						Init(GDS_ClientDefine.GDS_Shop _db_shop)
		{
			if (null == _db_shop) return;

			if (null != productImage)
			{
				productImage.sprite = UIUtility.LoadSprite_CardPack(_db_shop.ID);
			}

			// The localized name is looked up once and used in both the confirm text and the
			// title.
			string productName = UIUtility.GetProduct_Name_LK(_db_shop.InName);

			if (null != descText)
			{
				descText.text = Localization.Instance.GetLocalizeStr("LOBBY_SHOP_BUY_RECONFIRM", productName);
			}

			if (null != titleText)
			{
				titleText.text = productName;
			}

			if (null != bonusText)
			{
				bonusText.SetMoney(_db_shop.GoodsBonusValue);
			}

			if (null != goodsdValueText)
			{
				goodsdValueText.SetMoney(_db_shop.GoodsValue);
			}
            
			// Set the price text before the icon. Both branch on PriceType: USD hides the icon,
			// and any other type loads an icon for that type.
			SetPriceText(_db_shop);
			SetPriceIcon(_db_shop.PriceType);
		}

		private void SetPriceText(GDS_ClientDefine.GDS_Shop _db_shop)
		{
			// Activation is toggled even when a text reference is null, so only one of the two
			// price texts is ever visible.
			if (GDE_PriceType.GDE_PT_RealCash == _db_shop.PriceType)
			{
				Helper_UI.SetActive(priceText_USD, true);
				Helper_UI.SetActive(priceText, false);

				if (null != priceText_USD)
				{
					// USD prices are formatted through ProductInfoMgr from the billing code, with
					// Price_USD passed in as well.
					priceText_USD.SetMoney(ProductInfoMgr.Instance.GetFormattedPrice(_db_shop.BillingCode, _db_shop.Price_USD));
				}
			}
			else
			{
				Helper_UI.SetActive(priceText_USD, false);
				Helper_UI.SetActive(priceText, true);

				if (null != priceText)
				{
					// Every non-cash price is formatted as CashDia, whatever its PriceType.
					priceText.SetMoney(UIUtility.Util_MakeMoneyString(GDE_RewardType.GDE_RT_CashDia, _db_shop.Price));
				}
			}

		}

        private void SetPriceIcon(GDE_PriceType _price_type)
		{
            if (GDE_PriceType.GDE_PT_RealCash == _price_type)
            {
                Helper_UI.SetActive(priceIcon, false);
                Helper_UI.SetActive(realCashIconText, false);
            }
            else
            {
                Helper_UI.SetActive(priceIcon, true);
                // realCashIconText is hidden in both branches, so this code never shows it.
                Helper_UI.SetActive(realCashIconText, false);
                
                
                if (null != priceIcon)
                {
                    priceIcon.sprite = UIUtility.LoadSprite_PriceIcon(_price_type);
                }
            }                
		}
	}

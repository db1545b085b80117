/*
 * Fills one purchase panel for a shop product by ID: image, price, title, confirmation text and
 * price icon. When Buy is clicked, it sends the stored ID to LobbyStatus. If the product is
 * missing, the panel is left unchanged, but the ID is still stored and Buy still sends it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_PopUpWindow_Store_BuyNormal_Item : MonoBehaviour 
{
    public Image				productImage;
    public Image				priceIcon;
    public UIComponent_MoneyText	priceText;
    public Text					descText;
    public Text					titleText;
    public Text					realCashIconText;

	private int					_shopID;

	#region Initialize
    /// <summary>
    /// 초기화
    /// </summary>
	public void Init(int _shop_id)
    {
		_shopID = _shop_id;

        // 현재 구매할 수 있는 상품 목록 받기
        GDS_ClientDefine.GDS_Shop param = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(_shop_id);
        if (null == param)
        {
            return;	// 클라에서 할수 있는것이 없음
        }

        if(null != productImage)
        {
            // The image is looked up by shop ID, while the title and description come from the
            // product's InName.
            productImage.sprite = UIUtility.LoadSprite_CardPack(_shop_id);
        }

		if(null != priceText)
		{
			priceText.SetMoney(param.Price);
		}

        // The same localized name fills both the title and the confirmation text.
        string productName	= UIUtility.GetProduct_Name_LK(param.InName);
		
		if(null != descText)
        {
            descText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_BUY_RECONFIRM", productName);
        }

        if(null != titleText)
        {
            titleText.text = productName;
        }

        SetPriceIcon(param.PriceType);
    }

    /// <summary>
    /// 가격 아이콘 설정
    /// </summary>
    private void SetPriceIcon(GDE_PriceType _price_type)
    {
        // A real-cash price hides the icon and shows a localized currency-unit text instead. Every
        // other price type shows the icon sprite for that type and hides the text.
        if (_price_type == GDE_PriceType.GDE_PT_RealCash)
        {
            Helper_UI.SetActive(priceIcon, false);
            Helper_UI.SetActive(realCashIconText, true);

            if(null != realCashIconText)
            {
                realCashIconText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_MONETARY_UNIT");
            }
        }
        else
        {
            Helper_UI.SetActive(priceIcon, true);
            Helper_UI.SetActive(realCashIconText, false);

            if (null != priceIcon)
            {
                priceIcon.sprite = UIUtility.LoadSprite_PriceIcon(_price_type);
            }
        }
    }
	#endregion

	#region ButtonEvent
    /// <summary>
    /// 구매 버튼 Click 이벤트 처리
    /// </summary>
    public void OnBtnClick_Buy()
    {
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_Currency(_shopID);
    }
	#endregion
}

// Stand-ins for the app-store billing plug-in: no store is present, so nothing is ever bought
// (a purchase answers unpaid) and prices show the table's USD price.
using System.Globalization;
using UnityEngine;

public static class PurchaseUtil
{
	public static void Purchase(int _shop_id)
	{
		Debug.Log("PurchaseUtil.Purchase(" + _shop_id + "): no store, not paid.");
		UICommon_Popup.Show(null, string.Empty, "Not paid: no store.", EMessageButtonType.OK);
	}

	/// <summary>Shows why the server refused the purchase.</summary>
	public static void ShowCheckPurchase(common.net.msg.web.result _result)
	{
		UICommon_Popup.Show(null, string.Empty, _result.ToString(), EMessageButtonType.OK);
	}

	public static void Restart() { }
}

public class ProductInfoMgr : Singleton.Data.SingletonData<ProductInfoMgr>
{
	public void ShowProductInfos()
	{
		Debug.Log("ProductInfoMgr: no store products.");
	}

	public string GetFormattedPrice(string _billing_code, float _price_usd)
	{
		return "$" + _price_usd.ToString("0.00", CultureInfo.InvariantCulture);
	}
}

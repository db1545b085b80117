/*
 * Fills the bonus popup from a gacha random list. Each entry's icon and localized name go into the
 * matching image and text slots, and the entries' Prob values are summed and divided by 100 for
 * the description. The rows and the sum are skipped unless both slot arrays have room for every
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_PopUpWindow_Store_BuyCardPack_Bonus : UI_PopUpWindow_Base
{
	public Text		bonusDescText;
	public Image[]	bonusImage;
	public Text[]	bonusText;

	public UI_PopUpWindow_Store_BuyCardPack_Bonus()
		: base(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK_BONUS, true)
	{ }

	public void Init(string _product_name, int _random_list_id)
	{
		var resource_list = common.util.singleton<common.GameDB>.instance.FindGachaRandomList(_random_list_id);

		if (null == resource_list || resource_list.Count <= 0)
			return;

		float body_gold_amulvet_prob = 0.0f;

		int resource_count = resource_list.Count;

		if (0 < bonusImage.Length && resource_count <= bonusImage.Length && 0 < bonusText.Length && resource_count <= bonusText.Length)
		{
			for (int i = 0; i < resource_count; ++i)
			{
				body_gold_amulvet_prob += resource_list[i].Prob;

				bonusImage[i].sprite	= UIUtility.LoadSprite_GoodsType(resource_list[i].GoodsType);
				bonusText[i].text		= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(resource_list[i].LocalKey);
			}
		}

		if(null != bonusDescText)
		{
			// For example, Prob values 150 and 50 sum to 200, which is shown as 2. If the slot
			// arrays were too short, the sum is still 0 and the description shows 0.
			float body_gold_prob	= body_gold_amulvet_prob / 100;
			string product_name_str = UIUtility.GetProduct_Name_LK(_product_name);
			bonusDescText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_BOXBONUS_DESC", product_name_str, body_gold_prob.ToString());
		}
	}
}

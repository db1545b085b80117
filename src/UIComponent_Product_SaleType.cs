/*
 * Shows at most one sale badge: all badges are hidden, then the one at index type minus one is
 * shown.
 */
using UnityEngine;
using RenneRa;
using RenneRa.Window;

public class UIComponent_Product_SaleType : MonoBehaviour
{
	public GameObject[] saleTypeArray;
	public void Init(GDE_SaleType _type)
	{
		HideSaleIcon();

		// E.g. type 1 shows element 0; type 0 or past the array shows none.
		int idx = (int)_type - 1;
		if (0 <= idx && idx < saleTypeArray.Length)
		{
			Helper_UI.SetActive(saleTypeArray[idx], true);
		}
	}

	private void HideSaleIcon()
	{
		for (int max = saleTypeArray.Length, cnt = 0; cnt < max; cnt++)
		{
			Helper_UI.SetActive(saleTypeArray[cnt], false);
		}
	}
}

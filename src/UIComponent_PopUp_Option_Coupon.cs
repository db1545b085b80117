/// <summary>
/// 쿠폰 입력 팝업
/// </summary>

using Singleton.Component;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_PopUp_Option_Coupon : MonoBehaviour
{
	public InputField	inputField;
	public Text			txtCoupon;

	/// <summary>
	/// Clears both fields on every show and registers OnClick_Close with the escape manager;
	/// OnDisable removes it, so each enable and disable stays paired.
	/// </summary>
	void OnEnable()
	{
		Helper_UI.SetText(inputField, string.Empty);
		Helper_UI.SetText(txtCoupon, string.Empty);

		WindowEscapeMgr escapeManager = SingletonComponent<WindowEscapeMgr>.Instance;
		escapeManager.AddEscapeWindow(OnClick_Close);
	}

	void OnDisable()
	{
		WindowEscapeMgr escapeManager = SingletonComponent<WindowEscapeMgr>.Instance;
		escapeManager.RemoveEscapeWindow(OnClick_Close);
	}

	public void OnClick_UseCoupon()
	{
		// Reads txtCoupon, not inputField; empty text sends nothing and keeps the popup open.
		string couponString = Helper_UI.GetText(txtCoupon, string.Empty);
		if (string.IsNullOrEmpty(couponString))
			return;

		CouponMgr couponMgr = SingletonComponent<CouponMgr>.Instance;
		couponMgr.SendUseCoupon(couponString, true);

		OnClick_Close();
	}
	
	public void OnClick_Close()
	{
		// Deactivating triggers OnDisable, which unregisters the escape handler.
		Helper_UI.SetActive(this, false);
	}
}

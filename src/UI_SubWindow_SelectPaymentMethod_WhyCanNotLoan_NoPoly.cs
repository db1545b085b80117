using UnityEngine;

/// <summary>
/// Tells that the player has no poly to borrow against.
/// </summary>
public class UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_NoPoly : UI_SubWindow_SelectPaymentMethod_WhyCanNot
{
    public static UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_NoPoly CreateSubWindow(Transform parent)
    {
        return CreateSubWindow<UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_NoPoly>(parent, "UISubWindow_SelectPaymentMethod_WhyCanNotLoan_NoPoly");
    }
}

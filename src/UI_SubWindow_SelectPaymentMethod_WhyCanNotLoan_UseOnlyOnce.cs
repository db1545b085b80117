using UnityEngine;

/// <summary>
/// Tells that a loan can be taken only once per game.
/// </summary>
public class UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce : UI_SubWindow_SelectPaymentMethod_WhyCanNot
{
    public static UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce CreateSubWindow(Transform parent)
    {
        return CreateSubWindow<UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce>(parent, "UISubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce");
    }
}

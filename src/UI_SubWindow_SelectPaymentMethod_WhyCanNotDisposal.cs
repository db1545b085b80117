using UnityEngine;

/// <summary>
/// Tells that the player has no block to sell.
/// </summary>
public class UI_SubWindow_SelectPaymentMethod_WhyCanNotDisposal : UI_SubWindow_SelectPaymentMethod_WhyCanNot
{
    public static UI_SubWindow_SelectPaymentMethod_WhyCanNotDisposal CreateSubWindow(Transform parent)
    {
        return CreateSubWindow<UI_SubWindow_SelectPaymentMethod_WhyCanNotDisposal>(parent, "UISubWindow_SelectPaymentMethod_WhyCanNotDisposal");
    }
}

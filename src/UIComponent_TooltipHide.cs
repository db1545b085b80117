/*
 * Hides the shared tooltip on both pointer-up and click over this object; either event alone is
 * enough.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIComponent_TooltipHide : MonoBehaviour, IPointerClickHandler, IPointerUpHandler
{
    public void OnPointerUp(PointerEventData eventData)
    {
        UIComponent_TooltipTarget.HideTooltip();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        UIComponent_TooltipTarget.HideTooltip();
    }
}

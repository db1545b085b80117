/*
 * Base for tooltip data components; each subclass's constructor fixes the tooltip type that
 * tooltip views match against.
 */
using UnityEngine;

// 상속 받아서 사용해주세요.
[RequireComponent(typeof(UIComponent_TooltipTarget))]
public abstract class TooltipDataBase : MonoBehaviour
{
    public DefineTooltip.TooltipType tooltipType { get; protected set; }

    public TooltipDataBase( DefineTooltip.TooltipType _type )
    {
        this.tooltipType = _type;
    }
}

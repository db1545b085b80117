using System;

/// <summary>
/// Inner margins of a tooltip (TooltipUIBase.tooltipMargin), set on the prefab.
/// </summary>
[Serializable]
public struct Margin
{
	public float left;
	public float right;
	public float top;
	public float bottom;
}

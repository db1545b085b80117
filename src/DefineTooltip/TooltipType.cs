/*
 * Tooltip kinds, with None as the zero default and one description kind.
 */
namespace DefineTooltip
{
	public enum TooltipType
	{
		None = 0,
		Description = 1,
	}
}

/*
 * Sort direction for lists, with None as the zero default value.
 */
namespace common.logic.game
{
    public enum SortOrder
    {
        None,

        AscendingOrder,
        DescendingOrder,
    }
}

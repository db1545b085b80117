/*
 * Keys a list can be sorted by, with None as the zero default.
 */
namespace common.logic.game
{
    public enum SortType
    {
        None,

        GetOrder,
        GradeOrder,
        GroupOrder,
        AgeOrder,
    }
}

/*
 * Reasons for a teleport, with None as the zero default value.
 */
namespace common.logic.game
{
    public enum WhyTeleport
    {
        NONE,

        HOTLINE,
        KNOCKBACK,
        PULLPLAYER,
    }
}

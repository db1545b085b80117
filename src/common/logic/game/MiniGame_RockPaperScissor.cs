/*
 * Two enums for a rock-paper-scissors mini game: the hand a player picks, and the outcome of a
 * round.
 */
namespace common.logic.game
{
    ///----------------------------------------------------
    /// @brief
    ///     눈치게임 - 
    ///     가위바위보 : 
    ///-----------------------------------------------------
    public enum MiniGame_RockPaperScissor
    {
        /// <summary>
        /// None is the zero default, so an unset value reads as None rather than a hand.
        /// </summary>
        None,

        Rock,
        Paper,
        Scissor,
    }

    ///----------------------------------------------------
    /// @brief
    ///     눈치게임 - 
    ///     가위바위보 : 
    ///-----------------------------------------------------
    public enum MiniGame_RockPaperScissor_Result
    {
        None,

        Win,
        Draw,
        Lose,
    }
}

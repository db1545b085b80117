namespace common.logic.game
{
    /// <summary>
    /// NONE is unused, so a move carrying it was never given a reason.
    /// </summary>
    public enum WhyMove
    {
        NONE,   // 사용 안함.

        ROLLING_DICE,   // 주사위 굴려서  (공항 이동 포함)
        SMCARD,         // sm카드로 이동
        AIRPLANE,       // 비행기로 이동

        /// <summary>
        /// The comment states this is distinct from the world tour bonus move, even though both
        /// follow dice outcomes.
        /// </summary>
        OVER_DICE_DOUBLE_MAX, // GIVE_WORLD_TOUR_BONUS가 아님
        GIVE_WORLD_TOUR_BONUS, // 월드 투어 보너스로 이동.

        ERROR,              // 처리하는 이동

        /// <summary>
        /// The numbers 7 to 9 in these comments assume implicit sequential values.
        /// </summary>
        STARCARD_SKILL,     //(7) 스타카드 스킬에 의한 이동
        SMCARD_SKILL,       //(8) Sm카드 스킬에 의한 이동
        ITEM_SKILL,         //(9) 아이템 스킬에 의한 이동
    }
}

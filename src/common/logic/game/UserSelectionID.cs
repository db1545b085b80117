namespace common.logic.game
{
    /// <summary>
    /// Values are explicit, so members can be reordered safely, but existing numbers must not be
    /// reused.
    /// </summary>
    public enum UserSelectionID
    {
        NONE    = 0,                        // 잘못 선택

        NO      = 1,
        YES     = 2,

        ESCAPE_WAY_DICE_DOUBLE = 3,         // 스튜디오 탈출 시도 방법 선택
        ESCAPE_WAY_PAY =  4,

        PAYMENT_METHOD_LOAN = 5,            // 파산위기 탈출 방식 선택
        PAYMENT_METHOD_DISPOSAL = 6,
        PAYMENT_METHOD_BANKRUPTCY = 7,

        /// <summary>
        /// 1000 is kept well clear of the small choice values so an automatic selection cannot be
        /// mistaken for a player answer.
        /// </summary>
        AUTO_SELECT_PLAYER_ORDER_CARD = 1000,
    }


}

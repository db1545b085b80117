namespace common.logic.game
{
    ///-----------------------------------------------------
    /// @brief | 플레이어 이동의 통행 이벤트 종류
    ///-----------------------------------------------------
    public enum MovePassEventType
    {
        /// <summary>
        /// NONE is the default value and means no pass event happened.
        /// </summary>
        NONE,

        PASS_STARTPOS,                  // 출발지 이동
        PASS_ANOTHER_STARTPOS,          // 타 좌석에 의한 출발지 이동

        /// <summary>
        /// The SELF and ENEMY variants tell apart whose skill caused the pass, so a handler can
        /// treat its own skill and an opponent's differently.
        /// </summary>
        PASS_STARCARD_SKILL_PASS_SELF,  // 내 스타카드 스킬 발동에 의한 지나가기
        PASS_STARCARD_SKILL_PASS_ENEMY, // 타 스타카드 스킬 발동에 의한 지나가기
        PASS_ITEM_SKILL_PASS_ENEMY,     // 타 지나가기 스킬에 의한 지나가기
        PASS_ENEMY_BLOCK,               // 타 블록에 의한 지나가기

        /// <summary>
        /// MOVE_STOP ends the move instead of letting the mover pass through.
        /// </summary>
        MOVE_STOP,                      // 이동 중지
    }
}

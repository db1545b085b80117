namespace common.logic.game
{
    /// <summary>
    /// NONE means a loan is allowed.
    /// </summary>
    public enum WhyCanNotLoanMoney
    {
        NONE,

        /// <summary>
        /// The comment notes that a skill may later raise the once-per-turn limit.
        /// </summary>
        USE_ONCE,        // 한번에 한번만 융자할 수 있다.(나중에 스킬에 의해 횟수 변경 가능)
        NO_POLY,         // 포인트 부족
    }
}

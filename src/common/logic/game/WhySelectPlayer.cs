namespace common.logic.game
{
    /// <summary>
    /// The SECOND variants ask for the second player target of a skill, after the first one is
    /// chosen.
    /// </summary>
    public enum WhySelectPlayer
    {
        NONE,

        SKILL_TARGET_STARCARD,          // 유저의 스킬 대상 플레이어 선택 (스타카드스킬)
        SKILL_TARGET_STARCARD_SECOND,   // 유저의 스킬 대상 플레이어 선택 (스타카드스킬) 어크로스
        SKILL_TARGET_SMCARD,            // 유저의 스킬 대상 플레이어 선택 (sm카드 스킬)
        SKILL_TARGET_SMCARD_SECOND,     // 유저의 스킬 대상 플레이어 선택 (sm카드 스킬)
    }
}

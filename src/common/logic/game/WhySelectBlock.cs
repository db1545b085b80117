namespace common.logic.game
{
    /// <summary>
    /// NONE is the default and means no selection was requested.
    /// </summary>
    public enum WhySelectBlock
    {
        NONE,

        AWARD_HOLD,         // 어워드 공개할 블록을 선택 요청
        AIRPLANE_MOVE,      // 에어플레인 놀이기구를 타고 이동할 블록 선택 요청
        UPGRADE_CONCERTHALL,// 월드 투어 레벨업 5이상일때 원하는 블록 승격 요청
        
        SKILL_TARGET_STARCARD,          // 유저의 스킬 대상 블락 선택(스타카드)
        /// <summary>
        /// The SECOND variants ask for the second target of a two-target skill, after the first one
        /// is chosen.
        /// </summary>
        SKILL_TARGET_STARCARD_SECOND,   // 유저의 스킬 두번째 대상 블락 선택(스타카드)
        SKILL_TARGET_SMCARD,            // 유저의 스킬 대상 블락 선택(sm카드)
        SKILL_TARGET_SMCARD_SECOND,     // 유저의 스킬 두번째 대상 블락 선택(sm카드)
    }
}

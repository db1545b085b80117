namespace common.logic.game
{
    /// <summary>
    /// Only OK means the skill fired; every other value means it did not.
    /// </summary>
    public enum SkillActionResult
    {
        NONE,                       //(0) 사용하지 않음

        ERROR_NOT_REGISTED,         //(1) 스킬이 등록되지 않았다(로그 확인후 추가)
        /// <summary>
        /// OK sits at 2 because the values are implicit, so reordering the members changes which
        /// number means success.
        /// </summary>
        OK,                         //(2) 발동. 이외는 발동하지 않음
        NO_VALID_TARGET_UNDEF,      //(3) 대상이 유효하지 않습니다
        NO_VALID_TARGET_BLOCK,      //(4) 대상 블록이 유효하지 않습니다
        NO_VALID_TARGET_PLAYER,     //(5) 대상 플레이어가 유효하지 않습니다
        IGNORE_BY_TRIGGERRATE,      //(6) 스킬 발동 확률로 인한 스킬 무시됨
    }
}

namespace common.logic.game
{
    /// <summary>
    /// The values follow declaration order, so new members belong at the end.
    /// </summary>
    public enum SkillActionType
    {
        NONE,               //(0) 사용하지 않음

        STARCARD_SKILL,     //(1) 스타카드의 Skill
        SMCARD_SKILL,       //(2) sm카드의 Skill
        ITEM_SKILL,         //(3) 아이템의 Skill
    }
}

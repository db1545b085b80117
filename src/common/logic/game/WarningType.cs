namespace common.logic.game
{  
    public enum WarningType
    {
        NONE,

        /// <summary>
        /// Both monopoly entries warn that admission is about to double.
        /// </summary>
        MONOPOLY_RESORT,    // 입장료 두배 시작함을 경고
        MONOPOLY_CONCERT,   // 입장료 두배 시작함을 경고
        DOME_6,
    }
}

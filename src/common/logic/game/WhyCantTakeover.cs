namespace common.logic.game
{
    // 인수불가 사유
    public enum WhyCantTakeover
    {
        /// <summary>
        /// NONE means the takeover is allowed.
        /// </summary>
        NONE,
        RENNERA,                     // 수익 없는 타운
        NO_STARCARD,                // 보유하고 있는 주인카드 없음
        NOT_ENOUGH_MONEY,           // 돈 부족
        BUFF_GHOSTCITY,             // 유령도시 버프 활성화
        BUFF_DISTURBTAKEOVER_PLAYER,// 인수훼방 스킬을 얻은 대상 플레이어에게 인수 시도함
    }
}

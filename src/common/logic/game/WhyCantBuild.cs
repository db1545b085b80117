namespace common.logic.game
{
    // 건설불가 사유
    public enum WhyCantBuild
    {
        /// <summary>
        /// NONE means building is allowed.
        /// </summary>
        NONE,

        CAN_NOT_BUILD_SMNATION_DIRECT,    // 건설 할 수 없는 블락(특수/출발/공항)입니다
        CAN_NOT_BUILD_CONCERT_DIRECT,     //이미 건설한 공연장입니다 -> 지을수있는 공연장 낸두와 같이 다른 특수블락 구분해주기.
        NOT_WORLDTOUR_COUNT,    // 도달횟수 부족
        NOT_ENOUGH_MONEY,       // 돈 부족
        GHOSTCITY,              // GHOSTCITY 버프에 인해 건설 할 수 없습니다.

    }
}

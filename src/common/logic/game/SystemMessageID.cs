namespace common.logic.game
{
    /// <summary>
    /// Values are implicit, so inserting a member in the middle renumbers everything after it,
    /// including the 35 noted on the trigger-rate entry.
    /// </summary>
    public enum SystemMessageID
    {
        NONE,
        
        // StudioAction Phase
        CANT_HOST_NOT_ENOUGH_MONEY,
        CANT_HOST_NO_STARCARD,
        CANT_TAKEOVER_NOT_ENOUGH_MONEY,
        CANT_TAKEOVER_NO_STARCARD,
        CANT_TAKEOVER_BUFF_GHOSTCITY,
        CANT_TAKEOVER_BUFF_DISTURBTAKEOVER,
        CANT_TAKEOVER_SKILL_TRIGGER,
        CANT_UPGRADE_NOT_ENOUGH_MONEY,
        CANT_UPGRADE_NOT_ENOUGH_WORDLTOURCOUNT,
        CANT_BUILD_RESORT_NOT_ENOUGH_MONEY,

        // buff
        ADMISSION_ZERO_BUFF_BLACKOUT,               //공연장/리조트 입장료 0.만약 정전 버프 활성 상태면
        ADMISSION_ZERO_GHOSTCITY,                   //공연장/리조트 입장료 0.만약 유령도시 버프 활성 상태면 ㅇㅅㅇ
        ADMISSION_ZERO_BLOCK_BUFF_ADMISSION_FREE,   //공연장/리조트 입장료 0.만약 무료입장 특수블럭 위에 있으면

        // etc
        GOTO_STUDIO_TRIPLE_DOUBLE,      //스튜디오입장 (트리플 더블)
        GOTO_STUDIO_BELOW_6,            //스튜디오입장 (6 이상이 아님)
        FAILED_ESCAPE_STUDIO,           //스튜디오탈출 실패 하였음
        NOTIFY_ARRIVE_TAX_BANK,         //세금 공개에 도착할시
        NOTIFY_ARRIVE_TAX_BANK_BUT_NOMONEY,    //세금 공개지만 돈없어서 탈출못해
        NOTIFY_TAX_ZERO,                //세금븅신
        NOTIFY_ARRIVE_STUDIO,           //스튜디오에 도착했을때
        NOTIFY_ARRIVE_AIRPLANE,         //에어플레인에 도착했을때

        NOTIFY_ARRIVE_STARTPOS_NO_UPGRADE_TARGET,   //[월드투어 게이지 증가/ 출발지]  도착했으나 업그레이드할 대상 공연장이 없다
        NOTIFY_ARRIVE_AWARD_NO_CONCERTHALL,     //[어워드 도착]    보호중인 공연장이 없다
        NOTIFY_ARRIVE_GLOBAL_TV_NO_CONCERTHALL,     //[방송출연 도착]    보호중인 공연장이 없다

        TURNOVER,           //터언오버~
        TIMEOVER,           //타임오버~

        // skill
        SKILL_CANT_ROLL_DICE,               // 주사위를 굴릴수 없습니다.
        SKILL_VETERAN_DISPOSAL,             // '베테랑 연출가'가 보유한 공연장을 대상으로 '정리해고'가 걸려있습니다 .
        SKILL_ROBBER_FAIL_TAKEOVER_NO_BLOCK, // '날강도' 보유한 공연장이 존재 하지 않음.
        SKILL_ROBBER_FAIL_TAKEOVER_NO_CARD, //'날강도' 대상의 스타카드에 낑장불입을 걸어주세요.
        SKILL_NO_TARGET_PLAYER,             // player를 지정할 수 없는 블락을 선택하였음.
        SKILL_NO_TARGET_BLOCK,              // 선택 스킬을 사용해서 보낼 수 없는 블락을 지정하였음
        SKILL_CANT_NOT_EXCHANGE_CONCERTHALL,// 교환할 무대가 없음
        SKILL_CANT_NOT_TRANSFER_CONCERTHALL,// 양도할 무대가 없음
        /// <summary>
        /// The 35 in the comment only holds while the members above keep their current count and
        /// order.
        /// </summary>
        SKILL_IGNORED_BY_TRIGGERRATE,       //(35) 스킬 발동 확률로 인한 스킬 무시됨

        // tool tip
        BEGIN_PLAYER_TOOLTIP,
        TOOLTIP_DOUBLEROLLING,
        TOOLTIP_ADDSTARCARD,
        /// <summary>
        /// New tooltips go above this marker, not below it, or they fall outside the tooltip range.
        /// </summary>
        END_PLAYER_TOOLTIP,
    }
}

namespace common.logic.game
{
    /// <summary>
    /// The numbers in the comments assume implicit sequential values; any insertion shifts every
    /// later entry.
    /// </summary>
    public enum WhatMoney
    {
        NONE,

        START_MONEY,    //(1) 출발지 보상 or 게임 시작 시드딩
        BONUS,          //(2) 화성 보너스 or Fail 걷기
        LOAN,           //(3) Holding Time 융자
        TAX,            //(4) 세금
        TAX_BANK,       //(5) 세금 공개.

        ADMISSION_CONCERT,  //(6) 들어온 공연장의 입장료
        ADMISSION_RESORT,   //(7) 들어온 리조트/호텔의 입장료
        /// <summary>
        /// The comment records that the two admission entries above are combined under admission;
        /// ESCAPE is a separate movement.
        /// </summary>
        ESCAPE,         //(8) 스튜디오 런어웨이  (위에 두개는 어드민션으로 함침)

        HOST_CONCERTHALL,   //(9)공연장 세우기 or 건설
        UPGRADE_CONCERTHALL,    //(10) 공연장 업그레이드
        TAKEOVER_CONCERTHALL,   //(11) 공연장 인수
        DISPOSAL_CONCERTHALL,   //(12) 공연장 정리해고

        /// <summary>
        /// A single movement covers both the takeover and the upgrade, rather than two separate
        /// records.
        /// </summary>
        TAKEOVER_AND_UPGRADE_CONCERTHALL,   //(13) 공연장 인수 + 승급

        BUILD_RESORT,           // (14) 리조트(호텔 건설)
        DISPOSAL_RESORT,        // (15) 리조트(호텔 정리해고)

        MINIGAME_REWARD,        //(16) 미니 게임 보상
        /// <summary>
        /// This entry gives back a bonus that was already set, so the player command does not
        /// change the amount.
        /// </summary>
        MINIGAME_BONUS,         //(17) 미니 게임 보너스(플레이어 커맨드 - 변경 없음. 셋팅된 보너스 반환 받음)

        LOTTERY_SKILL,          //(18) 로또 굴리기(돈 얻기)
        EXTRAGOLD_SKILL,        //(19) 돈 벌어오기 (쏠려 옴)
        STEALGOLD_SKILL,        //(20) 훔치기 (쏜다)
        PICKPOCKET_SKILL,       //(21) 소매치기 (쏠 수 있음)
        TAXEVASION_SKILL,       //(22) 피나는 노력 (세금, 입장료, 런어웨이)
    }
}

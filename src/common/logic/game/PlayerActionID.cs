namespace common.logic.game
{
    /// <summary>
    /// The numbers in the trailing comments assume implicit sequential values; inserting a member
    /// in the middle shifts every later value and makes those comments wrong.
    /// </summary>
    public enum PlayerActionID
    {
        /// <summary>
        /// NONE is fixed at zero so a default-initialized action means no action.
        /// </summary>
        NONE = 0,                              //( 0) 사용하지 않음
        WAIT_TURN,                             //( 1) 내 차례 대기
        PLAYORDER_CARD_SELECT,                 //( 2) 플레이 순서 카드 뽑기

        ROLLING_DICE,                          //( 3) 주사위 굴리기
        ROLLING_DICE_TAX,                      //( 4) 주사위 굴리기 전 세금내기
        AIRPLANE_DESTINATION_BLOCK_SELECT,     //( 5) 비행기 카드 이동할 곳 선택
        UPGRADE_CONCERT_HALL_BLOCK_SELECT,     //( 6) 공연장 업그레이드할 곳 선택
        OPEN_AWARD_CONCERTHALL_BLOCK_SELECT,   //( 7) 어워드 공연장에서 공개할 블록 선택
        ESCAPE_WAY_SELECT,                     //( 8) 스튜디오 벗어날 방법 선택
        PAYMENT_METHOD_SELECT,                 //( 9) 돈 부족으로 지불 방법 선택
        MINIGAME_SELECT,                       //(10) 미니 게임 돈 선택

        //(아래들은 해당 블록에 가해진 액션인지 확인 &  전부 라이브서버에 정의 없음)
        BUILD_RESORT,                          //(11) 리조트/호텔 건설
        HOST_CONCERTHALL,                      //(12) 무대 세우기(공연장 건설)
        UPGRADE_CONCERTHALL,                   //(13) 공연장 업그레이드
        TAKEOVER_CONCERTHALL,                  //(14) 공연장 인수
        REVIVE_CONCERTHALL,                    //(15) 공연장 부활
        SELECT_SKILL_TARGET_BLOCK,             //(16) 블록 선택 스킬 대상 선택
        SELECT_SKILL_TARGET_PLAYER,            //(17) 플레이어 선택 스킬 대상 선택

        // [skill]
        USE_SMCARD_YESNO,                      //(18) sm카드 사용여부 선택
        /// <summary>
        /// Raised only when keeping a new card would take the sm card count to five or more, so the
        /// player must pick one to discard.
        /// </summary>
        DISCARD_SMCARD_SELECT,                 //(19) sm카드 배치득실 선택(갯수가 5개 이상이면 버릴 sm카드 선택)
    }
}

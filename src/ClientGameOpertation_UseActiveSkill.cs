using System;
using System.Collections.Generic;
using common.logic.game;

/// <summary>
/// Marks a star card's active skill as used and plays the animation for using it.
/// </summary>
public class ClientGameOpertation_UseActiveSkill : ClientGameOperationBase_OneShot
{
    private Int64   WhoID;
    private Int32   ActiveSkillBlockID;
    private Int64   StarCardInstID;

    public ClientGameOpertation_UseActiveSkill()
        : base(GameOperationID.USE_ACTIVE_SKILL)
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_USE_ACTIVE_SKILL(Params, ref WhoID, ref ActiveSkillBlockID, ref StarCardInstID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();


        WhoID = 0;
        ActiveSkillBlockID = 0;
        StarCardInstID = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // 스타카드 인스턴스 스킬 쿨타임 값을 최대값으로 해준다. 
        // 이 쿨타임은 의미가 없다고 합니다. 
        // 즉, 플레이어당 1턴에 한번만 사용이 가능한데, 
        // 매턴 사용 가능 플레이어 카운트를 작성하기가 어렵기 때문에 이런식으로 표시해준다고 합니다. 
        {
            // Only the matching card instance is changed. If none matches, nothing changes, but
            // the animation still plays.
            common.dto.game.user_info MyGameStatus = GameManager.Get().GameStatus.GetUserInfo(WhoID);
            foreach (var SCMat in MyGameStatus.all_star_cards)
            {
                if (SCMat.id_instance == StarCardInstID)
                {
                    // The large cooldown value of 1000 only marks the skill as used for this turn;
                    // it does not count as a real wait.
                    SCMat.remain_cool_turn_active_skill = 1000;
                    // Instance IDs are unique, so the loop stops at the first match.
                    break;
                }
            }
        }

        // The animation gets CopyParams with no callback, and the state is already changed before
        // it starts.
        GameUI.Get().PlayGameOperationAni(GameOperationID.USE_ACTIVE_SKILL, CopyParams, null);

        EndApplyStatus();
    }
}

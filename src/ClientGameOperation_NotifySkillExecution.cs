/*
 * Turns a skill-execution notification into visual feedback. ParseParam fills the skill ID, the
 * two action-type values and a variable-length list of action parameters. ApplyStatus then passes
 * all four to the skill-effect manager between the Begin/End bracket. No game state is changed
 * here.
 */
using System;
using System.Collections.Generic;
using common;
using common.logic.game;
using GDE.GeneratedCode;

public class ClientGameOperation_NotifySkillExecution : ClientGameOperationBase_OneShot
{
    protected int SkillID;
    protected SkillActionType SkillType;
    protected GDE_SkillActionType ActionType;
    protected List<Int64> SkillActionParams = new List<Int64>();
    private BlockNation BlockCH;

    public ClientGameOperation_NotifySkillExecution() :
        base(GameOperationID.NOTIFY_SKILL_EXECUTION)
    {

    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        // The list field is reused across runs of this instance, so it is emptied before the
        // parser receives it by ref.
        SkillActionParams.Clear();
        GameOperationParam.ParseParam_NOTIFY_SKILL_EXECUTION(Params, ref SkillID, ref SkillType, ref ActionType, ref SkillActionParams);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        // -1 marks "no skill" between runs, distinct from any parsed ID of 0.
        SkillID = -1;
        SkillType = SkillActionType.NONE;
        ActionType = GDE_SkillActionType.GDE_SA_None;
        SkillActionParams.Clear();
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // 스킬 실행에 관련된 이펙트 및 UI를 표시한다.
        GameSkillEffectManager.Get().CreateSkillEffect_NotifySkillExecution(SkillID, SkillType, ActionType, SkillActionParams);

        EndApplyStatus();
    }
}

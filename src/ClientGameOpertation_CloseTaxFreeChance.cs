/*
 * Ends the tax-free chance as a multi-step flow. The parameters give a player ID and a success
 * flag. Applying them clears the stage dice number, plays the close animation and closes the
 * tax-free stage on the map. MakeInternalStep queues a step that applies the status and waits for
 * the animation to report completion, followed by a one-shot closing step.
 */
using System.Collections.Generic;

using common.util;
using common.logic.game;

public class ClientGameOpertation_CloseTaxFreeChance: ClientGameOperationBase_FlowStep
{
    protected long Who = 0;
    protected bool IsSuccess;

    private bool bAniDone_ResultAni;

    public ClientGameOpertation_CloseTaxFreeChance() : base(GameOperationID.CLOSE_TAX_FREE_CHANCE) { }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_CLOSE_TAX_FREE_CHANCE(Params, ref Who, ref IsSuccess);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();
        Who = 0;
        IsSuccess = false;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.tax_free_chance_stage_dice_no = 0;
        AbstractGlobalInstance<GameUI>.Get().PlayGameOperationAni(GameOperationID.CLOSE_TAX_FREE_CHANCE, CopyParams, OnComplete_ResultAni);
        AbstractGlobalInstance<GameMapManager>.Get().GetMapObject_TaxFreeStage().CloseStage();

        EndApplyStatus();
    }


    protected override void MakeInternalStep()
    {
        FlowControl.AddStep_WaitCondition("PlayResultAni", DoStep_PlayResultAni, CheckCondition_DoneResultAni);
        FlowControl.AddStep_OneShot("CloseTaxFreeChanceStage", DoStep_CloseTaxFreeChanceStage);
    }


    private void DoStep_PlayResultAni()
    {
        // The flag is cleared before ApplyStatus starts the animation, so a completion callback
        // that fires during that call is still seen by the wait condition.
        bAniDone_ResultAni = false;
        ApplyStatus();
    }
    private void OnComplete_ResultAni()
    {
        bAniDone_ResultAni = true;
    }
    private bool CheckCondition_DoneResultAni()
    {
        return bAniDone_ResultAni;
    }

    private void DoStep_CloseTaxFreeChanceStage()
    {

    }
}

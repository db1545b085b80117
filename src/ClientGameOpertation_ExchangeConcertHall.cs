/*
 * Swaps the owners of two concert halls after an animation finishes. Begin parses the two block
 * IDs, starts the operation animation with OnAniDone as its callback, and sets the step to
 * START_ANIM. Each Update advances a small state machine: START_ANIM moves to WAIT_ANIM_DONE, and
 * that state keeps returning true until the callback sets COMPLETE. On the next Update the swap is
 * applied, the step drops to NONE, and Update returns false to end the operation.
 */
using System;
using System.Collections.Generic;
using common.logic.game;


public class ClientGameOpertation_ExchangeConcertHall : ClientGameOperationBase
{
    protected Int32 BlockID_1;
    protected Int32 BlockID_2;
    /// <summary>
    /// Shared between Update and the animation callback; the callback is the only code that moves
    /// it to COMPLETE.
    /// </summary>
    private InternalStep CurStep;
    private enum InternalStep
    {
        NONE,
        START_ANIM,
        WAIT_ANIM_DONE,
        COMPLETE,
    }

    public ClientGameOpertation_ExchangeConcertHall()  : base(GameOperationID.EXCHANGE_CONCERTHALL) 
    {
    }

    public override void Begin(List<Int64> Params)
    {
        base.Begin(Params);

        ParseParam(Params);

        GameUI.Get().PlayGameOperationAni(GameOperationID.EXCHANGE_CONCERTHALL, Params, OnAniDone);

        CurStep = InternalStep.START_ANIM;
    }

    public override bool Update()
    {
        return UpdateStep();
    }

    public override void Reset()
    {
        // Only the block IDs are cleared; CurStep is set again by the next Begin.
        BlockID_1 = 0;
        BlockID_2 = 0;
    }

    private void OnAniDone()
    {
        CurStep = InternalStep.COMPLETE;
    }
    private void ParseParam(List<Int64> Params)
    {
        Int64 WhoID = 0;
        GameOperationParam.ParseParam_EXCHANGE_CONCERTHALL(Params, ref WhoID, ref BlockID_1, ref BlockID_2);
    }

    protected override void ApplyStatus()
	{
        BeginApplyStatus();

        // Both owners are read before either change, so the swap uses the original owners. For
        // example, block 1 owned by A and block 2 owned by B ends with block 1 owned by B and
        // block 2 owned by A.
        Int64 Who1 = GameMapManager.Get().GetBlock(BlockID_1).OwnerID;
        Int64 Who2 = GameMapManager.Get().GetBlock(BlockID_2).OwnerID;

        Int32 Block1 = BlockID_1;
        Int64 Block1Who = Who2;
        GameManager.Get().GameStatus.ChangeOwnerConcertHall(Block1, Block1Who);
        GameMapManager.Get().GetBlock(Block1).CreateEffect("Fx_Block_ImageFont_ConcertSwap");

        Int32 Block2 = BlockID_2;
        Int64 Block2Who = Who1;
        GameManager.Get().GameStatus.ChangeOwnerConcertHall(Block2, Block2Who);
        GameMapManager.Get().GetBlock(Block2).CreateEffect("Fx_Block_ImageFont_ConcertSwap");

        EndApplyStatus();

        // The completion voice plays after the status bracket closes.
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_EXCHANGE_COMPLETE);
    }

    private bool UpdateStep()
    {
        switch (CurStep)
        {
            case InternalStep.START_ANIM:
                UpdateStep_START_ANIM();
                break;
            case InternalStep.COMPLETE: 
                UpdateStep_COMPLETE();
            CurStep = InternalStep.NONE;
            return false;
        }

        // WAIT_ANIM_DONE and NONE fall through to here, keeping the operation alive until the
        // callback fires.
        return true;
    }

    private void UpdateStep_START_ANIM()
    {
        CurStep = InternalStep.WAIT_ANIM_DONE;
    }

    private void UpdateStep_COMPLETE()
    {
        ApplyStatus();
    }

}

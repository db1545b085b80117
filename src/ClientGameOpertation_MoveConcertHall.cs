/*
 * Moves a concert hall from one block to another once its animation has played. Begin parses both
 * block IDs, starts the animation with OnAniDone as its callback, and enters START_ANIM. Update
 * steps START_ANIM to WAIT_ANIM_DONE and then returns true while waiting. After the callback sets
 * COMPLETE, the next Update calls GameStatus.MoveConcertHall, resets the step to NONE and returns
 * false to finish.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_MoveConcertHall : ClientGameOperationBase
{
    protected Int32 BlockID_1;
    protected Int32 BlockID_2;
    private InternalStep CurStep;
    private enum InternalStep
    {
        NONE,
        START_ANIM,
        WAIT_ANIM_DONE,
        COMPLETE,
    }

    public ClientGameOpertation_MoveConcertHall()
        : base(GameOperationID.MOVE_CONCERTHALL) 
    {
    }

    public override void Begin(List<Int64> Params)
    {
        base.Begin(Params);
        ParseParam(Params);
        // The parsed block IDs must be set before the animation is started, because its callback
        // leads to ApplyStatus, which reads them.
        GameUI.Get().PlayGameOperationAni(GameOperationID.MOVE_CONCERTHALL, Params, OnAniDone);
        CurStep = InternalStep.START_ANIM;
    }

    public override bool Update()
    {
        return UpdateStep();
    }    

    public override void Reset()
    {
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
        GameOperationParam.ParseParam_MOVE_CONCERTHALL(Params, ref WhoID, ref BlockID_1, ref BlockID_2);
    }

    protected override void ApplyStatus()
	{
        BeginApplyStatus();

        // The argument order is source then destination, as decoded by the parser.
        GameManager.Get().GameStatus.MoveConcertHall(BlockID_1, BlockID_2);

        EndApplyStatus();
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

        // Any state other than COMPLETE keeps the operation running.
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

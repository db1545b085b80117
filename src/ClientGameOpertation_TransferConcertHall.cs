/*
 * Transfers a concert hall to another player in two flow steps. The first plays the transfer
 * animation from the base's CopyParams and waits 1.0 before the flow continues. The second changes
 * the owner, spawns the transfer image-font effect on the block and, after the status bracket
 * closes, plays the completion voice.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_TransferConcertHall : ClientGameOperationBase_FlowStep
{
    protected Int32 BlockID;
    protected Int64 WhoToID;

    public ClientGameOpertation_TransferConcertHall() : base(GameOperationID.TRANSFER_CONCERTHALL) 
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        Int64 WhoID = 0;
        // The parser outputs the giver, then the receiver, then the block; only the receiver and
        // block are kept.
        GameOperationParam.ParseParam_TRANSFER_CONCERTHALL(Params, ref WhoID, ref WhoToID, ref BlockID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockID = 0;
        WhoToID = 0;
    }

	protected override void ApplyStatus()
    {
        BeginApplyStatus();

        GameManager.Get().GameStatus.ChangeOwnerConcertHall(BlockID, WhoToID);
        GameMapManager.Get().GetBlock(BlockID).CreateEffect("Fx_Block_ImageFont_ConcertTransfer");

        EndApplyStatus();

        // The voice plays only after the status change has been committed.
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_TRANSFER_COMPLETE);
    }

    protected override void MakeInternalStep()
    {
        // The steps run in the order they are added, so the ownership change waits for the
        // animation step's 1.0 wait.
        FlowControl.AddStep_WaitTime("PlayAniTransferConcertHall", DoStep_PlayAniTransferConvertHall, 1.0f);
        FlowControl.AddStep_OneShot("ChangeBlockOwnership", DoStep_ChangeBlockOwnership);
    }

    private void DoStep_PlayAniTransferConvertHall()
    {
        // The callback is null because timing comes from the wait step rather than from the
        // animation.
        GameUI.Get().PlayGameOperationAni(GameOperationID.TRANSFER_CONCERTHALL, CopyParams, null);
    }

    private void DoStep_ChangeBlockOwnership()
    {
        ApplyStatus();
    }
}

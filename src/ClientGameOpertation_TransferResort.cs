/*
 * Transfers a resort block to another player in two flow steps. The first plays the transfer
 * animation from the base's CopyParams and waits 1.0. The second changes ownership in the game
 * status. Unlike the concert-hall transfer, no block effect or voice follows.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_TransferResort : ClientGameOperationBase_FlowStep
{
    protected Int32 BlockID;
    protected Int64 WhoToID;

    public ClientGameOpertation_TransferResort() : base(GameOperationID.TRANSFER_RESORT) 
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        Int64 WhoID = 0;
        // The giver's ID is decoded but not kept; the receiver and block drive the ownership
        // change.
        GameOperationParam.ParseParam_TRANSFER_RESORT(Params, ref WhoID, ref WhoToID, ref BlockID);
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

        GameManager.Get().GameStatus.ChangeOwner_Resort(BlockID, WhoToID);

        EndApplyStatus();
    }

    protected override void MakeInternalStep()
    {
        // The order matters: the owner changes only after the animation step's wait ends.
        FlowControl.AddStep_WaitTime("PlayAniTransferResort", DoStep_PlayAniTransferResort, 1.0f);
        FlowControl.AddStep_OneShot("ChangeBlockOwnership", DoStep_ChangeBlockOwnership);
    }

    private void DoStep_PlayAniTransferResort()
    {
        GameUI.Get().PlayGameOperationAni(GameOperationID.TRANSFER_RESORT, CopyParams, null);
    }

    private void DoStep_ChangeBlockOwnership()
    {
        ApplyStatus();
    }
}

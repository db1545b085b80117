/*
 * Sets the remaining turns of a block's active buff. ParseParam reads the block, buff ID and new
 * turn count, and keeps the map block when it is a BlockNation. ApplyStatus overwrites the block
 * status's remaining-turn value.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_ReduceBuffRemainTurn_Block : ClientGameOperationBase_OneShot
{
    protected Int32 BlockID;
    protected Int32 BuffID;
    protected Int32 RemainTurn;

    private BlockNation BlockCH;

    public ClientGameOpertation_ReduceBuffRemainTurn_Block() : base(GameOperationID.REDUCE_BUFF_REMAIN_TURN_BLOCK)
    {

    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);
        GameOperationParam.ParseParam_REDUCE_BUFF_REMAIN_TURN_BLOCK(Params, ref BlockID, ref BuffID, ref RemainTurn);

        // Null when the map block isn't a BlockNation.
        BlockCH = GameMapManager.Get().GetBlock(BlockID) as BlockNation;
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockID = -1;
        BuffID = -1;
        RemainTurn = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        var Block = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        // The count is assigned, not decremented: a parsed RemainTurn of 2 leaves 2 regardless of
        // the earlier value.
        Block.current_buff.remain_turn = RemainTurn;

        EndApplyStatus();
    }
}

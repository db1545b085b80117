/*
 * Removes a block's passive buff. ParseParam reads the block and buff IDs. ApplyStatus fetches the
 * block status and, when it exists, zeroes all six fields of its passive buff slot. This slot is
 * separate from the active buff slot that the other block operations change.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_RemovePassiveBuffFromBlock : ClientGameOperationBase_OneShot
{
    protected Int32 BlockID;
    protected Int32 BuffID;

    public ClientGameOpertation_RemovePassiveBuffFromBlock()
        : base(GameOperationID.REMOVE_PASSIVE_BUFF_FROM_BLOCK)
    {

    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);
        GameOperationParam.ParseParam_REMOVE_PASSIVE_BUFF_FROM_BLOCK(Params, ref BlockID, ref BuffID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockID = -1;
        BuffID = -1;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        var Block = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        // An unknown block ID skips the clearing step, but the status bracket still opens and
        // closes.
        if (Block != null)
        {
            Block.current_passive_buff.caster_id = 0;
            Block.current_passive_buff.buff_id = 0;
            Block.current_passive_buff.buff_grade = 0;
            Block.current_passive_buff.parameter = 0;
            Block.current_passive_buff.remain_turn = 0;
            Block.current_passive_buff.starcard_uid = 0;
        }

        EndApplyStatus();
    }
}

/*
 * Removes the active buff from a block. ParseParam reads the block and buff IDs and looks up the
 * map block. ApplyStatus zeroes every field of the block status's current buff: caster, ID, grade,
 * parameter, remaining turns and star-card UID.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_RemoveBuffFromBlock : ClientGameOperationBase_OneShot
{
    protected int BlockID;
    protected int BuffID;
    private BlockBase TargetBlock;

    public ClientGameOpertation_RemoveBuffFromBlock() : base(GameOperationID.REMOVE_BUFF_FROM_BLOCK)
    {

    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);
        // The map block is fetched after the IDs are parsed, since it is looked up by BlockID.
        GameOperationParam.ParseParam_REMOVE_BUFF_FROM_BLOCK(Params, ref BlockID, ref BuffID);
        TargetBlock = GameMapManager.Get().GetBlock(BlockID);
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

        // The parsed BuffID is not compared with the block's buff, so whatever buff the block
        // holds is cleared.
        var Block = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        Block.current_buff.caster_id = 0;
        Block.current_buff.buff_id = 0;
        Block.current_buff.buff_grade = 0;
        Block.current_buff.parameter = 0;
        Block.current_buff.remain_turn = 0;
        Block.current_buff.starcard_uid = 0;

        EndApplyStatus();
    }
}

/*
 * Clears the listed blocks back to an unowned state. ParseParam fills the block ID list, and
 * ApplyStatus resets the owner, star card, grade and current buff on each block's status.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOpertation_DisposalConcertHall : ClientGameOperationBase_OneShot
{
    protected List<int> BlockIDs = new List<int>();

    public ClientGameOpertation_DisposalConcertHall()
        : base(GameOperationID.DISPOSAL_CONCERTHALL, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        BlockIDs.Clear();
        GameOperationParam.ParseParam_DISPOSAL_CONCERTHALL(Params, ref BlockIDs);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockIDs.Clear();
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // Each block is reset to fixed values, so an empty list changes nothing and a repeated ID
        // just resets the same block twice with the same result.
        for(int I = 0; I < BlockIDs.Count; ++I)
        {
            int BlockID = BlockIDs[I];
            common.dto.game.game_status_block BlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
            BlockStatus.owner_user_id = 0;
            BlockStatus.star_card_instance_id = 0;
            BlockStatus.current_grade = GDE_ConcertHallGrade.GDE_CHG_None;
            BlockStatus.current_buff.buff_id = 0;
            BlockStatus.current_buff.remain_turn = 0;
        }

        EndApplyStatus();
    }


}

/*
 * Lowers a concert hall's grade. ParseParam reads the block and the target grade. ApplyStatus
 * writes that grade directly into the block's status record, with no other calls.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_DownGradeConcertHall : ClientGameOperationBase_OneShot
{
    private Int32 BlockID;
    private GDE_ConcertHallGrade DownToGrade;

    public ClientGameOpertation_DownGradeConcertHall() : base(GameOperationID.DOWNGRADE_CONCERTHALL)
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        // The acting player's ID is required by the parser's signature but is discarded after
        // parsing.
        Int64 WhoID = 0;
        GameOperationParam.ParseParam_DOWNGRADE_CONCERTHALL(Params, ref WhoID, ref BlockID, ref DownToGrade);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockID = 0;
        // 0 is cast to the grade enum as the reset value.
        DownToGrade = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        var Block = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        // The grade is overwritten with the parsed value, not decremented, so a notification
        // naming grade 1 leaves grade 1 whatever the hall held before.
        Block.current_grade = DownToGrade;

        EndApplyStatus();
    }
}

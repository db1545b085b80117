/*
 * Moves a buff between two concert halls. ParseParam reads the two block IDs, discarding the
 * acting player's ID. ApplyStatus hands both IDs to the game status in the order they were parsed.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_StealBuffConcertHall : ClientGameOperationBase_OneShot
{
    protected Int32 BlockID_1;
    protected Int32 BlockID_2;

    public ClientGameOpertation_StealBuffConcertHall() : base(GameOperationID.STEAL_BUFF_CONCERTHALL) 
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        Int64 WhoID = 0;
        // The parser's first output, the acting player, isn't needed here, so it goes to a local.
        GameOperationParam.ParseParam_STEAL_BUFF_CONCERTHALL(Params, ref WhoID, ref BlockID_1, ref BlockID_2);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockID_1 = 0;
        BlockID_2 = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();
        // The order of the IDs follows the parse order and is kept as received.
        GameManager.Get().GameStatus.StealBuffConcertHall(BlockID_1, BlockID_2);
        EndApplyStatus();
    }
}

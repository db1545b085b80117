/*
 * A one-shot operation with no delays. It reads a player ID and a block ID from its parameters. On
 * the first Update with a nonzero frame time, it sets that block's award_count to 0 in the game
 * status.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_CancleAward : ClientGameOperationBase_OneShot
{
    protected GamePlayer Who;
    protected int BlockID;

    public ClientGameOpertation_CancleAward()
        : base(GameOperationID.CANCLE_AWARD, 0, 0) { }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        long WhoID = 0;

        GameOperationParam.ParseParam_CANCLE_AWARD(Params, ref WhoID, ref BlockID);
        Who = GamePlayerManager.Get().GetPlayer(WhoID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
        // -1 marks no block between uses.
        BlockID = -1;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        var cNextBlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);

        cNextBlockStatus.award_count = 0;

        EndApplyStatus();
    }

}

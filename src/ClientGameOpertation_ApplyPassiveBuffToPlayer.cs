/*
 * Applies a passive buff to a player. ParseParam decodes the target player, the buff ID and the
 * block that cast it. ApplyStatus passes all three to the game status inside the Begin/End
 * bracket.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_ApplyPassiveBuffToPlayer : ClientGameOperationBase_OneShot
{
    protected Int64 Who;
    protected Int32 BuffID;
    protected Int32 CastBlockID;

    public ClientGameOpertation_ApplyPassiveBuffToPlayer()
        :base(GameOperationID.APPLY_PASSIVE_BUFF_TO_PLAYER)
    {

    }

    protected override void ParseParam(List<Int64> Params)
    {
        // The base parse runs first, then the operation-specific values are read from the same
        // list.
        base.ParseParam(Params);
        GameOperationParam.ParseParam_APPLY_PASSIVE_BUFF_TO_PLAYER(Params, ref Who, ref BuffID, ref CastBlockID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = 0;
        BuffID = 0;
        CastBlockID = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // CastBlockID goes along with the buff so the game status knows which block the passive
        // came from.
        GameManager.Get().GameStatus.ApplyPassiveBuffToPlayer(Who, BuffID, CastBlockID);

        EndApplyStatus();
    }


}

/*
 * Removes a passive buff from a player. ParseParam reads the player, buff ID and casting block.
 * ApplyStatus passes all three to the game status, mirroring how the passive buff was applied with
 * the same three values.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_RemovePassiveBuffFromPlayer : ClientGameOperationBase_OneShot
{
    protected Int64 Who;
    protected Int32 BuffID;
    protected Int32 CastBlockID;

    public ClientGameOpertation_RemovePassiveBuffFromPlayer()
        : base(GameOperationID.REMOVE_PASSIVE_BUFF_FROM_PLAYER)
    {

    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);
        GameOperationParam.ParseParam_REMOVE_PASSIVE_BUFF_FROM_PLAYER(Params, ref Who, ref BuffID, ref CastBlockID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = 0;
        BuffID  = 0;
        CastBlockID = 0;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // The casting block is passed along with the buff and player, in the same way it was when
        // the buff was applied.
        GameManager.Get().GameStatus.RemovePassiveBuffFromPlayer(Who, BuffID, CastBlockID);

        EndApplyStatus();
    }
}

/*
 * Removes the active buff from a player. ParseParam reads the player and buff ID. ApplyStatus
 * zeroes the buff ID, remaining turns and caster of the player status's current buff.
 */
using System;
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_RemoveBuffFromPlayer : ClientGameOperationBase_OneShot
{
    protected Int64 Who;
    protected Int32 BuffID;

    public ClientGameOpertation_RemoveBuffFromPlayer()
        : base(GameOperationID.REMOVE_BUFF_FROM_PLAYER)
    {

    }

    protected override void ParseParam(List<Int64> Params)
    {
        GameOperationParam.ParseParam_REMOVE_BUFF_FROM_PLAYER(Params, ref Who, ref BuffID);
    }

    protected override void ResetParamData()
    {
        Who = 0;
        BuffID = -1;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        var Player = GameManager.Get().GameStatus.GetPlayerStatus(Who);
        // Only these three fields are cleared, and the parsed BuffID is not compared with the
        // player's current buff.
        Player.current_buff.buff_id = 0;
        Player.current_buff.remain_turn = 0;
        Player.current_buff.caster_id = 0;

        EndApplyStatus();
    }
}

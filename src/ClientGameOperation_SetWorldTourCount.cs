/*
 * Sets a player's world tour count. The player ID and count are parsed from the operation
 * parameters and cleared by ResetParamData, and ApplyStatus writes the count into that player's
 * status entry.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using common.dto.game;
using common.logic.game;
using common.util;

public class ClientGameOperation_SetWorldTourCount : ClientGameOperationBase_OneShot
{
    long WhoID = 0;
    int WorldTourCount = 0;

    public ClientGameOperation_SetWorldTourCount()
        : base(GameOperationID.SET_WORLD_TOUR_COUNT, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);
        common.logic.game.GameOperationParam.ParseParam_SET_WORLD_TOUR_COUNT(Params, ref WhoID, ref WorldTourCount);

    }

    protected override void ResetParamData()
    {
        base.ResetParamData();
        WhoID = 0;
        WorldTourCount = 0;
    }

    protected override void ApplyStatus()
    {
        base.BeginApplyStatus();

        // The status entry is looked up by the raw parsed ID, and no GamePlayer object is
        // resolved.
        game_status_player StatusPlayer = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetPlayerStatus(WhoID);
        StatusPlayer.world_tour_count = WorldTourCount;

        base.EndApplyStatus();
    }
}

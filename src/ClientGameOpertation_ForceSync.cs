/*
 * Reads one value from the parameters into the inherited delay_time_start and otherwise behaves as
 * the base one-shot operation.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOpertation_ForceSync : ClientGameOperationBase_OneShot
{
    public ClientGameOpertation_ForceSync()
        : base(GameOperationID.FORCE_SYNC, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_FORCE_SYNC(Params, ref delay_time_start);
    }
}

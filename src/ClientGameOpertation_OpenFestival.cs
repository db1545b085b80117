/*
 * Turns on the festival flag for each block ID in the parameters. Blocks not listed are left as
 * they are, so earlier festivals stay set.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOpertation_OpenFestival : ClientGameOperationBase_OneShot
{
    protected List<int> FestivalBlocks = new List<int>();

    public ClientGameOpertation_OpenFestival() : base(GameOperationID.OPEN_FESTIVAL, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);
        // Cleared first so IDs from the previous use of this shared instance are not applied
        // again.
        FestivalBlocks.Clear();
        GameOperationParam.ParseParam_OPEN_FESTIVAL(Params, ref FestivalBlocks);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();
        FestivalBlocks.Clear();
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();
        for(int I=0; I<FestivalBlocks.Count; ++I)
        {
            BlockBase NewFestivalBlock = GameMapManager.Get().GetBlock(FestivalBlocks[I]);
            NewFestivalBlock.GetStatus().is_festival = true;
        }
        EndApplyStatus();
    }
}

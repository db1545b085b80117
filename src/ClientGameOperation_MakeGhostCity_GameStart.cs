/*
 * Marks a block as a ghost city at game start. The parameters give the owner, block, star card
 * instance and ghost city grade, and ApplyStatus writes them onto the block's status and spawns
 * the ghost city effect on it.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;

public class ClientGameOperation_MakeGhostCity_GameStart : ClientGameOperationBase_OneShot
{
    long who;
    int blockid;
    long starcard_inst_id;
    GDE_ConcertHallGrade ghostcity_grade;

    public ClientGameOperation_MakeGhostCity_GameStart() : base(GameOperationID.MAKE_GHOSTCITY_FOR_GAMESTART, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_MAKE_GHOSTCITY_FOR_GAMESTART(Params, ref who, ref blockid, ref starcard_inst_id, ref ghostcity_grade);
    }

    /// <summary>
    /// Zeroes every parsed value and sets the grade to None so nothing from the previous use stays
    /// on this shared instance.
    /// </summary>
    protected override void ResetParamData()
    {
        base.ResetParamData();
        who = 0;
        blockid = 0;
        starcard_inst_id = 0;
        ghostcity_grade = GDE_ConcertHallGrade.GDE_CHG_None;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();
        BlockBase block = GameMapManager.Get().GetBlock(blockid);
        block.GetStatus().ghostcity_owner_id = who;
        block.GetStatus().ghostcity_star_card_instance_id = starcard_inst_id;
        block.GetStatus().ghostcity_grade = ghostcity_grade;
        block.CreateEffect("Fx_Block_GhostCityCard", 0);
        EndApplyStatus();
    }
}

/*
 * Shows a star card being placed on a block, then records the block as owned. MakeInternalStep
 * queues a UI animation step and an install effect step, each with a wait of 1, followed by a
 * one-shot step that calls ApplyStatus. ParseParam resolves the player, the block as BlockNation
 * and the star card's DB id before the steps run.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;
using common.def;

public class ClientGameOpertation_HostConcertHall : ClientGameOperationBase_FlowStep
{
    protected GamePlayer Who = null;
    protected int BlockID;
    protected long StarcardInstanceID;
    protected GDE_ConcertHallGrade BuildGrade = GDE_ConcertHallGrade.GDE_CHG_None;

    protected BlockNation BlockCH = null;
    protected int StarCardDB_ID;

    public ClientGameOpertation_HostConcertHall() : base(GameOperationID.HOST_CONCERTHALL)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);
        long UserID = 0;
        GameOperationParam.ParseParam_HOST_CONCERTHALL(Params, ref UserID, ref BlockID, ref StarcardInstanceID, ref BuildGrade);
        Who = GamePlayerManager.Get().GetPlayer(UserID);
        BlockCH = GameMapManager.Get().GetBlock(BlockID) as BlockNation;
        StarCardDB_ID = Who.GetStarCard(StarcardInstanceID).id_db;
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
        // -1 marks the block and card values as unset between uses.
        BlockID = -1;
        StarcardInstanceID = -1;
        BlockCH = null;
        StarCardDB_ID = -1;
        BuildGrade = GDE_ConcertHallGrade.GDE_CHG_None;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        common.dto.game.game_status_block BlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        BlockStatus.owner_user_id = Who.UserID;
        BlockStatus.current_grade = GDE_ConcertHallGrade.GDE_CHG_None;
        BlockStatus.star_card_instance_id = StarcardInstanceID;
        BlockStatus.current_grade = BuildGrade;
        // Clearing the ghost city fields here means hosting on a ghost city block removes the
        // ghost city.
        BlockStatus.ghostcity_grade = GDE_ConcertHallGrade.GDE_CHG_None;
        BlockStatus.ghostcity_owner_id = 0;
        BlockStatus.ghostcity_star_card_instance_id = 0;

        EndApplyStatus();

        // The held-concert voice plays after the status is committed, in the last step of the
        // sequence.
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_CONCERT_HELD);
    }

    protected override void MakeInternalStep()
    {
        FlowControl.AddStep_WaitTime("Show StarCard UI", new CallbackEmpty(DoStep_ShowStarCardAni), 1);
        FlowControl.AddStep_WaitTime("Show StarCard Effect", new CallbackEmpty(DoStep_ShowStarCardEffect), 1);
        FlowControl.AddStep_OneShot("Set GameStatus", new CallbackEmpty(DoStep_SetGameStatus));
    }

    void DoStep_SetGameStatus()
    {
        ApplyStatus();
    }

    void DoStep_ShowStarCardAni()
    {
        GameUI.Get().PlayGameOperationAni(GameOperationID.HOST_CONCERTHALL, CopyParams, null);
    }

    void DoStep_ShowStarCardEffect()
    {
        // The install effect is chosen by the block's left or right orientation from its DB data.
        if(BlockCH.GetDB().IsLeftType)
        {
            BlockCH.CreateEffect("Fx_Block_Starcard_Install_L", 0);
        }
        else
        {
            BlockCH.CreateEffect("Fx_Block_Starcard_Install_R", 0);
        }

        
    }
}

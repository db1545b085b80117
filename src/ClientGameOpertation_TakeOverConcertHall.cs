/*
 * Runs a concert hall takeover as a timed sequence with its own FlowController_InternalStep, built
 * once in the constructor and replayed on each Begin. The steps apply the new owner and show the
 * star card UI, play the install effect, and clear the block as a fake disposal when it has an
 * owner. The last step then applies the new owner again. Update pumps the sequence and reports
 * false once the completion callback fires.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;
using common.def;

public class ClientGameOpertation_TakeOverConcertHall : ClientGameOperationBase
{
    protected GamePlayer Who = null;
    protected int BlockID;
    protected BlockNation BlockCH = null;
    protected long StarcardInstanceID;
    protected int StarCardDB_ID;
    protected GDE_ConcertHallGrade ToGrade = GDE_ConcertHallGrade.GDE_CHG_None;


    protected bool IsAniDone_ShowStarCard = false;

    bool IsComplete = false;
    protected FlowController_InternalStep FlowControl = new FlowController_InternalStep();

    public ClientGameOpertation_TakeOverConcertHall() : base(GameOperationID.TAKEOVER_CONCERTHALL)
    {
        MakeInternalStep();
    }

    public override void Begin(List<long> Params)
    {
        base.Begin(Params);
        ParseParam(Params);

        // Cleared before PlaySteps so a value left from an earlier run cannot end this run on its
        // first Update.
        IsComplete = false;
        FlowControl.PlaySteps(OnCompleteStepSequence, false);
    }

    /// <summary>
    /// Returns true while the steps run and false exactly once after the sequence completes,
    /// resetting the flag for the next Begin.
    /// </summary>
    public override bool Update()
    {
        FlowControl.UpdateStep();
        if(IsComplete == true)
        {
            IsComplete = false;
            return false;
        }
        return true;
    }

    void ParseParam(List<long> Params)
    {
        long UserID = 0;
        GameOperationParam.ParseParam_TAKEOVER_CONCERTHALL(Params, ref UserID, ref BlockID, ref StarcardInstanceID, ref ToGrade);
        Who = GamePlayerManager.Get().GetPlayer(UserID);
        BlockCH = GameMapManager.Get().GetBlock(BlockID) as BlockNation;
        StarCardDB_ID = Who.GetStarCard(StarcardInstanceID).id_db;

        // CopyParams is refilled here because the UI animation in DoStep_ShowStarCard receives it.
        CopyParams.Clear();
        CopyParams.AddRange(Params);

    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        common.dto.game.game_status_block BlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        BlockStatus.owner_user_id = Who.UserID;
        BlockStatus.star_card_instance_id = StarcardInstanceID;
        BlockStatus.current_grade = ToGrade;

        EndApplyStatus();
    }

    protected void MakeInternalStep()
    {
        FlowControl.AddStep_WaitTime("ShowStarCard", new CallbackEmpty(DoStep_ShowStarCard), 1.0f);
        FlowControl.AddStep_WaitTime("InstallEffect", new CallbackEmpty(DoStep_InstallEffect), 0.75f);
        FlowControl.AddStep_WaitTime("Destruct", new CallbackEmpty(DoStep_Destruct), 0.75f);
        FlowControl.AddStep_OneShot("Construct", new CallbackEmpty(DoStep_Construct));
    }


    /// <summary>
    /// Only when BlockCH reports an owner, this clears the block's status and plays the taken-over
    /// voice. The final Construct step writes the new owner back, so the block ends owned by the
    /// taker.
    /// </summary>
    void DoStep_Destruct()
    {
        if(BlockCH.HasOwner() == true )
        {
            ApplyStatus_ForFakeDisposal();
        }
    }

    void ApplyStatus_ForFakeDisposal()
    {
        common.dto.game.game_status_block BlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        BlockStatus.owner_user_id = 0;
        BlockStatus.star_card_instance_id = 0;
        BlockStatus.current_grade = GDE_ConcertHallGrade.GDE_CHG_None;

        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_CONCERT_TAKEN_OVER);
    }

    /// <summary>
    /// ApplyStatus runs before the animation starts, so the block status already holds the new
    /// owner while the star card UI is shown.
    /// </summary>
    void DoStep_ShowStarCard()
    {
        ApplyStatus();
        IsAniDone_ShowStarCard = false;
        GameUI.Get().PlayGameOperationAni(GameOperationID.TAKEOVER_CONCERTHALL, CopyParams, OnAniDone_ShowStarCard);
    }

    void OnAniDone_ShowStarCard()
    {
        IsAniDone_ShowStarCard = true;
    }

    bool CheckCondition_ShowStarCard()
    {
        return IsAniDone_ShowStarCard;
    }

    void DoStep_InstallEffect()
    {
        if (BlockCH.GetDB().IsLeftType)
        {
            BlockCH.CreateEffect("Fx_Block_Starcard_Install_L", 0);
        }
        else
        {
            BlockCH.CreateEffect("Fx_Block_Starcard_Install_R", 0);
        }
    }

    void DoStep_Construct()
    {
        ApplyStatus();
    }

    void OnCompleteStepSequence()
    {
        IsComplete = true;
    }

}

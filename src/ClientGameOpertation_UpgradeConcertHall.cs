/*
 * Applies a concert hall grade change sent by the server: ParseParam reads the player, block and
 * target grade from the parameter list, and ApplyStatus later writes that grade into the block's
 * game status and plays the upgrade voice.
 */
using System.Collections.Generic;

using UnityEngine;
using common;
using common.logic.game;

/// <summary>
/// Changes only the grade; owner and star card stay as they are.
/// </summary>
public class ClientGameOpertation_UpgradeConcertHall : ClientGameOperationBase_OneShot
{
    protected GamePlayer Who = null;
    protected int BlockID;
    protected GDE_ConcertHallGrade ToGrade = GDE_ConcertHallGrade.GDE_CHG_None;

    public ClientGameOpertation_UpgradeConcertHall()
        : base(GameOperationID.UGRADE_CONCERTHALL, 0, 0)
    {
    }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);
        long UserID = 0;
        // Fills the user ID, block ID and target grade by ref, in the order the server's parameter
        // list holds them.
        GameOperationParam.ParseParam_UGRADE_CONCERTHALL(Params, ref UserID, ref BlockID, ref ToGrade);
        Who = GamePlayerManager.Get().GetPlayer(UserID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
        // ToGrade is not reset here, but ParseParam always overwrites it.
        BlockID = -1;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        common.dto.game.game_status_block BlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);
        BlockStatus.current_grade = ToGrade;

        EndApplyStatus();

        // Plays only after EndApplyStatus, so the voice follows the stored grade change.
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_CONCERT_UPGRADED);
    }
}

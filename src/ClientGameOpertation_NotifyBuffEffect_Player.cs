/*
 * Shows the effect of a buff on a player. ParseParam reads the player, buff ID and grade.
 * ApplyStatus always creates the player's skill effect. Only when the buff exists in the game
 * database does it tell the player object that the buff fired and post a system message.
 */
using System;
using System.Collections.Generic;
using GDE.GeneratedCode;
using common;
using common.logic.game;

public class ClientGameOpertation_NotifyBuffEffect_Player : ClientGameOperationBase_OneShot
{
    protected Int64 Who;
    protected Int32 BuffID;
    protected Int32 BuffGrade;

    public ClientGameOpertation_NotifyBuffEffect_Player()
        : base(GameOperationID.NOTIFY_PLAYER_BUFF_EFFECT)
    {
         
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_NOTIFY_PLAYER_BUFF_EFFECT(Params, ref Who, ref BuffID, ref BuffGrade);
    }

    protected override void ResetParamData()
    {
        Who   = 0;
        BuffID  = -1;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // This runs before the database check, so the visual effect appears even for an unknown
        // buff ID.
        GameSkillEffectManager.Get().CreateSkillEffect_OnNotifyBuffEffect_Player(Who, BuffID);

        GDS_ClientDefine.GDS_PlayerBuff BuffData = GameDB.instance.FindPlayerBuff(BuffID);

        if (BuffData != null)
        {
            // This step and the message below both use the buff ID, not the looked-up record.
            GamePlayerManager.Get().GetPlayer(Who).OnInvokeBuffEffect(BuffID);

            GameUI.Get().DisplaySystemMessage_PlayerBuff(Who, BuffID, (GDE_StarCardGrade)BuffGrade);
        }

        EndApplyStatus();
    }
}

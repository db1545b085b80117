/*
 * Shows the effect of a buff on a block. ParseParam reads the block, buff ID and grade.
 * ApplyStatus looks the buff up in the game database, and only when it exists does it create the
 * block's skill effect and post a system message with the buff's name and grade.
 */
using System;
using System.Collections.Generic;
using GDE.GeneratedCode;
using common;
using common.logic.game;

public class ClientGameOpertation_NotifyBuffEffect_Block : ClientGameOperationBase_OneShot
{
    protected Int32 BlockID;
    protected Int32 BuffID;
    protected Int32 BuffGrade;

    public ClientGameOpertation_NotifyBuffEffect_Block() :
        base(GameOperationID.NOTIFY_BLOCK_BUFF_EFFECT)
    {
    }

    protected override void ParseParam(List<Int64> Params)
    {
        base.ParseParam(Params);

        GameOperationParam.ParseParam_NOTIFY_BLOCK_BUFF_EFFECT(Params, ref BlockID, ref BuffID, ref BuffGrade);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        BlockID = 0;
        // -1 marks no buff, so a lookup after a reset finds nothing.
        BuffID = -1;
    }

    protected override void ApplyStatus() 
    {
        BeginApplyStatus();

        GDS_ClientDefine.GDS_BlockBuff BuffData = GameDB.instance.FindBlockBuff(BuffID);

        // A buff ID missing from the database produces no effect and no message.
        if (BuffData != null)
        {
            GameSkillEffectManager.Get().CreateSkillEffect_OnNotifyBuffEffect_Block(BlockID, BuffID);
            // The raw grade integer is reinterpreted as a star-card grade for the message.
            GameUI.Get().DisplaySystemMessage_BlockBuff(BuffData.Name, (GDE_StarCardGrade)BuffGrade);
        }

        EndApplyStatus();
    }
}

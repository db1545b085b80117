/*
 * Shows an item-skill activation as soon as the notification is parsed. The user, group and item
 * grade are decoded and passed straight to the main unit-frame window, so the visible work happens
 * inside ParseParam rather than in a separate apply step.
 */
using common.logic.game;
using GDE.GeneratedCode;
using System;
using System.Collections.Generic;

public class ClientGameOperation_NotifyItemSkillExecution : ClientGameOperationBase_OneShot
{
    protected Int64 UserID;
    protected Int32 GroupID;
    protected GDE_ItemGrade ItemGrade;

    public ClientGameOperation_NotifyItemSkillExecution() :
        base(GameOperationID.NOTIFY_ITEM_SKILL_EXECUTION)
    { }

    protected override void ParseParam(List<Int64> Params)
    {
        GameOperationParam.ParseParam_NOTIFY_ITEM_SKILL_EXECUTION(Params, ref UserID, ref GroupID, ref ItemGrade);

        // The window is looked up by ID and cast with as, so the call below depends on that ID
        // resolving to a UI_Window_Main_UnitFrame.
        UI_Window_Main_UnitFrame UnitFrameUI = WindowInGameManager.Get().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_UNIT_FRAME) as UI_Window_Main_UnitFrame;

        UnitFrameUI.ShowItemSkillActivation(UserID, GroupID, ItemGrade);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        UserID = 0;
        GroupID = 0;
        // GDE_CIG_None is the no-grade value held between uses of this instance.
        ItemGrade = GDE_ItemGrade.GDE_CIG_None;
    }

}

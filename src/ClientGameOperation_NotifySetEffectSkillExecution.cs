/*
 * Shows a set-effect skill activation while the notification is being parsed. The user and
 * set-effect ID are decoded and sent straight to the main unit-frame window, so the display
 * happens in ParseParam rather than in a separate apply step.
 */
using common.logic.game;
using GDE.GeneratedCode;
using System;
using System.Collections.Generic;

public class ClientGameOperation_NotifySetEffectSkillExecution : ClientGameOperationBase_OneShot
{
    protected Int64 UserID;
    protected Int32 SetEffectID;

    public ClientGameOperation_NotifySetEffectSkillExecution() :
        base(GameOperationID.NOTIFY_SETEFFECT_SKILL_EXECUTION)
    { }

    protected override void ParseParam(List<Int64> Params)
    {
        GameOperationParam.ParseParam_NOTIFY_SETEFFECT_SKILL_EXECUTION(Params, ref UserID, ref SetEffectID);

        // The as cast yields the unit-frame window only when the registered window has that type.
        UI_Window_Main_UnitFrame UnitFrameUI = WindowInGameManager.Get().GetWindow(RenneRa.Window.WindowID.MAIN_WINDOW_UNIT_FRAME) as UI_Window_Main_UnitFrame;
        UnitFrameUI.ShowSetEffectSkillActivation(UserID, SetEffectID);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        UserID = 0;
        SetEffectID = 0;
    }

}

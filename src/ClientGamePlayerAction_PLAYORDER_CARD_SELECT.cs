/*
 * Runs the play-order card pick as a small state machine stepped once per Update call. StartAction
 * stores the parameters and arms START_ACTION. The next Update opens the 3- or 4-player card
 * window and moves to WAIT. Card picks and the final turn order arrive through the two
 * OnExtraEvent methods, which only reach the window once it has been opened. The action ends
 * either after the result has been shown for seven seconds or when the server-time deadline
 * passes; the window is then closed and Update returns false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClientGamePlayerAction_PLAYORDER_CARD_SELECT : ClientGamePlayerActionBase
{
    private enum InternalStep {NONE, START_ACTION, WAIT, END_ACTION, WAIT_SERVER_RESULT, SHOW_RESULT, WAIT_SHOW_RESULT, COMPLETE}

    private UI_Window_PlayerAction_SelectPlayOrderCard OpenSelectOrderCardUI;

    /// <summary>
    /// Set to START_ACTION by StartAction and to SHOW_RESULT by OnExtraEvent_SetResult; every other
    /// change happens inside UpdateStep and its helpers.
    /// </summary>
    private ClientGamePlayerAction_PLAYORDER_CARD_SELECT.InternalStep CurStep;
    private float WaitTime_ShowResult;

    public ClientGamePlayerAction_PLAYORDER_CARD_SELECT() : base(common.logic.game.PlayerActionID.PLAYORDER_CARD_SELECT)
    {

    }

    public override void StartAction(System.DateTime ExpiredTime, List<long> Params)
    {
        // The deadline checked by IsExpired is 20 seconds later than the one passed in, e.g.
        // 10:00:00 becomes 10:00:20.
        this.ExpiredTime = ExpiredTime + new TimeSpan(0, 0, 20);

        // The values are kept in CopyParams because Handle_OnStartAction only runs on a later
        // Update, not here.
        CopyParams.Clear();
        CopyParams.AddRange(Params);

        CurStep = InternalStep.START_ACTION;
    }

    protected override void Handle_OnStartAction(List<long> Params)
    {
        long serverTimeTick = 0L;
        List<long> playOrder = new List<long>();
        common.logic.game.PlayerActionParam.ParseParam_PLAYORDER_CARD_SELECT(Params, ref serverTimeTick, ref playOrder);

        //3명 or 4명을 저장
        RenneRa.Window.WindowID windowID = RenneRa.Window.WindowID.BEGIN_INGAME_PLAYERACTION;
        // Only a three- or four-entry play order picks a card window; any other count leaves the
        // BEGIN_INGAME_PLAYERACTION id.
        if(playOrder.Count == 3)
        {
            windowID = RenneRa.Window.WindowID.PLAYERACTION_SELECT_ORDERCARD_3P;
        }
        else if (playOrder.Count == 4)
        {
            windowID = RenneRa.Window.WindowID.PLAYERACTION_SELECT_ORDERCARD_4P;
        }

        // The server's tick count is handed to GameManager as its server time before the window
        // opens.
        AbstractGlobalInstance<GameManager>.Get().SetServerTime(new DateTime(serverTimeTick));
        UI_Window_PlayerAction_SelectPlayOrderCard ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(windowID) as UI_Window_PlayerAction_SelectPlayOrderCard;

        ui.SetWindowData(playOrder);
        ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
        ui.StartAction();

        // Keeping the window lets the extra events and the COMPLETE step reach it. The first id in
        // the play order is then set as this client's own id, so the list must hold at least one
        // entry.
        OpenSelectOrderCardUI = ui;

        //내 플레이어 ID 설정
        AbstractGlobalInstance<GameManager>.Get().SetMyID(playOrder[0]);
    }

    protected override void Handle_OnEndAction()
    {
    }

    protected void Handle_OnUserChoice(long who, int CardID)
    {
        SendPlayerActionResult(common.logic.game.UserSelectionParam.MakeParam_SelectOrderCard(who, CardID));
    }

    /// <summary>
    /// Passes a player's card pick on to the open window; a pick that arrives before
    /// Handle_OnStartAction has run is dropped.
    /// </summary>
    public void OnExtraEvent_Select(long Who, int CardNo)
    {
        if (OpenSelectOrderCardUI != null)
        {
            OpenSelectOrderCardUI.SelectCard(Who, CardNo);
        }        
    }

    /// <summary>
    /// Handing the final turn order to the window also starts the result display, even if the step
    /// is still WAIT; without an open window nothing changes.
    /// </summary>
    public void OnExtraEvent_SetResult(List<long> TurnOrderUserList)
    {
        if (OpenSelectOrderCardUI != null)
        {
            OpenSelectOrderCardUI.SetTurnOrderResult(TurnOrderUserList);
            CurStep = InternalStep.SHOW_RESULT;
        }
    }

    public override bool Update()
    {
        return UpdateStep();
    }

    bool UpdateStep()
    {
        // The deadline is only checked while waiting for picks. Because this check comes before
        // the switch, the COMPLETE case runs in this same call.
        if (CurStep == InternalStep.WAIT && IsExpired())
            CurStep = InternalStep.COMPLETE;

        switch (CurStep)
        {
            case InternalStep.START_ACTION: UpdateStep_START_ACTION(); break;
            case InternalStep.END_ACTION: UpdateStep_END_ACTION(); break;
            case InternalStep.SHOW_RESULT: UpdateStep_SHOW_RESULT(); break;
            case InternalStep.WAIT_SHOW_RESULT: UpdateStep_WAIT_SHOW_RESULT(); break;
            // This is the only path where Update returns false, after the window is closed and the
            // step is reset to NONE.
            case InternalStep.COMPLETE:
                OpenSelectOrderCardUI.EndAction();
                CurStep = InternalStep.NONE;
                // not need SendActionResult () :: server wait to send dummy result after 20 sec
                return false;
        }
        return true;
    }

    #region Update
    void UpdateStep_START_ACTION()
    {
        Handle_OnStartAction(CopyParams);
        CurStep = InternalStep.WAIT;
    }

    void UpdateStep_END_ACTION()
    {
        Handle_OnEndAction();
        CurStep = InternalStep.WAIT_SERVER_RESULT;
    }

    void UpdateStep_SHOW_RESULT()
    {
        CurStep = InternalStep.WAIT_SHOW_RESULT;
        // Seven seconds, counted down with Time.deltaTime by UpdateStep_WAIT_SHOW_RESULT, which is
        // about 420 frames at 60 fps.
        WaitTime_ShowResult = 7.0f;
    }

    void UpdateStep_WAIT_SHOW_RESULT()
    {
        WaitTime_ShowResult -= Time.deltaTime;
        if (WaitTime_ShowResult <= 0f)
        {
            CurStep = InternalStep.COMPLETE;
        }
    }

    bool IsExpired()
    {
        // The action counts as expired once the deadline is at or before GameManager's current
        // server time, that is, when Compare returns 0 or less.
        if (System.DateTime.Compare(ExpiredTime, AbstractGlobalInstance<GameManager>.Get().CurrentServerTime) <= 0)
            return true;

        return false;
    }
    #endregion > Update
}

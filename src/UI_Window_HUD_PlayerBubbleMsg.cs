/// <summary>
/// UI_Window_HUD_PlayerBubbleMsg
/// </summary>
public class UI_Window_HUD_PlayerBubbleMsg : WindowInGame
{
    protected UIComponent_HUD_PlayerBubbleMsgWindow_BubbleBox CompBubbleMsg;

    /// <summary>
    /// Countdown before the bubble appears; START resets it to 0, so WAITTIME shows the bubble on
    /// its first tick.
    /// </summary>
    private float RemainTimeShowWait;
    /// <summary>
    /// Seconds left before the END step runs; HidePlayerBubbleMsg sets it to 0.7.
    /// </summary>
    private float RemainTimeHideWait;
    /// <summary>
    /// Current step of the show/hide sequence, advanced by Update once per frame; the default NONE
    /// leaves the window idle until a Show call.
    /// </summary>
    private InternalStep CurStep;

    //------------------------------------------------------------------------------------------------
    // public

    public UI_Window_HUD_PlayerBubbleMsg() : base(RenneRa.Window.WindowID.HUD_PLAYER_BUBBLE_MSG, false)
    {
    }

    protected override void InitWindow()
    {
        CompBubbleMsg = UIComponent_HUD_PlayerBubbleMsgWindow_BubbleBox.CreateComponent(transform);
    }

    private void Update()
    {
        UpdateStep();
    }

    public void ShowPlayerBubbleMsg(long Who, common.logic.game.PlayerActionID ActID)
    {
        // The box is deactivated before its content changes so it stays hidden until WAITTIME
        // reactivates it; a repeated call restarts the sequence from START.
        CompBubbleMsg.gameObject.SetActive(false);
        CompBubbleMsg.SetBubbleMsg(Who, ActID);

        CurStep = InternalStep.START;
    }

    public void ShowPlayerBubbleMsg(long Who, string msg)
    {
        CompBubbleMsg.gameObject.SetActive(false);
        CompBubbleMsg.SetBubbleMsg(Who, msg);

        CurStep = InternalStep.START;
    }

    public void HidePlayerBubbleMsg()
    {
        // The bubble stays visible during this countdown, because only the END step deactivates
        // it.
        RemainTimeHideWait = 0.7f;

        // Any current step is overridden, so a hide requested during WAITTIME still ends in END.
        CurStep = InternalStep.END_WAIT;
    }

    #region Sub Routine
    private enum InternalStep
    {
        NONE = 0,
        START,
        WAITTIME,
        SHOW,
        END_WAIT,
        END
    }

    private void UpdateStep()
    {
        switch (CurStep)
        {
            // START uses one frame, so the bubble appears at the earliest on the second Update
            // after a Show call.
            case InternalStep.START:
                {
                    RemainTimeShowWait = 0f;

                    CurStep = InternalStep.WAITTIME;
                }
                break;
            case InternalStep.WAITTIME:
                {
                    RemainTimeShowWait -= UnityEngine.Time.deltaTime;
                    if (RemainTimeShowWait <= 0f)
                    {
                        CompBubbleMsg.gameObject.SetActive(true);

                        CurStep = InternalStep.SHOW;
                    }
                }
                break;
            // SHOW holds the bubble on screen until HidePlayerBubbleMsg moves the sequence to
            // END_WAIT.
            case InternalStep.SHOW:
                break;

            case InternalStep.END_WAIT:
                {
                    // At 60 fps, deltaTime is about 0.0167, so 0.7 seconds takes about 42 frames.
                    RemainTimeHideWait -= UnityEngine.Time.deltaTime;
                    if (RemainTimeHideWait <= 0f)
                    {
                        CurStep = InternalStep.END;
                    }
                }
                break;
            // The sequence returns to NONE so later Update calls do nothing, then the window
            // manager hides this window by its WndID.
            case InternalStep.END:
                {
                    CompBubbleMsg.gameObject.SetActive(false);

                    CurStep = InternalStep.NONE;

                    AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
                }
                break;
        }
    }
    #endregion
}

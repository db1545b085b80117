/*
 * Drives the end-of-game result screen with five sub-windows. All five are created once under this
 * window, and one or a few are shown at a time. The caller passes the reward message to
 * SetWinType_BeforeOpen and SetWindowData before calling ShowWindow. ShowWindow then opens the
 * victory animation if a special win type was set, and otherwise opens the reward panel. From the
 * reward panel the player can move to the winner list or the money panel and back. Confirming on
 * the reward panel queues a short delayed command, which Update counts down before sending the
 * game to the lobby.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class UI_Window_GameStep_EndGame_ShowResult : WindowInGame
{
    protected UI_SubWindow_EndGameResult_Victory SubWindow_Victory;
    protected UI_SubWindow_EndGameResult_Reward SubWindow_Reward;
    protected UI_SubWindow_EndGameResult_WinnerList SubWindow_Result;
    protected UI_SubWindow_EndGameResult_RewardMoney SubWindow_RewardMoney;
    protected UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail SubWindow_ExtraReward_StarCard_Detail;
    
    /// <summary>
    /// Kinds of deferred action; only GOTO_LOBBY has an effect in ExecuteCMD.
    /// </summary>
    enum DelayCmdType
    {
        NONE,
        GOTO_LOBBY,
    }

    /// <summary>
    /// One pending action plus the seconds left before it runs; delaytime is decremented in place
    /// every frame.
    /// </summary>
    class DelayCmd
    {
        public DelayCmdType cmdtype;
        public float delaytime;
    }

    /// <summary>
    /// The single pending command, or null when nothing is queued; a new AddCommand replaces it
    /// rather than queuing behind it.
    /// </summary>
    private DelayCmd DCMD = null;

    /// <summary>
    /// Seconds OnProcess_MissionComplete waits before trying mission completion; public, so it can
    /// be set per instance.
    /// </summary>
    public float DelayTime = 3f;

    public UI_Window_GameStep_EndGame_ShowResult()
        : base(RenneRa.Window.WindowID.GAMESTEP_ENDGAME_SHOW_RESULT, false)
    {
    }

    protected override void InitWindow()
    {
        // The sub-windows must exist before SetWinType_BeforeOpen, SetWindowData or ShowWindow
        // touch them.
        CreateSubWindows();
    }

    protected void Update()
    {
        // Ticks the delayed lobby command once per frame.
        UpdateDelayCommands();
    }

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        // VICTORY_TYPE is set by SetWinType_BeforeOpen, so that call has to come first; NONE skips
        // straight to the reward panel.
        if (SubWindow_Victory.VICTORY_TYPE != UI_SubWindow_EndGameResult_Victory.WinType.NONE)
        {
            OpenSubWindow(SubWindowType.Victory);
        }
        else
        {
            OpenSubWindow(SubWindowType.Reward);
        }
    }

    public override void HideWindow(bool isAnimation)
    {
        // Cancels any coroutine on this window, such as a pending OnProcess_MissionComplete wait,
        // so it cannot fire after the window is hidden.
        StopAllCoroutines();

        base.HideWindow(isAnimation);
    }

    public void SetWindowData(common.protocol.g2c.ntf_game_reward reward_info)
    {
        SubWindow_Reward.SetWindowData(reward_info.WinnerList, reward_info);
        SubWindow_Result.SetWindowData(reward_info.WinnerList, reward_info);
        SubWindow_RewardMoney.SetWindowData(reward_info);

        // The star card detail panel is only filled when the reward carries a card id above zero;
        // with zero it is left as it was.
        if (reward_info.reward_starcard_db_id > 0)
        {
            SubWindow_ExtraReward_StarCard_Detail.SetWindowData(reward_info.reward_starcard_db_id);
        }
    }

    public void SetWinType_BeforeOpen(common.protocol.g2c.ntf_game_reward reward_info)
    {
        // Any end type other than 2, 3 or 4 yields NONE, which makes ShowWindow skip the victory
        // panel and open the reward panel directly.
        if (reward_info.endgametype == 3)
        {
           SubWindow_Victory.SetWindowData(UI_SubWindow_EndGameResult_Victory.WinType.WINRULE_DOME_6);
        }
        else if (reward_info.endgametype == 4)
        {
            SubWindow_Victory.SetWindowData(UI_SubWindow_EndGameResult_Victory.WinType.WINRULE_MONOPOLY_CONCERT);
        }
        else if (reward_info.endgametype == 2)
        {
             SubWindow_Victory.SetWindowData(UI_SubWindow_EndGameResult_Victory.WinType.WINRULE_MONOPOLY_RESORT);
        }
        else
        {
            SubWindow_Victory.SetWindowData(UI_SubWindow_EndGameResult_Victory.WinType.NONE);
        }
    }

    IEnumerator OnProcess_MissionComplete()
    {
        // WaitForSeconds uses scaled time, so the 3 second default stretches if Time.timeScale is
        // lowered.
        yield return new WaitForSeconds(DelayTime);
        Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion(false);
    }

    private void CreateSubWindows()
    {
        SubWindow_Victory = UI_SubWindow_EndGameResult_Victory.CreateSubWindow(this.transform);
        SubWindow_Reward = UI_SubWindow_EndGameResult_Reward.CreateSubWindow(this.transform);
        SubWindow_Result = UI_SubWindow_EndGameResult_WinnerList.CreateSubWindow(this.transform);
        SubWindow_RewardMoney = UI_SubWindow_EndGameResult_RewardMoney.CreateSubWindow(this.transform);
        SubWindow_ExtraReward_StarCard_Detail = UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail.CreateSubWindow(this.transform);

        // Every sub-window starts closed, so only the one ShowWindow picks becomes visible.
        SubWindow_Victory.CloseSubWindow();
        SubWindow_Reward.CloseSubWindow();
        SubWindow_Result.CloseSubWindow();
        SubWindow_RewardMoney.CloseSubWindow();
        SubWindow_ExtraReward_StarCard_Detail.CloseSubWindow();
    }
    
    private enum SubWindowType
    {
        Victory,
        Reward,
        Result,
        RewardMoney,
        StarCardDetail,
    }

    /// <summary>
    /// Victory and Reward close every other panel, and Result closes only Reward. RewardMoney and
    /// StarCardDetail open over whatever is showing, so Reward stays open beneath them. Their
    /// confirm handlers reopen Reward, and that call closes them.
    /// </summary>
    private void OpenSubWindow(SubWindowType subwintype)
    {
        if (subwintype == SubWindowType.Victory)
        {
            SubWindow_Victory.OpenSubWindow();
            // Handlers are registered each time the panel opens; OnCompleteVictoryAnim moves on to
            // the reward panel when the animation finishes.
            SubWindow_Victory.AddEscapeWindow(SubWindow_Victory.CloseSubWindow);
            SubWindow_Victory.SetEventHandler_AnimDone(OnCompleteVictoryAnim);

            SubWindow_Reward.CloseSubWindow();
            SubWindow_Result.CloseSubWindow();
            SubWindow_RewardMoney.CloseSubWindow();
            SubWindow_ExtraReward_StarCard_Detail.CloseSubWindow();
        }
        else if (subwintype == SubWindowType.Reward)
        {
            SubWindow_Reward.OpenSubWindow();
            // Wires the reward panel's three buttons: confirm queues the lobby return, and the
            // other two open the winner list and the money panel.
            SubWindow_Reward.SetWindowButtonHandler(BtnHandler_SubWindowReward_Confirm, BtnHandler_SubWindowReward_ShowResult, BtnHandler_SubWindowReward_ShowRewardMoney);

            SubWindow_Victory.CloseSubWindow();
            SubWindow_Result.CloseSubWindow();
            SubWindow_RewardMoney.CloseSubWindow();
            SubWindow_ExtraReward_StarCard_Detail.CloseSubWindow();
        }
        else if (subwintype == SubWindowType.Result)
        {
            SubWindow_Reward.CloseSubWindow();

            SubWindow_Result.OpenSubWindow();
            SubWindow_Result.SetWindowButtonHandler(BtnHandler_SubWindowResult_Confirm);
        }
        else if (subwintype == SubWindowType.RewardMoney)
        {
            SubWindow_RewardMoney.OpenSubWindow();
            SubWindow_RewardMoney.AddEscapeWindow(SubWindow_RewardMoney.OnClick_Confirm);
            SubWindow_RewardMoney.SetWindowButtonHandler(BtnHandler_SubWindowRewardMoney_Confirm);
        }
        else if (subwintype == SubWindowType.StarCardDetail)
        {
            SubWindow_ExtraReward_StarCard_Detail.OpenSubWindow();
            SubWindow_ExtraReward_StarCard_Detail.AddEscapeWindow(SubWindow_ExtraReward_StarCard_Detail.OnClick_Confirm);
            SubWindow_ExtraReward_StarCard_Detail.SetWindowButtonHandler(BtnHandler_SubWindow_ExtraReward_Starcard_Detail);
        }
    }

    public void ShowStarCardDetailWindow()
    {
        OpenSubWindow(SubWindowType.StarCardDetail);
    }

    private void OnCompleteVictoryAnim()
    {
        OpenSubWindow(SubWindowType.Reward);
    }


    // -------------------------------------------------------------
    // button handler
    private void BtnHandler_SubWindowReward_Confirm()
    {
        // A 0.1 second delay before leaving: at 60 frames per second UpdateDelayCommands runs it
        // after about six frames. Pressing again restarts the timer instead of queuing a second
        // trip.
        AddCommand(0.1f, DelayCmdType.GOTO_LOBBY);
    }

    private void BtnHandler_SubWindowReward_ShowResult()
    {
        OpenSubWindow(SubWindowType.Result);
    }

    private void BtnHandler_SubWindowReward_ShowRewardMoney()
    {
        OpenSubWindow(SubWindowType.RewardMoney);
    }

    private void BtnHandler_SubWindowResult_Confirm()
    {
        OpenSubWindow(SubWindowType.Reward);
    }

    private void BtnHandler_SubWindowRewardMoney_Confirm()
    {
        OpenSubWindow(SubWindowType.Reward);
    }

    private void BtnHandler_SubWindow_ExtraReward_Starcard_Detail()
    {
        OpenSubWindow(SubWindowType.Reward);
    }


    private void UpdateDelayCommands()
    {
        if (DCMD != null)
        {
            // Time.deltaTime is scaled time, so the countdown follows Time.timeScale.
            DCMD.delaytime -= Time.deltaTime;

            if (DCMD.delaytime <= 0f)
            {
                ExecuteCMD(DCMD);
                // Cleared after running, so each queued command fires once.
                DCMD = null;
            }
        }
    }

    private void AddCommand(float delaytime, DelayCmdType t)
    {
        DCMD = new DelayCmd()
        {
            delaytime = delaytime,
            cmdtype = t
        };
    }

    private void ExecuteCMD(DelayCmd cmd)
    {
        if (cmd.cmdtype == DelayCmdType.GOTO_LOBBY)
        {
            AbstractGlobalInstance<GameManager>.Get().GoToLobby();
        }
    }
}

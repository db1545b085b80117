/*
 * Plays the pre-game intro that shows every player's portrait, then hides itself. SetWindowData
 * places each player from the ready message into fixed scene slots, picks the animation clip by
 * player count and switches the state machine to PlayAni. Update drives that machine every frame,
 * and PlayAni polls the clip until it stops. Complete then returns the machine to Ready and asks
 * the in-game window manager to hide this window. InitWindow must run first, because it looks up
 * the slots and the Animation component and registers the three states.
 */
using System.Collections.Generic;

using UnityEngine;

public class UI_Window_GameStep_ReadyGame_ShowAllPlayer : WindowInGame
{
    /// <summary>
    /// Animation component on this same object; PlayAni plays and polls ShowAniName on it.
    /// </summary>
    private Animation _Anim;
    private string ShowAniName;

    /// <summary>
    /// Indexed 0 to 3 for the child objects PlayerSlot_1P to PlayerSlot_4P.
    /// </summary>
    private List<UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot> AllUserSlots = new List<UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot>();
    /// <summary>
    /// Index 0 is PlayerSlot_2P_Reverse and index 1 is PlayerSlot_3P_Reverse, since the loop below
    /// starts at k = 1.
    /// </summary>
    private List<UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot> AllUserSlots_Reverse = new List<UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot>();

    FlowController_State FlowControl = new FlowController_State();

    public UI_Window_GameStep_ReadyGame_ShowAllPlayer()
        : base(RenneRa.Window.WindowID.BEGIN_GAMESTEP, false)
    {
    }

    protected override void InitWindow()
    {
        PrepareAllUserSlots();
        _Anim = this.GetComponent<Animation>();

        MakeFlowControl();
    }

    public void Update()
    {
        FlowControl.UpdateState();
    }

    public void SetWindowData(common.protocol.g2c.ntf_ready_game ready_game_info)
    {
        SetupAllUserSlots(ready_game_info);
        SetupAnimation(ready_game_info);

        FlowControl.ChangeState("PlayAni");
    }

    // -------------------------------------------------------------------

    private void PrepareAllUserSlots()
    {
        // Each named child must exist; FindChild returns null for a missing one and the
        // GetComponent call on it throws.
        for (int k = 0; k < 4; k++)
        {
            UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot slot = this.transform.FindChild(string.Format("PlayerSlot_{0}P", k + 1)).GetComponent<UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot>();
            AllUserSlots.Add(slot);
        }

        for (int k = 1; k < 3; k++)
        {
            UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot slot = this.transform.FindChild(string.Format("PlayerSlot_{0}P_Reverse", k + 1)).GetComponent<UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot>();
            AllUserSlots_Reverse.Add(slot);
        }
    }
    
    /// <summary>
    /// Player counts other than 2, 3 or 4 match no branch, so no slot is set.
    /// </summary>
    private void SetupAllUserSlots(common.protocol.g2c.ntf_ready_game ready_game_info)
    {
        // The local player, matched by MyID, always lands in AllUserSlots_Reverse[0] here. If they
        // are user 0, the other user takes slot 0; otherwise the users keep list order, which puts
        // a local user 1 in the reverse slot.
        if (ready_game_info.all_users.Count == 2) // 1vs 1
        {
            if (ready_game_info.all_users[0].account_uid == AbstractGlobalInstance<GameManager>.Get().MyID)
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
                AllUserSlots_Reverse[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
            }
            else
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
                AllUserSlots_Reverse[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
            }
        }
        else if (ready_game_info.all_users.Count == 3) // 2vs1 1vs2
        {
            if (ready_game_info.all_users[0].account_uid == AbstractGlobalInstance<GameManager>.Get().MyID)
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
                AllUserSlots_Reverse[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
                AllUserSlots[2].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
            }
            else if (ready_game_info.all_users[1].account_uid == AbstractGlobalInstance<GameManager>.Get().MyID)
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
                AllUserSlots_Reverse[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
                AllUserSlots[2].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
            }
            else
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
                AllUserSlots_Reverse[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
                AllUserSlots[2].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
            }
        }
        else if (ready_game_info.all_users.Count == 4) // 2vs2
        {
            if (ready_game_info.all_users[0].account_uid == AbstractGlobalInstance<GameManager>.Get().MyID)
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
                AllUserSlots[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[3]));
                AllUserSlots_Reverse[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
                AllUserSlots[3].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
            }
            else if (ready_game_info.all_users[1].account_uid == AbstractGlobalInstance<GameManager>.Get().MyID)
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
                AllUserSlots[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
                AllUserSlots_Reverse[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[3]));
                AllUserSlots[3].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
            }
            else if (ready_game_info.all_users[2].account_uid == AbstractGlobalInstance<GameManager>.Get().MyID)
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[3]));
                AllUserSlots[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
                AllUserSlots_Reverse[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
                AllUserSlots[3].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
            }
            else
            {
                AllUserSlots[0].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[0]));
                AllUserSlots[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[2]));
                AllUserSlots_Reverse[1].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[1]));
                AllUserSlots[3].SetupUserInfo(new common.dto.game.user_info(ready_game_info.all_users[3]));
            }
        }
    }

    private void SetupAnimation(common.protocol.g2c.ntf_ready_game ready_game_info)
    {
        // 2P is the default, so any count other than 3 or 4, not only 2, plays the two-player
        // clip.
        ShowAniName = "ReadyGame_PlayerAll_2P";

        if (ready_game_info.all_users.Count == 3)
            ShowAniName = "ReadyGame_PlayerAll_3P";
        else if (ready_game_info.all_users.Count == 4)
            ShowAniName = "ReadyGame_PlayerAll_VS";
    }

    private bool IsTeamGame(common.protocol.g2c.ntf_ready_game ready_game_info)
    {
        // Passes the message's team flag through; the slot layout above depends on the player
        // count alone.
        return ready_game_info.is_team_game;
    }

    // -------------------------------------------------------------------
    // FLOW CONTROL
    private void MakeFlowControl()
    {
        // Ready does nothing on enter and has no update, so it is the idle state the window sits
        // in between intros.
        FlowControl.AddState("Ready", StateReady_OnEnter, null, null);
        FlowControl.AddState("PlayAni", StatePlayAni_OnEnter, StatePlayAni_OnUpdate, null);
        FlowControl.AddState("Complete", StateComplete_OnEnter, null, null);
    }

    private void StateReady_OnEnter()
    {
    }

    private void StatePlayAni_OnEnter()
    {
        // Played once rather than looped, which lets StatePlayAni_OnUpdate detect the end when the
        // clip stops.
        AnimationUtil.PlayAnimation(_Anim, ShowAniName, WrapMode.Once);
        PlaySoundByAni(ShowAniName);
    }

    private void PlaySoundByAni(string aniname)
    {
        // The sound follows the clip name, so picture and audio match: 2P, 3P, and VS for four
        // players.
        if (aniname == "ReadyGame_PlayerAll_2P")
            PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_REAYDGAME_2P);
        else if (aniname == "ReadyGame_PlayerAll_3P")
            PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_REAYDGAME_3P);
        else if (aniname == "ReadyGame_PlayerAll_VS")
            PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_REAYDGAME_4P);
    }

    private void StatePlayAni_OnUpdate()
    {
        // Checked every frame while in PlayAni; once the clip is no longer playing, the intro
        // moves to Complete.
        if (AnimationUtil.IsPlayingAnimation(_Anim, ShowAniName) == false)
        {
            FlowControl.ChangeState("Complete");
        }
    }

    private void StateComplete_OnEnter()
    {
        // Returning to Ready first leaves the controller idle, so the next SetWindowData can start
        // PlayAni again.
        FlowControl.ChangeState("Ready");
        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID);
    }
    // -------------------------------------------------------------------
}

/*
 * Waiting popup for party matching with a friend. Init shows the player's grade, nickname and
 * icon, looks the friend up by UID and shows theirs, and runs the progress bar from 0 to 1. When
 * the bar's animation ends, the window hides itself; the cancel button first sends a cancel
 * request for the friend. Hiding clears the bar and the remembered friend.
 */
using UnityEngine;
using common.dto.web;

public class UI_PopUpWindow_PartyMatching : UI_PopUpWindow_Base {

    public UIComponent_UserInfo userInfo;
    public UIComponent_UserInfo freindInfo;
    public UIComponent_ProgressBar progressBar;

    //===================================================
    // collections
    //===================================================
    UILinker Linker;

    /// <summary>
    /// Friend found at Init, or null if the UID was not found; in that case the friend panel is
    /// left as it was and cancel sends no request.
    /// </summary>
    FRIEND _partyFriendData;

    //=================================================
    // Constants
    //=================================================
    public UI_PopUpWindow_PartyMatching() : base(RenneRa.Window.WindowID.POPUP_WINDOW_PARTY_MATCHING)
    {

    }

    //=================================================
    // View
    //=================================================
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        base.InitWindow();
    }

    public override void HideWindow(bool isAnimation)
    {
        if (null != progressBar)
        {
            progressBar.Clear();
        }
        _partyFriendData = null;

        base.HideWindow(isAnimation);
    }

    public void Init(long _friend_uid)
    {
        if (null != progressBar)
        {
            // The end callback is assigned before the bar starts, so the window closes when the
            // wait runs out.
            progressBar.eventEndAni = OnProgress_EndAni;
        }

        SetUser();
        SetFriend(_friend_uid);
        SetWaitingBar();
    }

    private void SetWaitingBar()
    {
        if (null != progressBar)
        {
            progressBar.Init_Ani(0f, 1f);
        }
    }

    private void SetUser()
    {
        if (null != userInfo)
        {
            userInfo.SetGrade(Linker, LobbyManager.Get().LobbyStatus.GetAccountUserGrade());
            userInfo.SetNickName(Linker, LobbyManager.Get().LobbyStatus.GetAccountNickName());
            userInfo.SetUserIcon(Linker, LobbyManager.Get().LobbyStatus.GetAccountCharacterID());
        }
    }

    private void SetFriend(long _friend_uid)
    {
        _partyFriendData = LobbyManager.Get().LobbyStatus.FindFriend(_friend_uid);
        if (null != _partyFriendData && null != freindInfo)
        {
            // The friend panel passes its own linker element names, while the player's panel uses
            // the default ones.
            freindInfo.SetGrade(Linker, _partyFriendData.USER_GRADE_ID, "Friend_Grade_Icon", "Friend_Grade_Text");
            freindInfo.SetNickName(Linker, _partyFriendData.NICKNAME, "FriendName_Text");
            freindInfo.SetUserIcon(Linker, _partyFriendData.USE_CHARACTER_ID, "Friend_Icon");
        }
    }

    private void OnProgress_EndAni()
    {
        HideWindow(true);
    }

    //=================================================
    // UI Event
    //=================================================
    public void OnBtnClick_Cancel()
    {
        if (null != _partyFriendData)
        {
            LobbyManager.Get().LobbyStatus.TryFriend_PartyMatching_Cancel(_partyFriendData.FRIEND_ACCOUNT_UID);
        }
        HideWindow(true);
    }
}

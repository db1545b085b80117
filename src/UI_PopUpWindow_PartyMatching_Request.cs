/*
 * Shows a friend's party invite or matching state. Init looks the friend up by uid, and only when
 * the friend is found does it fill the user info, buttons, title, description and, in matching
 * mode, a countdown bar. The window closes when the countdown ends or when a button is pressed.
 * Button handlers send accept or decline through LobbyStatus only while a friend is held.
 * HideWindow clears the bar and the friend reference, so nothing more is sent after the window
 * closes.
 */
using System;
using UnityEngine;
using common.dto.web;
using common.util;
using Singleton.Data;

/// <summary>
/// Incoming party invite or matching state, with one or two buttons and a countdown bar.
/// </summary>
public class UI_PopUpWindow_PartyMatching_Request : UI_PopUpWindow_Base {

    public UIComponent_UserInfo userInfo;
    public UIComponent_ProgressBar progressBar;
    public GameObject oneBtn;
    public GameObject twoBtn;
    public GameObject matchingGroup;
    public GameObject nomalGroup;

    //===================================================
    // collections
    //===================================================
    UILinker Linker;

    /// <summary>
    /// Set by Init and cleared in HideWindow; OnBtnClick_Matching sends a response only while this
    /// is non-null.
    /// </summary>
    FRIEND _partyFriendData;
    /// <summary>
    /// Kept from the last successful Init so the close button can tell whether closing means a
    /// decline; HideWindow does not reset it.
    /// </summary>
    LobbyUI.ButtonState _btnState;

    //=================================================
    // Constants
    //=================================================
    public UI_PopUpWindow_PartyMatching_Request() : base(RenneRa.Window.WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST)
    {

    }

    //=================================================
    // View
    //=================================================
    protected override void InitWindow()
    {
        // The text setters and SetUserInfo find their labels through this linker, so it must be
        // linked before Init fills the window.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);
        // The voice plays on every show, whether the window is a request or a match.
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.LOBBY_YOU_ARE_INVITED_TO_PARTY);
    }

    public override void HideWindow(bool isAnimation)
    {
        if (null != progressBar)
        {
            progressBar.Clear();
        }
        // With the reference gone, a button press arriving after the close sends no response.
        _partyFriendData = null;

        base.HideWindow(isAnimation);
    }

    public void Init(long _friend_uid, DateTime _request_time, LobbyUI.ButtonState _btn_state, string _title_key, string _desc_key, bool _is_matching)
    {
        if (null != progressBar)
        {
            // Rebound on every Init, even when the friend lookup fails; when the bar finishes,
            // OnProgress_EndAni closes the window.
            progressBar.eventEndAni = OnProgress_EndAni;
        }

        // An unknown friend uid leaves the whole window as it was.
        _partyFriendData = LobbyManager.Get().LobbyStatus.FindFriend(_friend_uid);
        if (null != _partyFriendData && null != _partyFriendData)
        {
            _btnState = _btn_state;
            SetUserInfo(_partyFriendData);
            SetButtonState(_btn_state);
            SetTitle(_title_key);
            SetMatchingGroup(_is_matching, _request_time);
            SetDesc(_desc_key, _partyFriendData.NICKNAME, _is_matching);
        }
    }

    /// <summary>
    /// Exactly one of the two groups is active, and the countdown is started only in matching mode.
    /// </summary>
    private void SetMatchingGroup(bool _is_matching, DateTime _request_time)
    {
        if (null != matchingGroup)
        {
            matchingGroup.SetActive(_is_matching);
        }

        if (null != nomalGroup)
        {
            nomalGroup.SetActive(!_is_matching);
        }

        if (_is_matching)
        {
            SetProgress(_request_time);
        }
    }

    private void SetProgress(DateTime _request_time)
    {
        if (null != progressBar)
        {
            DateTime serverTime = LobbyManager.Get().CurrentServerTime;
            // Read from the game DB on each call and treated as seconds, since the elapsed time
            // subtracted from it is in seconds.
            float matchingWaitTime = common.util.singleton<common.GameDB>.instance.FindConstance("FriendPartyMatching_WaitTime");

            // A request time equal to or later than server time leaves the full wait. Nothing
            // limits the result, so a request older than the wait gives a zero or negative
            // duration.
            if (_request_time.Ticks < serverTime.Ticks)
            {
                // Time already elapsed is subtracted: with a wait of 30 s and a request 12 s old,
                // the bar runs 18 s.
                double timePass = new TimeSpan(serverTime.Ticks - _request_time.Ticks).TotalSeconds;
                matchingWaitTime -= (float)timePass;
            }
            
            progressBar.Init_Ani(0f, 1f, false, matchingWaitTime);
        }
    }

    private void SetTitle(string _title_key)
    {
        string title = Localization.Instance.GetLocalizeStr(_title_key);
        Helper_Linker.SetText(Linker, "Title_Text", title);
    }

    private void SetDesc(string _desc_key, string _nicname, bool _is_request)
    {
        // The target label is chosen by the matching flag, which is passed as _is_request.
        string key = _is_request? "Request_Text": "Matching_Text";
        // The friend's nickname is passed as the format argument of the localized description.
        string desc = Localization.Instance.GetLocalizeStr(_desc_key, _nicname);
        Helper_Linker.SetText(Linker, key, desc);
    }

    private void SetUserInfo(FRIEND _data)
    {
        if (null != userInfo)
        {
            userInfo.SetNickName(Linker, _data.NICKNAME);
            userInfo.SetUserIcon(Linker, _data.USE_CHARACTER_ID);
            userInfo.SetGrade(Linker, _data.USER_GRADE_ID);
        }
    }

    private void SetButtonState(LobbyUI.ButtonState _btn_state)
    {
        // Both buttons are hidden first, so a state other than the two handled cases leaves no
        // button visible.
        HideButton();
        switch (_btn_state)
        {
            case LobbyUI.ButtonState.ONE_BTN_CONFIRM:
                if (null != oneBtn) { oneBtn.SetActive(true); }
                break;
            case LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL:
                if (null != twoBtn) { twoBtn.SetActive(true); }
                break;
        }
    }

    private void HideButton()
    {
        if(null != oneBtn) { oneBtn.SetActive(false); }
        if(null != twoBtn) { twoBtn.SetActive(false); }
    }

    /// <summary>
    /// The countdown ending closes the window without sending any response.
    /// </summary>
    private void OnProgress_EndAni() {
        HideWindow(true);
    }

    //=================================================
    // UI Event
    //=================================================
    public void OnBtnClick_Matching(bool _is_accept)
    {
        if (null != _partyFriendData)
        {
            // Sends the accept flag for the friend's account uid. The window closes afterwards
            // whether or not a response was sent.
            LobbyManager.Get().LobbyStatus.TryFriend_PartyMatching_Response(_partyFriendData.FRIEND_ACCOUNT_UID, _is_accept);
        }
        HideWindow(true);
    }

    /// <summary>
    /// With two buttons, closing counts as a decline; with one, it just closes.
    /// </summary>
    public void OnBtnClick_MatchingClose() {
        if (_btnState == LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL)
        {
            OnBtnClick_Matching(false);
        }
        else
        {
            HideWindow(true);
        }
    }
}

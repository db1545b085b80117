/*
 * Lets a club manager act on one member row: banish, hand over mastership, demote or promote. Init
 * clears the pending grade, runs the inherited slot setup, then shows the last login time and the
 * buttons allowed for the member's grade. A click picks a target grade or action and opens a
 * two-button confirm popup. For grade changes, the click also stores a result title and text in
 * LobbyStatus at once. The popup callback sends the club request on confirm, and a cancelled grade
 * change clears the stored title and text.
 */
using Data;
using RenneRa.Window;
using System;
using UnityEngine;
using UnityEngine.UI;
using common.dto.web;

public class UIComponent_RelatedClub_EditMemberSlot : UIComponent_RelatedClub_UserSlot
{
    public Text loginTimeText;
    /// <summary>
    /// Indexed by EditBtnType: Banish 0, Master 1, Demote 2, Promote 3.
    /// </summary>
    public GameObject[] btnArray;

    /// <summary>
    /// Target grade set by the last Master, Demote or Promote click and sent by
    /// ShowMsgBox_ChangeGrade on confirm.
    /// </summary>
    private MEMBER_GRADE _selectMemberGrade = MEMBER_GRADE.none;

    private enum EditBtnType
    {
        Banish,
        Master,
        Demote,
        Promote,
        /// <summary>
        /// Not a button; its value 4 is the length btnArray must have.
        /// </summary>
        End,
    }

    /// <summary>
    /// 초기화
    /// </summary>
    public override void Init(CLUB_MEMBER _data, WindowID _parent_win_id)
    {
        // Cleared before the inherited setup so a reused slot does not keep a target left from its
        // previous member.
        _selectMemberGrade = MEMBER_GRADE.none;

        base.Init(_data, _parent_win_id);

        SetLoginTime(_data.LAST_LOGIN_DATE);
        // Only sub_owner and normal rows change button visibility; for any other grade the buttons
        // keep their previous state.
        SetActiveBtn(memberGrade);
    }

    // 접속시간 설정
    void SetLoginTime(DateTime _login_time)
    {
        if (null != loginTimeText)
            loginTimeText.text = UIUtility.GetLoginTime_Local(_login_time);
    }

    // 버튼 활성화
    void SetActiveBtn(MEMBER_GRADE _member_grade)
    {
        int btnCount = btnArray.Length;
        if (btnCount <= 0)
            return;

        // Guards the fixed indices, e.g. a three-element array would fail at Promote = 3.
        if (btnCount != (int)EditBtnType.End)
            return;

        switch(_member_grade)
        {
            case MEMBER_GRADE.sub_owner:
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Banish], true);
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Master], true);
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Demote], true);
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Promote], false);
                break;
            case MEMBER_GRADE.normal:
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Banish], true);
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Master], false);
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Demote], false);
                Helper_UI.SetActive(btnArray[(int)EditBtnType.Promote], true);
                break;
        }
    }

    // 메시지창_강제탈퇴
    private void ShowMsgBox_Banish(ButtonID _btn_type)
    {
        // On confirm the result title and completion text are stored before the ban exit request
        // for this member goes out; other buttons do nothing.
        if (_btn_type == ButtonID.BUTTON_CONFIRM)
        {
            string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_BANISH_COMPLETE", nickName);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetMsgKeyAndDesc("LOBBY_CLUB_EDIT_CLUBMEMBER", msg);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubExit(CLUB_EXIT_TYPE.ban, accountUID);
        }
    }

    // 메시지창_등급변경
    private void ShowMsgBox_ChangeGrade(ButtonID _btn_type)
    {
        // Confirm sends the grade picked before the popup opened; any other button clears the
        // title and text that the click stored.
        if (_btn_type == ButtonID.BUTTON_CONFIRM)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ChangeMemberGrade(_selectMemberGrade, accountUID);
        }
        else
        {
            // 막타로 데이터 지우기
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetMsgKeyAndDesc(string.Empty, string.Empty);
        }
    }

    // 등급 결정
    private void SetMemberGrade(bool _is_promote)
    {
        // sub_owner goes to owner when promoting and to normal when demoting; normal goes to
        // sub_owner or stays normal; owner stays owner or becomes sub_owner. Other grades leave
        // the target unchanged.
        switch(memberGrade)
        {
            case MEMBER_GRADE.owner:
                _selectMemberGrade = _is_promote ? MEMBER_GRADE.owner : MEMBER_GRADE.sub_owner;
                break;
            case MEMBER_GRADE.sub_owner:
                _selectMemberGrade = _is_promote ? MEMBER_GRADE.owner : MEMBER_GRADE.normal;
                break;
            case MEMBER_GRADE.normal:
                _selectMemberGrade = _is_promote ? MEMBER_GRADE.sub_owner : MEMBER_GRADE.normal;
                break;
        }
    }

    #region Event Func

    public void OnBtnClick_Banish()
    {
        string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_BANISH_CONFIRM", nickName);
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(ShowMsgBox_Banish, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, false, "LOBBY_CLUB_EDIT_CLUBMEMBER", msg);
    }

    public void OnBtnClick_Master()
    {
        // Mastership always targets owner, whatever the member's current grade.
        _selectMemberGrade = MEMBER_GRADE.owner;
        string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_CLUBMASTER_CONFIRM", nickName);
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(ShowMsgBox_ChangeGrade, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, false, "LOBBY_CLUB_CLUBMEMBER_CLUBMASTER", msg);
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetMsgKeyAndDesc("LOBBY_CLUB_CLUBMEMBER_CLUBMASTER", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_CLUBMASTER_COMPLETE", nickName));
    }

    public void OnBtnClick_Demote()
    {
        SetMemberGrade(false);
        string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_DEMOTE_CONFIRM", nickName);
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(ShowMsgBox_ChangeGrade, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, false, "LOBBY_CLUB_CLUBMEMBER_DEMOTE", msg);
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetMsgKeyAndDesc("LOBBY_CLUB_CLUBMEMBER_DEMOTE", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_DEMOTE_COMPLETE", nickName));
    }

    public void OnBtnClick_Promote()
    {
        SetMemberGrade(true);
        string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_PROMOTE_CONFIRM", nickName);
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(ShowMsgBox_ChangeGrade, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, false, "LOBBY_CLUB_CLUBMEMBER_PROMOTE", msg);
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetMsgKeyAndDesc("LOBBY_CLUB_CLUBMEMBER_PROMOTE", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBMEMBER_PROMOTE_COMPLETE", nickName));
    }
    #endregion
}

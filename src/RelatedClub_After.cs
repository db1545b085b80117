/*
 * Fills the club page from the lobby's shared ClientLobbyStatus and forwards its buttons. Init and
 * Update_ClubUI redraw the club info, the notice and the attendance button from that status. The
 * attendance and reward buttons pass requests to the status, and the list and option buttons open
 * club windows through WindowOutGameManager.
 */
using UnityEngine;
using UnityEngine.UI;

using common.dto.web;
using RenneRa.Window;

/// <summary>
/// Club page of a club member: the club's info and notice, today's attendance and the daily
/// rewards, and the buttons that open the club's list windows.
/// </summary>
public class RelatedClub_After : MonoBehaviour
{
    public UIComponent_RelatedClub_Info clubInfo;
    public Text noticeText;
    public GameObject attendanceBtnObj;

    /// <summary>
    /// The status is fetched from LobbyManager on every access rather than kept, so a status object
    /// replaced after Init is still the one read.
    /// </summary>
    ClientLobbyStatus LobbyStatus
    {
        get { return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus; }
    }

    #region Constructor

    #endregion // Constructor

    #region Methods

    public void Init()
    {
        Update_ClubUI();
    }

    public void Update_ClubUI()
    {
        if (null != clubInfo)
            clubInfo.Init(LobbyStatus.myClubInfo);
        Helper_UI.SetText(noticeText, LobbyStatus.GetClubNotice());
        // The button hides once today's attendance is recorded, but only when Update_ClubUI runs
        // again; the attendance click itself does not redraw the page.
        Helper_UI.SetActive(attendanceBtnObj, !LobbyStatus.isClub_DailyAttendance);
    }

    void Show(WindowID _id)
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(_id, true);
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Attendance()
    {
        LobbyStatus.TryClub_ClubAttendance();
    }

    public void OnBtnClick_AttendanceReward()
    {
        LobbyStatus.TryClub_ClubDailyReward(CLUB_REWARD_TYPE.attendance);
    }

    public void OnBtnClick_DailyTrophyReward()
    {
        LobbyStatus.TryClub_ClubDailyReward(CLUB_REWARD_TYPE.daily_trophy);
    }

    public void OnBtnClick_MemberList() { Show(WindowID.RELATED_CLUB_WINDOW_MEMBER_LIST); }
    public void OnBtnClick_MemberPointList() { Show(WindowID.RELATED_CLUB_WINDOW_MEMBER_POINT_LIST); }
    public void OnBtnClick_AttendMemberList() { Show(WindowID.RELATED_CLUB_WINDOW_ATTEND_MEMBER_LIST); }
    public void OnBtnClick_AttendRewardList() { Show(WindowID.RELATED_CLUB_WINDOW_ATTEND_REWARD_LIST); }
    public void OnBtnClick_MessageList() { Show(WindowID.RELATED_CLUB_WINDOW_MESSAGE_LIST); }
    /// <summary>
    /// When the club info is not loaded, selectClubMarkID keeps whatever value it held before.
    /// </summary>
    public void OnBtnClick_Option()
    {
        // The option window edits the club's own mark (the option request sends selectClubMarkID).
        if (LobbyStatus.isClub_ClubInfo)
            LobbyStatus.selectClubMarkID = LobbyStatus.myClubInfo.CLUB_MARK_ID;
        Show(WindowID.RELATED_CLUB_WINDOW_OPTION);
    }
    #endregion // Public Method
}

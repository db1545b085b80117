/*
 * Club actions run through a four-step chain: public Try methods, private OnRequest senders,
 * OnSuccess callbacks and private Do handlers. Most senders return at once if HttpProtocolManager
 * is still waiting for a response. Otherwise they fill a web request, usually with the club uid
 * from GetClubUID, and register a success callback. Join, create and accept also register
 * OnError_Club. Success callbacks act only on a success result whose response casts to the
 * matching type. The Do handlers then store the returned club and account data, refresh the lobby
 * club UI and open or close windows.
 */
using common.net.msg.web.response;
using common.dto.web;

public partial class ClientLobbyStatus
{
    #region DO

    #region CLUB_NOTICE

    /// <summary>
    /// Reached only from OnSuccessClub_ClubNotice after the server reports success. The returned
    /// club_info replaces myClubInfo as a whole before the option UI is touched, so the UI reads
    /// the server's copy of the notice.
    /// </summary>
    private void DoClub_ClubNotice(update_club_notice _response)
    {
        myClubInfo = _response.club_info;

        UpdateUI_ClubOption_HideAllSubWindow();
    }

    #endregion

    #region CLUB_INTRO

    /// <summary>
    /// A null or empty intro never reaches the server: a one-button confirm popup built from the
    /// two text keys is shown instead. Any other text goes to OnRequestClub_ClubIntro, including
    /// text that is only whitespace, because IsNullOrEmpty does not trim.
    /// </summary>
    public void TryClub_ClubIntro(string _intro)
    {
        if (string.IsNullOrEmpty(_intro))
        {            
            AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_CLUB_CREATECLUB_CLUBDESC", "LOBBY_CLUB_CREATECLUB_CLUBDESC_DESC" });
        }
        else
        {
            OnRequestClub_ClubIntro(_intro);
        }
    }

    /// <summary>
    /// Same pattern as the notice handler: the whole club_info from the response replaces
    /// myClubInfo, then the option sub-windows are updated.
    /// </summary>
    private void DoClub_ClubIntro(update_club_intro _response)
    {
        myClubInfo = _response.club_info;

        UpdateUI_ClubOption_HideAllSubWindow();
    }

    #endregion

    #region CLUB_DESTROY

    /// <summary>
    /// There is no local confirmation or permission check here; the club uid is read by GetClubUID
    /// when the request is built.
    /// </summary>
    public void TryClub_ClubDestroy()
    {
        OnRequestClub_ClubDestroy();
    }

    /// <summary>
    /// The order matters. Club chat is left first, and the account is replaced before the club
    /// info. The selection is then cleared and a new recommended list is requested. That list's
    /// success handler asks for club info only when LobbyStatus.isMyClub is still true, so the club
    /// data stored here decides whether that follow-up request happens.
    /// </summary>
    private void DoClub_ClubDestroy(destroy_club _response)
    {
        Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.TryChat_LeaveClub();

        SetAccount(_response.account_info);
        this.myClubInfo = _response.club_info;

        ClearSelectClubInfo();

        TryClub_RecommendClubList();

        // The option window is closed last, after every piece of state above has been replaced.
        WindowOutGameManager.Get().HideWindowLobby(RenneRa.Window.WindowID.RELATED_CLUB_WINDOW_OPTION, true);
    }

    #endregion

    #region CLUB_OPTION

    /// <summary>
    /// Only the auto-join flag is passed in. OnRequestClub_ClubOption takes the mark from
    /// selectClubMarkID and the MCC from the cached myClubInfo, so the selected mark and this flag
    /// are the only values this path can change.
    /// </summary>
    public void TryClub_ClubOption(bool _is_auto)
    {
        OnRequestClub_ClubOption(_is_auto);
    }

    /// <summary>
    /// Both the main club UI and the option panel are refreshed, each reading the myClubInfo just
    /// stored.
    /// </summary>
    private void DoClub_ClubOption(update_club_option _response)
    {
        this.myClubInfo = _response.club_info;

        UpdateUI_ClubUI();
        UpdateUI_ClubOption();
    }

    #endregion

    #region CLUB_EXIT

    /// <summary>
    /// _target_uid is sent as target_account_uid together with the exit type. The response handler
    /// branches only on whether the type is withdrawal.
    /// </summary>
    public void TryClub_ClubExit(CLUB_EXIT_TYPE _exit_type, long _target_uid)
    {
        OnRequestClub_ClubExit(_exit_type, _target_uid);
    }

    /// <summary>
    /// A withdrawal leaves club chat and refreshes the community swipe view. Any other exit type
    /// keeps chat and refreshes the member editor and club UI instead. Both branches end with the
    /// completion message box.
    /// </summary>
    private void DoClub_ClubExit(exit_club _response)
    {
        if (_response.exit_type == CLUB_EXIT_TYPE.withdrawal)
        {
            Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.TryChat_LeaveClub();
        }

        SetAccount(_response.account_info);
        // The club info, member list and waiting list are passed together in one call, so the
        // three cached views come from the same response.
        SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);

        // The withdrawal test is repeated so that the community view switches and the option
        // window closes only after the new account and club data are stored.
        if (_response.exit_type == CLUB_EXIT_TYPE.withdrawal)
        {
            UpdateUI_SwipeCommunity();
            WindowOutGameManager.Get().HideWindowLobby(RenneRa.Window.WindowID.RELATED_CLUB_WINDOW_OPTION, true);
        }
        else
        {
            UpdateUI_ClubEditMember();
            UpdateUI_ClubUI();
        }

        SetMsgBox_ClubComplete();
    }

    #endregion

    #region CHANGE_MEMBER_GRADE

    /// <summary>
    /// Forwards the new grade and the member's account uid. The club uid is added in
    /// OnRequestClub_ChangeMemberGrade.
    /// </summary>
    public void TryClub_ChangeMemberGrade(MEMBER_GRADE _member_grade, long _target_uid)
    {
        OnRequestClub_ChangeMemberGrade(_member_grade, _target_uid);
    }

    /// <summary>
    /// The member editor, then the member list, then the main club UI are redrawn from the
    /// refreshed lists before the completion message appears.
    /// </summary>
    private void DoClub_ChangeMemberGrade(change_member_grade _response)
    {        
        SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);

        UpdateUI_ClubEditMember();
        UpdateUI_ClubEditMemberList();
        UpdateUI_ClubUI();

        SetMsgBox_ClubComplete();
    }

    #endregion

    #region ACCEPT_CLUB_JOIN

    /// <summary>
    /// Forwards the applicant's account uid. A failed accept goes to OnError_Club, which finds no
    /// account info to use for this response type and only shows the server error box.
    /// </summary>
    public void TryClub_AcceptClubJoin(long _target_uid)
    {
        OnRequestClub_AcceptClubJoin(_target_uid);
    }

    /// <summary>
    /// The response carries the updated member and waiting lists, so the accepted applicant moves
    /// between them without any local list editing. The profile popup closes only on success.
    /// </summary>
    private void DoClub_AcceptClubJoin(accept_club_join _response)
    {
        SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);

        UpdateUI_ClubUI();

        WindowOutGameManager.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_PROFILE, true);
    }

    #endregion

    #region REJECT_CLUB_JOIN

    /// <summary>
    /// Forwards the applicant's account uid. No error callback is registered, so a non-success
    /// result leaves the state and the profile popup unchanged.
    /// </summary>
    public void TryClub_RejectClubJoin(long _target_uid)
    {
        OnRequestClub_RejectClubJoin(_target_uid);
    }

    /// <summary>
    /// Mirrors the accept handler: the lists are replaced from the response and the profile popup
    /// is closed.
    /// </summary>
    private void DoClub_RejectClubJoin(reject_club_join _response)
    {
        SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);

        UpdateUI_ClubUI();

        WindowOutGameManager.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_PROFILE, true);
    }

    #endregion

    #endregion

    #region REQUEST

    #region CLUB_INFO

    /// <summary>
    /// When any request is already in flight, the call is dropped, not queued, and the caller gets
    /// no signal that nothing was sent.
    /// </summary>
    private void OnRequestClub_ClubInfo(long _club_uid)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.club_get_info request = new common.net.msg.web.request.club_get_info();

        if (null != request)
        {
            request.club_uid = _club_uid;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubInfo);
        }
    }

    /// <summary>
    /// The callback receives the base header type. A success result whose `as` cast gives null is
    /// ignored, and a non-success result is ignored here too.
    /// </summary>
    private void OnSuccessClub_ClubInfo(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            club_get_info success_response = response as club_get_info;

            if (null != success_response)
            {
                DoClub_ClubInfo(success_response);
            }
        }
    }

    #endregion

    #region RECOMMEND_CLUB_LIST

    /// <summary>
    /// Carries no parameters; the request object is sent as created.
    /// </summary>
    private void OnRequestClub_RecommendClubList()
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.club_recommend_list request = new common.net.msg.web.request.club_recommend_list();

        if (null != request)
        {
            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_RecommendClubList);
        }
    }

    /// <summary>
    /// After the recommended list is handled, club info is requested through the global
    /// LobbyManager's LobbyStatus, but only when isMyClub is true. This chains a second request
    /// onto the first response.
    /// </summary>
    private void OnSuccessClub_RecommendClubList(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            club_recommend_list success_response = response as club_recommend_list;

            if (null != success_response)
            {
                DoClub_RecommendClubList(success_response);

                if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.isMyClub)
                {
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubInfo(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetClubUID());
                }
            }
        }
    }

    #endregion

    #region CLUB_SEARCH

    /// <summary>
    /// The club name is sent unchanged; there is no empty or length check at this point.
    /// </summary>
    private void OnRequestClub_ClubSearch(string _club_name)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.search_club request = new common.net.msg.web.request.search_club();

        if (null != request)
        {
            request.club_name = _club_name;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubSearch);
        }
    }

    private void OnSuccessClub_ClubSearch(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            search_club success_response = response as search_club;

            if (null != success_response)
            {
                DoClub_ClubSearch(success_response);
            }
        }
    }

    #endregion

    #region CLUB_JOIN

    /// <summary>
    /// OnError_Club is registered, so a failed join can still refresh the club info UI from the
    /// account_info carried on the error response.
    /// </summary>
    private void OnRequestClub_ClubJoin(long _club_uid)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.join_club request = new common.net.msg.web.request.join_club();

        if (null != request)
        {
            request.club_uid = _club_uid;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubJoin
                                                                         , OnError_Club);
        }
    }

    private void OnSuccessClub_ClubJoin(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            join_club success_response = response as join_club;

            if (null != success_response)
            {
                DoClub_ClubJoin(success_response);
            }
        }
    }

    #endregion

    #region CLUB_CREATE

    /// <summary>
    /// The MCC is narrowed from int to short, so it must fit in -32768..32767. The boolean
    /// auto-join flag is sent as byte 1 for true and 0 for false.
    /// </summary>
    private void OnRequestClub_ClubCreate(int _mark_id, int _mcc_id, string _name, string _intro, bool _is_auto)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.create_club request = new common.net.msg.web.request.create_club();

        if (null != request)
        {
            request.club_name = _name;
            request.club_intro = _intro;
            request.club_mark_id = _mark_id;
            request.club_mcc = (short)_mcc_id;
            request.auto_join_flag = (byte)(_is_auto ? 1 : 0);

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubCreate
                                                                         , OnError_Club);
        }
    }

    private void OnSuccessClub_ClubCreate(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            create_club success_response = response as create_club;

            if (null != success_response)
            {
                DoClub_ClubCreate(success_response);
            }
        }
    }

    #endregion

    #region CLUB_ATTENDANCE

    /// <summary>
    /// Attendance is sent for the club returned by GetClubUID at send time; no uid is passed in.
    /// </summary>
    private void OnRequestClub_ClubAttendance()
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.attendance_club request = new common.net.msg.web.request.attendance_club();

        if (null != request)
        {
            request.club_uid = GetClubUID();

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubAttendance);
        }
    }

    private void OnSuccessClub_ClubAttendance(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            attendance_club success_response = response as attendance_club;

            if (null != success_response)
            {
                DoClub_ClubAttendance(success_response);
            }
        }
    }

    #endregion

    #region CLUB_DAILY_REWARD

    /// <summary>
    /// Sends the club uid together with the chosen reward type, so one sender serves every
    /// CLUB_REWARD_TYPE value.
    /// </summary>
    private void OnRequestClub_ClubDailyReward(CLUB_REWARD_TYPE _club_reward_type)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.club_reward request = new common.net.msg.web.request.club_reward();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.reward_type = _club_reward_type;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubDailyReward);
        }
    }

    private void OnSuccessClub_ClubDailyReward(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            club_reward success_response = response as club_reward;

            if (null != success_response)
            {
                DoClub_ClubDailyReward(success_response);
            }
        }
    }

    #endregion

    #region CLUB_WEEKLY_REWARD

    /// <summary>
    /// Unlike the other senders here, it does not check IsWaitingResponse, so it is sent even while
    /// another request is pending.
    /// </summary>
    private void OnRequestClub_WeeklyReward()
    {
        common.net.msg.web.request.get_club_ranking_reward request = new common.net.msg.web.request.get_club_ranking_reward();

        if (null != request)
        {
            request.club_uid = GetClubUID();

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_WeeklyReward);
        }
    }

    private void OnSuccessClub_WeeklyReward(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            get_club_ranking_reward success_response = response as get_club_ranking_reward;

            if (null != success_response)
            {
                DoClub_WeeklyReward(success_response);
            }
        }
    }

    #endregion    

    #region CLUB_INTRO

    /// <summary>
    /// Called only after TryClub_ClubIntro has ruled out null and empty text.
    /// </summary>
    private void OnRequestClub_ClubIntro(string _intro)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.update_club_intro request = new common.net.msg.web.request.update_club_intro();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.intro = _intro;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubIntro);
        }
    }

    private void OnSuccessClub_ClubIntro(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            update_club_intro success_response = response as update_club_intro;

            if (null != success_response)
            {
                DoClub_ClubIntro(success_response);
            }
        }
    }

    #endregion

    #region CLUB_NOTICE

    /// <summary>
    /// The notice text is sent as given, with no empty check in this sender.
    /// </summary>
    private void OnRequestClub_ClubNotice(string _notice)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.update_club_notice request = new common.net.msg.web.request.update_club_notice();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.notice = _notice;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubNotice);
        }
    }

    private void OnSuccessClub_ClubNotice(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            update_club_notice success_response = response as update_club_notice;

            if (null != success_response)
            {
                DoClub_ClubNotice(success_response);
            }
        }
    }

    #endregion

    #region CLUB_DESTROY

    /// <summary>
    /// Sends only the club uid; the response carries the account and club info that
    /// DoClub_ClubDestroy stores.
    /// </summary>
    private void OnRequestClub_ClubDestroy()
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.destroy_club request = new common.net.msg.web.request.destroy_club();

        if (null != request)
        {
            request.club_uid = GetClubUID();

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubDestroy);
        }
    }

    private void OnSuccessClub_ClubDestroy(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            destroy_club success_response = response as destroy_club;

            if (null != success_response)
            {
                DoClub_ClubDestroy(success_response);
            }
        }
    }

    #endregion

    #region CLUB_OPTION

    /// <summary>
    /// Returns silently when myClubInfo is null, because the request copies CLUB_MCC from it. Both
    /// guards return silently.
    /// </summary>
    private void OnRequestClub_ClubOption(bool _is_auto)
    {
        if (null == myClubInfo)
        {
            return;
        }

        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.update_club_option request = new common.net.msg.web.request.update_club_option();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            // The mark comes from the current selection, not from myClubInfo, so an unchanged
            // selection resends whatever mark selectClubMarkID holds.
            request.club_mark_id = selectClubMarkID;
            request.club_mcc = myClubInfo.CLUB_MCC;
            request.auto_join_flag = (byte)(_is_auto ? 1 : 0);            

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubOption);
        }
    }

    private void OnSuccessClub_ClubOption(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            update_club_option success_response = response as update_club_option;

            if (null != success_response)
            {
                DoClub_ClubOption(success_response);
            }
        }
    }

    #endregion

    #region CLUB_EXIT

    private void OnRequestClub_ClubExit(CLUB_EXIT_TYPE _exit_type, long _target_uid)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.exit_club request = new common.net.msg.web.request.exit_club();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.exit_type = _exit_type;
            request.target_account_uid = _target_uid;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ClubExit);
        }
    }

    /// <summary>
    /// On a non-success result the message key and description are reset to empty strings. Only
    /// this callback and the member-grade callback have this failure branch.
    /// </summary>
    private void OnSuccessClub_ClubExit(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            exit_club success_response = response as exit_club;

            if (null != success_response)
            {
                DoClub_ClubExit(success_response);
            }
        }
        else
        {
            SetMsgKeyAndDesc(string.Empty, string.Empty);
        }
    }

    #endregion

    #region CHANGE_MEMBER_GRADE

    /// <summary>
    /// Sends the club uid, the new grade and the target account uid; the grade value is passed
    /// through without local validation.
    /// </summary>
    private void OnRequestClub_ChangeMemberGrade(MEMBER_GRADE _member_grade, long _target_uid)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.change_member_grade request = new common.net.msg.web.request.change_member_grade();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.member_grade = _member_grade;
            request.target_account_uid = _target_uid;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_ChangeMemberGrade);
        }
    }

    /// <summary>
    /// Shares the failure handling of the exit callback: a non-success result clears the message
    /// key and description.
    /// </summary>
    private void OnSuccessClub_ChangeMemberGrade(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            change_member_grade success_response = response as change_member_grade;

            if (null != success_response)
            {
                DoClub_ChangeMemberGrade(success_response);
            }
        }
        else
        {
            SetMsgKeyAndDesc(string.Empty, string.Empty);
        }
    }

    #endregion

    #region ACCEPT_CLUB_JOIN

    /// <summary>
    /// Registers OnError_Club in addition to the success callback; the reject sender below does
    /// not.
    /// </summary>
    private void OnRequestClub_AcceptClubJoin(long _target_uid)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.accept_club_join request = new common.net.msg.web.request.accept_club_join();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.target_account_uid = _target_uid;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_AcceptClubJoin
                                                                         , OnError_Club);
        }
    }

    private void OnSuccessClub_AcceptClubJoin(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            accept_club_join success_response = response as accept_club_join;

            if (null != success_response)
            {
                DoClub_AcceptClubJoin(success_response);
            }
        }
    }

    #endregion

    #region REJECT_CLUB_JOIN

    /// <summary>
    /// Same fields as the accept request but without an error callback.
    /// </summary>
    private void OnRequestClub_RejectClubJoin(long _target_uid)
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.reject_club_join request = new common.net.msg.web.request.reject_club_join();

        if (null != request)
        {
            request.club_uid = GetClubUID();
            request.target_account_uid = _target_uid;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request
                                                                         , OnSuccessClub_RejectClubJoin);
        }
    }

    /// <summary>
    /// Acts only on a success result of the reject_club_join type.
    /// </summary>
    private void OnSuccessClub_RejectClubJoin(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            reject_club_join success_response = response as reject_club_join;

            if (null != success_response)
            {
                DoClub_RejectClubJoin(success_response);
            }
        }
    }

    #endregion

    #endregion

    #region ERROR

    /// <summary>
    /// Shared by the join, create and accept requests. The response is tried as join_club, then as
    /// create_club, and whichever cast succeeds supplies the account_info used to refresh the club
    /// info UI. An accept response or a null response matches neither cast. The server error box
    /// with the community key is always shown last.
    /// </summary>
    private void OnError_Club(common.net.msg.web.result errorcode, common.net.msg.web.response.header response)
    {
        join_club join_response = response as join_club;
        create_club create_response = response as create_club;

        // 가입탈퇴판단 지연됨에 따른 예외처리
        if (null != join_response)
        {
            UpdateUI_ClubInfo(join_response.account_info);
        }      
        else if (null != create_response)
        {
            UpdateUI_ClubInfo(create_response.account_info);
        }

        NotifyMsgBox_ServerError(errorcode, "LOBBY_COMMUNITY");
    }

    #endregion
}

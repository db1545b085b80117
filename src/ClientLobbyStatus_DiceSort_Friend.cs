/*
 * Keeps per-dice "new mark" flags in PlayerPrefs, sorts dice lists, and holds the lobby's friend,
 * request, response, delete, recommend and online lists along with the party-matching state. The
 * friend code works in Try/Do pairs. A public Try method runs local checks, records context such
 * as _errorNickName or _removeUID, and calls an OnRequest_ method. The matching Do method applies
 * the result to the lists, shows popups and asks LobbyManager to refresh the friend window. Party
 * state lives in partyFriendData and _isPartyOrganizer; both are set when a match request is sent
 * or received, and partyFriendData is cleared on destroy. Friend removal and party destroy first
 * show a confirmation popup, and its callback sends the request.
 */
using common.dto.web;
using GDS_ClientDefine;
using GDS_ClientServerDefine;
using RenneRa.Localization.Message;
using System;
using System.Collections.Generic;
using RenneRa.Window;
using UnityEngine;

using common.net.msg.web.response;
using common;
using Singleton.Component;
using Singleton.Data;

public partial class ClientLobbyStatus
{
    #region DICE_SAVE_LOAD
    /// <summary>
    /// The DICE_ID_KEY marker is written only the first time this runs with a non-empty owned list,
    /// and flags for every owned dice are saved at that moment. On later runs the marker already
    /// exists, so stored flags are kept. With a null or empty list nothing is written, so the
    /// marker stays absent and the next call tries again.
    /// </summary>
    void InitClient_Dice()
    {
        if (null != OwnedDiceList && 0 < OwnedDiceList.Count)
        {
            if (!UnityEngine.PlayerPrefs.HasKey(DICE_ID_KEY))
            {
                UnityEngine.PlayerPrefs.SetInt(DICE_ID_KEY, 1);
                SaveClient_Dice();
            }
        }
    }

    /// <summary>
    /// 유저가 확인안한 다이스에 대해 뉴마크를 저장
    /// </summary>
    public void SaveClient_Dice()
    {
        // Overwrites the flag of every owned dice, whatever was stored before. A null or empty
        // list leaves PlayerPrefs unchanged.
        if (null != OwnedDiceList && 0 < OwnedDiceList.Count)
        {
            int in_Count = OwnedDiceList.Count;
            for (int i = 0; i < in_Count; ++i)
            {
                int DiceID = OwnedDiceList[i].DICE_ID;
                string Key = GetClient_SaveDiceKey(DiceID);
                // A flag of 1 is the only value IsLoadClient_Dice treats as checked, so a 0
                // written here makes that dice count as new.
                int Flag = null != FindDiceByDiceID(DiceID) ? 1 : 0; // flag
                UnityEngine.PlayerPrefs.SetInt(Key, Flag);
            }
        }
    }

    /// <summary>
    /// 저장되어있는 다이스의 뉴마크를 삭제
    /// </summary>
    public void ClearPlayerPrefs_Dice()
    {
        // Deletes keys only for dice that are in OwnedDiceList now. The DICE_ID_KEY marker is left
        // in place, so InitClient_Dice will not write the flags again. Afterwards IsDiceNewMark
        // reports true for any owned dice, because a missing key reads as unchecked.
        if (null != OwnedDiceList && 0 < OwnedDiceList.Count)
        {
            int DiceID = 0;
            int in_Count = OwnedDiceList.Count;
            for (int i = 0; i < in_Count; ++i)
            {
                DiceID = OwnedDiceList[i].DICE_ID;
                UnityEngine.PlayerPrefs.DeleteKey(GetClient_SaveDiceKey(DiceID));
            }
        }
    }

    /// <summary>
    /// 현재 가지고있는 다이스의 뉴마크 리스트에서 확인안한 다이스가 하나라도 있는지 확인하기 위해 호출.
    /// (확인안한 다이스가 하나라도 있으면 우측상단 상점 아이콘에 온점 찍어줘야하기 때문에, 이 함수는 반드시 1개라도 찾으면 바로 리턴.)
    /// </summary>
    /// <returns>확인안한 다이스리스트 요청</returns>
    public bool IsDiceNewMark()
    {
        // Stops at the first owned dice whose flag is not 1. A null or empty list returns false.
        if (null != OwnedDiceList && 0 < OwnedDiceList.Count)
        {
            int Count = OwnedDiceList.Count;
            for (int i = 0; i < Count; ++i)
            {
                if (false == IsLoadClient_Dice(OwnedDiceList[i].DICE_ID))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 해당 다이스에 대한 뉴마크 가져와서 확인
    /// </summary>
    /// <param name="DiceID">다이스테이블 ID</param>
    /// <returns>확인한 다이스</returns>
    public bool IsLoadClient_Dice(int DiceID)
    {
        // A missing key and any stored value other than 1 both count as unchecked. For example, a
        // stored 0 or 2 returns false, and only a stored 1 returns true.
        string Key = GetClient_SaveDiceKey(DiceID);
        if (UnityEngine.PlayerPrefs.HasKey(Key))
        {
            int DiceFlag = UnityEngine.PlayerPrefs.GetInt(Key);
            return 1 == DiceFlag;
        }
        return false;
    }

    /// <summary>
    /// 해당 다이스에 대한 뉴마크 가져와서 확인
    /// </summary>
    /// <param name="DiceID">다이스테이블 ID</param>
    /// <returns>현 다이스테이블ID에 대한 뉴마크 flag값</returns>
    int GetLoadClient_Dice(int DiceID)
    {
        // Returns the raw stored value instead of a bool. A missing key gives 0, so a missing key
        // and an explicit 0 cannot be told apart.
        string Key = GetClient_SaveDiceKey(DiceID);
        if (UnityEngine.PlayerPrefs.HasKey(Key))
        {
            return UnityEngine.PlayerPrefs.GetInt(Key);
        }
        return 0;
    }
    /// <summary>
    /// 다이스 뉴마크 킷값을 구할 때 사용
    /// </summary>
    /// <param name="DiceID">다이스테이블 ID</param>
    string GetClient_SaveDiceKey(int DiceID)
    {
        // The key is the DICE_ID_KEY string followed by the decimal id, so id 305 gives
        // DICE_ID_KEY + "305". It shares its prefix with the marker key that InitClient_Dice
        // checks.
        return DICE_ID_KEY + DiceID.ToString();
    }
    #endregion
    #region DICE_SORT
    
    /// <summary>
    /// Sorts in place with OwnedDiceSort; the list reference passed by ref is not reassigned.
    /// </summary>
    public void SortOwnedDiceList(ref List<DICE> List)
    {
        List.Sort(new OwnedDiceSort());
    }

    /// <summary>
    /// Sorts in place with NotOwnedDiceSort; the list reference is not reassigned.
    /// </summary>
    public void SortNotOwnedDiceList(ref List<GDS_Dice> List)
    {
        List.Sort(new NotOwnedDiceSort());
    }
    #endregion

    /// <summary>
    /// Set from the party-matching results when the friend accepts, and set to null on rejection or
    /// party destroy. isParty below is derived from it.
    /// </summary>
    public FRIEND partyFriendData { get; private set; }
    public bool isParty { get { return null != partyFriendData; } }

    /// <summary>
    /// 친구 리스트 데이터 유무
    /// </summary>
    public bool isFriendList { get { return null != Friend_List && 0 < Friend_List.Count; } }

    /// <summary>
    /// 친구 답변 리스트 데이터 유무
    /// </summary>
    public bool isFriend_ResponseList { get { return null != Friend_ResponseList && 0 < Friend_ResponseList.Count; } }

    /// <summary>
    /// 친구 요청 리스트 데이터 유무
    /// </summary>
    public bool isFriend_RequestList { get { return null != Friend_RequestList && 0 < Friend_RequestList.Count; } }

    /// <summary>
    /// 친구 삭제 리스트 데이터 유무
    /// </summary>
    public bool isFriend_DeleteList { get { return null != Friend_DeleteList && 0 < Friend_DeleteList.Count; } }

    /// <summary>
    /// 친구 추천 리스트 데이터 유무
    /// </summary>
    public bool isFriend_RecommendList { get { return null != Friend_RecommendList && 0 < Friend_RecommendList.Count; } }

    /// <summary>
    /// 온라인 친구 리스트 데이터 유무
    /// </summary>
    public bool isFriend_OnlineList { get { return null != _onlineFriendList && 0 < _onlineFriendList.Count; } }

    /// <summary>
    /// 친구 수
    /// </summary>
    public int count_Friend { get { return isFriendList ? Friend_List.Count : 0;} }

    /// <summary>
    /// 친구 요청 리스트 수
    /// </summary>
    public int count_Friend_Response { get { return isFriend_ResponseList ? Friend_ResponseList.Count : _responseCount;} }

    /// <summary>
    /// 친구 수락 안내 리스트 수
    /// </summary>
    public int count_Friend_Request { get { return isFriend_RequestList ? Friend_RequestList.Count : 0; } }

    /// <summary>
    /// 친구 삭제 리스트 수
    /// </summary>
    public int count_Friend_Delete { get { return isFriend_DeleteList ? Friend_DeleteList.Count : 0; } }

    /// <summary>
    /// 친구 추천 수
    /// </summary>
    public int count_Friend_Recommend { get { return isFriend_RecommendList ? Friend_RecommendList.Count : 0; } }

    /// <summary>
    /// 온라인 친구 수
    /// </summary>
    public int count_Friend_Online { get { return isFriend_OnlineList ? _onlineFriendList.Count : 0; } }

    /// <summary>
    /// 새로운 친구 관련된 정보 가져올지 체크
    /// </summary>
    public bool isNotifyFriendInfo { get; set; }
    /// <summary>
    /// 갱신해야할 친구 정보가 있는지 체크
    /// </summary>
    public bool isRefreshFriendInfo { get; set; }
    /// <summary>
    /// 파티장인지 체크
    /// </summary>
    public bool isPartyOrganizer { get { return _isPartyOrganizer; } }

    /// <summary>
    /// 관련 정보 가져오는 스케줄에서 갯수만 세팅
    /// </summary>
    void SetResponseCount(int _response_count)
    {
        // The stored count is what count_Friend_Response returns while Friend_ResponseList is
        // empty. The two flags are set so that the next step fetches friend info instead of
        // refreshing.
        _responseCount = _response_count;
        isNotifyFriendInfo = true;
        isRefreshFriendInfo = false;
    }

    /// <summary>
    /// 친구 리스트 세팅
    /// </summary>
    public void SetFriend_AllList(friend_get_list _get_list)
    {
        // Replaces the friend, response, request and delete lists from the response. The recommend
        // and online lists are left as they are.
        SetFriendList(Friend_List, _get_list.friend_list);
        SetFriendList(Friend_ResponseList, _get_list.response_list);
        SetFriendList(Friend_RequestList, _get_list.request_list);
        SetFriendList(Friend_DeleteList, _get_list.delete_list);
    }
    void SetFriendList(List<FRIEND> _list, List<FRIEND> _server_list)
    {
        // Clears the existing list object and copies the elements into it, so other code holding
        // Friend_List and the like keeps a valid reference. AddRange throws if the server list is
        // null.
        _list.Clear(); _list.AddRange(_server_list);
        SortLoginTime(_list);
    }

    /// <summary>
    /// 친구 추천 리스트 세팅
    /// </summary>
    void SetRecommendList(List<FRIEND_RECOMMEND> _list)
    {
        // Replaces the recommend list, then orders it with FriendRecommendSort.
        Friend_RecommendList.Clear(); Friend_RecommendList.AddRange(_list);
        Friend_RecommendList.Sort(new FriendRecommendSort());
    }

    /// <summary>
    /// 온라인 친구 리스트 세팅
    /// </summary>
    void SetFriend_OnlineList(List<KeyValuePair<long, bool>> _online_list)
    {
        // The list is cleared first, so a null input leaves an empty online list instead of stale
        // entries.
        _onlineFriendList.Clear();

        if (null == _online_list)
            return;

        int __Count = _online_list.Count;
        for (int i = 0; i < __Count; ++i)
        {
            // AddFriend_Online merges entries by serial id, so a repeated id updates the earlier
            // entry instead of adding a second one.
            AddFriend_Online(_online_list[i].Key, _online_list[i].Value);
        }
        if (0 < __Count)
            _onlineFriendList.Sort(new FriendOnlineSort());
    }

    /// <summary>
    /// 친구에게 선물 보냈을 때 도움.
    /// </summary>
    void SetSendPresent(long _serial_id, byte _present_count, DateTime _last_present_time)
    {
        // A serial id that is not in Friend_List is ignored, so present data is only kept for
        // current friends.
        int _index = FindIndex_Friend(_serial_id);
        if(0 <= _index)
        {
            Friend_List[_index].PRESENT_COUNT = _present_count;
            Friend_List[_index].LAST_PRESENT_DATE = _last_present_time;
        }
    }

    public bool HasFriend(long _serial_id)
    {
        // Matches by serial id through FindFriend; the overload below matches by nickname through
        // an index lookup.
        return null != FindFriend(_serial_id);
    }

    public bool HasFriend(string _nick_name)
    {
        return 0 <= FindIndex_Friend(_nick_name);
    }

    /// <summary>
    /// 접속서버 타임이 마지막 프리셋 타임과 날짜가 같다는 것은,
    /// 이미 선물을 했다는 뜻이다.
    /// </summary>
    public bool IsDailyPresent(DateTime _last_date)
    {
        DateTime _CurrentDay = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;

        // Compares only the calendar date and ignores the time of day. For example, a last date of
        // 23:50 and a server time of 00:10 on the next day give false. Day, month and year must
        // all match.
        return _last_date.Day == _CurrentDay.Day && _last_date.Month == _CurrentDay.Month && _last_date.Year == _CurrentDay.Year;
    }

    void SortLoginTime(List<FRIEND> _list)
    {
        // An empty list is not sorted; a non-empty one is ordered with FriendSort.
        if (0 < _list.Count)
            _list.Sort(new FriendSort());
    }

    #region WEB
    public void TryFriend_AllList(bool _is_only_data = false)
    {
        // The flag is stored before the request and read by DoFriend_AllList when the result comes
        // back. A second call made before the first result arrives overwrites it for both.
        _isOnlyFriendData = _is_only_data;
        OnRequest_FriendAllList();
    }
    void DoFriend_AllList(friend_get_list _response)
    {
        SetFriend_AllList(_response);
        // When only data was requested, the lists are updated but the friend window is not shown.
        if (false == _isOnlyFriendData)
            AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowFriend();
    }

    public void TryFriend_Add(long _serial_id, string _nick_name)
    {
        // The request is sent only if CheckFriend_Request passes; the nickname is kept in
        // _errorNickName before sending.
        if (CheckFriend_Request(_serial_id))
        {
            _errorNickName = _nick_name;
            OnRequest_Add(_serial_id);
        }
    }
    void DoFriend_Add(FRIEND data)
    {
        // Prints a system chat message, moves the user from the recommend list to the request
        // list, shows the confirmation popup and refreshes the friend window.
        var _msg = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_REQUIRE_FRIEND", data.NICKNAME);
        SingletonComponent<ChatDataMgr>.Instance.PrintSystemMsg(_msg);

        RemoveFriend_Recommend(data.FRIEND_ACCOUNT_UID);
        AddFriend_Request(data);

        NotifyMsgBox_Request(data.NICKNAME);
        AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);
    }

    public void TryFriend_Search(string _search_name)
    {
        if (CheckFriend_Search(_search_name))
        {
            _errorNickName = _search_name;
            OnRequest_FriendSearch(_search_name);
        }
    }
    void DoFriend_Search(FRIEND_RECOMMEND _data)
    {
        // A null result shows nothing; otherwise the user profile is requested for the friend
        // window.
        if (null != _data)
            UI_PopupWindow_Profile.RequestUserInfo(_data.ACCOUNT_UID, WindowID.RELATED_WORLDTOUR_FRIEND);
    }

    public void TryFriend_Recommend()
    {
        // Asks the server only when no recommend list is held yet. TryFriend_RecommendRefresh
        // below always asks.
        if (false == isFriend_RecommendList)
            OnRequest_RecommendRefresh();
    }
    public void TryFriend_RecommendRefresh()
    {
        OnRequest_RecommendRefresh();
    }
    void DoFriend_RecommendRefresh(List<FRIEND_RECOMMEND> _list)
    {
        SetRecommendList(_list);
        AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);
    }

    public void TryFriend_Accept(long _serial_id, string _nick_name)
    {
        if (CheckFriend_Accept())
        {
            _errorNickName = _nick_name;
            OnRequest_FriendAccept(_serial_id);
        }
    }
    void DoFriend_Accept(FRIEND _data)
    {
        // Moves the user from the response list into the friend list. RemoveFriend_Response also
        // keeps _responseCount in step.
        RemoveFriend_Response(_data.FRIEND_ACCOUNT_UID);
        AddFriend_Friend(_data);

        NotifyMsgBox_Desc(_data.NICKNAME, "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM");
        AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);
    }

    public void TryFriend_Reject(long _serial_id)
    {
        OnRequest_FriendReject(_serial_id);
    }
    void DoFriend_Reject(long _serial_id)
    {
        // Acts only while the friend window is shown; when it is hidden, the lists stay unchanged.
        // In the Add list type the id is handled as a cancelled outgoing request; otherwise it is
        // handled as a received request being rejected.
        var _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_WORLDTOUR_FRIEND)
            as UI_Window_RelatedWorldTour_Friend;

        if (null != _window && _window.IsShown)
        {
            if (UI_Window_RelatedWorldTour_Friend.FriendListType.Add == _window.curListType)
                DoFriend_RequestCancel(_serial_id);
            else
            {
                FRIEND _data = FindFriend_Response(_serial_id);
                if (null != _data)
                {
                    RemoveFriend_Response(_serial_id);

                    NotifyMsgBox_Desc(_data.NICKNAME, "LOBBY_FRIEND_REQUESTFRIEND_NO");
                    AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);
                }
            }
        }
    }

    public void TryFriend_RequstCancel(long _serial_id)
    {
        // Sends the same request as TryFriend_Reject, which is why DoFriend_Reject tells the two
        // cases apart by the window's list type.
        OnRequest_FriendReject(_serial_id);
    }
    void DoFriend_RequestCancel(long _serial_id)
    {
        RemoveFriend_Request(_serial_id);
        AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);
    }

    public void TryFriend_Remove(long _serial_id)
    {
        // Nothing is sent here. The id is kept in _removeUID and a confirmation popup is shown;
        // OnMsgEvent_Remove sends the request on confirm.
        if (CheckFriend_Remove())
        {
            FRIEND _data = FindFriend(_serial_id);
            if (null != _data)
            {
                _removeUID = _serial_id;
                NotifyMsgBox_Remove(_data.NICKNAME);
            }
        }
    }
    void DoFriend_Remove(long _serial_id)
    {
        // Moves the friend from Friend_List into Friend_DeleteList. An id that is no longer a
        // friend changes nothing and skips the refresh.
        FRIEND _data = FindFriend(_serial_id);
        if (null != _data)
        {
            RemoveFriend(_serial_id);
            AddFriend_Delete(_data);
            
            AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);
        }
    }

    public void TryFriend_SendPresent(long _serial_id)
    {
        // The request is sent only if CheckFriend_Send passes for this friend.
        if (CheckFriend_Send(_serial_id))
            OnRequest_SendPresent(_serial_id);
    }
    void DoFriend_SendPresent(long _serial_id, long _gold, byte _present_count, DateTime _last_present_time)
    {
        // The index is taken before the update and used at the end to refresh that single row.
        // SetSendPresent changes fields but not list order, so the index stays valid.
        int _index = FindIndex_Friend(_serial_id);
        if(0 <= _index)
        {           
            // Shows the gain effect, sets the new gold total, updates the friend's present fields,
            // then redraws the asset mark and amount.
            AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(60001, 100000, Vector3.zero);
            SetAccountGold(_gold);
            SetSendPresent(_serial_id, _present_count, _last_present_time);
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

            AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND, _index);
        }
    }

    public void TryFriend_AllSendPresent()
    {
        if (CheckFriend_AllSend())
            OnRequest_AllSendPresent();
    }
    /// <summary>
    /// Gold is set once for the whole batch. Each pair carries a friend id and that friend's new
    /// present count, and all of them get the same last present time. Ids not in Friend_List are
    /// skipped by SetSendPresent, but the summary popup still counts every entry in _send_list.
    /// </summary>
    void DoFriend_AllSendPresent(List<KeyValuePair<long, byte>> _send_list, long _gold, long _get_gold, DateTime _last_present_time)
    {        
        AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(60001, 100000, Vector3.zero);
        SetAccountGold(_gold);

        int Count = _send_list.Count;
        for (int i = 0; i < Count; ++i)
        {
            SetSendPresent(_send_list[i].Key, _send_list[i].Value, _last_present_time);
        }

        AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND);

        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowFriend_AllSend(_send_list.Count, _get_gold);
    }

    public void TryFriend_ReceiveDia(long _serial_id)
    {
        OnRequest_ReceiveDia(_serial_id);
    }
    void DoFriend_ReceiveDia(long _serial_id, int _free_dia, byte _present_count)
    {
        int _index = FindIndex_Friend(_serial_id);
        if (0 <= _index)
        {
            AbstractGlobalInstance<LobbyUI>.Get().RelatedStoreUI_ShowGettingGoldGem(50001, 100000, Vector3.zero);
            SetAccountFreeDia(_free_dia);
            // Passes the friend's current LAST_PRESENT_DATE back, so only PRESENT_COUNT changes
            // when a reward is received.
            SetSendPresent(_serial_id, _present_count, Friend_List[_index].LAST_PRESENT_DATE);
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

            AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(WindowID.RELATED_WORLDTOUR_FRIEND, _index);
        }
    }

    public void TryFriend_Online()
    {
        OnRequest_FriendOnline();
    }
    void DoFriend_Online(List<KeyValuePair<long, bool>> _online_list)
    {
        // Rebuilds the online list, then shows the party-matching friend window.
        SetFriend_OnlineList(_online_list);
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowFriendPartyMatching();
    }

    public void TryFriend_PartyMatching(long _friend_uid)
    {
        // The friend must be in Friend_List and pass CheckFriend_MinPoly; otherwise nothing
        // happens.
        FRIEND _data = FindFriend(_friend_uid);
        if (null == _data)
            return;

        if (false == CheckFriend_MinPoly(_data.POLY, _data.NICKNAME))
            return;

        _errorNickName = _data.NICKNAME;
        
        UI_PopUpWindow_PartyMatching _window = AbstractGlobalInstance<WindowOutGameManager>.Get().
            GetWindow(WindowID.POPUP_WINDOW_PARTY_MATCHING) as UI_PopUpWindow_PartyMatching;

        // The request is sent only when the matching popup exists and is not already shown, so a
        // second tap while it is open sends nothing. The sender is marked as organizer before the
        // popup opens.
        if (null != _window && false == _window.IsShown)
        {
            OnRequest_FriendPartyMatching(_friend_uid);
            _isPartyOrganizer = true;
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(_window.WndID);
            _window.Init(_friend_uid);
        }
    }

    void DoFriend_PartyMatching(long _friend_uid, bool _is_accept)
    {
        // An accept whose friend is no longer in Friend_List still leaves partyFriendData null, so
        // the list window is not shown.
        partyFriendData = _is_accept ? FindFriend(_friend_uid) : null;
        if (null != partyFriendData)
        {
            AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING_LIST);
            AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowFriendPartyMatchingList(_isPartyOrganizer);
        }
    }

    void DoFriend_PartyMatching_Receive(FRIEND _friend_info, DateTime _request_time)
    {
        // The sender is added or updated in Friend_List before the time check, so the friend data
        // is refreshed even for an expired request.
        AddFriend_Friend(_friend_info);

        if (false == CheckReceiveTime(_request_time))
            return;

        var _window = AbstractGlobalInstance<WindowOutGameManager>.Get().
            GetWindow(WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST) as UI_PopUpWindow_PartyMatching_Request;

        // The request popup opens only if it is not already shown, and it marks this client as the
        // invited side, not the organizer.
        if (null != _window && false == _window.IsShown)
        {
            _isPartyOrganizer = false;
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(_window.WndID);
            _window.Init(_friend_info.FRIEND_ACCOUNT_UID, _request_time,
                LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, "LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY", "LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY_DESC", true);
        }
    }

    bool CheckReceiveTime(DateTime _request_time)
    {
        int _wait_time = GameDB.instance.FindConstance("FriendPartyMatching_WaitTime");
        // The request can be accepted while the current time is before the request time plus the
        // configured wait. For example, with a wait of 30 and a request at 12:00:00, it returns
        // true until just before 12:00:30 and false from then on.
        DateTime _check_time = _request_time + TimeSpan.FromSeconds(_wait_time);
        // The current server time is converted to UTC before the tick comparison.
        DateTime _cur_time = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime.ToUniversalTime();
        if (_cur_time.Ticks < _check_time.Ticks)
        {
            return true;    // 아직은 수락 가능한 시간이라 통과
        }
        else
        {
            return false;   // 시간이 지나서 리턴함
        }
            
    }

    public void TryFriend_PartyMatching_Response(long _friend_uid, bool _is_accept)
    {
        OnRequest_FriendPartyMatching_Response(_friend_uid, _is_accept);
    }
    public void DoFriend_PartyMatching_Response(long _friend_uid, bool _is_accept)
    {
        // Works like DoFriend_PartyMatching but also closes the matching popup in every case.
        partyFriendData = _is_accept ? FindFriend(_friend_uid) : null;

        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING);
        
        if (null != partyFriendData)
        {
            AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING_LIST);
            AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowFriendPartyMatchingList(_isPartyOrganizer);
        }
        else
        {
            // On rejection, only the organizer gets the notice, and only if the friend is still in
            // Friend_List.
            if (_isPartyOrganizer)
            {
                FRIEND _friend_info = FindFriend(_friend_uid);
                if(null != _friend_info)
                    NotifyMsgBox_Key_Desc(_friend_info.NICKNAME, "LOBBY_MATCHING_PARTYMATCH", "LOBBY_FRIEND_PARTY_REQUIRE_REJECT");
            }
        }
    }

    public void TryFriend_PartyMatching_Cancel(long _friend_uid)
    {
        OnRequest_FriendPartyMatching_Cancel(_friend_uid);
    }

    void DoFriend_PartyMatching_Cancel()
    {
        // Closes the incoming request popup.
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST);
    }

    public void TryFriend_PartyDestroy()
    {
        // The confirmation popup appears only while in a party; OnMsgEvent_PartyDestroy sends the
        // request on confirm.
        if (isParty)
            NotifyMsgBox_PartyDestroy();
    }
    void DoFriend_PartyDestroy()
    {
        // Clears party state first, then closes all three party windows and shows the disband
        // notice.
        partyFriendData = null;

        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST);
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING);
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING_LIST);
        
        NotifyMsgBox_Key_Desc("LOBBY_MATCHING_PARTYMATCH", "LOBBY_FRIEND_PARTY_DISPERSE");
    }

    void AddFriend_Request(FRIEND _data)
    {
        // An unknown id is appended and the list is re-sorted. A known id is replaced at its index
        // without re-sorting, so its position stays the same even if the new data would sort
        // differently.
        int _index = FindFriendIndex_Request(_data.FRIEND_ACCOUNT_UID);

        if (0 > _index)  // 최초
        {
            Friend_RequestList.Add(_data);
            SortLoginTime(Friend_RequestList);
        }
        else
        {
            Friend_RequestList[_index] = _data;
        }
    }
    void AddFriend_Friend(FRIEND _data)
    {
        // Same insert-or-replace rule as AddFriend_Request, applied to Friend_List.
        int _index = FindIndex_Friend(_data.FRIEND_ACCOUNT_UID);

        if (0 > _index)  // 최초
        {
            Friend_List.Add(_data);
            SortLoginTime(Friend_List);
        }
        else
        {
            Friend_List[_index] = _data;
        }
    }
    void AddFriend_Delete(FRIEND _data)
    {
        // Same insert-or-replace rule, but the delete list is never re-sorted.
        int _index = FindFriendIndex_Delete(_data.FRIEND_ACCOUNT_UID);

        if (0 > _index)  // 최초
        {
            Friend_DeleteList.Add(_data);
        }
        else
        {
            Friend_DeleteList[_index] = _data;
        }
    }

    void AddFriend_Online(long _serial_id, bool _is_online)
    {
        // An existing entry keeps its friendData and only its online flag changes. A new entry
        // takes FindFriend's result, which may be null for an id that is not in Friend_List.
        int _index = _onlineFriendList.FindIndex(data => data.serialID == _serial_id);

        if (0 <= _index)
        {
            _onlineFriendList[_index].SetData(_onlineFriendList[_index].friendData, _is_online);
        }
        else
        {
            OnlineFriendData _data = new OnlineFriendData();
            _data.SetData(FindFriend(_serial_id), _is_online);
            _onlineFriendList.Add(_data);
        }
    }

    void RemoveFriend(long _serial_id)
    {
        // Looks the friend up first and removes that instance; an unknown id changes nothing.
        FRIEND _data = FindFriend(_serial_id);
        if (null != _data)
            Friend_List.Remove(_data);
    }
    void RemoveFriend_Recommend(long _serial_id)
    {
        // Looks the recommended user up first and removes that instance; an unknown id changes
        // nothing.
        FRIEND_RECOMMEND _data = FindFriend_Recommend(_serial_id);
        if (null != _data)
            Friend_RecommendList.Remove(_data);
    }
    void RemoveFriend_Request(long _serial_id)
    {
        // Looks the outgoing request up first and removes that instance; an unknown id changes
        // nothing.
        FRIEND _data = FindFriend_Request(_serial_id);
        if (null != _data)
            Friend_RequestList.Remove(_data);
    }
    void RemoveFriend_Response(long _serial_id)
    {
        FRIEND _data = FindFriend_Response(_serial_id);
        if (null != _data)
        {
            Friend_ResponseList.Remove(_data);
            // Keeps _responseCount in line with the list, so count_Friend_Response stays correct
            // after the list becomes empty.
            _responseCount = Friend_ResponseList.Count;
        }
    }

    void NotifyMsgBox_Key_Desc(string _title_key, string _desc_key)
    {
        // The title is passed as a raw key; only the description is localized, without a nickname
        // argument.
        string _desc_str = SingletonData<Localization>.Instance.GetLocalizeStr(_desc_key);

        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null,
            LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, _title_key, _desc_str);
    }

    void NotifyMsgBox_Key_Desc(string _nick_name, string _title_key, string _desc_key)
    {
        // Same as the two-argument overload, but the nickname is passed to the localized
        // description.
        string _desc_str = SingletonData<Localization>.Instance.GetLocalizeStr(_desc_key, _nick_name);

        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null,
            LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, _title_key, _desc_str);
    }

    void NotifyMsgBox_Desc(string _nick_name, string _title_key)
    {
        // The description key is the title key plus "_DESC". For example,
        // "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM" uses "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM_DESC",
        // formatted with the nickname.
        string _desc_str = SingletonData<Localization>.Instance.GetLocalizeStr(_title_key + "_DESC", _nick_name);

        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null,
            LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, _title_key, _desc_str);
    }

    void NotifyMsgBox_Request(string _nick_name)
    {
        string _title_key = "LOBBY_FRIEND_ADDFRIEND_REQUEST_COMPLETE";
        // The localized completion text, formatted with the nickname, becomes the description
        // under the request title key.
        string _desc_str = SingletonData<Localization>.Instance.GetLocalizeStr(_title_key, _nick_name);

        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null,
            LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, "LOBBY_FRIEND_ADDFRIEND_REQUEST", _desc_str);
    }

    void NotifyMsgBox_PartyDestroy()
    {
        // Both keys are passed unlocalized, with a confirm/cancel pair; the choice comes back
        // through OnMsgEvent_PartyDestroy.
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMsgEvent_PartyDestroy,
                    LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, true, "LOBBY_MATCHING_PARTYMATCH_BREAKPARTY", "LOBBY_FRIEND_PARTY_DISPERSE_DESC");
    }
    void NotifyMsgBox_Remove(string _nick_name)
    {
        string _title_key = "LOBBY_FRIEND_MYFRIEND_DELETEFRIEND";
        // Builds the description from the title key plus "_DESC" with the nickname; the choice
        // comes back through OnMsgEvent_Remove.
        string _desc_str = SingletonData<Localization>.Instance.GetLocalizeStr(_title_key + "_DESC", _nick_name);

        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMsgEvent_Remove,
            LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, false, _title_key, _desc_str);
    }
    #endregion

    #region MSG_BOX
    void OnMsgEvent_PartyDestroy(ButtonID _btn_id)
    {
        if (ButtonID.BUTTON_CONFIRM == _btn_id)
        {
            // Reads partyFriendData at click time, relying on the party still existing as
            // TryFriend_PartyDestroy checked.
            OnRequest_FriendParty_Destroy(partyFriendData.FRIEND_ACCOUNT_UID);
        }
    }

    void OnMsgEvent_Remove(ButtonID _btn_id)
    {
        if(ButtonID.BUTTON_CONFIRM == _btn_id)
        {
            // Sends the id saved by TryFriend_Remove, then resets it to 0. On cancel, _removeUID
            // keeps its value until the next TryFriend_Remove overwrites it.
            OnRequest_FriendRemove(_removeUID);
            _removeUID = 0;
        }
    }
    #endregion
}

/*
 * Handles the lobby's friend features and the player's owned item list, as one part of a partial
 * class. Each friend action has a CheckFriend_* pre-check that shows a popup and returns false
 * when a local limit is hit. It then has an OnRequest_* sender and a public OnSuccess_* handler
 * for the server reply. On success the handler passes the reply to a DoFriend_* routine. On
 * failure it calls NotifyMsgBox_Server_Error with the action's title key. The Find* helpers look
 * up entries in the friend, request, response, delete, recommend and online lists, each guarded by
 * its own availability flag. The item section keeps OwnedItemList filled from login replies and
 * supports lookup, update and removal by ITEM_UID.
 */
using System;
using System.Collections.Generic;
using common;
using common.dto.web;
using common.net.msg.game;
using static common.net.msg.game.c2cm;
using static common.net.msg.game.cm2c;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using account_login = common.net.msg.web.response.account_login;
using account_login_dev = common.net.msg.web.response.account_login_dev;
using account_relogin = common.net.msg.web.response.account_relogin;
using common.util;
using Network.Game;
using Network.Web;
using Network.Web.Client;
using Singleton.Component;
using RenneRa.Window;
using UI;
using UnityEngine;

public partial class ClientLobbyStatus {
	/// <summary>
	/// 서버로 부터 반환되는 error 코드로 메시지박스 업데이트 : message 출력만 함.
	/// </summary>
	/// <param name="_error_code"></param>
	/// <param name="_title_key"></param>
	private void NotifyMsgBox_Server_Error(common.net.msg.game.result_code _error_code, string _title_key) {
		// Maps a failure code to a popup. The switch has no default, so a code not listed here
		// shows nothing. Several branches read _errorNickName, so it must still hold the target's
		// nickname when this runs; the reply handlers clear it only after this call returns.
		switch (_error_code) {
			case common.net.msg.game.result_code.failed_to_delete_friend_count_limit:		// 친구 데일리 삭제 횟수 초과
				{
					// The daily delete-limit text takes the FriendsDayDeleteLimit constant as its
					// argument, so a limit of 3 shows "3" in the message. The popup is built from
					// this formatted text rather than from a key, which is why its flag is false.
					string desc = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_DELETEFRIEND_FAIL", GameDB.instance.FindConstance("FriendsDayDeleteLimit").ToString());
					AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { "LOBBY_FRIEND_MYFRIEND_DELETEFRIEND", desc });
				}
				break;
			case common.net.msg.game.result_code.failed_to_request_friend_request_count_limit:		// 친구 요청 목록 full
				AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { _title_key, "LOBBY_FRIEND_ADDFRIEND_REQUEST_MYLISTFUL" });
				break;
			// Both "target's list is full" codes share one message, built with the target's
			// nickname from _errorNickName.
			case common.net.msg.game.result_code.failed_to_request_friend_response_count_limit:			// 상대방에게 친구 요청시 요청 목록 full
			case common.net.msg.game.result_code.failed_to_accept_friend_target_max_limit:				// 상대방에게 친구 요청시 친구 목록 full
				{
					string desc = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_ADDFRIEND_REQUEST_FAILTOFULLLIST", _errorNickName);
					AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { _title_key, desc });
				}
				break;
			case common.net.msg.game.result_code.failed_to_accept_friend_max_limit:			// 친구 수락하기에 내 친구 목록이 full
				AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { _title_key, "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM_FAILTOFULL" });
				break;
			// Passes the searched nickname as the message argument so the popup can name who was
			// not found.
			case common.net.msg.game.result_code.failed_to_friend_search_invalid_nickname:               // 검색한 친구가 없다.
				NotifyMsgBox_Desc(_errorNickName, "LOBBY_FRIEND_ADDFRIEND_FINDFRIEND");
				break;
			// Searching for yourself and requesting yourself give the same popup, which matches
			// the local check in CheckFriend_Search.
			case common.net.msg.game.result_code.failed_to_friend_search_it_is_me:
			case common.net.msg.game.result_code.failed_to_friend_request_it_is_me:
				NotifyMsgBox_Key_Desc("LOBBY_FRIEND_ADDFRIEND_FINDFRIEND", "LOBBY_FRIEND_ADDFRIEND_FINDFRIEND_MYSELF");
				break;
			// Each of the three party failures shows its message and then closes the
			// party-matching popup, so the waiting window does not stay open after the request has
			// failed.
			case common.net.msg.game.result_code.failed_to_make_party_not_a_friend: {
					NotifyMsgBox_Key_Desc(_errorNickName, _title_key, "LOBBY_FRIEND_PARTY_NOTFIRENDANYMORE");
					{
						WindowOutGameManager manager = AbstractGlobalInstance<WindowOutGameManager>.Get();
						manager.HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING, true);
					}
				}
				break;
			case common.net.msg.game.result_code.failed_to_make_party_friend_not_online: {		// 파티 중
						NotifyMsgBox_Key_Desc(_errorNickName, _title_key, "LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY_FAILTOOFF");
					{
						WindowOutGameManager manager = AbstractGlobalInstance<WindowOutGameManager>.Get();
						manager.HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING, true);
					}
				}
				break;
			case common.net.msg.game.result_code.failed_to_make_party_friend_already_join_party: {		// 이미 파티에 있을 때..
						NotifyMsgBox_Key_Desc(_title_key, "LOBBY_FRIEND_PARTY_ALEADY");
					{
						WindowOutGameManager manager = AbstractGlobalInstance<WindowOutGameManager>.Get();
						manager.HideWindowLobby(WindowID.POPUP_WINDOW_PARTY_MATCHING, true);
					}
				}
				break;
		}
	}

	// 친구 추가
	private bool CheckFriend_Request(long _serial_id) {
		// 친구 요청 가능한지 검사
		if (GameDB.instance.FindConstance("Friend_List_Request_Count") <= count_Friend_Request) {
			// The request-list check runs first. Because it uses <=, reaching the limit exactly
			// blocks the request: with Friend_List_Request_Count 20 and 20 pending requests, the
			// "full" popup shows and the friend-list and deleted-today checks are skipped.
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_FRIEND_ADDFRIEND_REQUEST", "LOBBY_FRIEND_REQUESTFRIEND_20_FULL" });
			return false;
		}

		// 친구 목록이 가득 차있는지 아닌지(친구추천 버튼 삭제되서 다시 검색 시 해당 팝업 출력)
		if (GameDB.instance.FindConstance("Friend_List_Max") <= count_Friend) {
			// This check also uses <=: with Friend_List_Max 50, a 50th friend already present
			// blocks any new request.
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_FRIEND_ADDFRIEND_REQUEST", "LOBBY_FRIEND_ADDFRIEND_REQUEST_MYLISTFULL" });
			return false;
		}

		// 친구가 삭제한 리스트에 있는지 검사
		if (0 <= FindFriendIndex_Delete(_serial_id)) {
			// A uid found in today's delete list cannot be requested again. Any index of 0 or more
			// means it was found, and -1 from FindFriendIndex_Delete means it was not found or the
			// list is unavailable.
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_FRIEND_ADDFRIEND_REQUEST", "LOBBY_FRIEND_ADDFRIEND_REQUEST_FAILTONOTODAY" });
			return false;
		}

		return true;
	}

	// 친구 수락
	private bool CheckFriend_Accept() {
		// Accepting only needs room in the player's own friend list, so this is the only check. At
		// count_Friend == Friend_List_Max the accept is refused locally.
		if (GameDB.instance.FindConstance("Friend_List_Max") <= count_Friend) {
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM", "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM_FAILTOFULL" });
			return false;
		}

		return true;
	}

	// 친구 삭제
	private bool CheckFriend_Remove() {
		// The limit is read once and used both for the comparison and the message. Two deletes
		// today against a limit of 2 blocks a third.
		int daily_limit = GameDB.instance.FindConstance("FriendsDayDeleteLimit");
		if (daily_limit <= count_Friend_Delete) {
			string desc = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_MYFRIEND_DELETEFRIEND_FAIL", daily_limit.ToString());
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { "LOBBY_FRIEND_MYFRIEND_DELETEFRIEND", desc });
			return false;
		}

		return true;
	}

	// 친구에게 선물하기
	private bool CheckFriend_Send(long _serial_id) {
		// Returns true only when the friend exists in Friend_List and IsDailyPresent reports no
		// present today for that friend. An unknown uid, or a friend missing because the list is
		// unavailable, gives false.
		int index = FindIndex_Friend(_serial_id);
		if (0 <= index) {
			// 비활성화 조건
			// 친구 플레이다일이 오늘 포함 됨?
			// 친구 플레이 데일리 선물 횟수 초과?
			if(!IsDailyPresent(Friend_List[index].LAST_PRESENT_DATE)) {
				return true;
			}
		}

		return false;
	}

	// 닉네임으로 친구 검색
	private bool CheckFriend_Search(string _search_naem) {
		// An empty search shows the "not found" popup with an empty name, with no request sent.
		if (string.IsNullOrEmpty(_search_naem)) {
			NotifyMsgBox_Desc(string.Empty, "LOBBY_FRIEND_ADDFRIEND_FINDFRIEND");
			return false;
		}

		// string.CompareTo compares by culture rules, not byte for byte. A result of 0 means the
		// search text equals the player's own nickname.
		if (_search_naem.CompareTo(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountNickName()) == 0) {
			NotifyMsgBox_Key_Desc("LOBBY_FRIEND_ADDFRIEND_FINDFRIEND", "LOBBY_FRIEND_ADDFRIEND_FINDFRIEND_MYSELF");
			return false;
		}

		// Checked last, so an empty or self search never reaches HasFriend.
		if (HasFriend(_search_naem)) {
			NotifyMsgBox_Key_Desc("LOBBY_FRIEND_ADDFRIEND_FINDFRIEND", "LOBBY_FRIEND_ADDFRIEND_FINDFRIEND_ALREADY_DESC");
			return false;
		}

		return true;
	}

	// 모두에게 선물하기(모두 보내기 버튼) 활성화 체크
	public bool CheckFriend_AllSend() {
		// Returns true as soon as one friend both has no present recorded today and has
		// PRESENT_COUNT below FriendGiftCount. With FriendGiftCount 1, a friend with PRESENT_COUNT
		// 0 and no gift today enables the button. An empty list gives false.
		int count = count_Friend;
		for(int i = 0; i < count; ++i) {
			// 선물 보내기로 확인할 수 있는 LAST_PRESENT_DATE는 한 친구에게만 선물하기를 수행 햇을 때 업데이트 됨(finish 제거 후 바뀔 수 있음)
			if(!IsDailyPresent(Friend_List[i].LAST_PRESENT_DATE) && Friend_List[i].PRESENT_COUNT < GameDB.instance.FindConstance("FriendGiftCount")) {
				return true;
			}
		}
		return false;
	}

	// 최소 봉당수 체크
	private bool CheckFriend_MinPoly(long _poly, string _nick_name) {
		// The threshold is always the MinPoly of the GDE_UG_Manager grade, whatever grade the
		// player or friend has.
		GDS_ClientDefine.GDS_UserGrade _user_grade = GameDB.instance.FindUserGrade(GDE_UserGrade.GDE_UG_Manager);
		// A value below MinPoly blocks the party request, and the popup names the friend passed
		// in.
		if (_poly < _user_grade.MinPoly) {
			string desc = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY_FAIL_LEACKMONEY", _nick_name);
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[] { "LOBBY_MATCHING_PARTYMATCH", desc });
			return false;
		}

		return true;
	}

	// FRIEND 리스트에서 index 반환
	public int FindIndex_Friend(long _friend_uid) {
		return isFriendList ? Friend_List.FindIndex((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : -1;
	}

	public int FindIndex_Friend(string _nick_name) {
		// Matches by exact nickname through CompareTo and returns the first matching index.
		return isFriendList ? Friend_List.FindIndex((common.dto.web.FRIEND data) => { return data.NICKNAME.CompareTo(_nick_name) == 0; }) : -1;
	}

	// FRIEND_RESPONSE 리스트에서 index 반환
	public int FindFriendIndex_Response(long _friend_uid) {
		return isFriend_ResponseList ? Friend_ResponseList.FindIndex((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : -1;
	}

	// FRIEND_REQUEST 리스트에서 index 반환
	public int FindFriendIndex_Request(long _friend_uid) {
		return isFriend_RequestList ? Friend_RequestList.FindIndex((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : -1;
	}

	// FRIEND_DELETE_TODAY 리스트에서 index 반환
	public int FindFriendIndex_Delete(long _friend_uid) {
		return isFriend_DeleteList ? Friend_DeleteList.FindIndex((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : -1;
	}

	// RECOMMEND 리스트에서 index 반환
	public int FindFriendIndex_Recommend(long _friend_uid) {
		// Recommend entries are matched on ACCOUNT_UID, not FRIEND_ACCOUNT_UID, because they use
		// the FRIEND_RECOMMEND type.
		return isFriend_RecommendList ? Friend_RecommendList.FindIndex((common.dto.web.FRIEND_RECOMMEND data) => { return data.ACCOUNT_UID == _friend_uid; }) : -1;
	}

	// ONLINE 리스트에서 index 반환
	public int FindFriendIndex_Online(long _friend_uid) {
		// Online entries are matched on serialID of OnlineFriendData.
		return isFriend_OnlineList ? _onlineFriendList.FindIndex((OnlineFriendData data) => { return data.serialID == _friend_uid; }) : -1;
	}

	public FRIEND FindFriend(long _friend_uid) {
		return isFriendList ? Friend_List.Find((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : null;
	}

	public FRIEND FindFriend_Response(long _friend_uid) {
		return isFriend_ResponseList ? Friend_ResponseList.Find((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : null;
	}

	public FRIEND FindFriend_Request(long _friend_uid) {
		return isFriend_RequestList ? Friend_RequestList.Find((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : null;
	}

	public FRIEND FindFriend_Delete(long _friend_uid) {
		return isFriend_DeleteList ? Friend_DeleteList.Find((common.dto.web.FRIEND data) => { return data.FRIEND_ACCOUNT_UID == _friend_uid; }) : null;
	}

	public FRIEND_RECOMMEND FindFriend_Recommend(long _friend_uid) {
		return isFriend_RecommendList ? Friend_RecommendList.Find((common.dto.web.FRIEND_RECOMMEND data) => { return data.ACCOUNT_UID == _friend_uid; }) : null;
	}

	public FRIEND FindFriend(int _index) {
		// The index overloads check bounds against the cached count_* fields instead of the lists'
		// own Count, so they rely on those counts staying in step with the lists. An index of -1
		// or count or more returns null.
		return (0 <= _index && _index < count_Friend) ? Friend_List[_index] : null;
	}

	public FRIEND FindFriend_Response(int _index) {
		return (0 <= _index && _index < count_Friend_Response) ? Friend_ResponseList[_index] : null;
	}

	public FRIEND FindFriend_Request(int _index) {
		return (0 <= _index && _index < count_Friend_Request) ? Friend_RequestList[_index] : null;
	}

	public FRIEND FindFriend_Delete(int _index) {
		return (0 <= _index && _index < count_Friend_Delete) ? Friend_DeleteList[_index] : null;
	}

	public FRIEND_RECOMMEND FindFriend_Recommend(int _index) {
		return (0 <= _index && _index < count_Friend_Recommend) ? Friend_RecommendList[_index] : null;
	}

	public OnlineFriendData FindFriend_Online(int _index) {
		return (0 <= _index && _index < count_Friend_Online) ? _onlineFriendList[_index] : null;
	}

	// 서버와 통신----------------------------------------------------- //

	/// <summary>
	/// 로비 처음 접속 시 모든 리스트 가져오기(친구, 요청) - 차후 웹에서만 따로..
	/// </summary>
	private void OnRequest_FriendAllList() {
		// Unlike the other friend requests, this goes through HttpProtocolManager and its callback
		// is passed directly. It does not check CommunityHandler's waiting flag.
		common.net.msg.web.request.friend_get_list req = new common.net.msg.web.request.friend_get_list();
		if(req != null) {
			// 최근에 접속한 친구 정보들 보낼 건지
			req.is_new = isNotifyFriendInfo;

			HttpProtocolManager.GetInstance().Request(req, OnSuccess_FriendAllList);
		}
	}

	/// <summary>
	/// 친구 리스트를 반환 받아서 세팅하기
	/// </summary>
	/// <param name="response"></param>
	private void OnSuccess_FriendAllList(common.net.msg.web.response.header response) {
		if (response.result_code == common.net.msg.web.result.success) {
			var comp_response = response as common.net.msg.web.response.friend_get_list;
			// The account info is applied before the lists, so DoFriend_AllList sees the updated
			// account.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(comp_response.account_info);

			DoFriend_AllList(comp_response);
		}

		// The flag is cleared whether or not the call succeeded, so the next fetch will not ask
		// for recent-friend info again.
		isNotifyFriendInfo = false;
	}

	// 친구 추가--------------------------------------------- //

	/// <summary>
	/// 친구 리스트에 추가하고 싶은 uid를 반환 받아 전송
	/// </summary>
	/// <param name="_serial_id"></param>
	private void OnRequest_Add(long _serial_id) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_request_friend req = new req_request_friend();
		req.friend_account_uid = _serial_id;
		// The web session id is sent along, presumably so the community server can tie the request
		// to the logged-in web session.
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_Add(rep_request_friend response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			DoFriend_Add(response.request_frined_info);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_FRIEND_ADDFRIEND_REQUEST");
		}
		// _errorNickName is cleared after the error popup has used it, so a stale name cannot leak
		// into the next message.
		_errorNickName = string.Empty;
	}

	// 친구 추가 버튼을 통한 일반 친구 추가=======================

	// 친구 검색 --------------------------------------------- //
	/// <summary>
	/// 친구 검색
	/// </summary>
	/// <param name="_search_name"></param>
	private void OnRequest_FriendSearch(string _search_name) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_friend_search req = new req_friend_search();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
		// Only the nickname is sent; the local checks in CheckFriend_Search are expected to have
		// run before this.
		req.friend_nickname = _search_name; // 검색할 상대의 닉넴

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_FriendSearch(rep_friend_search response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			DoFriend_Search(response.search_friend_info);
		} else {
			// The empty title key matters only for codes whose branch uses _title_key, mainly the
			// party failures. The search codes ignore it.
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
		_errorNickName = string.Empty;
	}

	// 추천 친구 새로 고침 ------------------------------------ //

	private void OnRequest_RecommendRefresh() {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_recommend_friend_list req = new req_recommend_friend_list();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_RecommendRefresh(rep_recommend_friend_list response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// The whole recommend list from the reply is handed over to replace or refresh the
			// displayed recommendations.
			DoFriend_RecommendRefresh(response.recommend_list);
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	// 친구 수락 ------------------------------------------------//
	/// <summary>
	/// 요청 리스트 index 전송.. 친구 리스트에 추가하면 됨..
	/// 친구 리스트가 가득 차있는지..
	/// </summary>
	/// <param name="_serial_id"></param>
	private void OnRequest_FriendAccept(long _serial_id) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_accept_friend req = new req_accept_friend();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
		// The uid must belong to someone who sent a request to the player; the server's result
		// code reports otherwise.
		req.friend_account_uid = _serial_id;	// 수락할 상대

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_FriendAccept(rep_accept_friend response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			DoFriend_Accept(response.friend_info);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_FRIEND_REQUESTFRIEND_CONFIRM");
		}
		_errorNickName = string.Empty;
	}

	// 친구 거절 에 대한 관련 ------------------------------------//

	private void OnRequest_FriendReject(long _serial_id) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_reject_friend req = new req_reject_friend();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
		req.friend_account_uid = _serial_id;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_FriendReject(rep_reject_friend response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// Uses the uid echoed back by the server, not the one sent, to update the local lists.
			DoFriend_Reject(response.delete_friend_account_uid);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_FRIEND_REQUESTFRIEND_NO");
		}
	}

	// 친구 삭제-----------------------------------------------//
	/// <summary>
	/// 친구 리스트 정보를 삭제한 후 오늘 삭제 목록에 추가(삭제 버튼을 눌렀을 때 확인하고 보내기)
	/// </summary>
	/// <param name="_serial_id"></param>
	private void OnRequest_FriendRemove(long _serial_id) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_delete_friend req = new req_delete_friend();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
		req.friend_account_uid = _serial_id;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_FriendRemove(rep_delete_friend response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// DoFriend_Remove gets the server's uid for the deleted friend. By the method summary
			// it also moves the friend into today's delete list, which CheckFriend_Request and
			// CheckFriend_Remove read.
			DoFriend_Remove(response.delete_friend_account_uid);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_FRIEND_MYFRIEND_DELETEFRIEND");
		}
	}

	// 친구에게 선물하기(개인적으로 전송) ----------------------//

	private void OnRequest_SendPresent(long _serial_id) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_present req = new req_present();

		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
		req.friend_account_uid = _serial_id;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_SendPresent(rep_present response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// The reply carries the new gold total, the updated present count and the last present
			// date for this friend, so local state can be set from the server's values.
			DoFriend_SendPresent(response.friend_account_uid, response.gold, response.present_count, response.last_present_date);
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	// 모두에게 선물하기(개인적으로 전송) ----------------------//

	private void OnRequest_AllSendPresent() {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_all_present req = new req_all_present();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_AllSendPresent(rep_all_present response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// The reply carries the list of presents sent, the new gold total, the gold change and
			// the present date. All of them are passed on together for one update.
			DoFriend_AllSendPresent(response.present_list, response.gold, response.delta_gold, response.last_present_date);
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	// 다이아 받기에 대한 관련 --------------------------------//

	private void OnRequest_ReceiveDia(long _serial_id) {
		// 대기 중이면 패스
		if (SingletonComponent<CommunityHandler>.Instance.IsWaitingResponse) {
			return;
		}

		req_reward_dia req = new req_reward_dia();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
		req.friend_account_uid = _serial_id;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_ReceiveDia(rep_reward_dia response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// Receiving dia returns the new free_dia value and the friend's present_count, and
			// both are applied for that friend.
			DoFriend_ReceiveDia(response.friend_account_uid, response.free_dia, response.present_count);
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	// 로비에 있는 친구들의 파티 상태 저장
	private void OnRequest_FriendOnline() {
		// Sent without the waiting-response guard, so it can go out while another community
		// request is pending.
		req_friend_is_online req = new req_friend_is_online();
		req.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_FriendOnline(rep_friend_is_online response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			DoFriend_Online(response.friend_is_online_list);
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	// 파티매칭에 대한 요청 --------------------------------//

	/// <summary>
	/// 받기 요청을 보낸 후 수락/거절 팝업 출력(양쪽에서 출력)
	/// </summary>
	/// <param name="_friend_uid"></param>
	private void OnRequest_FriendPartyMatching(long _friend_uid) {
		// Party messages carry only the friend uid: no session id and no waiting-response guard. A
		// second tap sends a second request.
		common.net.msg.game.c2cm.req_make_party req = new common.net.msg.game.c2cm.req_make_party();
		req.friend_account_uid = _friend_uid;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	/// <summary>
	/// 요청을 받았으니 수락(수락한 경우 파티 생성하여 각자에게 보냄, 상대는 수락 시 및 정지, 거절 시 파티 제거..)
	/// </summary>
	/// <param name="response"></param>
	public void OnSuccess_FriendPartyMatching_Receive(common.net.msg.game.cm2c.req_make_party response) {
		// This is the incoming party invite. request_time is passed on with the friend's info for
		// the accept or decline popup.
		if (response.result == common.net.msg.game.result_code.succeed) {
			DoFriend_PartyMatching_Receive(response.friend_info, response.request_time);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY");
		}
		// Cleared here too, because the error branch above may use _errorNickName in its message.
		_errorNickName = string.Empty;
	}

	private void OnRequest_FriendPartyMatching_Response(long _friend_uid, bool _is_accept) {
		common.net.msg.game.c2cm.rep_make_party req = new common.net.msg.game.c2cm.rep_make_party();
		req.friend_account_uid = _friend_uid;
		// The accept flag carries both answers: true accepts the invite and false declines it.
		req.accept = _is_accept;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	public void OnSuccess_FriendPartyMatching_Response(common.net.msg.game.cm2c.rep_make_party response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// Two handlers take the same rep_make_party message type but call different DoFriend_*
			// routines, so whichever one the dispatcher calls decides how the answer is applied.
			DoFriend_PartyMatching_Response(response.friend_account_uid, response.accept);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY");
		}
	}

	public void OnSuccess_FriendPartyMatching(common.net.msg.game.cm2c.rep_make_party response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			DoFriend_PartyMatching(response.friend_account_uid, response.accept);
		} else {
			NotifyMsgBox_Server_Error(response.result, "LOBBY_MATCHING_PARTYMATCH_REQUESTPARTY");
		}
	}

	private void OnRequest_FriendPartyMatching_Cancel(long _friend_uid) {
		common.net.msg.game.c2cm.ntf_cancel_party req = new common.net.msg.game.c2cm.ntf_cancel_party();
		req.friend_account_uid = _friend_uid;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	/// <summary>
	/// 성공 시 파티 취소 실행(ClientParty에서 파티 정보 제거!)
	/// </summary>
	/// <param name="response"></param>
	public void OnSuccess_FriendPartyMatching_Cancel(common.net.msg.game.cm2c.ntf_cancel_party response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// On success the local party state is cancelled; the reply itself carries nothing more
			// to apply.
			DoFriend_PartyMatching_Cancel();
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	private void OnRequest_FriendParty_Destroy(long _friend_uid) {
		common.net.msg.game.c2cm.ntf_destroy_party req = new common.net.msg.game.c2cm.ntf_destroy_party();
		req.friend_account_uid = _friend_uid;

		SingletonComponent<CommunityHandler>.Instance.try_send(req);
	}

	/// <summary>
	/// 위와 동일.. 로비에서 파티 취소!
	/// </summary>
	/// <param name="response"></param>
	public void OnSuccess_FriendParty_Destroy(common.net.msg.game.cm2c.ntf_destroy_party response) {
		if (response.result == common.net.msg.game.result_code.succeed) {
			// Like the cancel reply, success only triggers the local party teardown from the
			// lobby.
			DoFriend_PartyDestroy();
		} else {
			NotifyMsgBox_Server_Error(response.result, string.Empty);
		}
	}

	private void SetData_Item(account_login response) {
		// Normal and dev login append to OwnedItemList without clearing it first, so they rely on
		// the list being empty at that point.
		SetOwnedItemList(response.item_list);
	}

	private void SetData_Item(account_login_dev response) {
		SetOwnedItemList(response.item_list);
	}

	private void SetData_Item(account_relogin response) {
		// Relogin clears the list first so items are not duplicated. With 3 items owned and 3
		// returned, the list stays at 3 instead of growing to 6.
		OwnedItemList.Clear();
		SetOwnedItemList(response.item_list);
	}

	#region ItemList
	public void SetOwnedItemList(List<CHARACTER_ITEM> list) {
		// A null or empty list leaves OwnedItemList unchanged. Otherwise items are appended
		// without checking for duplicate ITEM_UIDs.
		if (list == null || list.Count <= 0) {
			return;
		}

		OwnedItemList.AddRange(list);
	}

	public void SetOwnedItem(CHARACTER_ITEM _item) {
		// An ITEM_UID of 0 is treated as no item and ignored.
		if (_item.ITEM_UID == 0) {
			return;
		}

		// Replaces the entry with the same ITEM_UID, or adds it if there is none, so each uid
		// appears once when added through this method.
		int index = OwnedItemList.FindIndex((CHARACTER_ITEM data) => data.ITEM_UID == _item.ITEM_UID);
		if (0 <= index) {
			OwnedItemList[index] = _item;
		} else {
			OwnedItemList.Add(_item);
		}
	}

	public List<CHARACTER_ITEM> GetOwnedItemList() {
		// Returns the live list, not a copy, so any change a caller makes changes the owned items
		// directly.
		return OwnedItemList;
	}

	/// <summary>
	/// 캐릭터가 장착한 아이템 리스트를 리턴합니다.
	/// </summary>
	/// <param name="characterUID">캐릭터UID</param>
	/// <returns></returns>
	public List<CHARACTER_ITEM> GetEquipItemList(long characterUID) {
		var ret = OwnedItemList.equip_item_get_list(characterUID);
		return ret;
	}

	public List<CHARACTER_ITEM> GetCurrentOwnedItemExceptEquipItemList(long characterUID) {
		// Works on a copy so OwnedItemList is untouched. It walks backwards so RemoveAt does not
		// shift entries that have not been checked yet.
		List<CHARACTER_ITEM> retList = new List<CHARACTER_ITEM>(OwnedItemList);
		for(int i = retList.Count - 1; i >= 0; --i) {
			// An item counts as equipped when either its character uid or its slot id is above 0,
			// on any character.
			if(retList[i].EQUIP_CHARACTER_UID > 0 || retList[i].EQUIP_SLOT_ID > 0) {
				retList.RemoveAt(i);
			}
		}
		return retList;
	}

	public int GetOwnedItemCount() {
		return OwnedItemList != null ? OwnedItemList.Count : 0;
	}

	public CHARACTER_ITEM FindItemByItemUID(long itemUID) {
		// Returns the first match by ITEM_UID, or null if there is none.
		for(int i = 0, count = OwnedItemList.Count; i < count; ++i) {
			if(OwnedItemList[i].ITEM_UID == itemUID) {
				return OwnedItemList[i];
			}
		}

		return null;
	}

	public void RenewalItem(CHARACTER_ITEM item) {
		// Replaces every entry with a matching ITEM_UID but never adds one, unlike SetOwnedItem.
		for (int i = 0, count = OwnedItemList.Count; i < count; ++i) {
			if (OwnedItemList[i].ITEM_UID == item.ITEM_UID) {
				OwnedItemList[i] = item;
			}
		}
	}

	public void RemoveItemList(List<long> itemUIDList) {
		// Each uid removes at most one entry. Uids that are not found are skipped.
		for (int i = 0, count = itemUIDList.Count; i < count; ++i) {
			RemoveItem(itemUIDList[i]);			
		}
	}

	public void RemoveItem(long itemUID) {
		// Returns right after RemoveAt, so the cached count never runs past the shortened list.
		for (int i = 0, count = OwnedItemList.Count; i < count; ++i) {
			if (OwnedItemList[i].ITEM_UID == itemUID) {
				OwnedItemList.RemoveAt(i);
				return;
			}
		}
	}

	public bool IsOwnedItem(long ItemUID) {
		CHARACTER_ITEM item = FindItemByItemUID(ItemUID);
		if(item != null) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// An empty or null list is never full. Otherwise the list is full once Count reaches
	/// MaxInvenCount_Item: with a max of 100, 100 items means full.
	/// </summary>
	public bool IsFullItemInven() {
		if (OwnedItemList != null && 0 < OwnedItemList.Count) {
			int _max_inven_item = GameDB.instance.FindConstance("MaxInvenCount_Item");
			return OwnedItemList.Count >= _max_inven_item;
		}

		return false;
	}
	#endregion ItemList
}

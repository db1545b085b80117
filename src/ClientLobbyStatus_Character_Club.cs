/*
 * Keeps the lobby's character and club state on the client. For characters, it checks whether the
 * account can afford a price, keeps a per-character "seen" flag in PlayerPrefs that drives a new
 * mark, and sorts character lists with nested comparers. For clubs, it caches the player's club,
 * member list, waiting list and recommended clubs. Each TryClub method checks its input locally,
 * shows a popup if the check fails, and otherwise calls the matching OnRequestClub method. Each
 * DoClub method takes a server response and writes the account and club caches. It then refreshes
 * whichever club windows exist and tells the chat manager to enter or leave the club channel.
 */
using System.Collections.Generic;
using System.Linq;
using RenneRa.Window;
using Singleton.Data;
using Singleton.Component;
using common;
using common.util;
using common.dto.web;
using common.net.msg.web.response;
using GDS_ClientDefine;

//---------------------------------------------------------------------------------------------------------------------
/// <summary>
/// ClientLobbyStatus
/// </summary>
public partial class ClientLobbyStatus
{
	//-----------------------------------------------------------------------------------------------------------------
	// Character
	public bool IsPurchaseCharacter(int CharacterID)
	{
		// Unknown character IDs return false, so a missing table row never counts as affordable.
		GDS_Character _character = singleton<GameDB>.instance.FindCharacter(CharacterID);
		if(null == _character)
		{
			return false;
		}
		// Only Dia (compared with the cash sum) and Gold are handled here; any other price type,
		// Poly included, returns false. Example: Price 500 Gold and GetAccountGold() 500 gives
		// true because the test is >=.
		if(_character.PriceType == GDE_PriceType.GDE_PT_Dia)
		{
			return GetAccountCashSum() >= _character.Price;
		}
		if(_character.PriceType == GDE_PriceType.GDE_PT_Gold)
		{
			return GetAccountGold() >= _character.Price;
		}
		return false;
	}
	/// <summary>
	/// Takes the price type and amount directly, so it works without a character row, and it also
	/// accepts Poly against GetAccountPoly().
	/// </summary>
	public bool IsPurchaseCharacter(GDE_PriceType PriceType, long Price)
	{
		if(PriceType == GDE_PriceType.GDE_PT_Dia)
		{
			return GetAccountCashSum() >= Price;
		}
		if(PriceType == GDE_PriceType.GDE_PT_Gold)
		{
			return GetAccountGold() >= Price;
		}
		if(PriceType == GDE_PriceType.GDE_PT_Poly)
		{
			return GetAccountPoly() >= Price;
		}
		return false;
	}
	private void InitClient_Character()
	{
		// Runs only once per device: when there are owned characters and the base CHARACTER_ID_KEY
		// is absent. It stores 1 under the base key as a marker and records every current
		// character as seen, so the first launch shows no new mark.
		if(null != OwnedCharacterList && OwnedCharacterList.Count > 0 && !UnityEngine.PlayerPrefs.HasKey(CHARACTER_ID_KEY))
		{
			UnityEngine.PlayerPrefs.SetInt(CHARACTER_ID_KEY, 1);
			SaveClient_Character();
		}
	}
	public void SaveClient_Character()
	{
		if(null != OwnedCharacterList && 0 < OwnedCharacterList.Count)
		{
			// Writes one int per owned character under CHARACTER_ID_KEY plus the ID. The value is
			// 1 when FindCharacterFromCharacterID resolves the ID and 0 otherwise; for ID 7 the
			// key is CHARACTER_ID_KEY followed by "7".
			for(int _count = OwnedCharacterList.Count, _index = 0; _index < _count; _index++)
			{
				int _character_id = OwnedCharacterList[_index].CHARACTER_ID;
				string _key = GetClient_SaveCharacterKey(_character_id);
				int _value = (null != FindCharacterFromCharacterID(_character_id)) ? 1 : 0;
				UnityEngine.PlayerPrefs.SetInt(_key, _value);
			}
		}
	}
	public void ClearPlayerPrefs_Character()
	{
		if(null != OwnedCharacterList && 0 < OwnedCharacterList.Count)
		{
			// Deletes only the per-character keys. The base key set by InitClient_Character stays,
			// so that method will not rewrite the flags on its own.
			for(int _count = OwnedCharacterList.Count, _index = 0; _index < _count; _index++)
			{
				int _character_id = OwnedCharacterList[_index].CHARACTER_ID;
				UnityEngine.PlayerPrefs.DeleteKey(GetClient_SaveCharacterKey(_character_id));
			}
		}
	}
	public bool IsCharacterNewMark()
	{
		if(null != OwnedCharacterList && 0 < OwnedCharacterList.Count)
		{
			// Returns true at the first owned character whose stored flag is not 1, including
			// characters with no key yet. A null or empty owned list gives false.
			for(int _count = OwnedCharacterList.Count, _index = 0; _index < _count; _index++)
			{
				if(!IsLoadClient_Character(OwnedCharacterList[_index].CHARACTER_ID))
				{
					return true;
				}
			}
		}
		return false;
	}
	public bool IsLoadClient_Character(int CharacterID)
	{
		// A missing key or any stored value other than 1 reads as not seen.
		if(UnityEngine.PlayerPrefs.HasKey(GetClient_SaveCharacterKey(CharacterID)))
		{
			int _value = UnityEngine.PlayerPrefs.GetInt(GetClient_SaveCharacterKey(CharacterID));
			return _value == 1;
		}
		return false;
	}
	private int GetLoadClient_Character(int CharacterID)
	{
		// Returns the raw stored value, or 0 when no key exists.
		if(UnityEngine.PlayerPrefs.HasKey(GetClient_SaveCharacterKey(CharacterID)))
		{
			return UnityEngine.PlayerPrefs.GetInt(GetClient_SaveCharacterKey(CharacterID));
		}
		return 0;
	}
	private string GetClient_SaveCharacterKey(int CharacterID)
	{
		return CHARACTER_ID_KEY + CharacterID.ToString();
	}
	public void SortOwnedCharacterList(ref List<CHARACTER> List)
	{
		// Sorts the caller's list in place with the nested comparer; the list object itself is not
		// replaced.
		List.Sort(new ClientLobbyStatus.OwnedCharacterSort());
	}
	public void SortNotOwnedCharacterList(ref List<GDS_Character> List)
	{
		List.Sort(new ClientLobbyStatus.NotOwnedCharacerSort());
	}
	public void SortOwnedDeployCharacterList(ref List<CHARACTER> List, int OfficeID)
	{
		// OfficeID is handed to the comparer, so the order depends on which office the characters
		// are being deployed to.
		List.Sort(new ClientLobbyStatus.OwnedDeployCharacterSort(OfficeID));
	}

	//-----------------------------------------------------------------------------------------------------------------
	// Property - public
	public bool isMyClub { get { return (0L < GetClubUID()); } }
	/// <summary>
	/// Only cleared in this file, in DoClub_WeeklyReward, before the weekly reward window is shown.
	/// </summary>
	public bool isClubRewardFlag { get; private set; }

	public int selectClubMarkID { get; set; }
	public int selectClubMCCID { get; set; }
	/// <summary>
	/// Set by TryClub_MyClubInfo before the request goes out. SetClub_ClubInfo_ShowWindow reads it
	/// once the player's own club info has arrived, then resets it to NONE.
	/// </summary>
	public WindowID showWindowID { get; private set; }
	public CLUB myClubInfo { get; private set; }
	/// <summary>
	/// Recomputed on every read by searching the member list for the account serial ID. It is null
	/// when the player is not in that list, which every isClub_* member flag relies on.
	/// </summary>
	public CLUB_MEMBER myMemberInfo
	{ 
		get { return FindClub_Member(GetAccountSerialID()); }
	}
	public List<CLUB_MEMBER> clubMemberList
	{
		get { return _clubMemberList; }
	}
	// Property

	//-----------------------------------------------------------------------------------------------------------------
	// Method
	public void ClearSelectClubInfo()
	{
		selectClubMarkID = 0;
		selectClubMCCID = 0;
	}

	//-----------------------------------------------------------------------------------------------------------------
	private void SetClub_MyClubInfo(CLUB _data, List<CLUB_MEMBER> _member_list, List<CLUB_MEMBER> _waiting_list)
	{
		// Replaces the club record and both member lists together, so the three caches always come
		// from the same response.
		myClubInfo = _data;
		SetClub_MemberList(_member_list, _waiting_list);
	}
	private void SetClub_MemberList(List<CLUB_MEMBER> _member_list, List<CLUB_MEMBER> _waiting_list)
	{		
		// The list objects are reused and only their contents change, so a reference taken through
		// clubMemberList sees the new data. A null argument leaves the matching list empty rather
		// than keeping old entries.
		_clubMemberList.Clear();
		if(null != _member_list)
		{ 
			_clubMemberList.AddRange(_member_list);
		}
		_clubWaitingList.Clear();
		if(null != _waiting_list)
		{ 
			_clubWaitingList.AddRange(_waiting_list);
		}
	}
	private void SetClub_RecommendList(List<CLUB_RECOMMEND> _list)
	{
		// Unlike the member lists, _list is passed to AddRange without a null check.
		_clubRecommendList.Clear();
		_clubRecommendList.AddRange(_list);
	}
	private void SetClub_ClubInfo_ShowWindow()
	{ 
		// Only the chatting and option windows are reopened. Any other stored ID is just reset,
		// which keeps a later club info response from opening a window again.
		switch(showWindowID)
		{ 
		case WindowID.POPUP_WINDOW_CHATTING:
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowChatting();
			break;
		
		case WindowID.POPUP_WINDOW_OPTION:
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowOption();
			break;
		}
		showWindowID = WindowID.NONE;
	}
	public void SetMsgKeyAndDesc(string _key, string _desc)
	{
		// The stored pair is shown once by SetMsgBox_ClubComplete, which then clears it.
		_msgKey = _key;
		_msgDesc = _desc;
	}

	//-----------------------------------------------------------------------------------------------------------------
	// ClubData
	public string GetClubNotice()
	{ 
		// Returns null when no club info is cached.
		return isClub_ClubInfo ? myClubInfo.CLUB_NOTICE : null;
	}
	public List<GDS_ClubMark> GetClubMarkList()
	{
		// Copies the mark table's values into a new list sorted by ID in ascending order. An empty
		// table gives null instead of an empty list.
		List<GDS_ClubMark> _list = singleton<GameDB>.instance.DB_ClubMark.DataList.Values.ToList<GDS_ClubMark>();
		if(null != _list && 0 < _list.Count)
		{ 
			_list.Sort(delegate(GDS_ClubMark x, GDS_ClubMark y){ return x.ID.CompareTo(y.ID); });
			return _list;
		}
		return null;
	}
	public CLUB_RECOMMEND FindClub_RecommendInfo(int _index)
	{
		// The bound is the count property, which is 0 when the backing list is null, so an
		// out-of-range or negative index returns null instead of throwing.
		if(0 <= _index && _index < countClub_RecommendList)
		{ 
			return _clubRecommendList[_index];
		}
		return null;
	}
	public CLUB_MEMBER FindClub_WaitingMember(int _index)
	{
		if(0 <= _index && _index < countClub_WaitingMemberList)
		{ 
			return _clubWaitingList[_index];
		}
		return null;
	}
	public CLUB_MEMBER FindClub_Member(int _index)
	{
		if(0 <= _index && _index < countClub_MemberList)
		{ 
			return _clubMemberList[_index];
		}
		return null;
	}
	public CLUB_MEMBER FindClub_Member(long _account_id)
	{
		if(0 < countClub_MemberList)
		{ 
			// Returns the first member whose ACCOUNT_UID matches, or null if none does.
			int _find_index = _clubMemberList.FindIndex((CLUB_MEMBER data) => data.ACCOUNT_UID == _account_id);
			if(0 <= _find_index)
			{ 
				return _clubMemberList[_find_index];
			}
		}
		return null;
	}

	// Count
	public int countClub_MemberList 
	{ 
		// The count properties report 0 when the backing field is null, which lets the index
		// lookups skip the list.
		get { return isClub_MemberList ? _clubMemberList.Count : 0; }
	}
	public int countClub_WaitingMemberList 
	{ 
		get { return isClub_WaitingMemberList ? _clubWaitingList.Count : 0; }
	}
	public int countClub_RecommendList 
	{ 
		get { return isClub_RecommendList ? _clubRecommendList.Count : 0; }
	}
	public int countClub_DailyTrophy 
	{ 
		// Reads the club's daily trophy count, or 0 without club info, so IsClub_DailyTrophy fails
		// when there is no club.
		get { return isClub_ClubInfo ? myClubInfo.DAILY_TROPHY_COUNT : 0; }
	}

	// Check
	public bool isClub_ClubInfo {get {return (null != myClubInfo); }}
	public bool isClub_MemberInfo {get {return (null != myMemberInfo); }}
	public bool isClub_MemberList {get {return (null != _clubMemberList); }}
	public bool isClub_WaitingMemberList {get {return (null != _clubWaitingList); }}
	public bool isClub_RecommendList {get {return (null != _clubRecommendList); }}

	public bool isClub_DailyAttendance
	{ 
		// The member flags count any positive value as set and are false when the player has no
		// member entry.
		get { return isClub_MemberInfo ? 0 < myMemberInfo.ATTENDANCE_FLAG : false; }
	}
	public bool isClub_AttendanceReward
	{ 
		get { return isClub_MemberInfo ? 0 < myMemberInfo.ATTENDANCE_REWARDED : false; }
	}
	public bool isClub_DailyTrophyReward
	{ 
		get { return isClub_MemberInfo ? 0 < myMemberInfo.DAILY_TROPHY_REWARDED : false; }
	}
	public bool isClub_MemberGrade_Master
	{ 
		// Master here means the owner grade only.
		get { return isClub_MemberInfo ? (MEMBER_GRADE.owner == myMemberInfo.MEMBER_GRADE) : false; }
	}
	//-----------------------------------------------------------------------------------------------------------------
	#region ##### Check data #####
	//club create (gold)
	private bool CheckCreateClub(string _name, string _intro)
	{	
		// The rejoin cooldown is checked first and shows its own popup. The later checks run in
		// order (empty name, empty intro, name pattern), and each shows one popup and stops at the
		// first failure.
		if(CheckUnableJoinClub("LOBBY_CLUB_CREATECLUB_BUTTON_CREATE")) return false;

		if(string.IsNullOrEmpty(_name))
		{
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {"LOBBY_CLUB_CREATECLUB_BUTTON_CREATE", "LOBBY_CLUB_CREATECLUB_CLUBNAME_DESC"});
			return false;
		}
		else if(string.IsNullOrEmpty(_intro))
		{ 
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {"LOBBY_CLUB_CREATECLUB_BUTTON_CREATE", "LOBBY_CLUB_CREATECLUB_CLUBDESC_DESC"});
			return false;
		}		
		else if(!RegularExpression.CheckGuildName(_name))
		{ 
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {"LOBBY_CLUB_CREATECLUB_BUTTON_CREATE", "LOBBY_LOGIN_NICKNAME_CREATE_FAIL_BANNED"});
			return false;
		}

		// The gold cost comes from the constant table. When gold is short, the not-enough-gold
		// flow is started with a create-club popup ID and the community window as context, and no
		// request is sent.
		int _cost = singleton<GameDB>.instance.FindConstance("ClubCreatCost");		
		if(!CheckStore_Currency(GDE_PriceType.GDE_PT_Gold, _cost) )
		{ 
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchGold(_cost, 
																						PopUpID.NOT_ENOUCH_GOLD_CREATE_CLUB, 
																						WindowID.SWIPE_WINDOW_COMMUNITY);
			return false;
		}

		return true;
	}
	//club reward
	private bool CheckClubReward(CLUB_REWARD_TYPE _club_reward_type)
	{ 
		// A reward is claimable only when it has not been taken and its threshold is met; any
		// other reward type returns false.
		switch(_club_reward_type)
		{ 
		case CLUB_REWARD_TYPE.attendance:
			if(!isClub_AttendanceReward && IsClub_PrevAttendance())
			{
				return true;
			}
			break;
			
		case CLUB_REWARD_TYPE.daily_trophy:
			if(!isClub_DailyTrophyReward && IsClub_DailyTrophy())
			{
				return true;
			}
			break;
		}
		return false;
	}
	private bool CheckUnableJoinClub(string _error_title)
	{ 
		// Zero ticks is the default DateTime, read here as no withdrawal on record.
		long _time_tick = Account.LAST_CLUB_WITHDRAWAL_DATE.Ticks;
		if(0 < _time_tick)
		{ 
			// Joining is blocked for 24 hours after the last withdrawal. Example: withdrawing at
			// 10:00 blocks a server time of 09:59 the next day but allows exactly 10:00, because
			// the comparison is strict.
			System.DateTime _unable_join_time = Account.LAST_CLUB_WITHDRAWAL_DATE + System.TimeSpan.FromHours(24.0);
			if(AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime < _unable_join_time)
			{
				AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																				LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																				true, 
																				new string[] {_error_title, "LOBBY_CLUB_LEAVE_REJOIN_FAIL"});
				return true;
			}
		}
		return false;
	}

	private bool IsClub_PrevAttendance()
	{
		// The threshold is the Member value of the first entry in the attendance table. Example:
		// Member 5 with PREV_ATTENDANCE_COUNT 5 counts as reached.
		GDS_ClubAttendance _cur_data = singleton<GameDB>.instance.DB_ClubAttendance.DataList.Values.First<GDS_ClubAttendance>();
		if(null != _cur_data)
		{ 
			return (_cur_data.Member <= myClubInfo.PREV_ATTENDANCE_COUNT);
		}
		return false;
	}
	public bool IsClub_DailyTrophy()
	{ 
		// Example: a constant of 3 and a daily trophy count of 3 returns true, since the test is
		// <=.
		int _trophy_limit_count = singleton<GameDB>.instance.FindConstance("ClubDailyReward_WinCount");
		if(_trophy_limit_count <= countClub_DailyTrophy)
		{	
			return true;
		}
		return false;
	}
	#endregion ##### Check data #####
	//-----------------------------------------------------------------------------------------------------------------
	public void UpdateUI_SwipeCommunity()
	{ 
		// The community window is refreshed whenever it exists. The RelatedClub windows below are
		// refreshed only while IsShown, so hidden windows are left alone.
		UI_Window_Swipe_Community _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.SWIPE_WINDOW_COMMUNITY) as UI_Window_Swipe_Community;
		if(null != _window)
		{ 
			_window.Init();
		}
	}
	public void UpdateUI_ClubUI()
	{ 
		UI_Window_Swipe_Community _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.SWIPE_WINDOW_COMMUNITY) as UI_Window_Swipe_Community;
		if(null != _window)
		{ 
			_window.Update_ClubUI();
		}
	}
	public void UpdateUI_ClubMarkList()
	{ 
		UI_Window_RelatedClub_MarkList _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_CLUB_WINDOW_MARK_LIST) as UI_Window_RelatedClub_MarkList;
		if(null != _window && _window.IsShown)
		{ 
			_window.SetUIData();
		}
	}
	public void UpdateUI_ClubOption()
	{ 
		UI_Window_RelatedClub_Option _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_CLUB_WINDOW_OPTION) as UI_Window_RelatedClub_Option;
		if(null != _window && _window.IsShown)
		{ 
			_window.Update_ClubUI();
		}
	}
	public void UpdateUI_ClubOption_HideAllSubWindow()
	{ 
		UI_Window_RelatedClub_Option _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_CLUB_WINDOW_OPTION) as UI_Window_RelatedClub_Option;
		if(null != _window && _window.IsShown)
		{ 
			_window.HideAllSubWindow();
		}
	}
	
	private void UpdateUI_ClubEditMember()
	{ 
		UI_Window_RelatedClub_EditMember _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER) as UI_Window_RelatedClub_EditMember;
		if(null != _window && _window.IsShown)
		{ 
			_window.Init();
		}
	}
	private void UpdateUI_ClubEditMemberList()
	{ 
		UI_Window_RelatedClub_MemberList _window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.RELATED_CLUB_WINDOW_MEMBER_LIST) as UI_Window_RelatedClub_MemberList;
		if(null != _window && _window.IsShown)
		{ 
			_window.Init();
		}
	}
	private void UpdateUI_ClubInfo(ACCOUNT _account_info)
	{
		// A club info request is made only for an account with a positive CLUB_UID.
		if(null != _account_info)
		{
			if(0 < _account_info.CLUB_UID)
			{ 
				TryClub_ClubInfo(_account_info.CLUB_UID);
			}
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	public void ShowMsgBox_ClubDestroy1(ButtonID _btn_type)
	{
		// Club destruction takes two confirmations. Confirming this first popup opens a second one
		// naming the club; confirming that second popup calls TryClub_ClubDestroy.
		if(null == myClubInfo) return;

		if(_btn_type == ButtonID.BUTTON_CONFIRM)
		{
			string _msg = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_BREAKCLUB_RECONFIRM2", new string[] {myClubInfo.CLUB_NAME});
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(NotifyMsgBox_ClubDestroy, 
																			LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL,  
																			false, 
																			new string[] {"LOBBY_CLUB_EDIT_BREAKCLUB", _msg});
		}
	}
	private void NotifyMsgBox_ClubDestroy(ButtonID _btn_type)
	{
		if(_btn_type == ButtonID.BUTTON_CONFIRM)
		{ 
			TryClub_ClubDestroy();
		}
	}

	public void ShowMsgBox_ClubExit(ButtonID _btn_type)
	{ 
		if(_btn_type == ButtonID.BUTTON_CONFIRM)
		{ 
			// The exit request is sent first, and then the completion text is stored.
			// SetMsgBox_ClubComplete shows that text and clears it.
			TryClub_ClubExit(CLUB_EXIT_TYPE.withdrawal, 0L);
			SetMsgKeyAndDesc("LOBBY_CLUB_EDIT_LEAVECLUB", SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_LEAVECLUB_COMPLETE"));
		}
	}
	private void SetMsgBox_ClubComplete()
	{
		// An empty key means no message is waiting, so nothing is shown.
		if(!string.IsNullOrEmpty(_msgKey))
		{ 
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			false, 
																			new string[] {_msgKey, _msgDesc});
			SetMsgKeyAndDesc(string.Empty, string.Empty);
		}
	}

	private void NotifyMsgBox_ServerError(common.net.msg.web.result _error_code, string _title_key)
	{ 
		// Only these five result codes produce a popup; any other code is ignored here.
		switch(_error_code)
		{
		case common.net.msg.web.result.failed_to_create_club_exists_club_name:
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {_title_key, "LOBBY_CLUB_CREATECLUB_FAILTONAME_EXIST"});
			break;

		case common.net.msg.web.result.failed_to_create_club_not_use_club_name:
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {_title_key, "LOBBY_CLUB_CREATECLUB_FAILTONAME_BANNED"});
			break;

		case common.net.msg.web.result.failed_to_create_club_invalid_club_name:
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {_title_key, "LOBBY_CLUB_CREATECLUB_FAILTONAME_BANNED_DESC"});
			break;

		case common.net.msg.web.result.failed_to_accept_join_club_already_join:
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {_title_key, "LOBBY_CLUB_REQJOIN_ALLOW_FAILTOJOINED"});
			break;

		case common.net.msg.web.result.failed_to_accept_join_limit_member_count:
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {_title_key, "LOBBY_CLUB_REQJOIN_ALLOW_FAILTOFULL"});
			break;
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	// club my info
	public void TryClub_MyClubInfo(WindowID _show_win_id)
	{ 
		// Stored even when the club UID turns out to be non-positive and no request is made.
		showWindowID = _show_win_id;

		long _club_uid = GetClubUID();
		TryClub_ClubInfo(_club_uid);
	}
	// club info
	public void TryClub_ClubInfo(long _club_uid)
	{
		// A zero or negative UID means there is no club to fetch, so nothing is requested.
		if(_club_uid <= 0) 
			return;

		OnRequestClub_ClubInfo(_club_uid);
	}
	private void DoClub_ClubInfo(common.net.msg.web.response.club_get_info _response)
	{
		// The cached club UID is compared with the response before SetAccount overwrites it. A
		// match means the response is the player's own club, and the old and new account UIDs
		// decide whether chat enters or leaves the club channel.
		long _cur_uid = GetClubUID();
		if(_cur_uid == _response.club_info.CLUB_UID) 
		{ 
			if(_cur_uid <= 0L && 0 < _response.account_info.CLUB_UID)
			{
				SingletonComponent<ChatDataMgr>.Instance.TryChat_EnterClub();
			}
			else if(0L < _cur_uid && _response.account_info.CLUB_UID <= 0)
			{ 
				SingletonComponent<ChatDataMgr>.Instance.TryChat_LeaveClub();
			}

			SetAccount(_response.account_info);
			SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);
			UpdateUI_SwipeCommunity();
			SetClub_ClubInfo_ShowWindow();

		}
		else if(_cur_uid <= 0 && 0 < _response.account_info.CLUB_UID && _response.account_info.CLUB_UID == _response.club_info.CLUB_UID)
		{
			SingletonComponent<ChatDataMgr>.Instance.TryChat_EnterClub();
			SetAccount(_response.account_info);
			SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);
			UpdateUI_SwipeCommunity();
		}
		else 
		{
			// Any other club is only shown in the info window, and the player's own caches stay
			// untouched.
			AbstractGlobalInstance<LobbyUI>.Get().RelatedClubUI_ShowClubInfo(_response.club_info, _response.club_member_list);
		}
	}
	// recommend club
	public void TryClub_RecommendClubList()
	{ 
		OnRequestClub_RecommendClubList();
	}
	private void DoClub_RecommendClubList(common.net.msg.web.response.club_recommend_list _response)
	{ 		
		// Read before SetAccount so that a change from no club to a club can be detected and chat
		// entered.
		long _old_uid = GetClubUID();

		SetAccount(_response.account_info);
		SetClub_RecommendList(_response.club_list);
		
		UpdateUI_SwipeCommunity();

		if(_old_uid <= 0L && 0 < _response.account_info.CLUB_UID)
		{ 
			SingletonComponent<ChatDataMgr>.Instance.TryChat_EnterClub();
		}
		
		// Logs an account that has a club name but a non-positive club UID.
		if(!string.IsNullOrEmpty(_response.account_info.CLUB_NAME) && _response.account_info.CLUB_UID <= 0L)
		{ 
			UnityEngine.Debug.LogErrorFormat("invalid club uid. clubName = '{0}', clubUid = '{1}'",
											 _response.account_info.CLUB_NAME,
											 _response.account_info.CLUB_UID);
		}
	}
	// search club
	public void TryClub_ClubSearch(string _club_name, bool _is_recommend_club = true)
	{ 
		// An empty name either reloads the recommended list or shows a prompt, depending on the
		// flag; a name is sent to the server.
		if(string.IsNullOrEmpty(_club_name))
		{ 
			if(_is_recommend_club)
			{ 
				TryClub_RecommendClubList();
			}
			else
			{ 
				AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																				LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																				true, 
																				new string[] {"LOBBY_CLUB_TAB_SEARCHCLUB", "LOBBY_CLUB_SEARCH"});
			}
		}
		else
		{ 
			OnRequestClub_ClubSearch(_club_name);
		}
	}
	private void DoClub_ClubSearch(common.net.msg.web.response.search_club _response)
	{ 
		// A found club is fetched again by UID through TryClub_ClubInfo, which decides whether to
		// show it as the player's own club or as another one.
		if(null != _response.club_info)
		{ 
			TryClub_ClubInfo(_response.club_info.CLUB_UID);
		}
		else
		{ 
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {"LOBBY_CLUB_TAB_SEARCHCLUB", "LOBBY_CLUB_SEARCH_FAILTONOCLUB"});
		}
	}
	// join club
	public void TryClub_ClubJoin(long _club_uid)
	{ 
		if(_club_uid <= 0) 
			return;

		// Joining is blocked during the 24-hour rejoin cooldown.
		if(CheckUnableJoinClub("LOBBY_CLUB_CLUBINFO_REQJOIN")) return;

		OnRequestClub_ClubJoin(_club_uid);
	}
	private void DoClub_ClubJoin(common.net.msg.web.response.join_club _response)
	{ 
		SetAccount(_response.account_info);		
		AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO, true);
		
		// AUTO_JOIN_FLAG of 0 or less means the request is only pending, so just a confirmation is
		// shown and the club caches are not set. A positive flag means the join took effect, and
		// the club data is stored and chat entered.
		if(_response.club_info.AUTO_JOIN_FLAG <= 0)
		{ 
			string _msg = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CLUB_CLUBINFO_REQJOIN_COMPLETE", new string[] {_response.club_info.CLUB_NAME});
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			false, 
																			new string[] {"LOBBY_CLUB_CLUBINFO_REQJOIN", _msg});
		}
		else
		{
			SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);	
			UpdateUI_SwipeCommunity();
			SingletonComponent<ChatDataMgr>.Instance.TryChat_EnterClub();
		}
	}

	// create club
	public void TryClub_ClubCreate(int _mark_id, int _mcc_id, string _name, string _intro, bool _is_auto)
	{ 
		if(CheckCreateClub(_name, _intro))
		{ 
			OnRequestClub_ClubCreate(_mark_id, _mcc_id, _name, _intro, _is_auto);
		}
	}
	private void DoClub_ClubCreate(common.net.msg.web.response.create_club _response)
	{ 		
		SetAccount(_response.account_info);
		// The response's club_member_info list becomes the member list, and passing null clears
		// the waiting list.
		SetClub_MyClubInfo(_response.club_info, _response.club_member_info, null);

		// Refreshes the displayed currency after the gold spent on creation.
		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

		UpdateUI_SwipeCommunity();

		SingletonComponent<ChatDataMgr>.Instance.TryChat_EnterClub();
	}

	// club attendance
	public void TryClub_ClubAttendance()
	{
		OnRequestClub_ClubAttendance();
	}
	private void DoClub_ClubAttendance(common.net.msg.web.response.attendance_club _response)
	{ 
		// This response does not update the account; only the club caches and the club UI are
		// refreshed.
		SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);
		UpdateUI_ClubUI();

		AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																		LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																		true, 
																		new string[] {"LOBBY_CLUB_MAIN_ATTENDANCE", "LOBBY_CLUB_ATTENDANCE_REWARD_COMPLETE"});
	}
	// club reward

	public void TryClub_ClubDailyReward(CLUB_REWARD_TYPE _club_reward_type)
	{
		// When the check fails, only attendance gets feedback. A daily trophy reward that fails
		// the check shows nothing.
		if(CheckClubReward(_club_reward_type))
 		{ 
			OnRequestClub_ClubDailyReward(_club_reward_type);
		}
		else if(_club_reward_type == CLUB_REWARD_TYPE.attendance)
		{ 
			// Already rewarded with the threshold met selects the already-received text; otherwise
			// the empty-reward text is used.
			string _desc = (isClub_AttendanceReward && IsClub_PrevAttendance()) ? "LOBBY_CLUB_ATTENDANCE_REWARD_GETGOLD_FAIL" : 
																				  "LOBBY_CLUB_ATTENDANCE_REWARD_COMPLETE_EMPTY";
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {"LOBBY_CLUB_ATTENDANCE_REWARD", _desc});
		}
	}
	private void DoClub_ClubDailyReward(common.net.msg.web.response.club_reward _response)
	{ 		
		SetClub_MyClubInfo(_response.club_info, _response.club_member_list, _response.club_member_waiting_list);
		SetAccount(_response.account_info);
		UpdateUI_ClubUI();

		// A reward popup appears only for the two known reward types, but the currency display is
		// refreshed in every case.
		if(_response.club_reward_type == CLUB_REWARD_TYPE.attendance || 
		   _response.club_reward_type == CLUB_REWARD_TYPE.daily_trophy)
		{ 
			string _title = (_response.club_reward_type == CLUB_REWARD_TYPE.attendance) ? "LOBBY_CLUB_ATTENDANCE_REWARD" : "LOBBY_CLUB_MAIN_DAILYREWARD";
			string _desc = (_response.club_reward_type == CLUB_REWARD_TYPE.attendance) ? "LOBBY_CLUB_ATTENDANCE_REWARD_GETGOLD" : "LOBBY_CLUB_ATTENDANCE_REWARD_GETSTARDUST";
			AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Reward(null,
																		  LobbyUI.ButtonState.ONE_BTN_CONFIRM,
																		  true, 
																		  (int)_response.reward_type, 
																		  _response.delta_reward_value, 
																		  new string[] {_title, _desc});
		}
		AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();
	}

	public void TryClub_WeeklyReward()
	{ 
		OnRequestClub_WeeklyReward();
	}
	private void DoClub_WeeklyReward(common.net.msg.web.response.get_club_ranking_reward _response)
	{ 
		isClubRewardFlag = false;
		SetAccount 
		(_response.account_info);
		// The weekly reward popup is shown and filled only when the window instance exists;
		// otherwise the response updates the account and flag only.
		UI_PopUpWindow_Club_Weekly_Reward _win = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD) as UI_PopUpWindow_Club_Weekly_Reward;
		if(null != _win)
		{ 
			AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(_win.WndID, true);
			_win.Init(_response.club_grade_id, _response.rank, _response.trophy);			
		}
	}

	// notice
	public void TryClub_ClubNotice(string _notice)
	{ 
		// An empty notice is rejected locally with a popup and never sent.
		if(string.IsNullOrEmpty(_notice))
		{ 
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null,  
																			LobbyUI.ButtonState.ONE_BTN_CONFIRM, 
																			true, 
																			new string[] {"LOBBY_CLUB_CLUBNOTICE", "LOBBY_CLUB_CLUBNOTICE_FAILTONOTEXT"});
		}
		else
		{ 
			OnRequestClub_ClubNotice(_notice);
		}
	}


	//-----------------------------------------------------------------------------------------------------------------
}

//
// ChatDataMgr.cs
//
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using common.combat;
using common.net.msg.game;
using static common.net.msg.game.c2ch;
using common.random;
using Network;
using Network.Chat;
using Network.Web;
using Singleton;
using Singleton.Component;
using Singleton.Data;
using _Log = common.log;

/// <summary>
/// Singleton hub for lobby chat. It keeps one list of ChatData per ChatGroupType and the channel
/// entered for each chat group, a queue of short pop-up messages, and pools of chat UI objects.
/// Incoming server data enters through OnReceiveChatData, becomes ChatData, is pushed to the
/// matching lists, and is announced through the static notify events. Outgoing chat is checked, run
/// through ChatBlock and sent through ChatHandler.
/// </summary>
public class ChatDataMgr : SingletonComponent<ChatDataMgr> 
{
    //===========================================================================
    // 채팅 데이터를 여러개로 그룹화함.
    

    //===========================================================================
    private const int MAX_CHAT_DATA_COUNT = 100;
    /// <summary>
    /// Once a list holds 100 entries, the 10 oldest are removed before the next one is added, so
    /// the count goes 100 → 90 → 91.
    /// </summary>
    private const int REMOVE_CHAT_DATA_COUNT = 10;
    
    //===========================================================================
    private const float _miniChatDelaySeconds = 3.0f;
	
	//
	// Member => Events
	//
	
	public static Action<string> notifyMiniChatMsg = null;
    /// <summary>
    /// Fired after a ChatData has been added to a group list.
    /// </summary>
    public static Action<ChatGroupType, ChatData> notifyPushChatData = null;
    /// <summary>
    /// The bool is true only for the last entry of a removal batch, so a listener can realign its
    /// layout once per batch.
    /// </summary>
    public static Action<ChatGroupType, ChatData, bool/*is_align*/> notifyReleaseChatData = null;
    public static Action notifyClearChatData = null;
	/// <summary>
	/// Receives the normal-group channel ID, which is -1 when no channel is entered.
	/// </summary>
	public static Action<int> notifyChangedChannel = null;
	
	//
	// Member => Private : Coroutine 
	//
	
	private IEnumerator _miniChatProcess = null;
	
    //
    // Member => Private : Data 
    //

    public const float ChatWindowMaxWidth = 0.0f;

    // 최신정보를 하단에, 이전 정보를 상단에
    // 대신에, UI에서는 스크롤을 이용해 반대로 보여지도록 함.
    private List<string> _miniChatQueue = new List<string>();
    /// <summary>
    /// One list per ChatGroupType from Normal up to, but not including, Max; ClearChat rebuilds
    /// them all.
    /// </summary>
    private Dictionary<ChatGroupType, List<ChatData>> _chatDataDic = new Dictionary<ChatGroupType, List<ChatData>>();
    
    /// <summary>
    /// One UI pool per element prefab name, created on first use and removed when that pool reports
    /// release.
    /// </summary>
    private Dictionary<string, SelfPoolObject> poolChatElement = new Dictionary<string, SelfPoolObject>();
    
    /// <summary>
    /// Single pool for group UI objects, created lazily and reset to null by OnReleasedpool.
    /// </summary>
    private SelfPoolObject poolChatElementGroup = null;
    
    /// <summary>
    /// Reused scratch list for the non-empty notice lines of the latest notice message.
    /// </summary>
    private List<string> _tempNotice = new List<string>();
    
    public const bool clientOnly = false;
    
    //
    // Member => Properties 
    //
    
    public static int normalChannelID { get { return GetChannelID(chat_group_type.id.normal); } }

    //
    // Component => Overrides
    //
    
	protected override void AwakeInstance()
	{   
	    // Clearing the mini chat also drops any notifyMiniChatMsg listener registered before this
	    // point.
	    ClearMiniChat();
        ClearChat();
		
		// data
		ChatExcludeUserList.Init();
		ChatBlock.Init();
		// Loads the channel range that IsValidChannelRange checks against.
		ChatChannelData.Init();
	}
	
    protected override bool InitInstance()
    {
        // 채널 데이터
        for (int i = 0, count = _channels.Length; i < count; ++i) {
            // -1 marks a chat group with no channel entered; IsEnterdChannel treats any value of
            // zero or less as not entered.
            _channels[i] = -1;
        }

        return true;
    }

	/// <summary>
	/// Clears the exclude list and the block state, empties mini chat and the chat lists, and then
	/// drops every event listener.
	/// </summary>
	protected override void ReleaseInstance()
    {
		// data
		ChatExcludeUserList.ClearExcludeList();
		ChatBlock.Clear();

        ClearMiniChat();
		ClearChat();
		
		notifyMiniChatMsg = null;
        notifyPushChatData = null;
        notifyReleaseChatData = null;
        notifyClearChatData = null;
		notifyChangedChannel = null;
    }

    private void OnReleasedpool(SelfPoolObject _self)
    {
        // Lets the next LoadChatElementGroup build a fresh pool.
        poolChatElementGroup = null;
    }
	
	private void Update()
	{
		// Drives the block countdown and the pruning of recorded sends once per frame.
		ChatBlock.Update(Time.deltaTime);
	}
	
	//
	// Package => Method 
	//
	
	public void TryRequestNoticeMsg() 
	{
		// request
		var reqMsg = new req_notice_message();
		SingletonComponent<ChatHandler>.Instance.try_send(reqMsg);
	}

    public void TestChatData()
    {
    }
	
	//==============================================================================
	// 클럽 채팅
	//==============================================================================
	
	public void TryChat_EnterClub() 
	{
		var lobbyManager = LobbyManager.Get();
		// Requests are sent only for a positive club UID; with no club nothing is sent.
		int clubUID = (int)lobbyManager.LobbyStatus.GetClubUID();
		if(0 < clubUID) {
			var reqMsg = new req_enter_channel();
			reqMsg.channel_uid = clubUID;
			reqMsg.chat_group_type = chat_group_type.id.club;
			// The web session ID goes with every chat request sent from this class.
			reqMsg.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
			SingletonComponent<ChatHandler>.Instance.try_send(reqMsg);
		}
	}
	
	public void TryChat_LeaveClub() 
	{
		var lobbyManager = LobbyManager.Get();
		int clubUID = (int)lobbyManager.LobbyStatus.GetClubUID();
		if(0 < clubUID) {
            var reqMsg = new req_leave_channel();
            reqMsg.channel_uid = clubUID;
			reqMsg.chat_group_type = chat_group_type.id.club;
			reqMsg.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
            SingletonComponent<ChatHandler>.Instance.try_send(reqMsg);
		}
	}
    
	//===============================================================================
	//
	// 채팅 채널
	//
	//===============================================================================

    public static int GetChannelID(chat_data_type.id _chat_data_type)
    {
        // Only club chat uses the club channel; every other data type maps to the normal group.
        chat_group_type.id groupType = chat_group_type.id.normal;

        switch (_chat_data_type) {
            case chat_data_type.id.club_chat:
                groupType = chat_group_type.id.club;
                break;
        }

        return GetChannelID(groupType);
    }

    /// <summary>
    /// Reads the static channel table, returning -1 while the singleton is quitting or when the
    /// group type lies outside none..End.
    /// </summary>
    public static int GetChannelID(chat_group_type.id _channel_type)
	{
        if (!SingletonComponent<ChatDataMgr>.IsQuitting()
            && _channel_type > chat_group_type.id.none
            && _channel_type < chat_group_type.id.End)
        {
            return _channels[(int)_channel_type];
        }
        
        return -1;
	}

    public void TryChangeChannel(int _new_channel)
    {
        Debug.Log("TryChangeChannel()");

        // Moving channels needs a normal channel already entered; otherwise only an error is
        // logged.
        if (IsEnterdChannel()) {
            var reqMsg = new req_move_channel();
            reqMsg.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
            reqMsg.channel_uid = _new_channel;
            SingletonComponent<ChatHandler>.Instance.try_send(reqMsg);
        }
        else {
            Debug.LogError("Failed change chatting channel. don't enterd chatting channel.");
        }
    }

    /// <summary>
    /// Records the channel the server reports for a group. For the normal group it fires
    /// notifyChangedChannel. For both groups it adds a channel-entry line, with the channel number
    /// passed as _param1.
    /// </summary>
    public void DoEnterChannel(chat_group_type.id _channel_type, int _new_channel)
    {
        Debug.LogFormat("DoEnterChannel() groupType = '{0}', channel = '{1}'", _channel_type, _new_channel);
        
        if (_channel_type > chat_group_type.id.none
            && _channel_type < chat_group_type.id.End) {
            _channels[(int)_channel_type] = _new_channel;

            if (_channel_type == chat_group_type.id.normal) {
                DispatchChangedChannel();
                OnReceiveChatData(common.net.msg.game.chat_data_type.id.channel_in, 0, string.Empty, string.Empty, _new_channel, null);
            }
            else if (_channel_type == chat_group_type.id.club) {
                // 접속 했으니 로그는 필요함
                OnReceiveChatData(common.net.msg.game.chat_data_type.id.channel_in, 0, string.Empty, string.Empty, _new_channel, null);
            }
        }
    }

    public void DoChangedChannel(int _new_channel)
    {
        // Does nothing when the channel is unchanged, so a repeat notice adds no second entry
        // line.
        if(ChatDataMgr.normalChannelID != _new_channel) {
            _channels[(int)chat_group_type.id.normal] = _new_channel;
            
            DispatchChangedChannel();
            OnReceiveChatData(common.net.msg.game.chat_data_type.id.channel_in, 0, string.Empty, string.Empty, _new_channel, null);
        }
    }

    //===============================================================================
    
    public bool IsValidChannelRange(int _channel) 
    {
        // Both ends are inclusive: with a range of 1–20, both 1 and 20 pass.
        if(_channel >= ChatChannelData.MIN_CHANNEL && 
            _channel <= ChatChannelData.MAX_CHANNEL) {
            return true;
        }
            return false;
    }

    public static bool IsEnterdChannel()
    {
        // Positive means entered; the initial -1 and 0 both count as not entered.
        return (ChatDataMgr.normalChannelID > 0);
    }

	public static void ResetChannel()
	{
		// Resets every group to -1, tells listeners, and prints a localized disconnect line into
		// the chat.
		if (!SingletonComponent<ChatDataMgr>.IsQuitting()) {
            for (int i = 0, count = _channels.Length; i < count; ++i) {
                _channels[i] = -1;
            }
            SingletonComponent<ChatDataMgr>.Instance.DispatchChangedChannel();

            string resultText = SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_DISCONNECTED_CHATTING_CHANNEL");		
            SingletonComponent<ChatDataMgr>.Instance.PrintSystemMsg(resultText);
		}
	}
	//===============================================================================
	//
	// 내부 데이터 관리 : UI
	//
	//===============================================================================

	private string MakeChatElementUIName(ChatElementType _type)
	{
		// E.g. ChatElementType.User gives "ChatElement_User", which is both the resource name and
		// the pool key.
		return "ChatElement_" + _type.ToString();
	}
	
	public ChatElementUI LoadChatElementUI(ChatElementType _type, RectTransform _parent)
	{
		string uiName = MakeChatElementUIName(_type);
		SelfPoolObject p = null;
		// The pool for a type is created on first request. If the resource fails to load, no pool
		// is stored and null is returned, so the next call tries the load again.
		if (false == (poolChatElement.TryGetValue(uiName, out p))) {
            ChatElementUI element = SingletonData<ResourceMgr>.Instance.LoadComponent<ChatElementUI>(ResourceMgr.ResType.CHAT_COMPONENT, uiName);
			if(null != element) {
				p = new SelfPoolObject(OnReleasedpoolElementUI);
				p.Init(element.gameObject);
				poolChatElement.Add(uiName, p);
			}
		}
		
		if(null == p) {
			return null;
		}
		GameObject obj = p.Load(_parent, true);
		if(null == obj) {
			return null;
		}
		ChatElementUI retElement = obj.GetComponent<ChatElementUI>();
		
		// An object without ChatElementUI goes straight back to the pool instead of being handed
		// out.
		if(null == retElement) {
			p.Unload(obj);
			return null;
		}
		return retElement;
	}
	
	/// <summary>
	/// Finds the released pool by reference and drops its key, so the next load for that type
	/// builds a new pool.
	/// </summary>
	private void OnReleasedpoolElementUI(SelfPoolObject _self)
	{
		if(null == _self) {
            return;
        }

        string key = string.Empty;
        var enumerator = poolChatElement.GetEnumerator();
        while(enumerator.MoveNext()) {
            if(enumerator.Current.Value == _self) {
                key = enumerator.Current.Key;
                break;
            }
        }

        if(!string.IsNullOrEmpty(key)) {
            poolChatElement.Remove(key);
        }
	}

	public void UnloadChatElement(ChatElementUI _element)
	{
		if(null != _element) {
			// Finds the pool from the element's own type; if no pool is registered under that
			// name, the object is not handed back anywhere.
			string uiName = MakeChatElementUIName(_element.chatElementType);
			_element.Clear();
			
			SelfPoolObject poolObject = null;
			if(poolChatElement.TryGetValue(uiName, out poolObject)) {
				poolObject.Unload(_element.gameObject);
			}
		}
	}

    public ChatElementGroupUI LoadChatElementGroup(RectTransform _parent)
	{
		// The pool is kept even when the prefab fails to load, in which case Init is skipped and
		// Load decides the result.
		if(null == poolChatElementGroup) {
            poolChatElementGroup = new SelfPoolObject(OnReleasedpool);

            ChatElementGroupUI element = SingletonData<ResourceMgr>.Instance.LoadComponent<ChatElementGroupUI>(ResourceMgr.ResType.CHAT_COMPONENT, "ChatElementGroup");
            if(null != element) {
                poolChatElementGroup.Init(element.gameObject);
			}
		}
		
		GameObject obj = poolChatElementGroup.Load(_parent, true);
		if(null == obj) {
			return null;
		}
		ChatElementGroupUI retGroup = obj.GetComponent<ChatElementGroupUI>();
        if(null == retGroup) {
			poolChatElementGroup.Unload(obj);
			return null;
		}
		return retGroup;
	}
	
	public void UnloadChatElementGroup(ChatElementGroupUI _element_group)
	{
		if(null != _element_group) {
			// Cleared before it returns to the pool, so a reused group starts empty.
			_element_group.Clear();

            if (null != poolChatElementGroup) {
                poolChatElementGroup.Unload(_element_group.gameObject);
            }
		}
	}
	
    //===============================================================================
    //
    // 내부 데이터 관리 : 미니 채팅
    //
    //===============================================================================

    private void ClearMiniChat()
    {
        _miniChatQueue.Clear();
        
        if (null != notifyMiniChatMsg)
        {
            notifyMiniChatMsg = null;
        }
        
        if (null != _miniChatProcess)
        {
            // Stops the running display loop so a later AddMiniChat starts a new one.
            StopCoroutine(_miniChatProcess);
            _miniChatProcess = null;
        }
    }
	
	private void AddMiniChat(chat_data_type.id _data_type, string _rich_msg) 
    {
		_miniChatQueue.Add(_rich_msg);

        // At most one display coroutine runs; messages added while it runs wait in the queue.
        if (null == _miniChatProcess) {
			_miniChatProcess = MiniChatProcess();
			StartCoroutine(_miniChatProcess);
		}
	}

    //

    private IEnumerator MiniChatProcess()
    {
        // Each message stays up for 3 seconds. With two queued, they show at 0 s and 3 s, and the
        // empty string that hides the display is sent at 6 s.
        WaitForSeconds delay = new WaitForSeconds(_miniChatDelaySeconds);
        while (_miniChatQueue.Count > 0) {
            string msg = _miniChatQueue[0];
            // Taken from the front, so messages show in arrival order.
            _miniChatQueue.RemoveAt(0);

            DispatchMiniChatMsg(msg);
            yield return delay;
        }

        // 다 돌았으면 종료.
        _miniChatProcess = null;
        // Cleared before the final empty dispatch so that a message arriving afterwards starts a
        // new coroutine.
        DispatchMiniChatMsg(string.Empty);
    }

    //===============================================================================
    //
    // 내부 데이터 관리 : 채팅(전체)
    //
    //===============================================================================

    private bool IsBlockableChatDataType(chat_data_type.id _data_type)
    {
        // Only club chat goes through ChatBlock; every other type is sent without the rate check.
        if (_data_type == chat_data_type.id.club_chat) {
            return true;
        }

        // 나머지 다른 채널에서는 차단 불가.
        return false;
    }

    private void ClearChat()
    {
        // Rebuilds the dictionary with a fresh empty list for every group and then tells listeners
        // to clear their views.
        _chatDataDic.Clear();

        // Create instances
        for (ChatGroupType type = ChatGroupType.Normal; type < ChatGroupType.Max; ++type) {
            _chatDataDic.Add(type, new List<ChatData>());
        }


        DispatchClearChatData();

    }

    /// <summary>
    /// Trims the oldest entries first, then appends, then dispatches, so listeners see removals
    /// before the new entry.
    /// </summary>
    private void PushChatData(ChatGroupType _group_type, ChatData _chat_data)
    {
        if (_chat_data == null) {
            return;
        }
        
        var dataList = GetChatList(_group_type);
        if (dataList == null) {
            return;
        }

        // 최대 데이터 수 제한.
        ReleaseOverflowChatData(_group_type, dataList);

        dataList.Add(_chat_data);

        DispatchPushChatData(_group_type, _chat_data);
    }

    public List<ChatData> GetChatList(ChatGroupType _group_type)
    {
        List<ChatData> dataList = null;
        
        // Out-of-range group types get null rather than an exception.
        if (_group_type >= ChatGroupType.Normal && _group_type < ChatGroupType.Max) {
            if (_chatDataDic.TryGetValue(_group_type, out dataList)) {
                return dataList;
            }
        }

        return null;
    }

    /// <summary>
    /// Empties a whole group from the front. The align flag is set only on the last entry, e.g.
    /// three entries give false, false, true.
    /// </summary>
    private void ReleaseChatData(ChatGroupType _group_type)
    {
        var list = GetChatList(_group_type);
        if (list != null) {
            int count = list.Count;
            int align = count - 1;

            for (int i = 0; i < count; ++i) {
                if (0 < list.Count) {
                    DispatchReleaseChatData(_group_type, list[0], align == i);
                    list[0].Release();
                    list.RemoveAt(0);
                }
            }
        }
    }

    private void ReleaseOverflowChatData(ChatGroupType _group_type, List<ChatData> _data_list)
    {
        if (_data_list == null) {
            return;
        }

        var count = _data_list.Count;
        if (count <= 0) {
            return;
        }

        // With REMOVE_CHAT_DATA_COUNT of 10, align 9 marks the tenth removal as the end of the
        // batch. Null slots are removed without a dispatch or Release.
        if(count >= MAX_CHAT_DATA_COUNT && count >= REMOVE_CHAT_DATA_COUNT) {
            int align = 9;
            for(int i = 0; i < REMOVE_CHAT_DATA_COUNT; ++i) {
                // 오래된 채팅 삭제.
                if(_data_list[0] != null) {
                    DispatchReleaseChatData(_group_type, _data_list[0], i == align);
                    _data_list[0].Release();
                }
                _data_list.RemoveAt(0);
            }
        }
        
    }

    /// <summary>
    /// Club chat and channel-entry lines belong in the guild view.
    /// </summary>
    private bool IsGuildChatGroup(ChatData _data)
    {
        if (_data != null) {
            switch (_data.chatType) {
                case chat_data_type.id.club_chat:			// 장원 대화
                case chat_data_type.id.channel_in:		// 입장 문구
                    return true;
            }
        }

        return false;
    }

    //===============================================================================
    //
    // Dispatch events.
    //
    //===============================================================================

    private void DispatchMiniChatMsg(string _msg)
    {
        if(null != notifyMiniChatMsg) {
            notifyMiniChatMsg(_msg);
        }
    }

    private void DispatchClearChatData()
    {
        if(null != notifyClearChatData) {
            notifyClearChatData();
        }
    }

    private void DispatchReleaseChatData(ChatGroupType _group_type, ChatData _data, bool _is_align)
    {
        if(null != notifyReleaseChatData && _data != null) {
            notifyReleaseChatData(_group_type, _data, _is_align);
        }
    }

    private void DispatchPushChatData(ChatGroupType _group_type, ChatData _data)
    {
        if(null != notifyPushChatData && _data != null) {
            notifyPushChatData(_group_type, _data);
        }
    }

    private void DispatchChangedChannel()
    {
        if(null != notifyChangedChannel) {
            notifyChangedChannel(normalChannelID);
        }
    }
    
    //
    // 서버 데이터 받아오는쪽
    //
    public void PrintSystemMsg(string _msg)
    {
        AddChatData_System(_msg);
    }
    
    public void OnReceiveChatData(chat_data_type.id _data_type, 
        long _serial_id, string _nick_name, string _msg, int _param1, string[] _notice)
    {
        // Messages whose nickname is on the exclude list are dropped before any processing.
        if(ChatExcludeUserList.HasExcludeBy(_nick_name)) {
            return;
        }

        // 미니 채팅 처리
        if(MiniChatParser.IsMiniChatDataType(_data_type)) {
            string miniMsg = MiniChatParser.Parse(_data_type, _nick_name, _msg, _param1);
            if(string.IsNullOrEmpty(miniMsg)) {
                return;
            }

            AddMiniChat(_data_type, miniMsg);
        }

        switch (_data_type) {
            case common.net.msg.game.chat_data_type.id.normal_chat:			// 일반 대화
                AddChatData_NormalChat(_serial_id, _nick_name, _msg);
                break;
            case common.net.msg.game.chat_data_type.id.club_chat:			// 장원 대화
                AddChatData_GuildChat(_serial_id, _nick_name, _msg);
                break;
            case common.net.msg.game.chat_data_type.id.notice:			// 공지
                AddChatData_Notice(_notice);
                break;
            case common.net.msg.game.chat_data_type.id.system:			// 시스템 메시지
                AddChatData_System(_msg);
                break;
            case common.net.msg.game.chat_data_type.id.channel_in:		// 입장 문구
                AddChatData_ChannelIn(_param1);
                break;
            default:
                break;
        }
    }

    //
    // 채팅 데이터 추가 : 일반 대화
    //
    private void AddChatData_NormalChat(long _serial_id, string _nick_name, string _msg)
    {
        // Needs a positive serial and a non-empty nickname and message; otherwise an error is
        // logged and nothing is added.
        if (_serial_id <= 0 || string.IsNullOrEmpty(_nick_name) || string.IsNullOrEmpty(_msg)) {
            Debug.LogErrorFormat("Invalid normal chat data. serial='{0}' nick='{1}' msg='{2}'", _serial_id, _nick_name, _msg);
            return;
        }

        ChatData chat_data = ChatData.Make(common.net.msg.game.chat_data_type.id.normal_chat);
        if (chat_data != null) {
            chat_data.AddElement_User(_serial_id, _nick_name);
            chat_data.AddElement_String(_msg);

            PushChatData(ChatGroupType.Normal, chat_data);
        }
    }

    //
    // 채팅 데이터 추가 : 장원 대화
    //
    private void AddChatData_GuildChat(long _serial_id, string _nick_name, string _msg)
    {
        if (_serial_id <= 0 || string.IsNullOrEmpty(_nick_name) || string.IsNullOrEmpty(_msg)) {
            Debug.LogErrorFormat("Invalid guild chat data. serial='{0}' nick='{1}' msg='{2}'", _serial_id, _nick_name, _msg);
            return;
        }

        ChatData chat_data = ChatData.Make(common.net.msg.game.chat_data_type.id.club_chat);
        if (chat_data != null) {
            chat_data.AddElement_User(_serial_id, _nick_name);
            chat_data.AddElement_String(_msg);

            // Data made here always has club_chat type, so this check passes and the entry goes to
            // the Guild group.
            if(IsGuildChatGroup(chat_data)) {
                PushChatData(ChatGroupType.Guild, chat_data);
            }
        }
    }

    //
    // 채팅 데이터 추가 : Notice
    //
    private void AddChatData_Notice(string[] _notice)
    {
        // Every notice message refreshes the club notice and empties the top notice group. This
        // happens even when the array is null or empty, which leaves the top group blank.
        AddChatData_ClubNotice();
        ReleaseChatData(ChatGroupType.TopNotice);
        
        if (_notice == null || _notice.Length <= 0) {
            return;
        }
             
        int count = _notice.Length;
        _tempNotice.Clear();
        for(int i = 0; i < count; ++i) {
            if(string.IsNullOrEmpty(_notice[i])) {
                continue;
            }
            _tempNotice.Add(_notice[i]);
        }

        // Each non-empty line becomes its own system-typed entry, in array order.
        count = _tempNotice.Count;
        for(int i = 0; i < count; ++i) {
            ChatData chat_data = ChatData.Make(common.net.msg.game.chat_data_type.id.system);
            if (chat_data != null) {
                chat_data.AddElement_String(MiniChatParser.MakeNoticeMsg(_tempNotice[i]));
                PushChatData(ChatGroupType.TopNotice, chat_data);
            }
        }
    }

    private void AddChatData_ClubNotice()
    {
        // The old club notice is removed first, so at most one club notice entry exists after this
        // call.
        ReleaseChatData(ChatGroupType.GuildNotice);
        
        // Reads the club notice from lobby state; an empty notice leaves the GuildNotice group
        // empty.
        string clubNotice = LobbyManager.Get().LobbyStatus.GetClubNotice();
        if(string.IsNullOrEmpty(clubNotice)) {
            return;
        }

        ChatData chat_data = ChatData.Make(common.net.msg.game.chat_data_type.id.system);
        if (chat_data != null) {
            chat_data.AddElement_String(MiniChatParser.MakeNoticeMsg(clubNotice));
            PushChatData(ChatGroupType.GuildNotice, chat_data);
        }
    }

    //
    // 채팅 데이터 추가 : System
    //
    private void AddChatData_System(string _msg)
    {
        if (string.IsNullOrEmpty(_msg)) {
            Debug.LogErrorFormat("Invalid system data. msg='{0}'", _msg);
            return;
        }

        // A null or empty message logs an error and adds nothing.
        ChatData chat_data = ChatData.Make(common.net.msg.game.chat_data_type.id.system);
        if (chat_data != null) {
            chat_data.AddElement_String(_msg);

            // 일반, 장원 둘다에 출력
            PushChatData(ChatGroupType.Normal, chat_data);
            // The Guild list gets a clone because each list releases its own entries, and a shared
            // instance would be released twice.
            PushChatData(ChatGroupType.Guild, chat_data.Clone());
        }
    }

    //
    // 채팅 데이터 추가 : Channel in
    //
    private void AddChatData_ChannelIn(int _channel_id)
    {
        ChatData chat_data = ChatData.Make(common.net.msg.game.chat_data_type.id.channel_in);
        if (chat_data != null) {
            // The channel number from _param1 is formatted into the entry text.
            chat_data.AddElement_String(MiniChatParser.MakeChannelInMsg(_channel_id));

            // 일반 채팅 채널 처리
            PushChatData(ChatGroupType.Normal, chat_data);

            // 클럽 채팅 채널 처리
            if (IsGuildChatGroup(chat_data)) {
                // channel_in always counts as guild content, so the entry line is copied into the
                // Guild view as well.
                PushChatData(ChatGroupType.Guild, chat_data.Clone());
            }
        }
    }

    //
    //==================================================================================================================
    //
    // 요청 관련
    //

    public void Send_Guild(string _msg) {
        SendChatData(chat_data_type.id.club_chat, _msg);
    }

    // 채팅에 최고 등급 카드 정보 추가
    public void Send_MaxGradeCard(int _card_id) {  
        SendChatData(chat_data_type.id.max_grade_card, string.Empty, _card_id);
    }

    // 머니클럽 최고카드
    public void Send_MakeBlackCard(int _card_id)
    {
        SendChatData(chat_data_type.id.make_black_card, string.Empty, _card_id);
    }

    // 채팅에 최고 가치 아이템 데이터 추가
    public void Send_MaxItem(int _item_id) {
        SendChatData(chat_data_type.id.max_grade_item, string.Empty, _item_id);
    }

    //
    // 내부 데이터 수집용 : 패킷 전송
    //
    private void SendChatData(chat_data_type.id _data_type, string _msg, int _param1 = 0) 
    {
        // Channel-entry lines are only ever produced locally and are never sent to the server.
        if(common.net.msg.game.chat_data_type.id.channel_in == _data_type) {
            return;
        }

        // 유효성 검사

        if (false == IsValidSendParameter(_data_type, _msg, _param1)) {
            // Failed validation logs the parameters and sends nothing.
            Debug.LogErrorFormat("Invliad chat parameter. type='{0}' msg='{1}' param1='{2}'", _data_type, _msg, _param1);
            return;
        }

        // 채팅 방지
        if (IsBlockableChatDataType(_data_type)) {
            // While a block is running, club chat is refused and a localized line with the seconds
            // left is shown as a system message.
            if (ChatBlock.HasBlockSeconds) {
                string remainBlockSecStr = ChatBlock.remainBlockSecond.ToString();
                string chatBlockMsg = SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_BAN_CHAT_DESC", remainBlockSecStr);
                OnReceiveChatData(chat_data_type.id.system, 0, string.Empty, chatBlockMsg, -1, null);
                return;
            }
            else {
                // 채팅 과속 방지 시스템(도배 금지)
                if (ChatBlock.AddSendTimeData(_msg)) {
                    ChatBlock.AddFastSendBlock();
                }
            }
        }

        // request
        var reqMsg = new req_send_message();
        reqMsg.web_session_id = SingletonComponent<WebHandler>.Instance.session_id();
        reqMsg.chat_data_type = _data_type;
        // Club chat goes to the club channel and the rest to the normal channel, which can be -1
        // when none is entered.
        reqMsg.channel_uid = GetChannelID(_data_type);
        reqMsg.message_str = _msg;
        // Card and item sends carry their ID here with an empty message text.
        reqMsg.object_id = _param1;
        SingletonComponent<ChatHandler>.Instance.try_send(reqMsg);

        Debug.LogFormat("SendChatData. channel id = '{0}' msg = '{1}'", reqMsg.channel_uid, _msg);
    }

    /// <summary>
    /// Text chats need a non-empty message and card/item notices need a positive ID; other types
    /// pass unchecked.
    /// </summary>
    private bool IsValidSendParameter(chat_data_type.id _data_type, string _msg, int _param1)
    {
        switch (_data_type) {
            case common.net.msg.game.chat_data_type.id.normal_chat:		// 일반 대화
            case common.net.msg.game.chat_data_type.id.club_chat:		// 장원 대화
                return !string.IsNullOrEmpty(_msg);
            case common.net.msg.game.chat_data_type.id.max_grade_card:		// 최고등급카드
            case common.net.msg.game.chat_data_type.id.make_black_card:
            case common.net.msg.game.chat_data_type.id.max_grade_item:		// 최고 가치 아이템
                return _param1 > 0;
            default:
                return true;
        }
    }
    
    //===============================================================================
    //
    // Private => Data
    //
    //===============================================================================

    private static int[] _channels = new int[(int)chat_group_type.id.End];
}

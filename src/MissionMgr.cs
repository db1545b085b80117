/*
 * Tracks the player's mission progress as reported by the server and turns it into display lists
 * per category. Init, or a completion response, loads two server lists: stat counters and
 * completion records. InitData groups every table mission by category and type, then builds each
 * category's rows from those records; rewarded missions outside Management move to the separate
 * None category. Reward and completion requests go through HttpProtocolManager, and their handlers
 * update the records and open the popup that fits the lobby or game scene. A queue of completed
 * but unrewarded mission IDs drives the in-game auto popup, one ID at a time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

using Network;
using Network.Web.Client;
using RenneRa.Window;

using common;
using common.dto;
using common.util;
using common.net.msg.web;
using common.net.msg.web.response;

using Client_MissionData;


public class MissionMgr : Singleton.Data.SingletonData<MissionMgr> {
    /// <summary>
    /// Points at the selected category's live row list, or is null when that category had no rows.
    /// It is assigned only by SetCurViewList.
    /// </summary>
    private List<ViewData_Mission> _curViewList;
    public int curViewListCount { get { return isCurViewList ? _curViewList.Count : 0; } }
    public bool isCurViewList { get { return null != _curViewList && 0 < _curViewList.Count; } }
    public GDE_Mission_Category curCategory { get; set; }
    /// <summary>
    /// Set by TryMission_Completeion and read when the completion response arrives. In the lobby it
    /// decides between opening the mission panel and only refreshing the new mark.
    /// </summary>
    private bool _isShowMission;

    /// <summary>
    /// Server stat counters, looked up by stat enum whenever progress is computed.
    /// </summary>
    private List<common.dto.mission.stat> _statList = new List<common.dto.mission.stat>();
    /// <summary>
    /// Server completion records. FindCompleteMissionIndex only matches entries whose completed
    /// flag is true.
    /// </summary>
    private List<common.dto.mission.item> _completeList = new List<common.dto.mission.item>();
    /// <summary>
    /// IDs of missions that are completed but not yet rewarded, in record order. The auto popup
    /// always shows the first one.
    /// </summary>
    private List<int> _showCompleteList = new List<int>();

    /// <summary>
    /// One entry per table category, plus the None category that collects rewarded missions for the
    /// lobby list.
    /// </summary>
    private Dictionary<GDE_Mission_Category, MissionCategoryData> _missionCategoryDic = new Dictionary<GDE_Mission_Category, MissionCategoryData>();

    protected override bool InitInstance() {
        return true;
    }

    protected override void ReleaseInstance() {
    }

    public void InitData() {
        // Clearing first lets InitData run again without stacking rows. Views must come after the
        // table grouping, because SetVewList walks missionGDSDic.
        ClearData();
        Init_GDSData();
        Init_ViewData();
    }

    private void Init_GDSData() {
        // Every mission in the game table is grouped by category and then by type.
        var curGDSList = GameDB.instance.DB_Mission.DataList.Values.ToList();
        for (var i = 0; curGDSList.Count > i; ++i)
            AddCategoryType(curGDSList[i]);

        // Sorting each type's rows by ID fixes the order in which SetVewList walks a chain of
        // missions.
        AlingGDSMission(); 

        //! 로비리스트 카테고리에 리스트 추가, 미리 데이터 할당.
        _missionCategoryDic.Add(GDE_Mission_Category.GDE_MSCT_None, new MissionCategoryData());
    }

    private void Init_ViewData() {
        if (null == _missionCategoryDic || 0 >= _missionCategoryDic.Count)
            return;

        //! 로비리스트 카테고리는 현재 제외
        foreach (var category in _missionCategoryDic) {
            if (GDE_Mission_Category.GDE_MSCT_None != category.Key)
                SetVewList(category.Value);
        }

        // Rows are ordered only after every category has been filled, including the None category
        // that the other categories feed.
        AlingViewDataList();
    }

    private void SetVewList(MissionCategoryData _category_data) {
        if (null == _category_data)
            return;

        if (null == _category_data.missionGDSDic || 0 > _category_data.missionGDSDic.Count)
            return;

        // Only this category's rows are reset. Rows sent to the None category survive between
        // rebuilds and are matched there by ID.
        _category_data.ClearViewData();
        foreach (var gds_list in _category_data.missionGDSDic) {
            var missionList = gds_list.Value;
            if (0 >= missionList.Count)
                continue;

            // Walks one type's missions in ID order. Example: a non-Management type has IDs 1, 2
            // and 3, where 1 is rewarded and 2 is incomplete. Then 1 goes to the None category, 2
            // becomes the type's row, and the loop breaks, so 3 is not shown.
            for(int i = 0, max_i = missionList.Count; max_i > i; ++i) {
                // A mission with a prerequisite appears only once that prerequisite is complete.
                // Its own reward state then decides where it goes.
                if (0 < missionList[i].Appear_ReqMissionID) {
                    if(IsMissionComplete(missionList[i].Appear_ReqMissionID)) {
                        AddviewData_Reward(_category_data, missionList[i]);
                    }
                } else {
                    if (IsMissionComplete(missionList[i].ID)) {
                        // A completed repeat mission stays in its category instead of moving to
                        // the None category.
                        if (missionList[i].RepeatType == GDE_MissionRepeatType.GDE_MRT_Repeat)
                        {
                            _category_data.AddViewData(missionList[i]);
                        }
                        else
                        {
                            AddviewData_Reward(_category_data, missionList[i]);
                        }
                    }
                    else {
                        _category_data.AddViewData(missionList[i]);
                        // Outside Management, only the first incomplete mission of a type is
                        // shown. Management keeps scanning and lists every mission.
                        if (GDE_Mission_Category.GDE_MSCT_Management != missionList[i].MissionCategory)
                            break;
                    }
                }
            }
        }
    }

    private void AddviewData_Reward(MissionCategoryData _category_data, GDS_ClientDefine.GDS_Mission _script) {
        // Rewarded missions outside Management leave their category for the None category.
        // Unrewarded ones stay so their reward can still be claimed.
        if (IsMissionReward(_script.ID)) {
            if (GDE_Mission_Category.GDE_MSCT_Management == _script.MissionCategory)
                _category_data.AddViewData(_script);
            else
                AddViewData_Complete(_script);
        } else {
            _category_data.AddViewData(_script);
        }
    }

    private void AddViewData_Complete(GDS_ClientDefine.GDS_Mission _script) {
        MissionCategoryData missionCategoryData;
        // Rows here are matched by mission ID instead of type, so several missions of one type
        // each keep their own row.
        if (_missionCategoryDic.TryGetValue(GDE_Mission_Category.GDE_MSCT_None, out missionCategoryData)) {
            //! 로비리스트 카테고리에는 중복 리스트 추가가 가능
            missionCategoryData.AddViewData(_script, true);
        } else {
            missionCategoryData = new MissionCategoryData();
            missionCategoryData.AddViewData(_script, true);
            _missionCategoryDic.Add(GDE_Mission_Category.GDE_MSCT_None, missionCategoryData);
        }
    }

    private void AddCategoryType(GDS_ClientDefine.GDS_Mission _script) {
        if (null == _script)
            return;

        MissionCategoryData missionCategoryData;
        // Groups missions by category here. MissionCategoryData then groups them by type and skips
        // duplicate IDs.
        if (_missionCategoryDic.TryGetValue(_script.MissionCategory, out missionCategoryData)) {
            missionCategoryData.AddGDSMission(_script);
        } else {
            missionCategoryData = new MissionCategoryData();
            missionCategoryData.AddGDSMission(_script);
            _missionCategoryDic.Add(_script.MissionCategory, missionCategoryData);
        }
    }

    private void AlingGDSMission() {
        foreach (var category in _missionCategoryDic)
            category.Value.AlignGDSMission();
    }

    private void AlingViewDataList() {
        foreach (var category in _missionCategoryDic)
            category.Value.AlignViewDataList();
    }

    public void SetCurViewList() {
        MissionCategoryData missionCategoryData;
        // If the category had no rows at call time, the field stays null, and rows added later
        // remain hidden until this runs again.
        if (_missionCategoryDic.TryGetValue(curCategory, out missionCategoryData))
            _curViewList = missionCategoryData.viewDataList;
        else
            _curViewList = null;
    }
    public void SetCurViewList(GDE_Mission_Category _category) {
        // Stores the category first, because the parameterless overload reads curCategory.
        curCategory = _category;
        SetCurViewList();
    }

    public ViewData_Mission GetCurViewData(int _index) {
        // With no current list or an index out of range, the result is a default row with ID 0,
        // ratio 0 and a null script.
        if (isCurViewList && 0 <= _index && _index < _curViewList.Count)
            return _curViewList[_index];

        return new ViewData_Mission();
    }

    public void ClearData() {
        if (null == _missionCategoryDic || 0 >= _missionCategoryDic.Count)
            return;

        foreach(var item in _missionCategoryDic) {
            item.Value.ClearData();
        }
        _missionCategoryDic.Clear();
    }

    public void Init(common.dto.mission.data _mission_data) {
        // Replaces both server lists and rebuilds the popup queue. Rows are not rebuilt here;
        // InitData or AddCompleteList does that.
        SetStatList(_mission_data.stats);
        SetCompleteList(_mission_data.items);
        CheckRepeatData();
    }

    private void CheckRepeatData() {
        var findIndex = 0;
        // Runs until no incomplete record is left. Each one trims its repeat stat and is removed,
        // so afterwards _completeList holds only completed records.
        while (0 <= findIndex) {
            findIndex = _completeList.FindIndex(data => { return !data.completed; });
            if (0 <= findIndex) {
                SetRepeatStatValue(_completeList[findIndex].mission_id);
                _completeList.RemoveAt(findIndex);
            }
          
        }
    }

    private void SetRepeatStatValue(int _misison_id) {
        var missionScript = GameDB.instance.GetMissionByID(_misison_id);
        if (null != missionScript && GDE_MissionRepeatType.GDE_MRT_Repeat == missionScript.RepeatType) {
            var findIndex = _statList.FindIndex(data => { return data.stat_enum == missionScript.StatEnum; });
            if (0 <= findIndex)
                _statList[findIndex].stat_value = _statList[findIndex].stat_value % missionScript.Count;
        }
    }

    public void AddCompleteList(List<common.dto.mission.item> _complete_list) {
        // Each record is merged first, and all categories are rebuilt only once at the end.
        for (int i = 0, max_i = _complete_list.Count; max_i > i; ++i)
            AddComplete(_complete_list[i]);

        Init_ViewData();
    }

    public void AddComplete(common.dto.mission.item _complete_data) {
        var findIndex = FindCompleteMissionIndex(_complete_data.mission_id);
        // Only a completed record with this ID is found. An incoming record for an ID without one
        // is appended unchanged.
        if (0 <= findIndex) {
            if (false == _complete_data.completed) {
                //! 리워드 완료 후 미션 다시 할식 완료가 들어옴 - 유효성 낮음 
                SetRepeatStatValue(_complete_data.mission_id);
                _completeList.RemoveAt(findIndex);
            } else {
                // The stored record is updated in place, so its completed flag stays true and only
                // the rewarded flag changes.
                _completeList[findIndex].rewarded = _complete_data.rewarded;
            }
        } else {
            _completeList.Add(_complete_data);
        }
    }

    public void ShowAutoPopupComplete() {
        if (IsShowCompleteList()) {
            UI_PopupWindow_InGame_Mission_Complete window = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_INGAME_MISSION_COMPLETE) as UI_PopupWindow_InGame_Mission_Complete;
            // Opens the popup only when it is not already shown, and shows the first queued ID.
            // RemoveShowComplete_AutoPopup moves on to the next one.
            if (null != window && false == window.IsShown) {
                AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(window.WndID, true);
                window.Init(_showCompleteList[0]);
            }
        }
    }

    private void ShowMissionReward(int _mission_id) {
        var sharedData = Singleton.Data.SingletonData<SceneSharedData>.Instance;
        // The lobby uses the out-of-game window manager and the game scene uses the in-game one.
        // Each popup opens only if it is not already showing.
        if(sharedData.IsLobbyScene) {
            UI_PopupWindow_Missin_Reward window = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_MISSION_REWARD) as UI_PopupWindow_Missin_Reward;
            if (null != window && false == window.IsShown) {
                AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(window.WndID, true);
                window.Init(_mission_id);
            }
        } else {
            UI_PopupWindow_InGame_Mission_Reward window = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_INGAME_MISSION_REWARD) as UI_PopupWindow_InGame_Mission_Reward;
            if (null != window && false == window.IsShown) {
                AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(window.WndID, true);
                window.Init(_mission_id);
            }
        }
    }

    public void SetStatList(List<common.dto.mission.stat> _list) {
        _statList.Clear();
        _statList.AddRange(_list);
    }

    public void SetCompleteList(List<common.dto.mission.item> _list) {
        _completeList.Clear();
        _completeList.AddRange(_list);
        // The popup queue is derived from the records, so it is rebuilt every time the list is
        // replaced.
        SetShowCompleteList();
    }

    private void SetShowCompleteList() {
        _showCompleteList.Clear();
        for(int i = 0, max_i = _completeList.Count; max_i > i; ++i) {
            if (_completeList[i].completed && false == _completeList[i].rewarded)
                _showCompleteList.Add(_completeList[i].mission_id);
        }
    }

    private void RemoveShowComplete(common.dto.mission.item _complete_data) {
        if (null == _complete_data)
            return;

        // Removes the ID unless the record is completed and unrewarded, which is the only case
        // that keeps it queued.
        if (!_complete_data.completed || (_complete_data.completed && _complete_data.rewarded))
            RemoveShowComplete(_complete_data.mission_id);
    }

    public void RemoveShowComplete_AutoPopup(int _mission_id) {
        // The next queued mission pops up only when an ID was actually removed.
        if (RemoveShowComplete(_mission_id))
            ShowAutoPopupComplete();
    }

    private bool RemoveShowComplete(int _mission_id) {
        if (IsShowCompleteList()) {
            var findIndex = _showCompleteList.FindIndex(data => { return data == _mission_id; });
            if (0 <= findIndex) {
                _showCompleteList.RemoveAt(findIndex);
                return true;
            }
        }

        return false;
    }

    private int FindCompleteMissionIndex(int _mission_id) {
        bool complete = true;
        // Records with completed false never match, so IsMissionComplete and IsMissionReward treat
        // them as absent.
        return _completeList.FindIndex(data => { return (data.mission_id == _mission_id) && (data.completed == complete); });
    }

    /// <summary>
    /// A grade mission counts 1 when its state is Complete or Reward. A non-grade mission counts Count
    /// when its state is Reward, so a rewarded row shows as full whatever the stat now holds.
    /// </summary>
    public long GetMissionCurCount(GDS_ClientDefine.GDS_Mission _db_mission, MissionState _mission_state) {
        if (IsGradeMission(_db_mission.MissionType)) {
            if (MissionState.Complete == _mission_state || MissionState.Reward == _mission_state)
                return 1;
            else
                return GetMissionCurCount(_db_mission.MissionType, _db_mission.StatEnum, _db_mission.RepeatType);
        } else {
            return MissionState.Reward == _mission_state ? _db_mission.Count : GetMissionCurCount(_db_mission.MissionType, _db_mission.StatEnum, _db_mission.RepeatType);
        }
    }

    public long GetMissionCurCount(GDE_MissionType _mission_type, GDE_Mission_Stat _mission_stat, GDE_MissionRepeatType _repeat_type) {
        if (!IsGradeMission(_mission_type))
        {
            var mission_stat = GDE_Mission_Stat.GDE_MS_NONE;
            // This event type reads the stat passed in. Every other type derives its stat from the
            // type, and unmapped types look up GDE_MS_NONE.
            if(_mission_type == GDE_MissionType.GDE_MST_Event_GameWin_100)
            {
                mission_stat = _mission_stat;
            }
            else
            {
                mission_stat = ConvertMissionTypeToStat(_mission_type, _repeat_type);
            }
            // A stat missing from the server list counts as 0.
            var findElement = _statList.Find(data => { return data.stat_enum == mission_stat; });
            if (null != findElement)
                return findElement.stat_value;
            else
                return 0;
        }

        // Grade missions have no counter here and always give 0.
        return 0;
    }

    public int GetMissionCount(GDE_Mission_Category _category_type) {
        MissionCategoryData missionCategoryData;
        if (_missionCategoryDic.TryGetValue(_category_type, out missionCategoryData))
            return missionCategoryData.GetViewCount();
        else
            return 0;
    }

    public MissionState FindMissionState(int _id, GDE_MissionType _mission_type, GDE_MissionRepeatType _repeat_type) {
        // Checked in this order, so a rewarded mission reports Reward even though it is also
        // complete.
        if (IsMissionReward(_id))
            return MissionState.Reward;
        if (IsMissionComplete(_id))
            return MissionState.Complete;
        if (IsMissionProcessig(_mission_type, _repeat_type))
            return MissionState.Progressing;

        return MissionState.None;
    }

    public bool IsMissionProcessig(GDE_MissionType _mission_type, GDE_MissionRepeatType _repeat_type) {
        // Grade types always give 0 from GetMissionCurCount, so they never report Progressing.
        return 0 < GetMissionCurCount(_mission_type, GDE_Mission_Stat.GDE_MS_NONE, _repeat_type);
    }

    public bool IsMissionViewDataState(GDE_Mission_Category _category_type, MissionState _state) {
        MissionCategoryData missionCategoryData;
        if (_missionCategoryDic.TryGetValue(_category_type, out missionCategoryData))
            return missionCategoryData.IsViewDatState(_state);
        else
            return false;
    }

    public bool IsMissionComplete(int _mission_id) {
        var findIndex = FindCompleteMissionIndex(_mission_id);
        return 0 <= findIndex;
    }

    public bool IsShowCompleteList() {
        return null != _showCompleteList && 0 < _showCompleteList.Count;
    }

    public bool IsMissionReward(int _mission_id) {
        var findIndex = FindCompleteMissionIndex(_mission_id);
        // Reward is only reported for a completed record, because the index search ignores
        // incomplete ones.
        return 0 <= findIndex ? _completeList[findIndex].rewarded : false;
    }

    public bool IsFinishedEventMission(GDE_Mission_Stat missionStat)
    {
        // Each listed stat counts as finished once the current UTC time plus nine hours reaches
        // its fixed cutoff. Any other stat is never finished.
        if (missionStat == GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN)
        {
            DateTime Date1 = DateTime.Parse("2017-7-13 23:59:59");
            DateTime Date2 = DateTime.UtcNow.AddHours(9);

            if (Date2.Ticks >= Date1.Ticks)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (missionStat == GDE_Mission_Stat.GDE_MS_GAME_WIN_REPEAT)
        {
            DateTime Date1 = DateTime.Parse("2017-11-05 23:59:59");
            DateTime Date2 = DateTime.UtcNow.AddHours(9);

            if (Date2.Ticks >= Date1.Ticks)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    public bool IsGradeMission(GDE_MissionType type)
    {
        if (type == GDE_MissionType.GDE_MST_UserGrade || type == GDE_MissionType.GDE_MST_CardGrade)
            return true;

        return false;
    }


    public void TryMission_Reward(int _mission_id) {
        OnRequest_MissionReward(_mission_id);
    }

    private void DoMission_Reward(common.net.msg.web.response.mission_reveive_reward _response) {
        // Applies the rewarded item first, then the other returned records, which also rebuild
        // every category's rows. The stats are replaced last.
        AddComplete(_response.mission_item);
        AddCompleteList(_response.items);
        SetStatList(_response.mission_stats);
        // Drops the rewarded mission from the popup queue once its record shows the reward as
        // claimed.
        RemoveShowComplete(_response.mission_item);
        var sharedData = Singleton.Data.SingletonData<SceneSharedData>.Instance;
        if(sharedData.IsLobbyScene) {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(_response.account_info);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData_WorldTour();
            ShowMissionReward(_response.mission_item.mission_id);
            // The lobby's mission list window is refreshed after the account and world tour data
            // are updated.
            AbstractGlobalInstance<LobbyManager>.Get().TryListUpdate(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MISSION, -1);
        } else if(sharedData.IsGameScene) {
            ShowMissionReward(_response.mission_item.mission_id);
        }
    }

    public void TryMission_Completeion(bool _is_show_mission = false) {
        _isShowMission = _is_show_mission;
        OnRequest_Mission();
    }

    private void DoMission_Completeion(common.dto.mission.data _mission_data) {
        // Reloads the records and stats only; category rows keep their previous content until
        // InitData or AddCompleteList runs.
        Init(_mission_data);
        var sharedData = Singleton.Data.SingletonData<SceneSharedData>.Instance;
        if(sharedData.IsLobbyScene) {
            if (_isShowMission) { AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowMission(); } else { AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_UpdateNewMark(); };
        } else if(sharedData.IsGameScene) {
            // In game, a completion refresh opens the auto popup for the first queued mission, if
            // there is one.
            ShowAutoPopupComplete();
        }
    }

    private void OnRequest_Mission() {
        common.net.msg.web.request.mission_completion mission_completion = new common.net.msg.web.request.mission_completion();
        {
            HttpProtocolManager.GetInstance().Request(mission_completion, OnSuccess_Mission, null, true);
        }
    }
    private void OnSuccess_Mission(header response) {
        mission_completion mission_completion = response as mission_completion;
        DoMission_Completeion(mission_completion.mission_datas);
    }

    private void OnRequest_MissionReward(int _mission_id) {
        // A reward request is dropped, not queued, while another HTTP response is still pending.
        if (HttpProtocolManager.GetInstance().IsWaitingResponse)
            return;

        common.net.msg.web.request.mission_reveive_reward mission_reveive_reward = new common.net.msg.web.request.mission_reveive_reward();
        {
            mission_reveive_reward.mission_id = _mission_id;
            HttpProtocolManager.GetInstance().Request(mission_reveive_reward, OnSuccess_MissionReward, null, true);
        }
    }
    private void OnSuccess_MissionReward(header response) {
        mission_reveive_reward mission_reveive_reward = response as mission_reveive_reward;
        DoMission_Reward(mission_reveive_reward);
    }

    private GDE_Mission_Stat ConvertMissionTypeToStat(GDE_MissionType _mission_type, GDE_MissionRepeatType _repeat_type) {
        // Attendance and Game_Login share the login stat, and any type not listed maps to
        // GDE_MS_NONE.
        switch (_mission_type) {
            case GDE_MissionType.GDE_MST_Attendance:
            case GDE_MissionType.GDE_MST_Game_Login:
                return GDE_Mission_Stat.GDE_MS_GAME_LOGIN;

            case GDE_MissionType.GDE_MST_UserGrade:
                return GDE_Mission_Stat.GDE_MS_USER_GRADE;

            case GDE_MissionType.GDE_MST_GainGold:
                return GDE_Mission_Stat.GDE_MS_GOLD_GAIN;

            case GDE_MissionType.GDE_MST_GainPoly:
                return GDE_Mission_Stat.GDE_MS_POLY_GAIN;

            case GDE_MissionType.GDE_MST_GainCard:
                return GDE_Mission_Stat.GDE_MS_CARD_GAIN;

            case GDE_MissionType.GDE_MST_CardGrade:
                return GDE_Mission_Stat.GDE_MS_CARD_GRADE;

            case GDE_MissionType.GDE_MST_CharacterLv:
                return GDE_Mission_Stat.GDE_MS_CHARACTER_LEVEL;

            case GDE_MissionType.GDE_MST_GamePlay:
                return GDE_Mission_Stat.GDE_MS_GAME_PLAY;

            case GDE_MissionType.GDE_MST_GameWin:
                return GDE_Mission_Stat.GDE_MS_GAME_WIN;

            case GDE_MissionType.GDE_MST_GameLose:
                return GDE_Mission_Stat.GDE_MS_GAME_LOSE;

            case GDE_MissionType.GDE_MST_InGame_Concert_Open_1:
                return GDE_Mission_Stat.GDE_MS_INGAME_CONCERT_1;

            case GDE_MissionType.GDE_MST_InGame_Concert_Open_2:
                return GDE_Mission_Stat.GDE_MS_INGAME_CONCERT_2;

            case GDE_MissionType.GDE_MST_InGame_Concert_Open_3:
                return GDE_Mission_Stat.GDE_MS_INGAME_CONCERT_3;

            case GDE_MissionType.GDE_MST_InGame_Concert_Open_4:
                return GDE_Mission_Stat.GDE_MS_INGAME_CONCERT_4;

            case GDE_MissionType.GDE_MST_InGame_Vacation_Open:
                return GDE_Mission_Stat.GDE_MS_INGAME_VACATION;

            case GDE_MissionType.GDE_MST_InGame_Award_Open:
                return GDE_Mission_Stat.GDE_MS_INGAME_AWARD;

            case GDE_MissionType.GDE_MST_InGame_LuckyCard:
                return GDE_Mission_Stat.GDE_MS_INGAME_LUCKYCARD;

            case GDE_MissionType.GDE_MST_InGame_UnLuckyCard:
                return GDE_Mission_Stat.GDE_MS_INGAME_UNLUCKYCARD;

            case GDE_MissionType.GDE_MST_InGame_CEOCard:
                return GDE_Mission_Stat.GDE_MS_INGAME_CEOCARD;

            case GDE_MissionType.GDE_MST_InGame_Airport:
                return GDE_Mission_Stat.GDE_MS_INGAME_AIRPORT;

            case GDE_MissionType.GDE_MST_InGame_MiniGame_Win:
                return GDE_Mission_Stat.GDE_MS_INGAME_MINIGAME_WIN;

            case GDE_MissionType.GDE_MST_InGame_Foundation:
                return GDE_Mission_Stat.GDE_MS_INGAME_FOUNDATION;

            case GDE_MissionType.GDE_MST_InGame_OneRound:
                return GDE_Mission_Stat.GDE_MS_INGAME_ONEROUND;

            case GDE_MissionType.GDE_MST_InGame_TVstation:
                return GDE_Mission_Stat.GDE_MS_INGAME_TVSTATION;

            case GDE_MissionType.GDE_MST_InGame_Skillactive:
                return GDE_Mission_Stat.GDE_MS_INGAME_SKILLACTIVE;

            case GDE_MissionType.GDE_MST_InGame_Concert_TakeOver:
                return GDE_Mission_Stat.GDE_MS_INGAME_CONCERT_TAKEOVER;

            case GDE_MissionType.GDE_MST_InGame_Concert_Upgrade:
                return GDE_Mission_Stat.GDE_MS_INGAME_CONCERT_UPGRADE;

            case GDE_MissionType.GDE_MST_DailyMission_complete:
                return GDE_Mission_Stat.GDE_MS_GAME_DAILYMISIIONCOMPLETE;

            case GDE_MissionType.GDE_MST_Daily_Game_Login:
                return GDE_Mission_Stat.GDE_MS_DAILY_GAME_LOGIN;

            case GDE_MissionType.GDE_MST_Daily_GamePlay:
                return GDE_Mission_Stat.GDE_MS_DAILY_GAME_PLAY_ACCUM;

            case GDE_MissionType.GDE_MST_Daily_InGame_Concert_Open_4:
                return GDE_Mission_Stat.GDE_MS_DAILY_INGAME_CONCERT_4;

            case GDE_MissionType.GDE_MST_Daily_InGame_Concert_TakeOver:
                return GDE_Mission_Stat.GDE_MS_DAILY_INGAME_CONCERT_TAKEOVER;

            case GDE_MissionType.GDE_MST_Daily_InGame_Concert_Upgrade:
                return GDE_Mission_Stat.GDE_MS_DAILY_INGAME_CONCERT_UPGRADE;

            case GDE_MissionType.GDE_MST_Daily_InGame_Vacation_Open:
                return GDE_Mission_Stat.GDE_MS_DAILY_INGAME_VACATION;

            case GDE_MissionType.GDE_MST_Daily_InGame_Tvstation:
                return GDE_Mission_Stat.GDE_MS_DAILY_INGAME_TVSTATION;

            case GDE_MissionType.GDE_MST_Event_GameWin_100:
                return GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN;

            default:
                return GDE_Mission_Stat.GDE_MS_NONE;
        }
    }
}

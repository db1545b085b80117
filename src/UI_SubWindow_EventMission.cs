/*
 * Shows a sub-window listing the GDE_MST_Event_GameWin_100 event missions, with the selected
 * mission's texts, icon, progress bar, button variant and a remaining-time label. Opening the
 * window or receiving server data rebuilds MissionDataList from GameDB, resets the selection to
 * the first entry and redraws both the detail panel and the scroll list. The scroll list calls
 * back into OnScrollUpdateListItem to fill each slot, and a slot click moves CurSelectIndex and
 * redraws. The reward button sends a web request whose success handler stores the results in
 * MissionMgr and LobbyManager and shows a confirmation box, while Update refreshes the countdown
 * every frame the window is open.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneRa.Window;
using System;
using System.Collections.Generic;

public class UI_SubWindow_EventMission : SubWindowBase
{
    [SerializeField]
    private UnityEngine.UI.Text TimeRemainingTxt;
    [SerializeField]
    private UIComponent_ProgressBar MissionPointBar;
    [SerializeField]
    private UI_ScrollContent_EventPackList ScrollContent;

    /// <summary>
    /// Fetched from the same GameObject in Awake and used to reach child objects by name, such as
    /// MissionSour_Txt and Btn.
    /// </summary>
    protected UILinker Linker;
    /// <summary>
    /// Mission ID captured when the reward request is sent, so the success handler names the
    /// requested mission even if the selection changes before the response arrives.
    /// </summary>
    protected int CurRewardMissionID;
    /// <summary>
    /// Index into MissionDataList; -1 until the window opens. Any value outside the list makes
    /// GetCurSelectMissionID return 0.
    /// </summary>
    protected int CurSelectIndex = -1;
    /// <summary>
    /// Deadline that Update subtracts the shifted current time from to build the countdown.
    /// </summary>
    protected DateTime LimitDateTime = new DateTime();
    /// <summary>
    /// One entry per event mission, rebuilt by InitMissionData; the scroll list's item count and
    /// slot indexes map straight onto it.
    /// </summary>
    protected List<MissionSlotData> MissionDataList = new List<MissionSlotData>();

    private void Awake()
    {
        // Parsed once here, before any Update reads it.
        LimitDateTime = DateTime.Parse("2017-7-13 23:59:59");
        Linker = GetComponent<UILinker>();
        // Linking has to finish before SetupComponent looks up named children.
        Linker.LinkAllComponent();
    }

    private void Update()
    {
        if (IsOpen)
        {
            int missionID = GetCurSelectMissionID();
            var mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(missionID);
            if (mission != null)
            {
                // Only the game-win stat shows a live countdown, and only while MissionMgr doesn't
                // report the event finished; after that the label keeps the closed text
                // SetupComponent wrote.
                if (mission.StatEnum == GDE_Mission_Stat.GDE_MS_EVENT_GAME_WIN)
                {
                    if (!Singleton.Data.SingletonData<MissionMgr>.Instance.IsFinishedEventMission(mission.StatEnum))
                    {
                        // Current UTC shifted forward nine hours, then subtracted tick by tick
                        // from LimitDateTime. For example, a limit one day and two hours after the
                        // shifted time gives a span of 1 day 2 hours; once the limit has passed,
                        // the span is negative.
                        DateTime curServerTime = DateTime.UtcNow.AddHours(9d);
                        TimeSpan TimeLimit = new TimeSpan(LimitDateTime.Ticks - curServerTime.Ticks);
                        string remainTimeText = UIUtility.GetRemainTimeText(TimeLimit);
                        Helper_UI.SetActive(TimeRemainingTxt, true);
                        TimeRemainingTxt.text = remainTimeText;
                    }
                }
                else
                {
                    // Any other stat hides the countdown label.
                    Helper_UI.SetActive(TimeRemainingTxt, false);
                }
            }
        }
    }

    public override void OpenSubWindow()
    {
        base.OpenSubWindow();
        // The scroll list is optional; without it only the detail panel updates.
        if (null != ScrollContent)
        {
            // The slot callbacks are hooked before the first TryListUpdate, so the list can fill
            // its slots on that first pass.
            ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
            ScrollContent.eventClearItem = OnScrollClearListItem;
        }
        // Rebuild the data, select the first mission and redraw with isSelect, so the list
        // highlights index 0.
        InitMissionData();
        CurSelectIndex = 0;
        TryListUpdate(isChanged: true, isSelect: true);
    }

    /// <summary>
    /// Tears down in the reverse order of OpenSubWindow: slots, then the data list, then the base
    /// close.
    /// </summary>
    public override void CloseSubWindow()
    {
        if (null != ScrollContent)
        {
            ScrollContent.Clear();
        }
        Clear();
        base.CloseSubWindow();
    }

    public override void ReceiveServerData()
    {
        // Server data that arrives while the window is closed is ignored, and
        // base.ReceiveServerData then isn't called either.
        if (IsOpen)
        {
            InitMissionData();
            CurSelectIndex = 0;
            TryListUpdate(isChanged: true, isSelect: true);
            base.ReceiveServerData();
        }
    }

    /// <summary>
    /// Redraws the detail panel for the selected mission and passes MissionDataList.Count and
    /// isChanged to the scroll list; isSelect also moves the list's highlight to CurSelectIndex.
    /// Nothing is redrawn when GameDB returns null for the selected ID or when the mission has
    /// another type.
    /// </summary>
    private void TryListUpdate(bool isChanged, bool isSelect = false)
    {
        int missionID = GetCurSelectMissionID();
        var mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(missionID);
        if (mission != null)
        {
            if (mission.MissionType == GDE_MissionType.GDE_MST_Event_GameWin_100)
            {
                SetupComponent(mission);
                if (null != ScrollContent)
                {
                    ScrollContent.TryListUpdate(MissionDataList.Count, isChanged);
                    if (isSelect)
                    {
                        ScrollContent.SelectedItem(CurSelectIndex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the detail panel from one mission: localized source and destination texts, the icon,
    /// progress text and bar, the visible button variant, and the closed-event text.
    /// </summary>
    private void SetupComponent(GDS_ClientDefine.GDS_Mission mission)
    {
        string eventMissionSourText = UIUtility.GetEventMission_Sour_LK(mission.MissionType, mission.StatEnum);
        string eventMissionDestText = UIUtility.GetEventMission_Dest_LK(mission.MissionType, mission.StatEnum);
        string eventMissionIconSP = UIUtility.GetEventMission_Icon_SP(mission.StatEnum);
        // The sprite name is derived from the stat enum and loaded from the out-game common atlas.
        Sprite eventMissionSP = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, eventMissionIconSP);

        Helper_Linker.SetText(Linker, "MissionSour_Txt", eventMissionSourText);
        Helper_Linker.SetText(Linker, "MissionDest_Txt", eventMissionDestText);
        Helper_Linker.SetSprite(Linker, "Mission_Icon", eventMissionSP);

        var missionState = Singleton.Data.SingletonData<MissionMgr>.Instance.FindMissionState(mission.ID, mission.MissionType, mission.RepeatType);
        // Grade missions count as a single step, so their goal is 1; other missions use their own
        // Count. The current count is then capped at the goal, so 130 wins against a goal of 100
        // shows 100/100 and a full bar.
        long missionCount = Singleton.Data.SingletonData<MissionMgr>.Instance.IsGradeMission(mission.MissionType) ? 1 : mission.Count;
        long missionCurCount = Singleton.Data.SingletonData<MissionMgr>.Instance.GetMissionCurCount(mission, missionState);
        if (missionCurCount > missionCount)
        {
            missionCurCount = missionCount;
        }
        string missionPointText = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT_SPACE", missionCurCount.ToString(), missionCount.ToString());
        Helper_Linker.SetText(Linker, "MissionPoint_Txt", missionPointText);
        if (null != MissionPointBar)
        {
            MissionPointBar.Init(missionCurCount, missionCount);
        }

        // The Btn object shows one child by state: Progressing shows Reward, the Reward state
        // shows Complete, and any other state shows NoneReward.
        var missionstate = Singleton.Data.SingletonData<MissionMgr>.Instance.FindMissionState(mission.ID, mission.MissionType, mission.RepeatType);
        if (missionstate == Client_MissionData.MissionState.Progressing)
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Reward");
        }
        else if (missionstate == Client_MissionData.MissionState.Reward)
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Complete");
        }
        else
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NoneReward");
        }

        // For a finished event the time label shows the closed text. Update's own finished check
        // then skips the countdown, so this text stays.
        if (Singleton.Data.SingletonData<MissionMgr>.Instance.IsFinishedEventMission(mission.StatEnum))
        {
            string remainTimeText = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EVENT_CLOSE");
            Helper_UI.SetActive(TimeRemainingTxt, true);
            TimeRemainingTxt.text = remainTimeText;
        }
    }

    private void Clear()
    {
        for (int i = 0, iMax = MissionDataList.Count; i < iMax; ++i)
        {
            MissionDataList[i].Clear();
        }
        MissionDataList.Clear();
    }

    private void InitMissionData()
    {
        // Emptied first, so repeated calls don't stack entries; a null result from GameDB leaves
        // the list empty.
        MissionDataList.Clear();

        var normalMission = common.util.singleton<common.GameDB>.instance.GetAllMissionByMissionType(GDE_MissionType.GDE_MST_Event_GameWin_100);
        if (normalMission != null)
        {
            for (int i = 0, iMax = normalMission.Count; i < iMax; ++i)
            {
                AddMissionData(normalMission[i]);
            }
        }
    }

    /// <summary>
    /// Adds one entry per mission ID. An ID already in the list adds no second entry, so duplicates
    /// from GameDB keep only the first position.
    /// </summary>
    private void AddMissionData(GDS_ClientDefine.GDS_Mission mission)
    {
        // The empty-list branch skips the search; both branches add the same new entry.
        if (MissionDataList.Count > 0)
        {
            int foundIndex = MissionDataList.FindIndex(data => data.MissionID == mission.ID);
            if (foundIndex >= 0)
            {
                MissionDataList[foundIndex].SetData(mission.ID);
            }
            else
            {
                MissionDataList.Add(new MissionSlotData(mission.ID));
            }
        }
        else
        {
            MissionDataList.Add(new MissionSlotData(mission.ID));
        }
    }

    /// <summary>
    /// Maps CurSelectIndex to a mission ID and returns 0 for -1, for an index past the end, or for
    /// an empty list. Callers then look up that 0 in GameDB.
    /// </summary>
    private int GetCurSelectMissionID()
    {
        if (MissionDataList != null &&
            0 <= CurSelectIndex && CurSelectIndex < MissionDataList.Count)
        {
            return MissionDataList[CurSelectIndex].MissionID;
        }
        return 0;
    }

    private void OnRequest_MissionReward()
    {
        // While HttpProtocolManager reports that it is waiting for a response, the click sends
        // nothing.
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
            return;

        var request = new common.net.msg.web.request.mission_reveive_reward();
        if (request != null)
        {
            request.mission_id = GetCurSelectMissionID();
            // Kept for OnSuccess_MissionReward, whose response doesn't tell it which mission was
            // requested.
            CurRewardMissionID = GetCurSelectMissionID();
            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_MissionReward);
        }
    }

    /// <summary>
    /// On success, stores the completed items, mission stats, account and reward-mail count, then
    /// has LobbyManager push server data to the event-product window and the world-tour windows.
    /// Last, it shows a message box naming the rewarded mission. Any other result code does nothing
    /// here.
    /// </summary>
    private void OnSuccess_MissionReward(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            var res = response as common.net.msg.web.response.mission_reveive_reward;
            Singleton.Data.SingletonData<MissionMgr>.Instance.SetCompleteList(res.items);
            Singleton.Data.SingletonData<MissionMgr>.Instance.SetStatList(res.mission_stats);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(res.account_info);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetMissionRewardMailCount(res.send_mail_count);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.RELATED_WORLDTOUR_EVENT_PRODUCT);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData_WorldTour();

            var mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(CurRewardMissionID);
            if (mission != null)
            {
                string eventMissionNameText = UIUtility.GetEventMission_Name_LK(mission.MissionType, mission.StatEnum);
                string eventMissionRewardCompleteText = UIUtility.GetEventMission_RewardComplete_LK(mission.MissionType, mission.StatEnum);
                AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, eventMissionNameText, eventMissionRewardCompleteText);
            }
        }
    }

    /// <summary>
    /// Called by the scroll list for each slot it fills; indexes outside MissionDataList leave the
    /// slot untouched. The slot gets its index and OnEventHandler_SlotClick, so a click reports its
    /// own index back.
    /// </summary>
    private void OnScrollUpdateListItem(int index, UIComponent_RelatedWorldTour_EventPackSlot slot)
    {
        if (0 <= index && index < MissionDataList.Count)
        {
            MissionSlotData data = MissionDataList[index];
            var isSelect = (0 <= CurSelectIndex && CurSelectIndex == index);
            slot.SetData_Mission(index, data.MissionID, isSelect, OnEventHandler_SlotClick);
        }
    }

    private void OnScrollClearListItem(int index, UIComponent_RelatedWorldTour_EventPackSlot slot)
    {
        if (null != slot)
        {
            slot.Clear();
        }
    }

    /// <summary>
    /// Clicking the already-selected slot does nothing. Otherwise the panel and list redraw without
    /// isSelect, so ScrollContent.SelectedItem isn't called.
    /// </summary>
    private void OnEventHandler_SlotClick(int selectIndex)
    {
        if (CurSelectIndex != selectIndex)
        {
            CurSelectIndex = selectIndex;
            TryListUpdate(isChanged: true, isSelect: false);
        }
    }

    /// <summary>
    /// Only GameWin_100 missions send the request and play the click sound; other types do nothing.
    /// </summary>
    public void OnBtnClick_Reward()
    {
        int missionID = GetCurSelectMissionID();
        var mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(missionID);
        if (mission != null)
        {
            if (mission.MissionType == GDE_MissionType.GDE_MST_Event_GameWin_100)
            {
                OnRequest_MissionReward();
                PlaySound_UI.Play(PlaySound_UI.UISoundType.BUTTON_CLICK_DEFAULT);
            }
        }
    }

    /// <summary>
    /// Explains why no reward is available: the closed-fail text once MissionMgr reports the event
    /// finished, otherwise the get-reward failure text.
    /// </summary>
    public void OnBtnClick_NoneReward()
    {
        int missionID = GetCurSelectMissionID();
        var mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(missionID);
        if (mission != null)
        {
            string eventMissionNameText = UIUtility.GetEventMission_Name_LK(mission.MissionType, mission.StatEnum);
            string eventMissionCannotText = Singleton.Data.SingletonData<MissionMgr>.Instance.IsFinishedEventMission(mission.StatEnum) ? Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EVENT_CLOSE_FAIL_CLOSED") : Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EVENT_SPECIALEVENT_GETREWARD_FAIL");
            AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, eventMissionNameText, eventMissionCannotText);
        }
    }

    /// <summary>
    /// Works like OnBtnClick_NoneReward but uses the count-failure text while the event is still
    /// running.
    /// </summary>
    public void OnBtnClick_Complete()
    {
        int missionID = GetCurSelectMissionID();
        var mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(missionID);
        if (mission != null)
        {
            string eventMissionNameText = UIUtility.GetEventMission_Name_LK(mission.MissionType, mission.StatEnum);
            string eventMissionCannotText = Singleton.Data.SingletonData<MissionMgr>.Instance.IsFinishedEventMission(mission.StatEnum) ? Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EVENT_CLOSE_FAIL_CLOSED") : Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_EVENT_CLOSE_FAIL_COUNT");
            AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, eventMissionNameText, eventMissionCannotText);
        }
    }

    /// <summary>
    /// Loads the prefab by name, clones it under the parent with the prefab's local scale, and
    /// returns it inactive. SetParent with false keeps local values instead of the world position,
    /// and the caller opens the window later.
    /// </summary>
    public static UI_SubWindow_EventMission CreateSubWindow(Transform parent)
    {
        var eventMissionGo = UIUtility.CreateWindow_OutGame("UISubWindow_EventMission");
        var clone = UnityEngine.Object.Instantiate(eventMissionGo);
        var ret = clone.GetComponent<UI_SubWindow_EventMission>();
        clone.transform.localScale = eventMissionGo.transform.localScale;
        clone.transform.SetParent(parent, false);
        clone.SetActive(false);
        return ret;
    }

    protected struct MissionSlotData
    {
        public int MissionID;

        public MissionSlotData(int missionID)
        {
            MissionID = missionID;
        }

        public void SetData(int missionID)
        {
            MissionID = missionID;
        }

        public void Clear()
        {
            MissionID = 0;
        }
    }
}

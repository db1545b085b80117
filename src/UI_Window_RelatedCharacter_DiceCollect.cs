/*
 * Builds and shows the player's dice collection as a scrolling list, filtered by a toggle into
 * all, owned or not owned dice, and lets the player pick one to equip. InitDiceData fills
 * DiceDataList from LobbyManager's lobby status. Owned dice come first, then dice the player
 * lacks. TryListUpdate then tells the scroll view how many rows there are, and the scroll view
 * calls OnScrollUpdateListItem for each row it draws. CurSelectIndex is shared by the row
 * callbacks, slot clicks and the equip request. It is set to the first row whenever the list is
 * rebuilt from server data, and a successful equip refreshes lobby status and rebuilds the list.
 */
using Network.Web.Client;
using RenneRa.Window;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using common.dto.web;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.util;

public class UI_Window_RelatedCharacter_DiceCollect : UI_Window_RelatedCharacter
{
    /// <summary>
    /// Filter values; OnClickToggle casts the clicked toggle index straight to this enum, and
    /// ShowWindow casts back, so the integer values must match toggle positions in ToggleGroup.
    /// </summary>
    private enum ToggleType
    {
        AllView = 0,
        OwnedDiceView,
        NotOwnedDiceView,
    }

    [SerializeField]
    private UIComponent_ToggleGroup ToggleGroup = null;
    [SerializeField]
    private UI_ScrollContent_DiceList ScrollContent = null;

    private ToggleType CurrentToggleType = ToggleType.AllView;

    /// <summary>
    /// -1 means no row is selected; Clear sets it, while ShowWindow, ReceiveServerData and a
    /// successful equip set it to 0.
    /// </summary>
    protected int CurSelectIndex = -1;
    protected List<DiceSlotData> DiceDataList = new List<DiceSlotData>();

    /// <summary>
    /// One list row: either a dice the player owns, built from server data (IsOwned true, Data and
    /// DiceUID set), or a dice the player lacks, built from a GDS_Dice entry (Data null, DiceUID
    /// 0).
    /// </summary>
    protected struct DiceSlotData
    {
        public common.dto.web.DICE Data;
        public int DiceID;
        public long DiceUID;
        public bool IsOwned;

        public DiceSlotData(common.dto.web.DICE data, GDS_ClientDefine.GDS_Dice script)
        {
            Data = data;
            // Ownership comes only from data; when data is null the ID is read from script
            // instead, so at least one of the two must be non-null.
            IsOwned = (null != data);
            DiceUID = IsOwned ? data.DICE_UID : 0;
            DiceID = IsOwned ? data.DICE_ID : script.ID;
        }

        public void SetData(common.dto.web.DICE data)
        {
            IsOwned = (null != data);

            // Fields are replaced only when the server data carries a different dice ID; with a
            // matching ID, Data and DiceUID keep their earlier values while IsOwned is still
            // updated.
            if (IsOwned && DiceID != data.DICE_ID)
            {
                Data = data;
                DiceID = Data.DICE_ID;
                DiceUID = Data.DICE_UID;
            }
        }

        public void SetData(GDS_ClientDefine.GDS_Dice script)
        {
            // Same pattern for an unowned entry: a matching ID leaves every field as it was.
            if (DiceID != script.ID)
            {
                DiceID = script.ID;
                DiceUID = 0;
                Data = null;
                IsOwned = false;
            }
        }

        public void Clear()
        {
            Data = null;
            DiceID = 0;
            DiceUID = 0;
            IsOwned = false;
        }
    }

    public UI_Window_RelatedCharacter_DiceCollect()
        : base(WindowID.RELATED_CHARACTER_WINDOW_DICE_COLLECT)
    {
    }

    public void OnEnable()
    {

    }

    /// <summary>
    /// Disabling the component while the window is shown hides it, so callbacks and list data are
    /// released and client dice state is saved.
    /// </summary>
    public void OnDisable()
    {
        if (IsShown)
        {
            HideWindow(true);
        }
    }

    protected override void InitWindow()
    {
        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        // The toggle callback is assigned and AllView switched on before the list is built below.
        if (null != ToggleGroup)
        {
            ToggleGroup.eventClickToggle = OnClickToggle;
            ToggleGroup.SetToggleOn((int)ToggleType.AllView);
        }

        if (null != ScrollContent)
        {
            ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
            ScrollContent.eventClearItem = OnScrollClearListItem;
        }

        // The list must be rebuilt before row 0 is selected and the scroll view refreshed, or the
        // view would size itself from the previous list.
        InitDiceData();
        CurSelectIndex = 0;
        TryListUpdate(true, true);
    }

    public override void HideWindow(bool isAnimation)
    {
        if (null != ToggleGroup)
        {
            ToggleGroup.Clear();
        }

        if (null != ScrollContent)
        {
            ScrollContent.Clear();
        }

        Clear();

        base.HideWindow(isAnimation);

        // Client dice state is saved only after the list has been cleared and the window hidden.
        if (null != LobbyManager.Get())
        {
            LobbyManager.Get().LobbyStatus.SaveClient_Dice();
        }
    }

    public override void ReceiveServerData()
    {
        // Server updates that arrive while the window is hidden are ignored; ShowWindow rebuilds
        // the list anyway.
        if (IsShown)
        {
            InitDiceData();
            CurSelectIndex = 0;
            TryListUpdate(true, true);

            base.ReceiveServerData();
        }
    }

    private void OnClickToggle(int index, Toggle toggle)
    {
        // The list is rebuilt only when IsSameToggle accepts the event. CurSelectIndex is not
        // reset here, so the same row number stays selected under the new filter.
        if (ToggleGroup.IsSameToggle(index, toggle))
        {
            CurrentToggleType = (ToggleType)index;
            InitDiceData();
            TryListUpdate(true);
        }
    }

    private void TryListUpdate(bool isChanged, bool isSelect = false)
    {
        if (null != ScrollContent)
        {
            // isChanged is passed on so the scroll view redraws its rows; isSelect additionally
            // asks it to select row CurSelectIndex.
            ScrollContent.TryListUpdate(DiceDataList.Count, isChanged);

            if (isSelect)
            {
                ScrollContent.SelectedItem(CurSelectIndex);
            }
        }
    }

    private void InitDiceData()
    {
        DiceDataList.Clear();

        // Example: OwnedDiceView runs only this block, NotOwnedDiceView only the next one, and
        // AllView both, giving owned rows in SortOwnedDiceList order ahead of unowned rows in
        // SortNotOwnedDiceList order.
        if (CurrentToggleType != ToggleType.NotOwnedDiceView)
        {
            List<DICE> ownedList = LobbyManager.Get().LobbyStatus.GetOwnedDiceList();
            LobbyManager.Get().LobbyStatus.SortOwnedDiceList(ref ownedList);

            for (int i = 0; i < ownedList.Count; ++i)
            {
                AddDiceData(ownedList[i]);
            }
        }

        if (CurrentToggleType != ToggleType.OwnedDiceView)
        {
            List<GDS_ClientDefine.GDS_Dice> notOwnedList = LobbyManager.Get().LobbyStatus.GetNotOwnedDiceList();
            LobbyManager.Get().LobbyStatus.SortNotOwnedDiceList(ref notOwnedList);

            for (int i = 0; i < notOwnedList.Count; ++i)
            {
                AddDiceData(notOwnedList[i]);
            }
        }
    }

    private void AddDiceData(common.dto.web.DICE serverData)
    {
        // A dice ID already in the list never gets a second row; a new ID is appended at the end,
        // which keeps the order of the sorted source list.
        if (DiceDataList.Count > 0)
        {
            int findIndex = DiceDataList.FindIndex(delegate(DiceSlotData data)
            {
                return (data.DiceID == serverData.DICE_ID);
            });

            if (0 <= findIndex)
            {
                DiceDataList[findIndex].SetData(serverData);
            }
            else
            {
                DiceDataList.Add(new DiceSlotData(serverData, null));
            }
        }
        else
        {
            DiceDataList.Add(new DiceSlotData(serverData, null));
        }
    }

    private void AddDiceData(GDS_ClientDefine.GDS_Dice scriptData)
    {
        if (DiceDataList.Count > 0)
        {
            int findIndex = DiceDataList.FindIndex(delegate(DiceSlotData data)
            {
                return (data.DiceID == scriptData.ID);
            });

            if (0 <= findIndex)
            {
                DiceDataList[findIndex].SetData(scriptData);
            }
            else
            {
                DiceDataList.Add(new DiceSlotData(null, scriptData));
            }
        }
        else
        {
            DiceDataList.Add(new DiceSlotData(null, scriptData));
        }
    }

    private void Clear()
    {
        for (int i = 0; i < DiceDataList.Count; ++i)
        {
            DiceDataList[i].Clear();
        }
        DiceDataList.Clear();

        CurSelectIndex = -1;
    }

    private DICE GetCurSelectDiceData()
    {
        // Returns null when the index is out of range or the selected row is a dice the player
        // does not own.
        if (null != DiceDataList &&
            0 <= CurSelectIndex && CurSelectIndex < DiceDataList.Count)
        {
            if (DiceDataList[CurSelectIndex].IsOwned)
            {
                return DiceDataList[CurSelectIndex].Data;
            }
        }

        return null;
    }

    private void OnRequest_UseDice()
    {
        common.net.msg.web.request.use_dice request = new common.net.msg.web.request.use_dice();
        if (null != request)
        {
            DICE selectDice = GetCurSelectDiceData();
            // An unowned or missing selection passes UID 0 to GetToUseDice.
            long toUseDiceUID = (null != selectDice) ? selectDice.DICE_UID : 0;
            request.prev_dice = LobbyManager.Get().LobbyStatus.GetInUseDice();
            request.curr_dice = LobbyManager.Get().LobbyStatus.GetToUseDice(toUseDiceUID);

            // The request is sent only when the dice to use differs from the one in use, so
            // pressing Select on the equipped dice sends nothing.
            if (request.prev_dice.DICE_UID != request.curr_dice.DICE_UID)
            {
                HttpProtocolManager.GetInstance().Request(request, OnSuccess_UseDice);
            }
        }
    }

    private void OnSuccess_UseDice(common.net.msg.web.response.header response)
    {
        common.net.msg.web.response.use_dice realRes = response as common.net.msg.web.response.use_dice;
        if (realRes.result_code == result.success)
        {
            // Lobby status is renewed first because InitDiceData below reads it; the character
            // swipe window is also told to refresh from it.
            LobbyManager.Get().LobbyStatus.RenewalDiceList(realRes.dice_list);
            LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);

            InitDiceData();
            CurSelectIndex = 0;
            TryListUpdate(true, true);
        }
    }

    private void OnScrollUpdateListItem(int index, UIComponent_DiceSlot diceSlot)
    {
        if (0 <= index && index < DiceDataList.Count)
        {
            DiceSlotData data = DiceDataList[index];

            bool selected = (0 <= CurSelectIndex && (CurSelectIndex == index)) ? true : false;
            // A row shows the NEW mark whenever IsLoadClient_Dice returns false for its dice ID.
            bool showNEW = LobbyManager.Get().LobbyStatus.IsLoadClient_Dice(data.DiceID) ? false : true;

            // The slot is handed OnEventHandler_SlotClick, and the shown code expects it to report
            // its row index back through that callback.
            diceSlot.Init(index, data.DiceUID, data.DiceID, data.IsOwned, selected, showNEW, OnEventHandler_SlotClick);
        }
    }

    private void OnScrollClearListItem(int index, UIComponent_DiceSlot diceSlot)
    {
        if (null != diceSlot)
        {
            diceSlot.Clear();
        }
    }

    public void OnEventHandler_SlotClick(int selectIndex)
    {
        // Clicking the row that is already selected does nothing; otherwise the rows are redrawn
        // so the highlight moves to the new index.
        if (CurSelectIndex != selectIndex)
        {
            CurSelectIndex = selectIndex;
            TryListUpdate(true);
        }
    }

    public void OnBtnClick_Select()
    {
        OnRequest_UseDice();
    }
}

/*
 * Shows a scrolling list of characters, filtered by a three-way toggle, that merges the player's
 * owned characters with catalog entries the player does not own. ShowWindow wires the toggle and
 * scroll callbacks, rebuilds CharacterDataList through InitCharacterData, refreshes the scroll
 * view and starts a coroutine that calls TryCallback on the scroll content every three seconds;
 * the scroll content was given OnScrollCallback as its eventCallback, and that flips the dual
 * price display on not-owned rows. Slot clicks move CurSelectIndex. The select button sends a
 * use_character request for the selected owned character and, on success, refreshes lobby data and
 * rebuilds the list. HideWindow empties everything, saves client character state and stops the
 * coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Network.Web.Client;
using RenneRa.Client.Gameflow.Context;
using RenneRa.Res;
using RenneRa.Util;
using RenneRa.Window;

public class  UI_Window_RelatedCharacter_CharacterCollect : UI_Window_RelatedCharacter
{
    /// <summary>
    /// The integer values double as toggle indexes: ShowWindow turns on index (int)AllView and
    /// OnClickToggle casts the clicked index back, so the order must match the toggle group's
    /// order.
    /// </summary>
    enum  ToggleType
    {
        AllView = 0,
        OwnedCharView,
        NotOwnedCharView,
    }

    /// <summary>
    /// One list row. An owned row carries the server DTO and its UID; a not-owned row carries only
    /// the catalog ID, with UID 0 and Data null.
    /// </summary>
    protected class CharacterSlotData
    {
        public bool IsOwned = false;
        public common.dto.web.CHARACTER Data = null;
        public int CharacterID = 0;
        public long CharacterUID = 0;
        public int  DualPriceIndex = 0;

        /// <summary>
        /// When data is null, script must be non-null because its ID is read. Example: data null,
        /// script.ID 7 gives IsOwned false, CharacterUID 0, CharacterID 7.
        /// </summary>
        public CharacterSlotData(common.dto.web.CHARACTER data, GDS_ClientDefine.GDS_Character script)
        {
            this.Data = data;
            this.DualPriceIndex = 0;
            this.IsOwned = (null != data);
            this.CharacterUID = this.IsOwned ? data.CHARACTER_UID : 0;
            this.CharacterID = this.IsOwned ? data.CHARACTER_ID : script.ID;
        }

        /// <summary>
        /// IsOwned is always refreshed, but Data and UID are replaced only when the ID differs.
        /// AddCharacterData calls this only after matching by ID, so from there only IsOwned
        /// changes.
        /// </summary>
        public void SetData(common.dto.web.CHARACTER data)
        {
            this.IsOwned = (null != data);
            if( true == this.IsOwned && this.CharacterID != data.CHARACTER_ID )
            {
                this.Data = data;
                this.DualPriceIndex = 0;
                this.CharacterID = this.Data.CHARACTER_ID;
                this.CharacterUID = this.Data.CHARACTER_UID;
            }
        }

        /// <summary>
        /// Overwrites the row as not owned only for a different ID. AddCharacterData reaches this
        /// after an ID match, so an owned row already added for that ID keeps its owned data; this
        /// is how AllView ends up with one row per character.
        /// </summary>
        public void SetData(GDS_ClientDefine.GDS_Character script)
        {
            if( this.CharacterID != script.ID )
            {
                this.CharacterID = script.ID;
                this.CharacterUID = 0;
                this.Data = null;
                this.IsOwned = false;
                this.DualPriceIndex = 0;
            }
        }

        public void Clear()
        {
            this.Data = null;
            this.IsOwned = false;
            this.CharacterID = 0;
            this.CharacterUID = 0;
            this.DualPriceIndex = 0;
        }
    }

    /// <summary>
    /// Selects which sources InitCharacterData reads. It is changed only by OnClickToggle.
    /// </summary>
    private ToggleType CurrentToggleType = ToggleType.AllView;

    [SerializeField] private UIComponent_ToggleGroup ToggleGroup = null;
    [SerializeField] private UI_ScrollContent_CharacterList ScrollContent = null;

    /// <summary>
    /// Index into CharacterDataList, or -1 for no selection. Clear sets -1 and ShowWindow sets 0.
    /// </summary>
    protected int CurSelectIndex = -1;

    protected List<CharacterSlotData> CharacterDataList = new List<CharacterSlotData>();

    /// <summary>
    /// Kept so HideWindow can stop the dual price loop that ShowWindow started.
    /// </summary>
    protected Coroutine         _Coroutine = null;
    protected IEnumerator       _IEnumerator = null;

    public UI_Window_RelatedCharacter_CharacterCollect()
        : base(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_COLLECT)
    {
    }

    public void OnEnable()
    {
    }

    /// <summary>
    /// If the object is disabled while the window is still shown, this runs the full hide path so
    /// the list is emptied, state is saved and the coroutine stops.
    /// </summary>
    public void OnDisable()
    {
        if( true == this.IsShown )
        {
            HideWindow(true);
        }
    }

    protected override void InitWindow()
    {
        base.InitWindow();
    }

    /// <summary>
    /// The handlers are assigned with "=", so showing the window again replaces them instead of
    /// stacking them. CurSelectIndex is set before the list is rebuilt so the first row is
    /// highlighted and selected.
    /// </summary>
    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        if (null != ToggleGroup)
        {
            ToggleGroup.eventClickToggle = OnClickToggle;
            ToggleGroup.SetToggleOn((int)ToggleType.AllView);
        }

        if( null != ScrollContent )
        {
            ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
            ScrollContent.eventClearItem = OnScrollClearListItem;
            ScrollContent.eventCallback = OnScrollCallback;
        }

        CurSelectIndex = 0;
        InitCharacterData();
        TryListUpdate(true, true);

        // A new loop starts on each show; HideWindow stops the one stored in _Coroutine.
        _IEnumerator = ToggleDualPrice();
        _Coroutine = StartCoroutine( _IEnumerator );
    }

    /// <summary>
    /// The scroll and toggle widgets are cleared before Clear() empties the data list that the
    /// scroll callbacks index into.
    /// </summary>
    public override void HideWindow(bool isAnimation)
    {
        if (null != ToggleGroup)
        {
            ToggleGroup.Clear();
        }

        if( null != ScrollContent)
        {
           ScrollContent.Clear();
        }

        Clear();
        base.HideWindow(isAnimation);

        if( null != AbstractGlobalInstance<LobbyManager>.Get() )
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SaveClient_Character();
        }

        if ( null != _Coroutine ) StopCoroutine(_Coroutine);
    }

    /// <summary>
    /// Ignored while hidden. Otherwise the list is rebuilt from fresh lobby data and the selection
    /// returns to the first row, because the order may have changed.
    /// </summary>
    public override void ReceiveServerData()
    {
        if( true == IsShown )
        {
            CurSelectIndex = 0;
            InitCharacterData();
            TryListUpdate(true, true);

            base.ReceiveServerData();
        }
    }

    /// <summary>
    /// CurSelectIndex is left as it is, so the same row position stays highlighted even if a
    /// different character now sits there. If that position is past the new count, nothing is
    /// highlighted.
    /// </summary>
    private void OnClickToggle(int index, Toggle toggle)
    {
        if( true == ToggleGroup.IsSameToggle( index, toggle ) )
        {
            this.CurrentToggleType = (ToggleType)index;
            InitCharacterData();
            TryListUpdate(true, false);
        }
    }

    /// <summary>
    /// isChanged is forwarded to the scroll content along with the row count; isSelect additionally
    /// selects the row at CurSelectIndex.
    /// </summary>
    private void TryListUpdate(bool isChanged, bool isSelect = false)
    {
        if( null != ScrollContent )
        {
            this.ScrollContent.TryListUpdate(CharacterDataList.Count, isChanged);
            if( true == isSelect )
            {
                this.ScrollContent.SelectedItem(this.CurSelectIndex);
            }
        }
    }

    private void SetCharacterDualPrice()
    {
        int itemCount = this.CharacterDataList.Count;
        ScrollContent.TryCallback( itemCount );
    }

    /// <summary>
    /// Runs until HideWindow stops it. A single WaitForSeconds instance is reused for every wait.
    /// </summary>
    private IEnumerator ToggleDualPrice()
    {
        WaitForSeconds _delay = new WaitForSeconds(3f); // 3초 뜻 !
        while (true)
        {
            yield return _delay;
            SetCharacterDualPrice();
        }
    }

    /// <summary>
    /// AllView reads both sources, OwnedCharView only the owned list, and NotOwnedCharView only the
    /// not-owned list. Owned rows are added first, so they come before not-owned rows, and a
    /// not-owned entry with the same ID merges into the existing owned row.
    /// </summary>
    private void InitCharacterData()
    {
        CharacterDataList.Clear();

        if (ToggleType.NotOwnedCharView != this.CurrentToggleType)
        {
            List<common.dto.web.CHARACTER> list = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedCharacterList();

            //정렬
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOwnedCharacterList(ref list);

            for (int i = 0; i < list.Count; ++i)
            {
                AddCharacterData(list[i]);
            }
        }
        if (ToggleType.OwnedCharView != this.CurrentToggleType)
        {
            // 비보유 리스트 얻기
            List<GDS_ClientDefine.GDS_Character> list = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetNotOwnedCharacterList();

            //정렬
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortNotOwnedCharacterList(ref list);

            // 비보유 리스트 셋
            for (int i = 0; i < list.Count; ++i)
            {
                AddCharacterData(list[i]);
            }
        }
    }

    /// <summary>
    /// Linear search by CharacterID, so building n rows costs O(n²) comparisons. FindIndex on an
    /// empty list would also return -1, so both branches that add a row behave the same.
    /// </summary>
    private void AddCharacterData(common.dto.web.CHARACTER character)
    {
        if (0 < CharacterDataList.Count)
        {
            int find_index = CharacterDataList.FindIndex(delegate (CharacterSlotData data)
            {
                return data.CharacterID == character.CHARACTER_ID;
            });

            if (0 <= find_index)
            {
                CharacterDataList[find_index].SetData(character);
            }
            else
            {
                CharacterDataList.Add(new CharacterSlotData(character, null));
            }
        }
        else
        {
            CharacterDataList.Add(new CharacterSlotData(character, null));
        }
    }

    /// <summary>
    /// Same merge as the owned overload, keyed on the catalog ID. In NotOwnedCharView the list
    /// starts empty, so every entry becomes a new row unless the source list repeats an ID.
    /// </summary>
    private void AddCharacterData(GDS_ClientDefine.GDS_Character character)
    {
        if (0 < CharacterDataList.Count)
        {
            int find_index = CharacterDataList.FindIndex(delegate (CharacterSlotData data)
            {
                return data.CharacterID == character.ID;
            });

            if (0 <= find_index)
            {
                CharacterDataList[find_index].SetData(character);
            }
            else
            {
                CharacterDataList.Add(new CharacterSlotData(null, character));
            }
        }
        else
        {
            CharacterDataList.Add(new CharacterSlotData(null, character));
        }
    }

    /// <summary>
    /// Each row is reset before the list is emptied. The selection becomes -1, so
    /// GetCurSelectCharData returns null until it is set again.
    /// </summary>
    private void Clear()
    {
        for (int i = 0; i < CharacterDataList.Count; ++i)
        {
            CharacterDataList[i].Clear();
        }
        CharacterDataList.Clear();
        CurSelectIndex = -1;
    }

    /// <summary>
    /// Returns null when the index is out of range or the selected row is not owned, so only owned
    /// characters can be put into use.
    /// </summary>
    private common.dto.web.CHARACTER GetCurSelectCharData()
    {
        if (null != CharacterDataList && 0 <= CurSelectIndex && CurSelectIndex < CharacterDataList.Count)
        {
            if (CharacterDataList[CurSelectIndex].IsOwned)
            {
                return CharacterDataList[CurSelectIndex].Data;
            }
        }
        return null;
    }

    /// <summary>
    /// If no owned row is selected, the UID passed is 0 and GetToUseCharacter decides what that
    /// means.
    /// </summary>
    private void OnRequest_UseCharacter()
    {
        common.net.msg.web.request.use_character request = new common.net.msg.web.request.use_character();
        if (null != request)
        {
            common.dto.web.CHARACTER character = GetCurSelectCharData();

            long char_uid = (null != character) ? character.CHARACTER_UID : 0;

            request.prev_char = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseCharacter();
            request.curr_char = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetToUseCharacter(char_uid);

            // No request is sent when the chosen character is the one already in use.
            if (request.prev_char.CHARACTER_UID != request.curr_char.CHARACTER_UID)
            {
                HttpProtocolManager.GetInstance().Request(
                    request,
                    // 성공시     : my_character DB 정보 갱신 + 캐릭터 정보 갱신 요청
                    OnSuccess_UseCharacter,
                    // 실패시     : 암것도 안함
                    null,
                    // 성공 실패 모두: 로딩 바 true
                    true
                );
            }
        }
    }

    /// <summary>
    /// The header is cast with "as" and then dereferenced, so the response must be a use_character.
    /// On success the rebuild resets the selection to the first row.
    /// </summary>
    private void OnSuccess_UseCharacter(common.net.msg.web.response.header response)
    {
        common.net.msg.web.response.use_character use_character = response as common.net.msg.web.response.use_character;
        if (use_character.result_code == common.net.msg.web.result.success)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalCharacterList(use_character.character_list);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);

            this.CurSelectIndex = 0;
            this.InitCharacterData();
            this.TryListUpdate(true, true);
        }
    }
    /// <summary>
    /// Rows outside the data list are left untouched. A row is highlighted only when its index
    /// equals a valid CurSelectIndex. The load flag is negated, so true means the client has not
    /// yet loaded that character.
    /// </summary>
    private void OnScrollUpdateListItem(int index, UIComponent_CharacterSlot charSlot)
    {
        if( 0 <= index && index < CharacterDataList.Count)
        {
            CharacterSlotData data = CharacterDataList[index];
            bool toggle_on = (0 <= CurSelectIndex && CurSelectIndex == index);
            bool is_not_load_client = false == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsLoadClient_Character( data.CharacterID );
            charSlot.Init(index, data.CharacterUID, data.CharacterID, data.IsOwned, toggle_on, is_not_load_client, 0, OnEventHandler_SlotClick);
        }
    }

    private void OnScrollClearListItem(int index, UIComponent_CharacterSlot charSlot)
    {
        if( null != charSlot )
        {
            charSlot.Clear();
        }
    }

    /// <summary>
    /// Only not-owned rows flip their price display. The slot's resulting price index is copied
    /// back into the row data.
    /// </summary>
    private void OnScrollCallback(int index, UIComponent_CharacterSlot charSlot) 
    {
        if( 0 <= index && index < CharacterDataList.Count )
        {
            CharacterSlotData data = CharacterDataList[index];
            if( false == data.IsOwned )
            {
                charSlot.ToggleDuarPrice();
                data.DualPriceIndex = charSlot.GetDualPriceIndex();
            }
        }
    }

    /// <summary>
    /// Clicking the already selected row does nothing. Otherwise the rows are redrawn without
    /// calling SelectedItem again.
    /// </summary>
    public void OnEventHandler_SlotClick(int selectIndex)
    {
        if( this.CurSelectIndex != selectIndex )
        {
            this.CurSelectIndex = selectIndex;
            this.TryListUpdate(true, false);
        }
    }

    /// <summary>
    /// Sends the use request for the current selection; see OnRequest_UseCharacter for when nothing
    /// is sent.
    /// </summary>
    public void OnBtnClick_Select()
    {
        OnRequest_UseCharacter();
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;

using Client_CollectionData;
using GDS_ClientDefine;

/// <summary>
/// Category list of the collection window: one menu row per star group, and under the selected
/// star group one row per collection group. A row is marked new while a card of it was gained
/// since the last visit or its reward waits to be taken.
/// </summary>
public class RelatedWorldTour_Collection_Group_List : MonoBehaviour
{
    public UI_ScrollContent_Collection_CategoryList scrollContent;

    Action<GDE_StarGroup, int> _eventSelectCategory = null;
    readonly List<ViewData_CollectionCategory> _viewList = new List<ViewData_CollectionCategory>();
    /// <summary>
    /// GDE_SG_None means no star group is open, so only menu rows are built.
    /// </summary>
    GDE_StarGroup _selectStarGroup = GDE_StarGroup.GDE_SG_None;
    int _selectGroupID = 0;

    #region Constructor

    #endregion // Constructor

    #region Methods

    /// <summary>
    /// Selects the first star group of the collection table through _func.
    /// </summary>
    public void Init(Action<GDE_StarGroup, int> _func)
    {
        // The scroll callbacks are hooked before the first star group is selected with group id 0.
        // Nothing is selected when the table is empty or _func is null.
        _eventSelectCategory = _func;

        if (null != scrollContent)
        {
            scrollContent.eventUpdateItem = OnScrollUpdateListItem;
            scrollContent.eventClearItem = OnScrollClearListItem;
        }

        List<GDS_CollectionList> list = common.util.singleton<common.GameDB>.instance.GetCollectionList();
        if (null != list && 0 < list.Count && null != _func)
            _func(list[0].StarGroup, 0);
    }

    public void Clear()
    {
        if (null != scrollContent)
            scrollContent.Clear();
        _viewList.Clear();
        _selectStarGroup = GDE_StarGroup.GDE_SG_None;
        _selectGroupID = 0;
    }

    /// <summary>
    /// Rows are rebuilt in table order. A menu row is added the first time a star group appears.
    /// Sub rows are added only for the selected star group, one per distinct GroupID. Table rows
    /// (A,1),(A,2),(B,3) with A selected give: menu A, sub 1, sub 2, menu B.
    /// </summary>
    public void TryListUpdate()
    {
        _viewList.Clear();
        List<GDS_CollectionList> list = common.util.singleton<common.GameDB>.instance.GetCollectionList();
        if (null != list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (!_viewList.Exists(v => CollectionSlotType.Main == v.slotType && v.starGroupType == list[i].StarGroup))
                    AddView(CollectionSlotType.Main, list[i].StarGroup, 0);
                if (list[i].StarGroup == _selectStarGroup && !_viewList.Exists(v => v.groupID == list[i].GroupID))
                    AddView(CollectionSlotType.Sub, list[i].StarGroup, list[i].GroupID);
            }
        }

        if (null != scrollContent)
            scrollContent.TryListUpdate(_viewList.Count, true);
    }

    public void OnSelectCategory(GDE_StarGroup _star_type, int _group_id)
    {
        _selectStarGroup = _star_type;
        _selectGroupID = _group_id;
        TryListUpdate();
    }

    /// <summary>
    /// 0 when the star group has no collection.
    /// </summary>
    public int FindFirstGroupID(GDE_StarGroup _star_type)
    {
        List<GDS_CollectionList> list = common.util.singleton<common.GameDB>.instance.GetCollectionList();
        GDS_CollectionList data = (null != list) ? list.Find(d => d.StarGroup == _star_type) : null;
        // Returns the GroupID of the first table row of that star group, in table order.
        return (null != data) ? data.GroupID : 0;
    }

    void AddView(CollectionSlotType _slot_type, GDE_StarGroup _star_type, int _group_id)
    {
        ViewData_CollectionCategory view = new ViewData_CollectionCategory();
        view.SetData(_slot_type, _star_type, _group_id);
        _viewList.Add(view);
    }

    /// <summary>
    /// True when any matching table row has its star card saved on the client side or its group
    /// saved on the server side.
    /// </summary>
    bool IsNew(Predicate<GDS_CollectionList> _match)
    {
        ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        List<GDS_CollectionList> list = common.util.singleton<common.GameDB>.instance.GetCollectionList();
        return null != list && list.Exists(d => _match(d) && (status.IsSaveClient_Collection(d.StarCardID) || status.IsSaveServer_Collection(d.GroupID)));
    }

    void OnScrollUpdateListItem(int _index, UIComponent_RelatedWorldTour_Collection_CategorySlot _slot)
    {
        // Indexes outside the current view list are ignored.
        if (_index < 0 || _index >= _viewList.Count)
            return;

        ViewData_CollectionCategory view = _viewList[_index];
        // Menu rows are new if any group of their star group is new. A sub row is highlighted when
        // its group is the selected one.
        if (CollectionSlotType.Main == view.slotType)
            _slot.Init_Menu(_eventSelectCategory, view, IsNew(d => d.StarGroup == view.starGroupType));
        else
            _slot.Init_Sub(_eventSelectCategory, view, view.groupID == _selectGroupID, IsNew(d => d.GroupID == view.groupID));
    }

    void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_Collection_CategorySlot _slot)
    {
        if (null != _slot)
            _slot.Clear();
    }
    #endregion // Methods
}

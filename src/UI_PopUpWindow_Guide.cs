/*
 * Lists guide entries from the game database by guide type. On show, the window hooks its toggle
 * group and scroll list callbacks, then rebuilds a dictionary that groups database guides by type
 * with no duplicate IDs. It then turns on the first toggle and fills the list for the selected
 * type. A toggle click changes the selected type and refreshes the list, and the scroll list asks
 * for each row by index. Hiding clears the controls and the grouped data.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UI_PopUpWindow_Guide : UI_PopUpWindow_Base
{
    public UI_ScrollContent_GuideList scrollContent;
    public UIComponent_ToggleGroup toggleGroup;
    
    /// <summary>
    /// Guide type whose list is shown; every lookup made by the scroll callbacks uses it as the
    /// key.
    /// </summary>
    private GDE_GuideType _selectGuideType;

    //===================================================
    // collections
    //===================================================
    private Dictionary<GDE_GuideType, List<GDS_ClientDefine.GDS_Guide>> _guideDataDic = new Dictionary<GDE_GuideType, List<GDS_ClientDefine.GDS_Guide>>();
    
    //=================================================
    // Constants
    //=================================================
    public UI_PopUpWindow_Guide() : base(RenneRa.Window.WindowID.POPUP_WINDOW_GUIDE)
    {

    }

    //=================================================
    // View
    //=================================================

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        if (null != toggleGroup)
        {
            // Callbacks are assigned rather than added on each show, so repeated shows do not
            // stack handlers.
            toggleGroup.eventClickToggle = OnClickToggle;
        }

        if (null != scrollContent)
        {
            scrollContent.eventUpdateItem = OnScrollUpdateListItem;
            scrollContent.eventClearItem = OnScrollClearListItem;
        }

        Init();
    }

    public override void HideWindow(bool isAnimation)
    {
        if (null != toggleGroup)
        {
            toggleGroup.Clear();
        }

        if (null != scrollContent)
        {
            scrollContent.Clear();
        }

        ClearData();
        base.HideWindow(isAnimation);
    }

    //=================================================
    // Data
    //=================================================
    private void Init()
    {
        SetData();

        if (null != toggleGroup)
        {
            toggleGroup.SetToggleOn(0);
        }

        TryListUpdate();
    }

    private void TryListUpdate()
    {
        if (null != scrollContent)
        {
            // The list size is the selected type's entry count, or 0 when the type has no guides;
            // row 0 is then selected.
            scrollContent.TryListUpdate(GetGuideListCount(_selectGuideType));
            scrollContent.SelectedItem(0);
        }
    }

    private void OnClickToggle(int _index, Toggle _toggle)
    {
        if (toggleGroup.IsSameToggle(_index, _toggle))
        {
            // The toggle index is cast straight to the enum, so toggle order must match the
            // GDE_GuideType values.
            _selectGuideType = (GDE_GuideType)_index;
            TryListUpdate();
        }
    }

    private void OnScrollUpdateListItem(int _index, UIComponent_PopUp_GuideSlot _slot)
    {
        // An out-of-range index or a type with no list yields null, and the slot is left
        // unchanged.
        GDS_ClientDefine.GDS_Guide guideData = GetGuideData(_selectGuideType, _index);
        if (null != guideData)
        {
            _slot.Init(guideData);
        }
    }

    private void OnScrollClearListItem(int _index, UIComponent_PopUp_GuideSlot _slot)
    {
        if (null != _slot)
        {
            _slot.Clear();
        }
    }

    // Data
    private void SetData()
    {
        // Resets the selection to the game-info type, to match toggle 0, which Init turns on.
        _selectGuideType = GDE_GuideType.GDE_GT_GameInfo;

        _guideDataDic.Clear();
        // The grouping is rebuilt from the database on every show.
        var typer = common.util.singleton<common.GameDB>.instance.DB_Guide.DataList.GetEnumerator();
        while (typer.MoveNext())
        {
            AddGuideData(typer.Current.Value);
        }
    }

    private void AddGuideData(GDS_ClientDefine.GDS_Guide _guide)
    {
        if (null == _guide)
        {
            return;
        }

        List<GDS_ClientDefine.GDS_Guide> guideList;
        if (_guideDataDic.TryGetValue(_guide.GuideType, out guideList))
        {
            // Within a type, a guide whose ID is already listed is ignored, so the first one
            // enumerated is kept.
            int findIndex = guideList.FindIndex((GDS_ClientDefine.GDS_Guide data) => data.ID == _guide.ID);
            if (findIndex < 0)
            {
                guideList.Add(_guide);
            }
        }
        else
        {
            guideList = new List<GDS_ClientDefine.GDS_Guide>();
            guideList.Add(_guide);
            _guideDataDic.Add(_guide.GuideType, guideList);
        }
    }

    private GDS_ClientDefine.GDS_Guide GetGuideData(GDE_GuideType _type, int _index)
    {
        List<GDS_ClientDefine.GDS_Guide> list = GetGuideList(_type);
        if (null != list && 0 <= _index && _index < list.Count)
        {
            return list[_index];
        }
        return null;
    }

    private List<GDS_ClientDefine.GDS_Guide> GetGuideList(GDE_GuideType _type)
    {
        List<GDS_ClientDefine.GDS_Guide> list;
        if (_guideDataDic.TryGetValue(_type, out list))
        {
            return list;
        }
        return null;
    }

    private int GetGuideListCount(GDE_GuideType _type)
    {
        List<GDS_ClientDefine.GDS_Guide> list = GetGuideList(_type);
        if (null != list)
        {
            return list.Count;
        }
        return 0;
    }

    private void ClearData()
    {
        var typer = _guideDataDic.GetEnumerator();
        while (typer.MoveNext())
        {
            // Each list is emptied before the dictionary entries are dropped.
            typer.Current.Value.Clear();
        }
        _guideDataDic.Clear();
    }
}

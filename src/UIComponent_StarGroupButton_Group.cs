/*
 * Keeps the current selection and the list of group buttons it creates under its own grid. A
 * button click becomes a SelectGroup call, which updates every button's On/Off state and then
 * notifies a single listener.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using common;

[AddComponentMenu("RenneRa/UIComponent/StarGroupButton_Group")]
[RequireComponent(typeof(GridLayoutGroup))]
public class UIComponent_StarGroupButton_Group : MonoBehaviour
{
    public GDE_StarGroup SelectedGroup { get; protected set; }

    public delegate void OnEventSelectGroup(GDE_StarGroup g);
    protected OnEventSelectGroup OnSelect;
    protected List<UIComponent_StarGroupButton> AllGroupBtns = new List<UIComponent_StarGroupButton>();

    public void SelectGroup(GDE_StarGroup g)
    {
        SelectedGroup = g;
        for( int Idx=0;Idx<AllGroupBtns.Count;++Idx)
        {
            AllGroupBtns[Idx].OnSelectChanged(SelectedGroup);
        }

        if (OnSelect != null) OnSelect(SelectedGroup);
    }

    /// <summary>
    /// Despite the name, each call creates one button for group g and appends it, so it must be
    /// called once per group.
    /// </summary>
    public void MakeAllStarGroupButton(GDE_StarGroup g)
    {
        UIComponent_StarGroupButton uc = UIComponent_StarGroupButton.CreateComponent(transform);
        uc.SetBtnClickHandler(OnButtonClicked, g);
        AllGroupBtns.Add(uc);
    }

    void OnButtonClicked(int GroupID)
    {
        SelectGroup((GDE_StarGroup)GroupID);
    }

    /// <summary>
    /// Replaces any earlier listener rather than adding to it.
    /// </summary>
    public void AddListener(OnEventSelectGroup evt_handler)
    {
        OnSelect = evt_handler;
    }
}

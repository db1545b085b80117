/*
 * Collection category slot with two layouts. Init_Menu shows the menu layout with the star group's
 * logo, and Init_Sub shows the sub layout with the group's title text and a selection highlight.
 * Both store the view data and callback and hide both layouts first. Clicking passes the stored
 * star group type and group ID to the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using Protocols;
using common.util;

public class UIComponent_RelatedWorldTour_Collection_CategorySlot : ScrollListItem
{
    public GameObject       menuObj;
    public GameObject       subObj;
    public GameObject       newObj;
    public GameObject       selectObj;
    public System.Action<GDE_StarGroup, int> eventSelectCategory = null;

    public Client_CollectionData.ViewData_CollectionCategory data { get; private set; }


    #region Constructor

    #endregion // Constructor

    #region Methods

    public override void Clear()
    {
        eventSelectCategory = null;

        // data is only set by the Init methods, so this needs one of them to have run first.
        data.Clear();
    }

    public void Init_Menu(System.Action<GDE_StarGroup, int> _func, Client_CollectionData.ViewData_CollectionCategory _viewData, bool _is_new)
    {
        this.data = _viewData;
        this.eventSelectCategory = _func;

        // Hiding both layouts first lets a reused slot show only the layout this call turns on.
        HideCategory();

        GDS_ClientDefine.GDS_StarGroup db_data = common.util.singleton<common.GameDB>.instance.FindStarGroup(_viewData.starGroupType);
        if (db_data != null)
        {
            // If the star group has no game data row, the logo keeps whatever sprite it had.
            Helper_Linker.SetSprite(this, "Group_Image", Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, db_data.LogoPath));
        }
        // Menu mode does not touch selectObj, so it keeps its earlier state.
        Helper_UI.SetActive(this.newObj, _is_new);
        Helper_UI.SetActive(this.menuObj, true);
    }

    public void Init_Sub(System.Action<GDE_StarGroup, int> _func, Client_CollectionData.ViewData_CollectionCategory _viewData, bool _is_select, bool _is_new)
    {
        this.data = _viewData;
        this.eventSelectCategory = _func;

        HideCategory();

        Helper_Linker.SetText(this, "Sub_Name_Text", UIUtility.GetStarCardTitle_GroupID(_viewData.groupID));
        Helper_UI.SetActive(this.selectObj, _is_select);
        Helper_UI.SetActive(this.newObj, _is_new);
        Helper_UI.SetActive(this.subObj, true);
    }

    private void HideCategory()
    {
        Helper_UI.SetActive(this.menuObj, false);
        Helper_UI.SetActive(this.subObj, false);
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Select()
    {
        // After Clear, the callback is null, so a click does nothing.
        if(this.eventSelectCategory != null)
        {
            this.eventSelectCategory(this.data.starGroupType, this.data.groupID);
        }
    }
    #endregion // Public Method
}

/*
 * Star card shop container. On SetUIData it builds its product slots under the layout group once,
 * sized by its shop category's count, then fills each slot with the account's star card for that
 * position. While the store window is the current page, Update refreshes a countdown to the star
 * card renewal time. CreateComponent instantiates it from its prefab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Protocols;
using common.util;

/// <summary>
/// StarCardShopList<br />
/// UIComponent_RelatedStore_ProductStarCardContainer
/// </summary>
/// <remarks>
/// StarCardShopList<br />
/// UIComponent_RelatedStore_ProductStarCardContainer
/// 
/// </remarks>
public class UIComponent_RelatedStore_ProductStarCardContainer : UIComponent_RelatedStore_ProductBase
{
    public Text RateTimeText;
    private GridLayoutGroup _layoutGroup;
    private List<UIComponent_Product_StarCard> _shopItemList = new List<UIComponent_Product_StarCard>();


    #region Constructor

    /// <summary>
    /// Registers this container with the base as the StarCard shop group.
    /// </summary>
    public UIComponent_RelatedStore_ProductStarCardContainer()
        : base(ShopGroupType.StarCard)
    {

    }

    #endregion // Constructor

    #region Methods
    /// <summary>
    /// Runs every frame but only recomputes while the store window is current. The span is renewal
    /// time minus server time, so renewal 12:00 and server 11:30 give 30 minutes.
    /// </summary>
    private void Update()
    {
        if(AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == RenneRa.Window.WindowID.SWIPE_WINDOW_STORE)
        {
            System.DateTime renewalEnvetTime = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetRenewalStarCardDate();
            System.DateTime serverTime = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;

            System.TimeSpan span = System.TimeSpan.FromTicks(renewalEnvetTime.Ticks - serverTime.Ticks);
            RateTimeText.text = UIUtility.GetRemainTimeText(span);
        }
    }

    public override void SetUIData()
    {
        AttachComponent();

        // Slot i asks for star card position i+1, so positions are 1-based: three slots ask for 1,
        // 2 and 3. If AttachComponent made no slots, nothing is filled.
        for (int i = 0, count = _shopItemList.Count; i < count; i++)
        {
            _shopItemList[i].SetUIData(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountShop_StarCardID(i+1));
        }
    }

    private void AttachComponent()
    {
        if (null == layoutGroup)
        {
            return;
        }

        // Slots are created only while the list is empty, so the first call that creates them
        // fixes the slot count and later calls reuse those slots.
        if(_shopItemList != null && _shopItemList.Count <= 0)
        {
            for (int i = 0, count = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetCount_ShopCategory(subCategoryType); i < count; i++)
            {
                _shopItemList.Add(UIComponent_Product_StarCard.CreateComponent(layoutGroup.transform));
            }
        }
    }

    #endregion // Methods

    #region Public Method

    public static UIComponent_RelatedStore_ProductStarCardContainer CreateComponent(Transform parent)
    {
        GameObject createObject = UIUtility.CreateComponent_OutGame("UIComponent_RelatedStore_ProductStarCardContainer");

        GameObject comp = GameObject.Instantiate(createObject);
        comp.transform.localScale = createObject.transform.localScale;
        comp.transform.localPosition = Vector3.zero;
        // Passing false keeps the scale and zero position set above as local values instead of
        // preserving world values.
        comp.transform.SetParent(parent, false);
        comp.SetActive(true);

        return comp.GetComponent<UIComponent_RelatedStore_ProductStarCardContainer>();
    }

    #endregion // Public Method
}

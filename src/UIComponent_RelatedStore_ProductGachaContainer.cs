/*
 * Lays out the card-pack products of one shop subcategory in a grid. On its first call SetUIData
 * creates the slots, then gives each slot a product ID from the lobby's shop list by position and
 * resizes the group. It neither hides slots nor sets a title.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 상점 상품 가차팩 컨테이너
/// 
/// Date : 2016-01-14
/// 
/// </summary>
public class UIComponent_RelatedStore_ProductGachaContainer : UIComponent_RelatedStore_ProductBase
{
    private List<UIComponent_Product_CardPack> _shopItemList = new List<UIComponent_Product_CardPack>();
    
    /// <summary>
    /// 
    /// Constructor
    /// 
    /// </summary>
    public UIComponent_RelatedStore_ProductGachaContainer() 
        : base(ShopGroupType.Gacha)
    {

    }
    /// <summary>
    /// 
    /// 상점 상품 그룹의 ModelView 세팅
    /// 
    /// </summary>
    public override void SetUIData()
    {
        AttachComponent();

        // 가차팩 상점 상품 가져오기
        List<GDS_ClientDefine.GDS_Shop> itemList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindShop_CategoryList(subCategoryType);

        for (int i = 0, count = itemList.Count; i < count; ++i) {
            // Products beyond the slot count are dropped, and slots beyond the product count are
            // not touched here.
            if (i < _shopItemList.Count) {
                _shopItemList[i].SetProductGacha(itemList[i].ID);
            }
        }
        // The resize uses the slot count fixed on the first call. For example, 4 slots in a
        // 3-per-line grid give 4/3-1 = 0 plus 1 for the remainder, so the group adds one cell
        // height.
        Align(_shopItemList.Count);
    }

    /// <summary>
    /// 
    /// 컴포넌트 붙이기
    /// 
    /// </summary>
    private void AttachComponent()
    {
        // With no grid assigned, no slots are created and later fills do nothing.
        if (null == layoutGroup)
        {
            return;
        }

        // Slots are built only while the list is empty, one per entry counted by
        // GetCount_ShopCategory, each parented to the grid.
        if (null != _shopItemList && _shopItemList.Count <= 0)
        {
            int bundleCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetCount_ShopCategory(subCategoryType);
            for (int i = 0; i < bundleCount; i++)
            {
                _shopItemList.Add(UIComponent_Product_CardPack.CreateComponent(layoutGroup.transform));
            }
        }
    }

    public static UIComponent_RelatedStore_ProductGachaContainer CreateComponent(Transform parent)
    {
        // The out-game template is copied, its scale reused and its position zeroed, then parented
        // without keeping world space.
        GameObject defaultObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedStore_ProductGachaContainer");

        GameObject attachObj = GameObject.Instantiate(defaultObj);

        attachObj.transform.localScale = defaultObj.transform.localScale;
        attachObj.transform.localPosition = Vector3.zero;
        attachObj.transform.SetParent(parent, false);
        attachObj.SetActive(true);

        return attachObj.GetComponent<UIComponent_RelatedStore_ProductGachaContainer>();
    }
}

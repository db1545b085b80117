/*
 * Lays out the currency products of one shop subcategory in a grid. SetUIData needs
 * subCategoryType from the base Init first. It creates product slots once, hides them, sets the
 * title, fills slots by position with product IDs from the lobby's shop list, and resizes the
 * group through the base Align. Slot count comes from GetCount_ShopCategory on the first call and
 * stays fixed after that.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 상점 상품 마일리지 컨테이너
/// 
/// Date : 2016-01-14
/// 
/// </summary>
public class UIComponent_RelatedStore_ProductCurrencyContainer : UIComponent_RelatedStore_ProductBase
{
    public Text titleText;

    private List<UIComponent_Product_Currency> _shopItemList = new List<UIComponent_Product_Currency>();

    /// <summary>
    /// 
    /// Constructor
    /// 
    /// </summary>
    public UIComponent_RelatedStore_ProductCurrencyContainer() 
        : base(ShopGroupType.Currency)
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
        // This runs before the refill, so slots that receive no product in the loop stay hidden.
        HideShopItem();
        SetTitle();

        // 재화 상점 상품 가져오기
        List<GDS_ClientDefine.GDS_Shop> itemList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindShop_CategoryList(subCategoryType);

        for (int i = 0, count = itemList.Count; i < count; ++i) {
            // Products beyond the created slots are skipped; with 5 products and 4 slots, only
            // slots 0 to 3 are filled.
            if (i < _shopItemList.Count) {
                _shopItemList[i].SetUIData(itemList[i].ID);
            }
        }

        // Height follows the product count, not the slot count. Example: a 600-wide grid with
        // 200-wide cells holds 3 per line, so 7 products give 7/3-1 = 1 plus 1 for the remainder,
        // and the group grows by 2 cell heights over its default size.
        Align(itemList.Count);
    }

    private void SetTitle()
    {
        if (titleText)
        {
            // The title comes from subCategoryType, which only Init sets.
            titleText.text = UIUtility.GetShopSubCategoryType(subCategoryType);
        }

    }

    private void HideShopItem()
    {
        for (int i = 0, count = _shopItemList.Count; i < count; ++i) {
            Helper_UI.SetActive(_shopItemList[i], false);
        }
    }

    /// <summary>
    /// 
    /// 컴포넌트 붙이기
    /// 
    /// </summary>
    private void AttachComponent()
    {
        // Without a grid there is no parent for slots, so none are made and the fill loop has
        // nothing to fill.
        if (null == layoutGroup)
        {
            return;
        }

        // Creation happens only while the list is empty, so later calls reuse the same slots even
        // if the category count changes.
        if (null != _shopItemList && _shopItemList.Count <= 0)
        {
            int bundleCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetCount_ShopCategory(subCategoryType);

            for (int i = 0; i < bundleCount; i++)
            {
                _shopItemList.Add(UIComponent_Product_Currency.CreateComponent(layoutGroup.transform));
            }
        }
    }

    public static UIComponent_RelatedStore_ProductCurrencyContainer CreateComponent(Transform parent)
    {
        GameObject defaultObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedStore_ProductCurrencyContainer");

        GameObject attachObj = GameObject.Instantiate(defaultObj);

        attachObj.transform.localScale = defaultObj.transform.localScale;
        attachObj.transform.localPosition = Vector3.zero;
        attachObj.transform.SetParent(parent, false);
        attachObj.SetActive(true);

        return attachObj.GetComponent<UIComponent_RelatedStore_ProductCurrencyContainer>();
    }
}

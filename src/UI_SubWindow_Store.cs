/*
 * Builds the store sub-window's scrolling column of product groups and scrolls it to a chosen
 * category. CreateSubWindow clones the window inactive; SetUIData then runs AttachComponent to
 * create one group component per category type from LobbyManager's status, resizes the scroll
 * view, lets each group fill its data, and calls Align to stack the groups and size the content.
 * All of these steps share _productGroupList, whose order is the on-screen order from top to
 * bottom.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using common;
using Data;

public class UI_SubWindow_Store : SubWindowBase
{
    public ScrollRect scrollRect;
    private RectTransform _scrollRectTrans  = null;
    /// <summary>
    /// The viewport height and the scroll rect's anchored Y are captured on the first SetScrollSize
    /// call; a value of zero or less counts as not yet captured and is read again.
    /// </summary>
    private float _defaultHeight            = 0;
    private float _defaultPosY              = 0;
    private float _noticeHeight             = 0;
    private const float DEFAULT_S8_HEIGHT   = 1242;
    private const float DEFAULT_S8_SCROLL_POS_Y = -38;
    private List<UIComponent_RelatedStore_ProductBase> _productGroupList = new List<UIComponent_RelatedStore_ProductBase>();
    public void RefreshStatusValue()
    {
        if (null != scrollRect)
        {
            // A normalized position of 1 is the top of a vertical ScrollRect.
            scrollRect.verticalNormalizedPosition = 1;
        }
    }

    public void SetUIData()
    {
        AttachComponent();

        SetScrollSize();

        //  商品グループの表示設定
        for (int i = _productGroupList.Count, loop = 0; loop < i; loop++)
        {
            _productGroupList[loop].SetUIData();
        }
        // Align must follow each group's SetUIData, because positions and content height are
        // computed from every group's productGroupSize.
        Align();
    }
    private void SetScrollSize()
    {
        if (null != scrollRect)
        {
            if (0 >= _defaultHeight)
            {
                _defaultHeight = scrollRect.viewport.rect.height;
            }
            if (null == _scrollRectTrans)
            {
                _scrollRectTrans = scrollRect.GetComponent<RectTransform>();
            }
            if (null != _scrollRectTrans)
            {
                if (0 >= _defaultPosY)
                {
                    _defaultPosY = _scrollRectTrans.anchoredPosition.y;
                }
                Vector2 pos = _scrollRectTrans.anchoredPosition;
                // When GameDefine.IsS8() is true, the fixed position and height constants replace
                // the cached defaults.
                pos.y = GameDefine.IsS8() ? DEFAULT_S8_SCROLL_POS_Y : _defaultPosY;
                _scrollRectTrans.anchoredPosition = pos;

                Vector2 size = _scrollRectTrans.sizeDelta;
                size.y = GameDefine.IsS8() ? DEFAULT_S8_HEIGHT : _defaultHeight;
                _scrollRectTrans.sizeDelta = size;
            }
        }
    }
    
    public void SetSelectSubCategory(GDE_ShopSubCategoryType _sub_category_type)
    {
        // ピックアップならトップへ
        if (GDE_ShopSubCategoryType.GDE_SCT_RotationPack == _sub_category_type)
        {
            SetContentPos(Vector2.zero);
        }
        else if (null != _productGroupList && 0 < _productGroupList.Count)
        {
            // FindIndex returns the first group of that type, or -1 when none exists, in which
            // case the content does not move.
            int index = _productGroupList.FindIndex(data =>
            {
                return data.subCategoryType == _sub_category_type;
            });

            if (0 <= index)
            {
                Vector2 pos = _productGroupList[index].rectTransform.anchoredPosition;
                // Groups sit at zero or negative Y, so the absolute value is the content offset
                // that brings the group to the top of the view.
                pos.y = Mathf.Abs(pos.y);
                SetContentPos(pos);
            }

        }
    }

    private void Align()
    {
        //  全グループの位置を設定
        for (int i = _productGroupList.Count, loop = 0; loop < i; loop++)
        {
            SetProductPos(loop);
        }
        //  コンテンツのサイズを設定
        SetContentSize();
    }

    private void SetContentPos(Vector2 _pos)
    {
        if (null == scrollRect)
        {
            return;
        }

        scrollRect.content.anchoredPosition = _pos;
    }

    private void SetContentSize()
    {
        if (null == scrollRect)
        {
            return;
        }
        Vector2 assignSize = scrollRect.content.sizeDelta;
        assignSize.y = GetHeight_GroupList(_productGroupList.Count);
        scrollRect.content.sizeDelta = assignSize;
    }
    /// <summary>
    /// Each group's Y is minus the summed height of the groups before it: with heights 300 and 200,
    /// group 0 is at 0, group 1 at -300 and group 2 at -500.
    /// </summary>
    private void SetProductPos(int _index)
    {
        if (0 <= _index && _index < _productGroupList.Count)
        {
            //  前グループまでの高さを設定
            float height = 0;
            int beforeIndex = _index - 1;
            // Only index 0 skips the sum, and its sum would be zero anyway.
            if (0 <= beforeIndex)
            {
                height = GetHeight_GroupList(_index);
            }
            //  グループのポジション設定
            Vector2 pos = Vector2.zero;
            pos.y = height * -1;
            _productGroupList[_index].rectTransform.anchoredPosition = pos;
        }
    }

    /// <summary>
    /// Adds the heights of the first _count groups; SetContentSize passes the full count to get the
    /// total content height.
    /// </summary>
    private float GetHeight_GroupList(int _count)
    {
        float height = 0;
        for (int i = 0; i < _count; i++)
        {
            height += _productGroupList[i].productGroupSize.y;
        }
        return height;
    }

    public void AttachComponent()
    {
        //  商品グループコンポーネントが作られていないならカテゴリから生成
        if (null != _productGroupList && _productGroupList.Count <= 1)
        {
            List<GDE_ShopSubCategoryType> shopSubCategoryList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindShop_CategoryTypeList();
            // When the category list is null, the existing entries are left in place and only the
            // notice step below runs.
            if (null != shopSubCategoryList)
            {
                _productGroupList.Clear();
                for (int i = shopSubCategoryList.Count, loop = 0; loop < i; loop++)
                {
                    AddProductGroup(shopSubCategoryList[loop]);
                }
            }

            // お知らせコンポーネントを作成（日本語のみ）
            if (Language.JAPANESE == Singleton.Data.SingletonData<Localization>.Instance.CurrentLang)
            {
                var pickupContainer = UIComponent_RelatedStore_NoticeContainer.CreateComponent(scrollRect.content);
                if (null != pickupContainer)
                {
                    pickupContainer.Init();
                    _productGroupList.Add(pickupContainer);
                }
            }
        }
    }

    private void AddProductGroup(GDE_ShopSubCategoryType _sub_type)
    {
        if (null == scrollRect)
        {
            return;
        }

        UIComponent_RelatedStore_ProductBase addProduct = null;

        // Dia and Gold share the currency container, and any other type creates nothing and is
        // skipped.
        switch (_sub_type)
        {
            case GDE_ShopSubCategoryType.GDE_SCT_RandomStarCard:
                addProduct = UIComponent_RelatedStore_ProductStarCardContainer.CreateComponent(scrollRect.content);
                break;
            case GDE_ShopSubCategoryType.GDE_SCT_Gacha:
                addProduct = UIComponent_RelatedStore_ProductGachaContainer.CreateComponent(scrollRect.content);
                break;
            case GDE_ShopSubCategoryType.GDE_SCT_Dia:
            case GDE_ShopSubCategoryType.GDE_SCT_Gold:
                addProduct = UIComponent_RelatedStore_ProductCurrencyContainer.CreateComponent(scrollRect.content);
                break;
            case GDE_ShopSubCategoryType.GDE_SCT_RotationPack:
                addProduct = UIComponent_RelatedStore_ProductRotationPackContainer.CreateComponent(scrollRect.content);
                break;


        }
        if (null != addProduct)
        {
            addProduct.Init(_sub_type);
            _productGroupList.Add(addProduct);
        }
    }

    public static UI_SubWindow_Store CreateSubWindow(Transform parent)
    {
        // The loaded resource is cloned, its scale is copied to the clone, and the clone's local
        // position is zeroed. Passing false to SetParent keeps those local values. The window
        // starts inactive, and the caller has to show it.
        GameObject resource = UIUtility.CreateWindow_OutGame("UISubWindow_SelectStore");
        GameObject clone = Instantiate(resource);
        UI_SubWindow_Store component = clone.GetComponent<UI_SubWindow_Store>();
        clone.transform.localScale = resource.transform.localScale;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.SetParent(parent, false);
        clone.SetActive(false);

        return component;
    }
}

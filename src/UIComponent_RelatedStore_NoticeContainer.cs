/*
 * A shop group with no products of its own; its only action is opening the store notice popup on
 * click. The constructor fixes its group type to Notice, and CreateComponent builds an instance
 * under a given parent.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 마일피스 가이드 상품 컨테이너
/// 
/// Date : 2016-01-18
/// 
/// </summary>
public class UIComponent_RelatedStore_NoticeContainer : UIComponent_RelatedStore_ProductBase
{
    
    /// <summary>
    /// 
    /// Constructor
    /// 
    /// </summary>
    public UIComponent_RelatedStore_NoticeContainer() 
        : base(ShopGroupType.Notice)
    {
        
    }

    /// <summary>
    /// 
    /// 클릭 이벤트 - 마일피스 가이드
    /// 
    /// </summary>
    public void OnBtnClick_Notice()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_NOTICE, true);
    }

    public static UIComponent_RelatedStore_NoticeContainer CreateComponent(Transform parent)
    {
        // The template returned here is copied below rather than used directly.
        GameObject defaultObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedStore_NoticeContainer");

        GameObject attachObj = GameObject.Instantiate(defaultObj);

        attachObj.transform.localScale = defaultObj.transform.localScale;
        attachObj.transform.localPosition = Vector3.zero;
        // Passing false keeps the local scale and zero local position just set, instead of
        // converting them to keep the world placement.
        attachObj.transform.SetParent(parent, false);
        attachObj.SetActive(true);

        // GetComponent gives null if the template carries no component of this type.
        return attachObj.GetComponent<UIComponent_RelatedStore_NoticeContainer>();
    }
}

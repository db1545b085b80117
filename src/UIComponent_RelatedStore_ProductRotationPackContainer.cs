/*
 * Shows the rotating product packs of one shop subcategory together with a countdown to the next
 * rotation. SetUIData records the lobby's start server time, creates the slots once and fills them
 * by position. It does not hide slots or resize the grid. While the store page is showing, Update
 * refreshes the countdown each frame and, when the server day of month differs from the recorded
 * time, asks the lobby status to reload the shop list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 상점 로테이션 팩 컨테이너
/// 
/// Date : 2016-01-14
/// 
/// </summary>
public class UIComponent_RelatedStore_ProductRotationPackContainer : UIComponent_RelatedStore_ProductBase
{
    public Text RateTimeText;

    private GridLayoutGroup _layoutGroup;
    /// <summary>
    /// Holds the reference day for the reload check in Update; it is set by SetUIData and after
    /// each reload request.
    /// </summary>
    private System.DateTime _loginTime;
    private List<UIComponent_Product_RotationPack> _shopItemList = new List<UIComponent_Product_RotationPack>();

    /// <summary>
    /// 
    /// Constructor
    /// 
    /// </summary>
    public UIComponent_RelatedStore_ProductRotationPackContainer() 
        : base(ShopGroupType.RotationPack)
    {

    }

    /// <summary>
    /// 
    /// GUI에서 갱신
    /// 
    /// </summary>
    void Update()
    {
        // All work is skipped unless the lobby's current page is the store swipe window, so
        // neither the countdown nor the reload runs on other pages.
        if (AbstractGlobalInstance<LobbyUI>.Get()._Controller.CurrentPageWindowID == RenneRa.Window.WindowID.SWIPE_WINDOW_STORE)
        {
            System.DateTime timeGoal = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetRenewalRotationPackDate();
            System.DateTime timeNow = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;
            // The remaining time is the renewal date minus current server time in ticks; once the
            // date has passed the span is negative and is handed to GetRemainTimeText as it is.
            System.TimeSpan remainTime = System.TimeSpan.FromTicks(timeGoal.Ticks - timeNow.Ticks);

            RateTimeText.text = UIUtility.GetRemainTimeText(remainTime);

            //@현재 날짜와 로그인한 시간의 날짜가 다를경우 로테이션 요청
            if (_loginTime.Day != AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime.Day)
            {
                // For example, with the recorded time on the 14th and server time reaching the
                // 15th, one request is sent, and false is passed through to
                // OnRequest_ShopProductList.
                AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_ShopProductList(false);

                // This is reset right after the request so later frames on the same day do not
                // send it again.
                _loginTime = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;
            }
        }
    }

    /// <summary>
    /// 
    /// 상점 상품 그룹의 ModelView 세팅
    /// 
    /// </summary>
    public override void SetUIData()
    {
        // This seeds the day check in Update with the lobby's start time, so opening the store on
        // a later day than the start triggers one reload on the next Update.
        _loginTime = AbstractGlobalInstance<LobbyManager>.Get().StartServerTime;

        AttachComponent();

        // 로테이션 팩 상점 상품 가져오기
        List<GDS_ClientDefine.GDS_Shop> rotationList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindShop_CategoryList(subCategoryType);

        for (int i = 0, count = rotationList.Count; i < count; ++i) {
            // Products beyond the created slot count are skipped.
            if (i < _shopItemList.Count) {
                _shopItemList[i].SetUIData(rotationList[i].ID);
            }
        }
    }

    /// <summary>
    /// 
    /// 컴포넌트 붙이기
    /// 
    /// </summary>
    private void AttachComponent()
    {
        if (null == layoutGroup)
        {
            return;
        }

        // Slots are made only on the first call, one per GetCount_ShopCategory entry, and reused
        // after that.
        if (null != _shopItemList && _shopItemList.Count <= 0)
        {
            //아이템갯수 구하기
            int bundleCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetCount_ShopCategory(subCategoryType);
            for (int i = 0; i < bundleCount; i++)
            {
                _shopItemList.Add(UIComponent_Product_RotationPack.CreateComponent(layoutGroup.transform));
            }
        }
    }

    public static UIComponent_RelatedStore_ProductRotationPackContainer CreateComponent(Transform parent)
    {
        GameObject defaultObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedStore_ProductRotationPackContainer");

        GameObject attachObj = GameObject.Instantiate(defaultObj);

        attachObj.transform.localScale = defaultObj.transform.localScale;
        attachObj.transform.localPosition = Vector3.zero;
        // Passing false keeps the local scale and zero position set just above instead of
        // preserving world placement.
        attachObj.transform.SetParent(parent, false);
        attachObj.SetActive(true);

        return attachObj.GetComponent<UIComponent_RelatedStore_ProductRotationPackContainer>();
    }
}

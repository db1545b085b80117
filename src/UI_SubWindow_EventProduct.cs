/*
 * Shows a lobby sub-window that lists event shop products and displays the selected product's
 * name, descriptions, icon, price and buy button. Opening the window or receiving server data
 * rebuilds ProductDataList from the lobby's event product list. It then resets the selection to
 * the first entry and asks the scroll list to redraw. The scroll list calls back for each slot to
 * fill or clear it, and a slot click changes CurSelectIndex and refreshes the detail area. The
 * purchase button uses either the in-app path or a check_buy request followed by buy_lobby_event,
 * whose reply updates account state and shows a completion message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_SubWindow_EventProduct : SubWindowBase
{
    [SerializeField]
    private UI_ScrollContent_EventPackList ScrollContent = null;

    protected UILinker Linker;

    /// <summary>
    /// Product ID captured when a buy request is sent, so the success callback names the bought
    /// product even if the selection changed while the reply was pending.
    /// </summary>
    protected int CurPurchaseProductID;

    /// <summary>
    /// Index into ProductDataList of the selected slot. It is -1 until the window first opens, and
    /// any value outside the list makes GetCurSelectProductID return 0.
    /// </summary>
    protected int CurSelectIndex = -1;

    protected List<ProductSlotData> ProductDataList = new List<ProductSlotData>();

    /// <summary>
    /// Per-slot record holding the shop product ID shown in one list slot.
    /// </summary>
    protected struct ProductSlotData
    {
        public ProductSlotData(int productID)
        {
            ProductID = productID;
        }

        public void SetData(int productID)
        {
            ProductID = productID;
        }

        public void Clear()
        {
            ProductID = 0;
        }

        public int ProductID;
    }

    private void Awake()
    {
        // Linker comes from the same GameObject and is linked here, before any open call, because
        // SetupComponent looks up its named children through it.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
    }

    public override void OpenSubWindow()
    {
        base.OpenSubWindow();

        if (null != ScrollContent)
        {
            // The callbacks are assigned with = on every open, so reopening replaces them rather
            // than adding more.
            ScrollContent.eventUpdateItem = OnScrollUpdateListItem;
            ScrollContent.eventClearItem = OnScrollClearListItem;
        }

        // The list is rebuilt before the index is reset, and TryListUpdate runs last, so the
        // detail area and scroll list read the new data with slot 0 selected.
        InitProductData();
        CurSelectIndex = 0;
        TryListUpdate(true, true);
    }

    public override void CloseSubWindow()
    {
        if (null != ScrollContent)
        {
            // Slots are cleared before the data list is emptied, and the base close runs last.
            ScrollContent.Clear();
        }

        Clear();
        base.CloseSubWindow();
    }

    public override void ReceiveServerData()
    {
        // Updates that arrive while the window is closed are ignored, including the base call. The
        // next OpenSubWindow rebuilds from lobby status anyway.
        if (IsOpen == true)
        {
            InitProductData();
            CurSelectIndex = 0;
            TryListUpdate(true, true);

            base.ReceiveServerData();
        }
    }

    /// <summary>
    /// Refreshes the detail area and the scroll list for the selected product. Nothing is drawn
    /// unless the selected ID resolves to a shop in the GDE_SCT_LobbyEvent sub-category. isSelect
    /// also moves the scroll list's highlight to CurSelectIndex; the open paths request this and
    /// slot clicks do not.
    /// </summary>
    private void TryListUpdate(bool isChanged, bool isSelect = false)
    {
        int slotSetID = GetCurSelectProductID();
        var shop = common.util.singleton<common.GameDB>.instance.FindShop(slotSetID);

        if (shop != null && shop.SubCategoryType == GDE_ShopSubCategoryType.GDE_SCT_LobbyEvent)
        {
            SetupComponent(shop);

            if (null != ScrollContent)
            {
                ScrollContent.TryListUpdate(ProductDataList.Count, isChanged);

                if (isSelect == true)
                {
                    ScrollContent.SelectedItem(CurSelectIndex);
                }
            }
        }
    }

    /// <summary>
    /// Fills the detail area from the shop row: a localized name, two description texts, an icon
    /// sprite from the common out-game atlas, and a price formatted from the billing code and the
    /// USD price.
    /// </summary>
    private void SetupComponent(GDS_ClientDefine.GDS_Shop shop)
    {
        string itemName = UIUtility.GetEventProduct_Name_LK(shop.ID);
        string itemDescription_Sour = UIUtility.GetEventProduct_Sour_LK(shop.ID);
        string itemDescription_Dest = UIUtility.GetEventProduct_Dest_LK(shop.ID);
        string itemIconKey = UIUtility.GetEventProduct_Icon_SP(shop.ID);

        string formattedPrice = Singleton.Data.SingletonData<ProductInfoMgr>.Instance.GetFormattedPrice(shop.BillingCode, shop.Price_USD);
        Sprite loadedSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, itemIconKey);

        Helper_Linker.SetMoney(Linker, "Price_Money", formattedPrice);
        Helper_Linker.SetText(Linker, "ProductName_Txt", itemName);
        Helper_Linker.SetText(Linker, "ProductSour_Txt", itemDescription_Sour);
        Helper_Linker.SetText(Linker, "ProductDest_Text", itemDescription_Dest);
        Helper_Linker.SetSprite(Linker, "Product_Icon", loadedSprite);

        //프로덕트마다 예외 처리
        bool isBonusItem = shop.ID == 51001;
        // Per-product exceptions: the bonus mark appears only for shop ID 51001, and the
        // cooling-off notice appears only when the current language is Korean.
        bool isAgeLimitContent = (Language.KOREAN == Singleton.Data.SingletonData<Localization>.Instance.CurrentLang) ? true : false;

        Helper_Linker.SetActiveLinkedGO(Linker, "Bonus_Mark", isBonusItem);
        Helper_Linker.SetActiveLinkedGO(Linker, "CoolingOffContent", isAgeLimitContent);


        //버튼 영역
        if (shop.ID == 51002)
        {
            // For shop ID 51002 the button state depends on whether an exp booster is in use, not
            // on IsBuyableProduct. An active booster shows NonSale; otherwise the button shows
            // Purchase.
            if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseExpBooster() == true)
            {
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NonSale");
            }
            else
            {
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Purchase");
            }
        }
        else if (shop.ID == 52001)
        {
            // Shop ID 52001 follows the same rule using the gold booster.
            if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseGoldBooster() == true)
            {
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NonSale");
            }
            else
            {
                Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Purchase");
            }
        }
        else if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBuyableProduct(shop.ID) == true)
        {
            // All other products show Purchase only when the lobby reports them as buyable.
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Purchase");
        }
        else
        {
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NonSale");
        }
    }

    /// <summary>
    /// Empties the data list on close, so a reopened window starts from the fresh list that
    /// InitProductData builds.
    /// </summary>
    private void Clear()
    {
        int count = ProductDataList.Count;

        for (int i = 0; i < count; i++)
        {
            ProductDataList[i].Clear();
        }

        ProductDataList.Clear();
    }

    #region Method_ProductData
    /// <summary>
    /// Rebuilds ProductDataList in the order of the lobby's event product list. A null list leaves
    /// it empty.
    /// </summary>
    private void InitProductData()
    {
        ProductDataList.Clear();
        List<GDS_ClientDefine.GDS_Shop> EventProductList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetEventProductList();

        if (null != EventProductList)
        {
            int count = EventProductList.Count;

            for (int i = 0; i < count; i++)
            {
                AddProductData(EventProductList[i]);
            }
        }
    }

    /// <summary>
    /// Adds one slot per distinct shop ID. A repeated ID finds its existing entry and adds nothing,
    /// so input IDs 5, 7, 5 give two slots, for 5 and 7, in that order.
    /// </summary>
    private void AddProductData(GDS_ClientDefine.GDS_Shop shop)
    {
        if (ProductDataList.Count > 0)
        {
            int index = ProductDataList.FindIndex((ProductSlotData data) =>
            {
                return data.ProductID == shop.ID;
            });

            if (0 <= index)
            {
                ProductDataList[index].SetData(shop.ID);
            }
            else
            {
                ProductDataList.Add(new ProductSlotData(shop.ID));
            }
        }
        else
        {
            ProductDataList.Add(new ProductSlotData(shop.ID));
        }
    }

    /// <summary>
    /// Returns 0 when the list is empty or CurSelectIndex is out of range, including the -1 it
    /// holds before the first open.
    /// </summary>
    private int GetCurSelectProductID()
    {
        if (null != ProductDataList && 0 <= CurSelectIndex && CurSelectIndex < ProductDataList.Count)
        {
            return ProductDataList[CurSelectIndex].ProductID;
        }

        return 0;
    }

    /// <summary>
    /// Sends buy_lobby_event for the selected product. It returns without sending while any HTTP
    /// request is still awaiting a reply, so repeated taps do not queue duplicate purchases.
    /// </summary>
    private void OnRequest_ProductPurchase()
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
            return;

        var send_packet = new common.net.msg.web.request.buy_lobby_event();

        if (null != send_packet)
        {
            send_packet.product_id = GetCurSelectProductID();
            // Kept for OnSuccess_ProductPurchase, which builds its message from this ID rather
            // than from the current selection.
            CurPurchaseProductID = GetCurSelectProductID();

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(send_packet, OnSuccess_ProductPurchase);
        }
    }

    /// <summary>
    /// On success, stores the returned account, purchase and mail data. It then tells both
    /// world-tour windows to refresh from that data before showing a one-button box with the
    /// product name and the completion text. Any other result code does nothing here.
    /// </summary>
    private void OnSuccess_ProductPurchase(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            var receive = response as common.net.msg.web.response.buy_lobby_event;
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(receive.account_info);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccountBuyProduct(receive.account_buy_product_info);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.AddMailList(receive.mail_list);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.SWIPE_WINDOW_WORLDTOUR);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.RELATED_WORLDTOUR_EVENT_PRODUCT);


            string itemName = UIUtility.GetEventProduct_Name_LK(CurPurchaseProductID);
            string itemPurchaseCompleteDescription = UIUtility.GetEventProduct_PurchaseComplete_LK(CurPurchaseProductID);
            AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, new string[] { itemName, itemPurchaseCompleteDescription });
        }
    }

    /// <summary>
    /// First step of the server purchase path: check_buy asks whether the selected product may be
    /// bought. Only a success reply leads to the actual buy request, and failures go to
    /// PurchaseUtil.ShowCheckPurchase.
    /// </summary>
    private void OnRequest_CheckPurchase()
    {
        if (Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
            return;

        var send_packet = new common.net.msg.web.request.check_buy();

        if (null != send_packet)
        {
            send_packet.product_id = GetCurSelectProductID();

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(send_packet, OnSuccess_CheckPurchase, OnFail_CheckPurchase);
        }
    }

    private void OnSuccess_CheckPurchase(common.net.msg.web.response.header response)
    {
        var receive = response as common.net.msg.web.response.check_buy;

        // A reply that is not a check_buy response, or a non-success code, ends the flow silently.
        if (receive != null && receive.result_code == common.net.msg.web.result.success)
        {
            OnRequest_ProductPurchase();
        }
    }

    private void OnFail_CheckPurchase(common.net.msg.web.result result, common.net.msg.web.response.header response)
    {
        PurchaseUtil.ShowCheckPurchase(result);
    }

    #endregion

    #region Event_ScrollContent
    /// <summary>
    /// Fills the slot that the scroll list requests and marks it selected when its index equals
    /// CurSelectIndex. The slot gets OnEventHandler_SlotClick so that a tap reports its index back.
    /// Indices outside ProductDataList leave the slot untouched.
    /// </summary>
    private void OnScrollUpdateListItem(int index, UIComponent_RelatedWorldTour_EventPackSlot slot)
    {
        if (0 <= index && index < ProductDataList.Count)
        {
            ProductSlotData slotData = ProductDataList[index];
            bool isSelected = (0 <= CurSelectIndex && CurSelectIndex == index);

            slot.SetData_Product(index, slotData.ProductID, isSelected, OnEventHandler_SlotClick);
        }
    }

    private void OnScrollClearListItem(int index, UIComponent_RelatedWorldTour_EventPackSlot slot)
    {
        if (null != slot)
        {
            slot.Clear();
        }
    }

    private void OnEventHandler_SlotClick(int selectIndex)
    {
        // Clicking the slot that is already selected does nothing. A new index redraws the detail
        // area and the slots, which take their selected flag from CurSelectIndex; SelectedItem is
        // not called.
        if (CurSelectIndex != selectIndex)
        {
            CurSelectIndex = selectIndex;
            TryListUpdate(true);
        }
    }
    #endregion

    #region Method_UIButton
    /// <summary>
    /// Only real-cash products react. With HSPMgr.useInapp set, the purchase goes through
    /// PurchaseUtil.Purchase; otherwise the check_buy then buy_lobby_event server pair is used.
    /// </summary>
    public void OnBtnClick_Purchase()
    {
        int productID = GetCurSelectProductID();
        var shop = common.util.singleton<common.GameDB>.instance.FindShop(productID);

        if (shop != null && shop.PriceType == GDE_PriceType.GDE_PT_RealCash)
        {
            if (HSPMgr.useInapp)
            {
                PurchaseUtil.Purchase(shop.ID);
            }
            else
            {
                OnRequest_CheckPurchase();
            }
        }
    }

    /// <summary>
    /// For shop IDs 51002 and 52001, the NonSale button shows how long the active booster has left
    /// instead of buying. Any other lobby-event product falls back to the check_buy purchase path.
    /// </summary>
    public void OnBtnClick_NonSale()
    {
        int productID = GetCurSelectProductID();
        var shop = common.util.singleton<common.GameDB>.instance.FindShop(productID);

        if (null != shop && shop.SubCategoryType == GDE_ShopSubCategoryType.GDE_SCT_LobbyEvent)
        {
            if (shop.ID == 51002)
            {
                // Time left is the booster date minus the current UTC time shifted by
                // Define.TIME_ZONE_KOREA hours. For example, a difference of 2 days 5 hours 30
                // minutes fills the Days, Hours and Minutes arguments with 2, 5 and 30. A date
                // already passed gives negative parts.
                DateTime now_JST = DateTime.UtcNow.AddHours(Define.TIME_ZONE_KOREA);
                DateTime expDate_JST = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountExpBossterDate();
                TimeSpan differentTime = new TimeSpan(expDate_JST.Ticks - now_JST.Ticks);

                string itemName = UIUtility.GetEventProduct_Name_LK(productID);
                string itemLimitedTime = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_LIMITIED_15DAY_DESC");
                string itemDescription = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_LIMITIED_15DAY_TIME",
                    differentTime.Days.ToString(), differentTime.Hours.ToString(), differentTime.Minutes.ToString());
                string itemDescriptionText = itemLimitedTime + "\n" + itemDescription;
                AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, new string[] { itemName, itemDescriptionText });
            }
            else if (shop.ID == 52001)
            {
                // Same display for the gold booster, using its own booster date.
                DateTime now_JST = DateTime.UtcNow.AddHours(Define.TIME_ZONE_KOREA);
                DateTime goldDate_JST = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGoldBossterDate();
                TimeSpan differentTime = new TimeSpan(goldDate_JST.Ticks - now_JST.Ticks);

                string itemName = UIUtility.GetEventProduct_Name_LK(productID);
                string itemLimitedTime = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_LIMITIED_15DAY_DESC");
                string itemDescription = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_LIMITIED_15DAY_TIME",
                    differentTime.Days.ToString(), differentTime.Hours.ToString(), differentTime.Minutes.ToString());
                string itemDescriptionText = itemLimitedTime + "\n" + itemDescription;
                AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, new string[] { itemName, itemDescriptionText });
            }
            else
            {
                OnRequest_CheckPurchase();
            }
        }
    }

    public void OnBtnClick_Notice()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_STORE_NOTICE, true);
    }
    #endregion

    #region Method_CreateSubWindow
    /// <summary>
    /// Instantiates the prefab, copies the prefab's scale, and parents the instance without keeping
    /// its world position. It returns the instance inactive, so it stays hidden until shown.
    /// </summary>
    public static UI_SubWindow_EventProduct CreateSubWindow(Transform parent)
    {
        var prefabObj = UIUtility.CreateWindow_OutGame("UISubWindow_EventProduct");
        var instance = UnityEngine.Object.Instantiate(prefabObj);
        var subWindow = instance.GetComponent<UI_SubWindow_EventProduct>();

        instance.transform.localScale = prefabObj.transform.localScale;
        instance.transform.SetParent(parent, false);
        instance.SetActive(false);

        return subWindow;
    }
    #endregion
}

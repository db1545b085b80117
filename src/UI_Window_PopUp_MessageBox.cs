/*
 * Provides a reusable lobby message box. A caller picks a content layout and a button layout, sets
 * a title and text, and registers one callback that receives the pressed ButtonID. InitWindow
 * links the named child objects through UILinker and creates the item and star card slots; every
 * SetData_ and SetButtonState call depends on that having happened. Each SetData_ method and
 * SetButtonState activates one child of the "Content" or "Btn" group by a Linker_Key name, then
 * fills it. The confirm, cancel and accept handlers run the callback and then hide the box.
 * HideWindow clears the callback, so each use must register its own.
 */
using UnityEngine;
using System;

using RenneRa.Window;
using GDS_ClientDefine;

using common;
using common.util;
using common.dto;
using common.dto.web;

using Singleton;
using Singleton.Data;
using Singleton.Component;

public class UI_Window_PopUp_MessageBox : WindowOutGame
{
    protected UILinker Linker;

    protected PopUpID  CurrentPopUpID;

    /// <summary>
    /// Created by AttachComponent during InitWindow. SetData_Item and SetData_ProductStarCard use
    /// these slots without null checks.
    /// </summary>
    protected UIComponent_ItemSlot Item;
    [SerializeField]
    protected Transform ItemHolder;

    protected UIComponent_StarCard_S StarCard;
    [SerializeField]
    protected Transform StarCardHolder;

    [SerializeField]
    protected GameObject CloseBtnObj = null;

    [SerializeField]
    protected UIButton ClosePanelBtn = null;

    /// <summary>
    /// Decides whether OnNotifyMessageEvent hides the box after the callback. Each button handler
    /// sets it to true, and nothing in this class sets it back to false.
    /// </summary>
    public bool isHide { get; set; }

    /// <summary>
    /// Holds a single callback: SetMessageEvent replaces it, and HideWindow clears it.
    /// </summary>
    private Action<ButtonID> OnNotifyMessageHandler;

    public UI_Window_PopUp_MessageBox()
        : base(WindowID.POPUP_WINDOW_MESSAGEBOX, true)
    { }

    // 씬 로딩시 최초 셋팅
    protected override void InitWindow()
    {
        // Linking must come first, because AttachComponent and every later Helper_Linker lookup by
        // key go through this Linker.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();

        base.InitWindow();
    }

    // 윈도우 보여주기
    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        // Moves the box to the end of its parent's children, so it renders above its sibling UI.
        transform.SetAsLastSibling();
    }

    // 윈도나 감추기
    public override void HideWindow(bool isAnimation)
    {
        // Clearing the callback here stops a later reuse of the box from invoking an earlier
        // caller's callback. OnNotifyMessageEvent calls the callback before HideWindow, so the
        // callback still runs once.
        if (OnNotifyMessageHandler != null)
            OnNotifyMessageHandler = null;

        base.HideWindow(isAnimation);
    }

    // 정의된 팝업 아이디 설정
    public void SetPopUpID(PopUpID popUpID)
    {
        CurrentPopUpID = popUpID;
    }

    // 팝업 메세지의 리턴 값을 받아올 핸들러
    public void SetMessageEvent(Action<ButtonID> callbackFunction)
    {
        OnNotifyMessageHandler = callbackFunction;
    }

    // 팝업창 타이틀
    public void SetTitle(string LK_Title)
    {
        // Takes a localization key. Only an exactly empty string skips the update, which leaves
        // the title from an earlier use in place.
        if (LK_Title != string.Empty)
            Helper_Linker.SetText(Linker, Linker_Key.PopUp_Title, SingletonData<Localization>.Instance.GetLocalizeStr(LK_Title));
    }

    // 팝업창 타이틀
    public void SetTitle_Basic(string title)
    {
        // Follows the same empty-string rule as SetTitle, but uses the text as given without
        // localizing it.
        if (title != string.Empty)
            Helper_Linker.SetText(Linker, Linker_Key.PopUp_Title, title);
    }

    /// <summary>
    /// Shows or hides the close button object and adds or removes the OnBtnClick_Close listener on
    /// the panel button. Closing this way gives the caller no ButtonID.
    /// </summary>
    public void SetActive_CloseBtn(bool _is_active)
    {
        Helper_UI.SetActive(this.CloseBtnObj, _is_active);

        // 버튼 이벤트 등록/해제
        if (null != ClosePanelBtn)
        {
            if (_is_active)
            {
                ClosePanelBtn.onClick.AddListener(OnBtnClick_Close);
            }
            else
            {
                ClosePanelBtn.onClick.RemoveListener(OnBtnClick_Close);
            }
        }
    }

    // !! 버튼 상태: 1개의 확인 버튼
    public void SetButtonState(LobbyUI.ButtonState btnState, long cost = 0, long priceType = 2)
    {
        // Each case activates one child of the Btn group. cost and priceType are read only by the
        // cost-showing cases. A state not listed here leaves the buttons as they were.
        switch (btnState)
        {
            // !! 1개의 확인버튼
            case LobbyUI.ButtonState.ONE_BTN_CONFIRM:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_ConfirmOnly);
                }
                break;
            // !! 1개의 구매 버튼
            case LobbyUI.ButtonState.ONE_BTN_PURCHASE:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_PurchaseOnly);
                }
                break;
            // !! 1개의 선물 버튼
            case LobbyUI.ButtonState.ONE_BTN_PRESENT:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_PresentOnly);
                }
                break;


            // !! 확인/취소 버튼
            case LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_ConfirmAndCancel);
                }
                break;

            // !! 확인/구매 버튼
            case LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_PURCHASE:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_ConfirmAndPurchase);
                }
                break;
            // !! 확인/구매 + 가격표시 버튼
            case LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_PURCHASE_COST:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_ConfirmAndPurchaseCost);
                    Helper_Linker.SetMoney(Linker, Linker_Key.PopUp_Btn_PriceText, cost);
                    // priceType is cast to GDE_PriceType to choose the price icon.
                    Helper_Linker.SetSprite(Linker, Linker_Key.PopUp_Btn_PriceIcon, UIUtility.LoadSprite_PriceIcon((GDE_PriceType)priceType));
                }
                break;
            // !! 확인/판매 + 대장장이 판매 가격표시 버튼
            case LobbyUI.ButtonState.TWO_BTN_CANCEL_AND_SELL_COST:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_CancelAndSellCost);
                    Helper_Linker.SetMoney(Linker, Linker_Key.PopUp_Btn_SellCostText, cost);
                }
                break; 
            // !! 확인/조각수동완성 + 수동완성 정수량 표기 버튼
            case LobbyUI.ButtonState.TWO_BTN_CANCEL_AND_CLEAR_COST:
                {
                    Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Btn, Linker_Key.PopUp_Btn_CancelAndClearCost);
                    Helper_Linker.SetMoney(Linker, Linker_Key.PopUp_Btn_ClearCostText, cost);
                }
                break;
        }
    }

    /// <summary>
    /// The Basic content is activated even when dest is empty. An empty dest keeps the previous
    /// description text.
    /// </summary>
    public void SetData_Bagic(string dest)
    {
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_Basic);
        if (string.Empty != dest)
            Linker.GetLinked_Text(Linker_Key.PopUp_Content_Basic_Desc_Text).text = dest;
    }


    /// <summary>
    /// Works like SetData_Bagic, but treats dest as a localization key and toggles through the
    /// Linker directly.
    /// </summary>
    public void SetData_Bagic_Localize(string dest)
    {
        Linker.ToggleLinkedObject(Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_Basic);
        if (string.Empty != dest)
            Linker.GetLinked_Text(Linker_Key.PopUp_Content_Basic_Desc_Text).text = SingletonData<Localization>.Instance.GetLocalizeStr(dest);
    }

    /// <summary>
    /// The Item content is switched on first. If itemUID is not found in the lobby status, the
    /// method returns and the slot and question text keep their earlier values.
    /// </summary>
    public void SetData_Item(long itemUID, string content)
    {
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_Item);

        CHARACTER_ITEM targetItem = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindItemByItemUID(itemUID);

        if (targetItem == null)
            return;

        Item.SetOwnedItem(itemUID, 0);
        Item.SetButtonState(false);
        Item.gameObject.SetActive(true);
        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_Item_ItemAsk_Text, content);
    }

    //!! 보상 아이템 보여주기 {골드, 재화..}
    public void SetData_Reward(GDE_RewardType _reward_type, string _desc, int _count = 1)
    {
        // The reward image is loaded from the reward type and count, and the count text is
        // formatted by Util_MakeMoneyString for that type, so the same count can read differently
        // per reward type.
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_Reward);

        Helper_Linker.SetSprite(Linker, Linker_Key.PopUp_Content_Reward_Image, UIUtility.LoadSprite_RewardType(_reward_type, _count, 0L));
        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_Reward_Desc_Text, _desc);
        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_Reward_Count_Text, UIUtility.Util_MakeMoneyString(_reward_type, _count));
    }

    //!! 스타카드를 보여주기
    public void SetData_ProductStarCard(int starCardID, string content, int _count = 1)
    {
        // 컨텐츠 활성화
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_ProductStarCard);

        // A starCardID of 0 skips the card setup, so the slot keeps its previous state. The ask
        // and count texts are still written; a count of 3 shows "x3".
        if (starCardID != 0)
        {
            StarCard.SetNotOwnedDeck(starCardID);
            StarCard.gameObject.SetActive(true);
        }

        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_ProductStarCard_Ask_Text, content);
        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_ProductStarCard_Count_Text, "x" + _count);
    }

    //!! Unity AD 보상 아이콘
    public void SetData_ADSBonusBox()
    {
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_ADSBonusBox);

        // Reads the gacha id from the GameDB constant "UnityADS_FreeBox". If no gacha info is
        // found, the image is left unchanged.
        int  freeBoxID = singleton<GameDB>.instance.FindConstance("UnityADS_FreeBox");
        GDS_GachaList ADS_Box = singleton<GameDB>.instance.FindGachaInfo(freeBoxID);

        if (ADS_Box != null)
        {
            Helper_Linker.SetSprite(Linker, Linker_Key.PopUp_Content_ADSBonusBox_Image,
                UIUtility.LoadSprite_GachaBoxImage(ADS_Box.ID));
        }
    }

    //!! 상품을 보여주기
    public void SetData_ProductCurrency(int productID)
    {
        // 컨텐츠 활성화
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_ProductCurrency);

        // Looks up the product in the lobby status. The method then loads its icon from the store
        // atlas, builds the buy-reconfirm question around the localized product name, and shows
        // GoodsValue as the stack text.
        GDS_ClientDefine.GDS_Shop shopInfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetProduct_ID(productID);

        Sprite rewardImage = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, shopInfo.Icon);
        string desc = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_SHOP_BUY_RECONFIRM", UIUtility.GetProduct_Name_LK(shopInfo.InName));

        Helper_Linker.SetSprite(Linker, Linker_Key.PopUp_Content_ProductCurrency_Image, rewardImage);
        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_ProductCurrency_ProductAsk_Text, desc);
        Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_ProductCurrency_Stack_Text, shopInfo.GoodsValue.ToString());
    }

    public void SetData_SkillOverlap(int starcardSkillID, GDE_StarCardGrade starcardGrade)
    {
        // 스킬 카드 중복에 따른 보상관련 처리입니다.
        Helper_Linker.ToggleLinkedObject(Linker, Linker_Key.PopUp_Content, Linker_Key.PopUp_Content_SkillOverlap);

        // If the skill id is not found, the SkillOverlap content is still shown, but its texts and
        // icon keep their earlier values.
        GDS_ClientDefine.GDS_StarCardSkill starcardSkillInfo = singleton<GameDB>.instance.FindStarCardSkill_UIMain(starcardSkillID);

        if (starcardSkillInfo != null)
        {
            Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_SkillOverlap_Name, UIUtility.GetStarCard_SkillName_LK(starcardSkillInfo.Name));
            Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_SkillOverlap_Desc, UIUtility.GetStarCard_SkillDesc_LK(starcardSkillInfo.Name, starcardGrade));
            Helper_Linker.SetText(Linker, Linker_Key.PopUp_Content_SkillOverlap_Trigger, UIUtility.GetStarCard_SkillTrigger_LK(starcardSkillInfo.TriggerType));

            Sprite skillImage = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, starcardSkillInfo.SkillIcon);
            Helper_Linker.SetSprite(Linker, Linker_Key.PopUp_Content_SkillOverlap_IconImage, skillImage);
        }
    }

    /// <summary>
    /// The order matters: the callback must run before HideWindow, which nulls it. A callback that
    /// sets up a new message box on this same window therefore runs before the hide.
    /// </summary>
    private void OnNotifyMessageEvent(ButtonID btnID)
    {
        if (OnNotifyMessageHandler != null)
        {
            OnNotifyMessageHandler(btnID);
        }

        // 콜백 후에 팝업을 감춘다. (버튼 콜백도 있으므로...)
        if (isHide)
        {
            HideWindow(true);
            // After hiding, removes this popup from the escape window manager, using its window
            // id.
            SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(WndID);
        }
    }

    /// <summary>
    /// Hides the box without invoking the callback or touching the escape manager. The HideWindow
    /// override discards the stored callback.
    /// </summary>
    public void OnBtnClick_Close()
    {
        HideWindow(true);
    }

    /// <summary>
    /// Confirm, Cancel and Accept each set isHide before notifying, so the box always closes after
    /// the callback.
    /// </summary>
    public void OnBtnClick_Confirm()
    {
        isHide = true;
        OnNotifyMessageEvent(ButtonID.BUTTON_CONFIRM);
    }

    public void OnBtnClick_Cancel()
    {
        isHide = true;
        OnNotifyMessageEvent(ButtonID.BUTTON_CANCEL);
    }

    public void OnBtnClick_Accept()
    {
        isHide = true;
        OnNotifyMessageEvent(ButtonID.BUTTON_ACCEPT);
    }

    /// <summary>
    /// Names passed to UILinker lookups. A group key such as PopUp_Btn or PopUp_Content is paired
    /// with one child key when toggling, and renaming a linked child object requires changing its
    /// key here.
    /// </summary>
    private class Linker_Key
    {
        public const string
        PopUp_Title = "Title_Text",
        PopUp_Btn = "Btn",
        PopUp_Btn_ConfirmOnly = "Confirm",
        PopUp_Btn_PurchaseOnly = "Purchase",
        PopUp_Btn_PresentOnly = "Present",

        PopUp_Btn_ConfirmAndCancel = "ConfirmAndCancel",
        PopUp_Btn_ConfirmAndPurchase = "ConfirmAndPurchase",
        PopUp_Btn_ConfirmAndPurchaseCost = "ConfirmAndPurchaseCost",

        PopUp_Btn_PriceIcon = "Price_Icon",
        PopUp_Btn_PriceText = "PurchaseCost",

        PopUp_Btn_CancelAndSellCost = "CancelAndSellCost",
        PopUp_Btn_SellCostText = "SellCost",

        PopUp_Btn_CancelAndClearCost = "CancelAndClearCost",
        PopUp_Btn_ClearCostText = "ClearCost",

        PopUp_Content = "Content",
        PopUp_Content_Basic = "Basic",
        PopUp_Content_Basic_Desc_Text = "Desc_Text",


        PopUp_Content_Item = "Item",
        PopUp_Content_Item_Slot = "ItemSlot",
        PopUp_Content_Item_ItemAsk_Text = "ItemAsk_Text",

        PopUp_Content_Reward = "Reward",
        PopUp_Content_Reward_Image = "Reward_Image",
        PopUp_Content_Reward_Desc_Text = "Reward_Desc_Text",
        PopUp_Content_Reward_Count_Text = "Reward_Count_Text",

        PopUp_Content_ProductStarCard = "ProductStarCard",
        PopUp_Content_ProductStarCard_Card = "StarCard_S",

        PopUp_Content_ProductStarCard_Ask_Text = "Product_Ask",
        PopUp_Content_ProductStarCard_Count_Text = "StarCard_Count_Text",


        PopUp_Content_ADSBonusBox = "ADSBonusBox",
        PopUp_Content_ADSBonusBox_Image = "ADS_BBox_Image",

        PopUp_Content_ProductCurrency = "ProductCurrency",

        PopUp_Content_ProductCurrency_Image = "Product_Image",
        PopUp_Content_ProductCurrency_ProductAsk_Text = "ProductAsk_Text",
        PopUp_Content_ProductCurrency_Stack_Text = "ProductStack_Text",

        // 스킬 카드 중복에 따른 보상 처리
        PopUp_Content_SkillOverlap = "SkillOverlap",
        PopUp_Content_SkillOverlap_Name = "SkillName_Text",
        PopUp_Content_SkillOverlap_Desc = "SkillDesc_Text",
        PopUp_Content_SkillOverlap_Trigger = "SkillTrigger_Text",
        PopUp_Content_SkillOverlap_IconImage = "SkillIcon_Image";  
    }

    /// <summary>
    /// Called from InitWindow after linking. The serialized ItemHolder and StarCardHolder
    /// transforms become the parents of the created slots.
    /// </summary>
    private void AttachComponent()
    {
        Item     = UIComponent_ItemSlot.CreateComponent(ItemHolder);
        StarCard = UIComponent_StarCard_S.CreateComponent(StarCardHolder);
    }
}

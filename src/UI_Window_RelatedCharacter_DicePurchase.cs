/*
 * Shows a purchase confirmation for one dice: its price in one or two currencies, up to four
 * option abilities, a bonus ability and a rendered image. When the player can pay, it sends a buy
 * request. InitWindow links named widgets through UILinker and creates four option slots once;
 * SetWindowData stores DiceID and fills the widgets from GameDB. The purchase buttons set
 * CurrentPriceType before OnRequest_DicePurchase reads it, then close the window without waiting
 * for the reply. A successful reply updates the account and dice in lobby status and asks the
 * character and dice collection windows to refresh.
 */
using GDS_ClientDefine;
using Network.Web.Client;
using RenneRa.Window;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using common;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.util;
using Singleton.Data;
using Protocols.DataFormat;
using common.dto.web;

public class UI_Window_RelatedCharacter_DicePurchase : UI_Window_RelatedCharacter
{
    [SerializeField]
    private RawImage DiceImage = null;
    [SerializeField]
    private Transform OptionContainer = null;

    /// <summary>
    /// Widgets are looked up by name through this linker, so it must be linked in InitWindow before
    /// SetupComponent runs.
    /// </summary>
    protected UILinker Linker = null;

    protected int DiceID = 0;
    /// <summary>
    /// Currency the buy request pays with; only the purchase buttons set it, just before sending.
    /// </summary>
    protected GDE_PriceType CurrentPriceType;
    /// <summary>
    /// Four slots, one for each Ability_1 to Ability_4 field of a dice; AttachComponent fills the
    /// array.
    /// </summary>
    protected UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot[] DiceOptionList = new UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot[4];

    public UI_Window_RelatedCharacter_DicePurchase()
        : base(WindowID.RELATED_CHARACTER_WINDOW_DICE_PURCHASE)
    {
    }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();
        base.InitWindow();
    }

    public override void HideWindow(bool isAnimation)
    {
        // Releases what OpenDicePurchaseWindow set up in SetDice before the window itself hides.
        LobbyRTMgr.Get().CloseDicePurchaseWindow();
        base.HideWindow(isAnimation);
    }

    public void SetWindowData(int DiceID)
    {
        this.DiceID = DiceID;
        SetupComponent();
    }

    private void SetupComponent()
    {
        GDS_Dice diceData = GameDB.instance.FindDice(DiceID);
        // With an unknown dice ID nothing is updated, so the widgets keep the values of the
        // previous dice.
        if (null == diceData)
        {
            return;
        }

        string diceName = UIUtility.GetDice_Name(diceData.Name);
        string message = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_DICE_BUY_RECONFIRM", diceName);
        Helper_Linker.SetText(Linker, "Question_Text", message);

        // Dual-price dice show one icon and amount pair per GDS_DualPrice entry and switch the
        // Price group to its Dual layout; all other price types use the single widgets.
        if (diceData.PriceType == GDE_PriceType.GDE_PT_DualPrice)
        {
            List<GDS_DualPrice> dualDataList = GameDB.instance.FindDualPriceList(diceData.Price);
            if (null != dualDataList)
            {
                for (int i = 0, iMax = dualDataList.Count; i < iMax; ++i)
                {
                    // Widget names use 1-based positions, e.g. i = 0 gives Price01_Icon and
                    // PurchaseCost01_Money.
                    string iconWidgetID = string.Format("Price0{0}_Icon", i + 1);
                    string moneyWidgetID = string.Format("PurchaseCost0{0}_Money", i + 1);

                    Sprite priceSprite = UIUtility.LoadSprite_PriceIcon(dualDataList[i].PriceType);
                    // Each amount is coloured by whether IsPurchaseDice accepts that currency and
                    // price: FBE444 when it does, DB3D3D when it does not.
                    string moneyColorCode = LobbyManager.Get().LobbyStatus.IsPurchaseDice(dualDataList[i].PriceType, dualDataList[i].Price) ? "FBE444" : "DB3D3D";
                    Color moneyColor = UIUtility.HexToColor(moneyColorCode);

                    Helper_Linker.SetSprite(Linker, iconWidgetID, priceSprite);
                    Helper_Linker.SetMoney(Linker, moneyWidgetID, dualDataList[i].Price);
                    Helper_Linker.SetMoneyColor(Linker, moneyWidgetID, moneyColor);
                }

                Helper_Linker.ToggleLinkedObject(Linker, "Price", "Dual");
            }
        }
        else
        {
            Sprite priceSprite = UIUtility.LoadSprite_PriceIcon(diceData.PriceType);
            string moneyColorCode = LobbyManager.Get().LobbyStatus.IsPurchaseDice(DiceID) ? "FBE444" : "DB3D3D";
            Color moneyColor = UIUtility.HexToColor(moneyColorCode);

            Helper_Linker.SetSprite(Linker, "Price_Icon", priceSprite);
            Helper_Linker.SetMoney(Linker, "PurchaseCost_Money", diceData.Price);
            Helper_Linker.SetMoneyColor(Linker, "PurchaseCost_Money", moneyColor);

            Helper_Linker.ToggleLinkedObject(Linker, "Price", "Single");
        }

        // These run after the price widgets, and the last two each look the dice up again in
        // GameDB.
        SetDice();
        SetDiceOptionList();
        SetDiceBonusAbility();
    }

    private void SetDice()
    {
        if (null != DiceImage)
        {
            LobbyRTMgr.Get().OpenDicePurchaseWindow(DiceImage, DiceID);
        }
    }

    private void SetDiceOptionList()
    {
        GDS_Dice diceData = GameDB.instance.FindDice(DiceID);
        if (null == diceData)
        {
            return;
        }

        // Slot n shows Ability_n and is filled and shown only when that ability is set; e.g. a
        // dice with only Ability_1 and Ability_3 shows slots 0 and 2.
        if (DiceOptionList.Length == 4)
        {
            if (diceData.Ability_1 != GDE_Option.GDE_OPT_None)
            {
                DiceOptionList[0].SetOptionData(DiceID, diceData.Ability_1, diceData.AbilityValBase_1, diceData.AbilityValMax_1);
            }

            if (diceData.Ability_2 != GDE_Option.GDE_OPT_None)
            {
                DiceOptionList[1].SetOptionData(DiceID, diceData.Ability_2, diceData.AbilityValBase_2, diceData.AbilityValMax_2);
            }

            if (diceData.Ability_3 != GDE_Option.GDE_OPT_None)
            {
                DiceOptionList[2].SetOptionData(DiceID, diceData.Ability_3, diceData.AbilityValBase_3, diceData.AbilityValMax_3);
            }

            if (diceData.Ability_4 != GDE_Option.GDE_OPT_None)
            {
                DiceOptionList[3].SetOptionData(DiceID, diceData.Ability_4, diceData.AbilityValBase_4, diceData.AbilityValMax_4);
            }

            DiceOptionList[0].gameObject.SetActive(diceData.Ability_1 != GDE_Option.GDE_OPT_None);
            DiceOptionList[1].gameObject.SetActive(diceData.Ability_2 != GDE_Option.GDE_OPT_None);
            DiceOptionList[2].gameObject.SetActive(diceData.Ability_3 != GDE_Option.GDE_OPT_None);
            DiceOptionList[3].gameObject.SetActive(diceData.Ability_4 != GDE_Option.GDE_OPT_None);
        }
    }

    private void SetDiceBonusAbility()
    {
        GDS_Dice diceData = GameDB.instance.FindDice(DiceID);
        if (null != diceData)
        {
            // With a bonus ability the BonusAbility group switches to All and gets name and value
            // texts; otherwise it switches to None.
            if (diceData.BonusAbility != GDE_AbilityType.GDE_ABT_None)
            {
                string bonusAbilityName = UIUtility.GetDice_BonusAbilityName(diceData.BonusAbility);
                string bonusAbilityValue = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_BONUSABILITY_ADD", diceData.BonusAbilityVal.ToString());

                Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "All");
                Helper_Linker.SetText(Linker, "DiceBonusName_Txt", bonusAbilityName);
                Helper_Linker.SetText(Linker, "DiceBonusValue_Txt", bonusAbilityValue);
            }
            else
            {
                Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "None");
            }
        }
    }

    private void OnRequest_DicePurchase()
    {
        common.net.msg.web.request.dice_buy request = new common.net.msg.web.request.dice_buy();
        if (null != request)
        {
            request.dice_id = DiceID;
            // CurrentPriceType must already be set by a purchase button; for dual-price dice it
            // records which of the listed currencies was chosen.
            request.price_type = CurrentPriceType;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_DicePurchase);
        }
    }

    private void OnSuccess_DicePurchase(common.net.msg.web.response.header response)
    {
        // On failure nothing is updated. On success the account and the new dice go into lobby
        // status before the windows are notified, because the dice collection window's
        // ReceiveServerData rebuilds its list from lobby status.
        if (response.result_code == result.success)
        {
            common.net.msg.web.response.dice_buy realRes = response as common.net.msg.web.response.dice_buy;

            LobbyManager.Get().LobbyStatus.SetAccount(realRes.account_info);
            LobbyManager.Get().LobbyStatus.AddDice(realRes.dice_info);

            LobbyUI.Get()._Controller.SetAssetMark();
            LobbyUI.Get()._Controller.SetAssetAmount();

            LobbyManager.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
            LobbyManager.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_DICE_COLLECT);
        }
    }

    public void OnBtnClick_Cancel()
    {
        HideWindow(true);
    }

    public void OnBtnClick_Preview()
    {
        LobbyUI.Get().RelatedCharacterUI_ShowDicePreview(DiceID);
    }

    public void OnBtnClick_Purchase_Single()
    {
        GDS_Dice diceData = GameDB.instance.FindDice(DiceID);
        if (null == diceData)
        {
            return;
        }

        // If the player can pay, the dice's own price type is used, the request is sent and the
        // window closes at once. Otherwise a gold price passes its amount to the gold shortfall
        // handler, a dia price opens the dia shortfall popup, and any other price type just closes
        // the window.
        if (LobbyManager.Get().LobbyStatus.IsPurchaseDice(DiceID))
        {
            CurrentPriceType = diceData.PriceType;
            OnRequest_DicePurchase();
            HideWindow(true);
        }
        else
        {
            if (diceData.PriceType == GDE_PriceType.GDE_PT_Gold)
            {
                LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchGold(diceData.Price, PopUpID.NOT_ENOUGH_GOLD_PURCHASE_DICE, WndID);
            }
            else if (diceData.PriceType == GDE_PriceType.GDE_PT_Dia)
            {
                LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_DICE);
            }

            HideWindow(true);
        }
    }

	/// <summary>
	/// 두 가지 재화로 구매 가능한 다이스를 구매하려고 할 때 호출.
	/// </summary>
	/// <param name="index"> 0 or 1 (재화의 인덱스) </param>
    public void OnBtnClick_Purchase_Dual(int index)
    {
        // An unknown dice, a dice that is not dual-priced, a missing dual price list or an index
        // outside that list makes the method return without closing the window.
        GDS_Dice diceData = GameDB.instance.FindDice(DiceID);
        if (null == diceData)
        {
            return;
        }

        if (diceData.PriceType != GDE_PriceType.GDE_PT_DualPrice)
        {
            return;
        }

        List<GDS_DualPrice> dualDataList = GameDB.instance.FindDualPriceList(diceData.Price);
        if (null == dualDataList)
        {
            return;
        }

        if (0 <= index && index < dualDataList.Count)
        {
            // Affordability is checked for the chosen entry only, e.g. index 1 tests the second
            // entry's type and price. The shortfall handling then mirrors
            // OnBtnClick_Purchase_Single.
            if (LobbyManager.Get().LobbyStatus.IsPurchaseDice(dualDataList[index].PriceType, dualDataList[index].Price))
            {
                CurrentPriceType = dualDataList[index].PriceType;
                OnRequest_DicePurchase();
                HideWindow(true);
            }
            else
            {
                if (dualDataList[index].PriceType == GDE_PriceType.GDE_PT_Gold)
                {
                    LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchGold(dualDataList[index].Price, PopUpID.NOT_ENOUGH_GOLD_PURCHASE_DICE, WndID);
                }
                else if (dualDataList[index].PriceType == GDE_PriceType.GDE_PT_Dia)
                {
                    LobbyManager.Get().LobbyStatus.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_DICE);
                }

                HideWindow(true);
            }
        }
    }

    private void AttachComponent()
    {
        // Called once from InitWindow; each slot is created under OptionContainer, and
        // SetDiceOptionList later fills and shows the slots.
        for (int i = 0, iMax = DiceOptionList.Length; i < iMax; ++i)
        {
            DiceOptionList[i] = UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot.CreateComponent(OptionContainer);
        }
    }
}

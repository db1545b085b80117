/*
 * Confirms the purchase of one character. InitWindow links the named widgets and creates six
 * option slots. SetWindowData stores the ID, and SetupComponent fills the question text, a single
 * or dual price block, the rendered character, the option list and the ownership bonus. Each
 * purchase button first asks LobbyStatus whether the price is affordable: if so it records the
 * price type, sends buy_character and hides the window; if not it raises a not-enough popup. On
 * success the account and character data are updated, the asset display is refreshed, and four
 * other windows are told to reload, including the collect list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using RenneRa.Window;
using Network.Web.Client;
using common.dto.web;
using RenneRa.Client.Gameflow.Context;
using Singleton.Data;

public class UI_Window_RelatedCharacter_CharacterPurchase : UI_Window_RelatedCharacter
{
    [SerializeField] private RawImage       CharacterImage      = null;
    [SerializeField] private Transform      OptionContainer     = null;

    protected UILinker                                                      Linker = null;
    protected int                                                           CharacterID = 0;
    /// <summary>
    /// Fixed at six entries. AttachComponent creates each slot, and SetCharacterOptionList maps
    /// index i to option i+1, so indexes 0 to 5 become options 1 to 6.
    /// </summary>
    protected UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot[]    CharacterOptionList = new UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot[6];
    /// <summary>
    /// Written by the purchase buttons just before OnRequest_CharPurchase reads it into the
    /// request.
    /// </summary>
    protected GDE_PriceType                                                 CurrentPriceType = GDE_PriceType.GDE_PT_None;

    public UI_Window_RelatedCharacter_CharacterPurchase()
        : base(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PURCHASE)
    {
    }

    /// <summary>
    /// AttachComponent fills the option array here, so SetWindowData must not run before InitWindow
    /// or SetCharacterOptionList would dereference null slots.
    /// </summary>
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        AttachComponent();
        base.InitWindow();
    }

    /// <summary>
    /// Closes the render so hiding by any route, including Cancel and the purchase buttons,
    /// releases it.
    /// </summary>
    public override void HideWindow(bool isAnimation)
    { 
        AbstractGlobalInstance<LobbyRTMgr>.Get().CloseCharacterPurchaseWindow();
        base.HideWindow(isAnimation);
    }
    public void SetWindowData(int characterID)
    {
        this.CharacterID = characterID;
        SetupComponent();
    }

    /// <summary>
    /// If the ID is not in GameDB, nothing is updated and widgets from a previous character remain.
    /// </summary>
    private void SetupComponent()
    {
        GDS_ClientDefine.GDS_Character script = common.util.singleton<common.GameDB>.instance.FindCharacter(this.CharacterID);
        if( null == script ) return;
        
        // 구매 버튼
        string name = UIUtility.GetCharacterItem_Name(script.Name);
        string text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CHARACTER_BUY_CONFIRM", name );
        Helper_Linker.SetText(Linker, "Question_Text", text);
		
        // For a dual price, script.Price is used as the key of the price list. Widget names are
        // numbered from 1: i = 0 gives "Price01_Icon" and "PurchaseCost01_Money". The "0{0}"
        // format pads only single digits, so a tenth entry would give "Price010_Icon".
        if (GDE_PriceType.GDE_PT_DualPrice == script.PriceType)
        {
            List<GDS_ClientDefine.GDS_DualPrice> list = common.util.singleton<common.GameDB>.instance.FindDualPriceList(script.Price);
            if (null != list)
            {
                int list_cnt = list.Count;
                for (int i = 0; i < list_cnt; ++i)
                {
                    string sprite_name = string.Format("Price0{0}_Icon", (i + 1));
                    string moeny_name = string.Format("PurchaseCost0{0}_Money", (i + 1));
                    Sprite price_icon = UIUtility.LoadSprite_PriceIcon(list[i].PriceType);
                    // The amount is drawn in one color when the player can afford that option and
                    // in the other when not.
                    string hex_color = (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseCharacter(list[i].PriceType, list[i].Price)) ? "FBE444" : "DB3D3D";
                    Color money_color = UIUtility.HexToColor( hex_color );

                    Helper_Linker.SetSprite(Linker, sprite_name, price_icon);
                    Helper_Linker.SetMoney_Notation( Linker, moeny_name, list[i].Price );
                    Helper_Linker.SetMoneyColor(Linker, moeny_name, money_color);
                }
                // If the dual list is missing, the Price group is not switched and keeps its
                // previous state.
                Helper_Linker.ToggleLinkedObject( Linker, "Price", "Dual");
            }
        }
        else
        {
            Sprite price_icon = UIUtility.LoadSprite_PriceIcon(script.PriceType);
            // The single price affordability check takes the character ID, whereas the dual check
            // takes an explicit type and amount.
            string hex_color = (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseCharacter(this.CharacterID)) ? "FBE444" : "DB3D3D";
            Color money_color = UIUtility.HexToColor( hex_color );

            Helper_Linker.SetSprite(Linker, "Price_Icon", price_icon);
            Helper_Linker.SetMoney(Linker, "PurchaseCost_Money", script.Price);
            Helper_Linker.SetMoneyColor(Linker, "PurchaseCost_Money", money_color);
            Helper_Linker.ToggleLinkedObject( Linker, "Price", "Single");
        }

        // 캐릭터 이미지
        SetCharacter();

        // 캐릭터 옵션
        SetCharacterOptionList();

        // 캐릭터 보유 시 보너스
        SetCharacterBonusAbility();
    }

    /// <summary>
    /// Skipped when CharacterImage is not assigned.
    /// </summary>
    private void SetCharacter()
    {
        if (null != this.CharacterImage)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().OpenCharacterPurchaseWindow(this.CharacterImage, this.CharacterID);
        }
    }

    private void SetCharacterOptionList()
    {
        int list_cnt = CharacterOptionList.Length;
        for (int i = 0; i < list_cnt; ++i)
        {
           CharacterOptionList[i].SetOptionData(CharacterID, (GDE_Option)(i + 1));
           Helper_UI.SetActive(CharacterOptionList[i], true);
        }
    }

    /// <summary>
    /// Shows the bonus name and a localized value text when the character has a bonus ability;
    /// otherwise it switches the block to its None state.
    /// </summary>
    private void SetCharacterBonusAbility()
    {
        GDS_ClientDefine.GDS_Character script = common.util.singleton<common.GameDB>.instance.FindCharacter(this.CharacterID);
        if (null != script)
        {
            if(script.BonusAbility != GDE_AbilityType.GDE_ABT_None)
            {
                // 능력 이름
                string bonus_name = UIUtility.GetCharacter_BonusAbilityName(script.BonusAbility);

                // 능력 퍼센트
                string text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_BONUSABILITY_ADD", script.BonusAbilityVal.ToString());

                Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "All");
                Helper_Linker.SetText(Linker, "CharBonusName_Txt", bonus_name);
                Helper_Linker.SetText(Linker, "CharBonusValue_Txt", text);
            }
            else 
            {
                Helper_Linker.ToggleLinkedObject(Linker, "BonusAbility", "None");
            }
        }
    }

    /// <summary>
    /// price_type comes from CurrentPriceType, so callers must set it first. No failure callback is
    /// given, and the final true is passed to the request manager's last parameter.
    /// </summary>
    private void OnRequest_CharPurchase()
    {
        common.net.msg.web.request.buy_character request = new common.net.msg.web.request.buy_character();
        if(null != request)
        {
            request.character_id = this.CharacterID;
            request.price_type = this.CurrentPriceType;

            HttpProtocolManager.GetInstance().Request(
                request,
                OnSuccess_CharPurchase,
                null,
                true
            );
        }
    }

    /// <summary>
    /// The result code is read from the header before the cast. After the lobby data is updated,
    /// each listed window is asked to reload its server data.
    /// </summary>
    private void OnSuccess_CharPurchase(common.net.msg.web.response.header response)
    {
        if( response.result_code == common.net.msg.web.result.success )
        {
            common.net.msg.web.response.buy_character buy_character = response as common.net.msg.web.response.buy_character;
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount( buy_character.account_info );

            // Set New Character
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.AddCharacter( buy_character.character_info );

            // Set Account
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

            // To Client Receive Renewal
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_WORLDTOUR);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.SWIPE_WINDOW_CHARACTER);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.RELATED_WORLDTOUR_CHARACTER_DEPLOY);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_COLLECT);
        }


    }

    public override void OnBtnClick_Close()
    {
        AbstractGlobalInstance<LobbyRTMgr>.Get().CloseCharacterPurchaseWindow();
        base.OnBtnClick_Close();  
    }

    /// <summary>
    /// Goes through HideWindow, which also closes the render.
    /// </summary>
    public void OnBtnClick_Cancel()
    {
        HideWindow(true);
    }

    /// <summary>
    /// Opens the preview window for the same character ID.
    /// </summary>
    public void OnBtnClick_Preview()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowCharacterPreview(this.CharacterID);
    }

    /// <summary>
    /// When affordable, the request is sent and the window hides. When not, a popup appears only
    /// for gold or diamond prices; any other type does nothing and leaves the window open.
    /// </summary>
    public void OnBtnClick_Purchase_Single()
    {
        GDS_ClientDefine.GDS_Character script = common.util.singleton<common.GameDB>.instance.FindCharacter(this.CharacterID);
        if( null == script ) return;
        
       if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseCharacter(this.CharacterID) )
       {
           this.CurrentPriceType = script.PriceType;
           OnRequest_CharPurchase();
           // 창 닫기
           this.HideWindow(true);
       }
       else 
       {
           if (script.PriceType == GDE_PriceType.GDE_PT_Gold)
           {
               AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchGold(script.Price, PopUpID.NOT_ENOUCH_GOLD_PURCHASE_CHARACTER, WndID);
           }
           else if (script.PriceType == GDE_PriceType.GDE_PT_Dia)
           {
               AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_CHARACTER);
           }
       }
    }

    /// <summary>
    /// index selects an entry of the dual price list, the same order used for the numbered widgets
    /// in SetupComponent. Unlike the single price button, this one hides the window whether or not
    /// the purchase goes through.
    /// </summary>
    public void OnBtnClick_Purchase_Dual(int index)
    {
        GDS_ClientDefine.GDS_Character script = common.util.singleton<common.GameDB>.instance.FindCharacter(this.CharacterID);
        if( null == script ) return;
        if( GDE_PriceType.GDE_PT_DualPrice != script.PriceType ) return;
        
        List<GDS_ClientDefine.GDS_DualPrice> list = common.util.singleton<common.GameDB>.instance.FindDualPriceList(script.Price);
        if( null == list ) return;
        if( 0 <= index && index < list.Count )
        {
            if ( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseCharacter(list[index].PriceType, list[index].Price) )
            {
                this.CurrentPriceType = list[index].PriceType;
                OnRequest_CharPurchase();
                // 창 닫기
                this.HideWindow(true);
            }
            else
            {
                if (list[index].PriceType == GDE_PriceType.GDE_PT_Gold)
                {
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchGold(script.Price, PopUpID.NOT_ENOUCH_GOLD_PURCHASE_CHARACTER, WndID);
                }
                else if (list[index].PriceType == GDE_PriceType.GDE_PT_Poly)
                {
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_POLY_PURCHASE_CHARACTER);
                }
                else if (list[index].PriceType == GDE_PriceType.GDE_PT_Dia)
                {
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchDia(PopUpID.NOT_ENOUCH_DIA_PURCHASE_CHARACTER);
                }
                // 창 닫기 ( 보유 부족, 재료 부족 )
                this.HideWindow(true);
            }
        }
    }

    /// <summary>
    /// Each slot is created under OptionContainer, which must be assigned before InitWindow runs.
    /// </summary>
    private void AttachComponent()
    {
        int list_cnt = CharacterOptionList.Length;
        for (int i = 0; i < list_cnt; ++i)
        {
            CharacterOptionList[i] = UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot.CreateComponent(OptionContainer);
        }
    }
}

/*
 * Edits which characters are deployed in one office, and lets the player select an owned office or
 * buy one they do not own. SetWindowData stores the office id, resets the shared deploy list held
 * in LobbyManager's LobbyStatus, and then SetupComponent redraws the name, picture, five deploy
 * slots, arrow buttons and the Select/NotSelect/Purchase button. Prev and Next walk the sorted
 * office list by running SetWindowData again with the neighbouring id. Select and Purchase send
 * web requests, and their success handlers update LobbyStatus and then ask LobbyManager to refresh
 * windows by id.
 */
using System;
using System.Collections.Generic;
using common;
using common.dto.web;
using common.net.msg.web;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.util;
using GDS_ClientDefine;
using Singleton.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 연관월드 오피스 정보 편집
/// </summary>
public class UI_Window_RelatedWorldTour_OfficeEdit : UI_Window_RelatedWorldTour
{
    /// <summary>
    /// Shown only when an office exists before this one in the sorted office list;
    /// SetArrowButtonState sets this.
    /// </summary>
    [SerializeField]    
    private Button PrevButton;
    /// <summary>
    /// Shown only when an office exists after this one in the sorted office list.
    /// </summary>
    [SerializeField]    
    private Button NextButton;

    /// <summary>
    /// Resolves the named child objects ("OfficeName_Txt", "Btn", "NotClickable", ...) that every
    /// Helper_Linker call here looks up by name.
    /// </summary>
    protected UILinker Linker;

    /// <summary>
    /// Five deploy slots, matching the literal 5 used when comparing and sending slot ids; the
    /// entries stay null until AttachComponent runs in InitWindow.
    /// </summary>
    protected UIComponent_RelatedWorldTour_CharacterDeploy[] CharacterDeployList = new UIComponent_RelatedWorldTour_CharacterDeploy[5];
    
    /// <summary>
    /// Id of the office on screen; every GameDB and LobbyStatus lookup uses it, and Prev/Next
    /// replace it.
    /// </summary>
    protected int OfficeID;

	/// <summary>
	/// The window id passed here is the one OnSuccess_PurchaseOffice hands to ReceiveUIServerData
	/// to refresh this window.
	/// </summary>
	public UI_Window_RelatedWorldTour_OfficeEdit() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_OFFICE_EDIT, true){}


    #region Update Info
    protected override void InitWindow()
    {
        // Linking comes first so that later name-based lookups through Helper_Linker find their
        // objects.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        // Creates the slot components; SetDeployCharacterList calls Clear on each one, so they
        // must exist before any data is set.
        AttachComponent();

        base.InitWindow();
    }
    #endregion

    #region Window
    public override void HideWindow(bool isAnimation)
    {
        // "NotClickable" is active when an owned office has no deployed character (see
        // SetButtonState), so closing is refused and a message box explains why.
        if (Helper_Linker.ActiveInHierarchy(Linker, "NotClickable"))
        {
            CreateMessageBox();
        }
        else
        {
            base.HideWindow(isAnimation);
        }
    }

    public override void ReceiveServerData()
    {
        // Redraws without calling ResetDeployCharIDList, so the shared deploy list is shown as it
        // currently stands, edits included.
        if( IsShown )
            SetupComponent();
    }
    #endregion

    #region SetData
    /// <summary>
    /// The order matters: the id is stored first because ResetDeployCharIDList and SetupComponent
    /// both read OfficeID.
    /// </summary>
    public void SetWindowData(int officeID)
    {
        OfficeID = officeID;

        ResetDeployCharIDList();

        SetupComponent();
    }
    #endregion

    #region SetInfo
    private void SetupComponent()
    {
        // For an unknown office id the whole view is left as it was, including slots and buttons.
        GDS_Office gdsOffice = singleton<GameDB>.instance.FindOffice(OfficeID);
        if (gdsOffice == null)
            return;

        string officeSizeStr = UIUtility.GetOffice_Name(gdsOffice.OfficeType);
        Sprite officeSizeSprite =  SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURES_LOBBY, gdsOffice.Office_Img);

        Helper_Linker.SetText(Linker, "OfficeName_Txt", officeSizeStr);
        Helper_Linker.SetSprite(Linker, "OfficePicture_Img", officeSizeSprite );

        // SetButtonState runs last and counts characters in the same shared deploy list that the
        // slots were just drawn from.
        SetDeployCharacterList();
        SetArrowButtonState();
        SetButtonState();
    }

    /// <summary>
    /// 오피스 입장시 배치한 캐릭터리스트 초기화
    /// </summary>
    private void ResetDeployCharIDList()
    {
        // An owned office starts from its saved deployment; any other office starts with a cleared
        // list, so every slot is drawn empty.
        if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedOffice(OfficeID) )
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetOfficeDeployCharIDList(OfficeID);
        }
        else
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearOfficeDeployCharIDList();
        }
    }

    /// <summary>
    /// 캐릭터 배치
    /// </summary>
    private void SetDeployCharacterList()
    {
        // This is the shared edit list in LobbyStatus, not this office's saved slots.
        List<int> deployCharIDList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOfficeDeployCharIDList();
        for (int iCharIndex = 0; iCharIndex < CharacterDeployList.Length; ++iCharIndex)
        {
            // The same five components are reused for every office, so each is cleared before it
            // is filled again.
            CharacterDeployList[iCharIndex].Clear();
            
            // Position and look direction come per slot for this office and are used whether or
            // not the slot holds a character.
            LobbyEditCharacter LState = AbstractGlobalInstance<LobbyManager>.Get().GetEditCharacter(OfficeID, iCharIndex);

            // A list shorter than five leaves the later slots with id 0; for example, with 3 ids,
            // slots 3 and 4 get 0. A slot is drawn empty whenever no character is found for its
            // id.
            int iID = deployCharIDList.Count > iCharIndex ? deployCharIDList[iCharIndex] : 0;
            GDS_Character gdsCharacter = singleton<GameDB>.instance.FindCharacter(iID);
            if (gdsCharacter != null)
            {
                CharacterDeployList[iCharIndex].SetCharacterDeploy(iCharIndex, OfficeID, gdsCharacter.ID, LState.Position, LState.LookDir);
                Helper_UI.SetActive(CharacterDeployList[iCharIndex], true);
            }
            else
            {
                CharacterDeployList[iCharIndex].SetEmptyCharacter(iCharIndex, OfficeID, LState.Position, LState.LookDir);
                Helper_UI.SetActive(CharacterDeployList[iCharIndex], true);
            }
        }
    }

    /// <summary>
    /// 이전,다음 버튼 상태
    /// </summary>
    private void SetArrowButtonState()
    {
        // The list is rebuilt and sorted in the same way as in OnBtnClick_Next/Prev, so the arrows
        // agree with where those buttons move.
        List<GDS_Office> officeList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAllOfficeList();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOfficeList(ref officeList);
        if( officeList != null )
        {
            for (int i = 0, count = officeList.Count; i < count; ++i)
            {
                GDS_Office gdsItem = officeList[i];
                // For example, with 4 offices the one at index 0 hides Prev and shows Next, and
                // the one at index 3 shows Prev and hides Next. If OfficeID is not in the list,
                // both arrows keep their previous state.
                if (gdsItem.ID == OfficeID)
                {
                    // 이전 버튼.
                    bool isPrevActive = i - 1 >= 0 ;
                    // 다음 버튼.
                    bool isNextActive = i + 1 < officeList.Count;
                    
                    Helper_UI.SetActive(PrevButton, isPrevActive);
                    Helper_UI.SetActive(NextButton, isNextActive);
                }    
            }
        }
    }

    private void SetButtonState()
    {
        GDS_Office gdsOffice = singleton<GameDB>.instance.FindOffice(OfficeID);
        if (gdsOffice == null)
            return;

        // 사용중인지
        if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedOffice(OfficeID) )
        {
            // Counts characters in the shared edit list, so the button follows unsaved edits.
            int charCount = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOfficeDeployCharCount();
            bool isPossibleDeploy = charCount > 0 ? true : false;

            // An owned office with 0 deployed characters shows "NotSelect" and activates
            // "NotClickable", which blocks closing through HideWindow and OnBtnClick_Close.
            string btnState = isPossibleDeploy ? "Select" : "NotSelect";
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", btnState);
            Helper_Linker.SetActiveLinkedGO(Linker, "NotClickable", !isPossibleDeploy);
        }
        else
        {
            // An unowned office shows the purchase button, with the price icon and amount taken
            // from its GDS data.
            Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Purchase");

            string coinColorName = UIUtility.GetPrice_CoinIcon_Lobby(gdsOffice.PriceType);
            Sprite coinIconSprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON,coinColorName);
            Helper_Linker.SetSprite(Linker, "Price_Icon", coinIconSprite);
            Helper_Linker.SetMoney(Linker, "Cost_Money", gdsOffice.Price);
        }
    }
    #endregion

    #region CreateMessageBox
    private void CreateMessageBox()
    {
        // Confirm-only popup with no callback, built from the localization keys given.
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, "LOBBY_OFFICE_CHARACTERPLACE",
                                                "LOBBY_OFFICE_CHARACTERPLACE_REQCHAR");
    }
    #endregion

    /// <summary>
    /// 배치 캐릭터 변경 여부
    /// </summary>
    private bool IsDeployCharacterChanged()
    {
        // Compares the saved slots with the edited list position by position and returns true at
        // the first mismatch. If either list has fewer than five entries, it returns false.
        List<int> officeDeploySlotList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOfficeSlotList(OfficeID);
        List<int> officeDeployCharIDList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOfficeDeployCharIDList();
        if (officeDeploySlotList != null || officeDeployCharIDList != null)
        {
            if (officeDeploySlotList.Count >= 5 && officeDeployCharIDList.Count >= 5)
            {
                for (int i = 0; i < 5; ++i)
                {
                    if (officeDeploySlotList[i] != officeDeployCharIDList[i])
                        return true;
                }
            }
        }

        return false;
    }
    #region Request
    /// <summary>
    /// 오피스 변경
    /// </summary>
    private void OnRequest_SelectOffice()
    {
        // The request is sent only when the edited list has at least five entries; otherwise
        // nothing is sent.
        common.net.msg.web.request.office_slot_update request = new common.net.msg.web.request.office_slot_update();
        if (request != null)
        {
            List<int> officeDeployCharIDList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOfficeDeployCharIDList();
            if (officeDeployCharIDList.Count >= 5)
            {
                request.office_id       = OfficeID;
                request.slot_1_character_id= officeDeployCharIDList[0];
                request.slot_2_character_id= officeDeployCharIDList[1];
                request.slot_3_character_id= officeDeployCharIDList[2];
                request.slot_4_character_id= officeDeployCharIDList[3];
                request.slot_5_character_id= officeDeployCharIDList[4];

                Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_SelectOffice, null,true);
            }
        }
    }
    private void OnSuccess_SelectOffice(common.net.msg.web.response.header response)
    {
        // Any result other than success leaves LobbyStatus unchanged.
        if (response.result_code == result.success)
        {
            common.net.msg.web.response.office_slot_update res = response as common.net.msg.web.response.office_slot_update;

            // Stores the server's office list and renewed slots, refreshes the world tour swipe
            // window, and then closes this one.
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalOfficeList(res.office_list);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetRenewalSlotList(res.renew_slot);

            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.SWIPE_WINDOW_WORLDTOUR);
            HideWindow(true);
        }

    }


    /// <summary> 
    /// 오피스 구매
    /// </summary>
    private void OnRequest_PurchaseOffice()
    {
        // Carries only the office id; OnBtnClikc_Purchase has already checked whether the purchase
        // can go ahead.
        common.net.msg.web.request.buy_office request = new common.net.msg.web.request.buy_office();
        if (request != null)
        {
            request.office_id = OfficeID;

            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_PurchaseOffice, null,true);
        }
    }

    private void OnSuccess_PurchaseOffice(common.net.msg.web.response.header response)
    {
        if (response.result_code == result.success)
        {
            common.net.msg.web.response.buy_office res = response as common.net.msg.web.response.buy_office;
            // Stores the updated account (its currency changed) and the new office before the
            // asset display is refreshed.
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(res.account_info);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.AddOffice(res.office_info);

            // 자산 업데이트, 돈등 변화가 있으니까.
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetMark();
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();

            // Refreshing this window's own id reaches ReceiveServerData, which redraws it; the
            // office is now owned, so the Select/NotSelect button replaces Purchase.
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.RELATED_WORLDTOUR_OFFICE_EDIT);
        }
    }
    #endregion



    #region ButtonCallback
    // 닫기
    public void OnBtnClick_Close()
    {
        // This is the same guard as in HideWindow: an owned office with no deployed character
        // keeps the window open and shows the message.
        if (Helper_Linker.ActiveInHierarchy(Linker, "NotClickable"))
        {
            CreateMessageBox();
        }
        else
        {
            HideWindow(true);
        }   
    }
    // 사용중인 거주지 선택
    public void OnBtnClick_Select()
    {

        // The update is sent only when an in-use office exists and either a different office is
        // chosen or the slot ids changed. The window is hidden here in every case, without waiting
        // for the reply.
        OFFICE office = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseOffice();
        if (office != null)
        {
            if (office.OFFICE_ID != OfficeID || IsDeployCharacterChanged())
            { 
                OnRequest_SelectOffice();
            }
        }
    
        HideWindow(true);
    }

    // 비활성화 된 거주지(추억 등)에서 배치 시켜야할 캐릭터가 없을 때
    public void OnBtnClick_NotSelect()
    {
        // This button is shown when the office is owned but no character is deployed.
        CreateMessageBox();
    }

    // 구매
    public void OnBtnClikc_Purchase()
    {
        // IsPurchaseOffice decides whether the buy request is sent. Otherwise the not-enough popup
        // for the price type is shown: gold passes the price and this window's id, and real cash
        // passes only the popup id. Other price types do nothing.
        if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseOffice(OfficeID))
        {
            OnRequest_PurchaseOffice();
        }
        else
        {
            GDS_Office gdsOffice = singleton<GameDB>.instance.FindOffice(OfficeID);
            if (gdsOffice != null)
            {
                if (gdsOffice.PriceType == GDE_PriceType.GDE_PT_Gold)
                {
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchGold(gdsOffice.Price, RenneRa.Window.PopUpID.NOT_ENOUGH_GOLD_PURCHASE_OFFICE, WndID);
                }
                else if (gdsOffice.PriceType == GDE_PriceType.GDE_PT_RealCash)
                {
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryBuy_NotEnouchDia(RenneRa.Window.PopUpID.NOT_ENOUCH_DIA_PURCHASE_OFFICE);
                }
            }
        }
    }

    // 오피스목록 다음
    public void OnBtnClick_Next()
    {
        // Uses the same sorted list as SetArrowButtonState.
        List<GDS_Office> officeList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAllOfficeList();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOfficeList(ref officeList);
        if( officeList != null )
        {
            for (int i = 0, count = officeList.Count; i < count; ++i)
            {
                GDS_Office gdsItem = officeList[i];
                if (gdsItem.ID == OfficeID)
                {
                    if( i + 1 < officeList.Count ) // 다음이 있는지 확인.
                    {
                        // Takes the next entry in the sorted list.
                        OfficeID = officeList[i + 1].ID;
                        // SetWindowData resets the shared deploy list for the new office, so
                        // unsaved slot edits on the previous office are replaced.
                        SetWindowData(OfficeID);
                        // Needed: OfficeID now equals entry i+1, so without the break the next
                        // iteration would match again and advance a second time.
                        break;
                    }
                }
            }
        }
    }

    // 오피스목록 이전
    public void OnBtnClick_Prev()
    {
        List<GDS_Office> officeList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAllOfficeList();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SortOfficeList(ref officeList);
        if( officeList != null )
        {
            for (int i = 0, count = officeList.Count; i < count; ++i)
            {
                GDS_Office gdsItem = officeList[i];
                if (gdsItem.ID == OfficeID)
                {
                    if( i - 1 >= 0 ) // 앞이 있는지 확인.
                    {
                        // Same as Next: takes the previous entry in the sorted list.
                        OfficeID = officeList[i - 1].ID;
                        // Reloads the window for the previous office, which also resets the shared
                        // deploy list.
                        SetWindowData(OfficeID);
                        break;
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// 컴포넌트 붙이기
    /// </summary>
    private void AttachComponent()
    {
        // Always 5, the fixed size of the array.
        int iCount = CharacterDeployList.Length;
        for (int iCharIndex = 0; iCharIndex < iCount; iCharIndex++)
        {
            CharacterDeployList[iCharIndex] = UIComponent_RelatedWorldTour_CharacterDeploy.CreateComponent(transform);
        }
    }
}

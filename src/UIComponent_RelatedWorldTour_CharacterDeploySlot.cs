/*
 * Roster entry for the world-tour deploy picker. Init sends each slot down an owned or an unowned
 * path, and each path stores Index and one character key before SetupComponent draws the
 * illustration, tint and CEO mark from the lobby status. A click then checks ownership by UID: an
 * owned character already placed in an office gets a popup, any other owned one is passed to the
 * select handler by Index, and an unowned one with a positive ID opens the purchase window. Clear
 * resets the fields so the item can be reused.
 */
using Protocols.GameData;
using RenneRa;
using System;
using UnityEngine;
using UnityEngine.UI;
using common.def;

/// <summary>
/// Roster slot in the deploy picker: owned characters are keyed by UID, others by character ID, and
/// the unused key is set to 0.
/// </summary>
public class UIComponent_RelatedWorldTour_CharacterDeploySlot : ScrollListItem
{
    protected int Index;
    protected int OfficeID;
    protected int CharacterID;
    protected Int64 CharacterUID;
    protected CallbackInt OnBtnClickHandler_Select;

    #region Constructor

    #endregion // Constructor

    #region Methods

    private void Awake()
    {
        LinkAllComponent();
    }

    /// <summary>
    /// Dropping the handler means a reused item cannot call back into an earlier picker before Init
    /// gives it a new one.
    /// </summary>
    public override void Clear()
    {
        base.Clear();

        // Index is reset to -1 here, while the other fields go to 0.
        Index = -1;
        OfficeID = 0;
        CharacterID = 0;
        CharacterUID = 0;
        OnBtnClickHandler_Select = null;
    }

    public void Init(int index, Int64 characterUID, int charactarID, int officeID,
                     bool isOwned, bool isSelect, bool isDeploy, CallbackInt handler)
    {
        // Select and deploy marks are only shown for owned characters.
        if (isOwned)
        {
            SetOwnedCharacter(index, characterUID);
            Helper_Linker.SetActiveLinkedGO(this, "Select_Content", isSelect);
            Helper_Linker.SetActiveLinkedGO(this, "Deploy_Content", isDeploy);
        }
        else
        {
            SetNotOwnedCharacter(index, charactarID);
            Helper_Linker.SetActiveLinkedGO(this, "Select_Content", false);
            Helper_Linker.SetActiveLinkedGO(this, "Deploy_Content", false);
        }

        // OfficeID and the handler are stored after either branch, so owned and unowned slots both
        // keep them.
        OfficeID = officeID;
        OnBtnClickHandler_Select = handler;
    }

    private void SetOwnedCharacter(int index, Int64 characterUID)
    {
        Index = index;
        CharacterID = 0;
        CharacterUID = characterUID;

        SetupComponent();
    }

    private void SetNotOwnedCharacter(int index, int characterID)
    {
        Index = index;
        CharacterUID = 0;
        CharacterID = characterID;

        SetupComponent();
    }

    private void SetupComponent()
    {
        // Both keys are passed on, and the setter that just ran zeroed the other one. If no data
        // is found, the slot keeps whatever sprite, colour and mark it showed before.
        GDS_ClientDefine.GDS_Character charData = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBCharacter(CharacterUID, CharacterID);
        if(charData != null)
        {
            // Both flags are checked by UID, so a slot set up through SetNotOwnedCharacter queries
            // them with UID 0.
            bool is_ceo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUsingCharacter(CharacterUID);
            bool is_own = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedCharacter(CharacterUID);

            Sprite spr = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER, charData.FullbodyImgName);
            // An unowned character is tinted dark grey (323232); an owned one keeps its original
            // colour (white).
            Color spr_color = is_own ? UIUtility.HexToColor("FFFFFF", 1.0f) : UIUtility.HexToColor("323232", 1.0f);

            Helper_Linker.SetSprite(this, "Illust_Image", spr);
            Helper_Linker.SetImageColor(this, "Illust_Image", spr_color);
            Helper_Linker.SetActiveLinkedGO(this, "CeoMark", is_ceo);
        }
    }

    public void SetSelectMark(bool isActive)
    {
        Helper_Linker.SetActiveLinkedGO(this, "SelectMark", isActive);
    }

    public bool IsSelectMark()
    {
        return Helper_Linker.ActiveInHierarchy(this, "SelectMark");
    }
    #endregion // Methods

    #region Public Method
    public void OnBtnClicked_Slot()
    {
        // An owned character that is already placed in an office gets a failure popup instead of
        // being selected.
        if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedCharacter(CharacterUID))
        {
            if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOfficeDeployCharID(CharacterUID))
            {
                string blockDeploy = "LOBBY_OFFICE_CHARACTERPLACE";
                string blockMsg = "LOBBY_OFFICE_CHARACTERPLACE_FAIL";
                 AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null,
                                                                                 LobbyUI.ButtonState.ONE_BTN_CONFIRM,
                                                                                 true,
                                                                                 blockDeploy, blockMsg);
            }
            else
            {
                if (OnBtnClickHandler_Select != null)
                {
                    // The handler receives the slot's Index, not the character ID or UID. After
                    // Clear, Index is -1 and the handler is null, so nothing fires.
                    OnBtnClickHandler_Select(Index);
                }
            }
        }
        else if (CharacterID > 0)
        {
            // Only unowned slots reach this branch, and a CharacterID of 0, as set on the owned
            // path or by Clear, does nothing.
            AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowCharacterPurchase(CharacterID);
        }
    }
    #endregion // Public Method
}

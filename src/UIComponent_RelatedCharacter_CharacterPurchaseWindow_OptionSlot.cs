/*
 * Fills one option row of a character purchase window with the point of one character option. The
 * point comes from the character's ability ID and the player's current account level, and the row
 * shows an icon, name, a bar against the character maximum and a max marker. SetOptionData
 * resolves the character through GameDB and stops if it is missing; otherwise it draws the row and
 * sets the tooltip. CreateComponent returns the slot inactive under its parent.
 */
using UnityEngine;
using System;
using common;

[AddComponentMenu("RenneRa/UIComponent/RelatedCharacter_CharacterPurchaseWindow/OptionSlot")]
public class UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot : UILinker
{
    #region Properties
    /// <summary>
    /// Shown when the point reaches the character bar maximum; may be unassigned.
    /// </summary>
    [SerializeField]
    private GameObject MaxStateBox;

    [SerializeField]
    private UIComponent_ProgressBar CharacterOptionBar;

    // Connected AbilityValue that Character has.
    protected int CharacterAbilityID = 0;

    // Display Option in Character
    protected GDE_Option CharacterOption = 0;

    // Components
    private UIComponent_TooltipData_Desc TooltipData = null;
    #endregion

    #region Methods
    private void Awake()
    {
        LinkAllComponent();
    }

    public void SetOptionData(int characterID, GDE_Option characterOption)
    {
        // Setup Option Data
        GDS_ClientDefine.GDS_Character characterData = GameDB.instance.FindCharacter(characterID);
        // A missing character leaves the earlier data, display and tooltip in place.
        if (null == characterData)
            return;

        this.CharacterOption = characterOption;
        this.CharacterAbilityID = characterData.AbilityID;

        // Setup Display Option in Character
        SetupComponent();
        SetTooltipData(characterOption);
    }

    private void SetupComponent()
    {
        // The point depends on the current account level, so the slot must be filled again to
        // reflect a new level.
        int accountLv = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel();
        float optionPoint = UIUtility.GetCharacter_OptionPoint(CharacterOption, accountLv, CharacterAbilityID);
        int FullBar = GameDB.instance.FindConstance(GDConstKey.AbilityBar_MaxLv_Char);

        string OptionPoint = Mathf.RoundToInt(optionPoint).ToString();
        string OptionName = UIUtility.GetCharacter_OptionName(CharacterOption);
        Sprite iconSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetCharacter_OptionIcon(CharacterOption));

        Helper_Linker.SetSprite(this, "OptionIcon_Image", iconSprite);
        Helper_Linker.SetText(this, "OptionName_Text", OptionName);
        Helper_Linker.SetText(this, "OptionPoint_Text", OptionPoint);

        if(null != CharacterOptionBar)
            CharacterOptionBar.Init(optionPoint, FullBar);

        if (null != MaxStateBox)
        {
            // With FullBar 100, a point of 100 or more shows the box, while 99.6 hides it even
            // though the text reads "100".
            bool active = (FullBar <= optionPoint);
            Helper_UI.SetActive(MaxStateBox, active);
        }
    }

    private void SetTooltipData(GDE_Option characterOption)
    {
        // Looks up the "TooltipBox" child on first use and caches it.
        if (null == TooltipData)
            TooltipData = this.transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();

        if (null != TooltipData)
            TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(characterOption));
    }
    #endregion

    #region Create Component
    public static UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot CreateComponent(Transform parent)
    {
        GameObject componentPrefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot");
        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);
        
        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        componentGo.transform.SetParent(parent, false);

        // Unlike the card deck slot builders, this one leaves the slot inactive; the caller
        // activates it.
        componentGo.SetActive(false);

        return componentGo.GetComponent<UIComponent_RelatedCharacter_CharacterPurchaseWindow_OptionSlot>();
    }
    #endregion
}

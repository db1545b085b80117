/*
 * Fills one option row of a star card promotion result with the option's point on a black card at
 * grade C: icon, name, rounded value and one bar against the star card maximum. SetOptionData
 * resolves the card ID through GameDB and does nothing if the card is not found. Otherwise it
 * stores the option and ability ID and redraws. CreateComponent and its coroutine form build the
 * slot under a parent.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using common;

public class UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot : UILinker
{
    #region Properties
    /// <summary>
    /// May be unassigned; the bar is then skipped.
    /// </summary>
    [SerializeField]
    private UIComponent_ProgressBar BaseOptionBar;

    // Connected AbilityValue that Black has.
    protected int BlackCardAbilityID = 0;

    // Selected Option
    protected GDE_StarCardOption StarCardOption = 0;

    // Components
    private UIComponent_TooltipData_Desc TooltipData = null;
    #endregion

    #region Methods
    private void Awake()
    {
        LinkAllComponent();
    }

    public void SetOptionData(GDE_StarCardOption option, int blackCardID)
    {
        // Setup Option Data
        GDS_ClientDefine.GDS_StarCard blackCardData = GameDB.instance.FindStarCard(blackCardID);
        // A missing card leaves the previous option, ability ID and display unchanged.
        if (null == blackCardData)
            return;

        this.StarCardOption = option;
        this.BlackCardAbilityID = blackCardData.AbilityID;

        // Setup Display Option in StarCard
        SetupComponent();
    }

    private void SetupComponent()
    {
        // Get Option Point from Cards
        float optionPoint = UIUtility.GetStarCard_OptionPoint(StarCardOption, GDE_StarCardGrade.GDE_SCG_C, BlackCardAbilityID);
        int FullBar = GameDB.instance.FindConstance(GDConstKey.AbilityBar_MaxLv_StarCard);

        Sprite iconSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetStarCard_OptionIcon(StarCardOption));
        // Rounded with Mathf.RoundToInt, so 2.5 shows "2" and 3.5 shows "4".
        string AfterPont = Mathf.RoundToInt(optionPoint).ToString();
        string OptionName = UIUtility.GetStarCard_OptionName(StarCardOption);

        Helper_Linker.SetText(this, "OptionPoint_Text", AfterPont);
        Helper_Linker.SetText(this, "OptionName_Text", OptionName);
        Helper_Linker.SetSprite(this, "OptionIcon_Image", iconSprite);

        // The bar gets the unrounded value, so its fill can differ slightly from the whole number
        // shown.
        if (null != BaseOptionBar)
            BaseOptionBar.Init(optionPoint, FullBar);
    }

    /// <summary>
    /// Looks up the "TooltipBox" child once, caches it, and sets a character option key.
    /// </summary>
    private void SetTooltipData(GDE_Option characterOption)
    {
        if (null == TooltipData)
            TooltipData = this.transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();

        if (null != TooltipData)
            TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(characterOption));
    }
    #endregion

    #region Create Component
    /// <summary>
    /// Builds an active slot from the named prefab, at the parent's origin with the prefab's scale.
    /// </summary>
    public static UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot CreateComponent(Transform parent)
    {
        GameObject componentPrefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot");
        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        // worldPositionStays false keeps the local scale and position set above.
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        return componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot>();
    }

    public static IEnumerator CreateComponent_Aysnc(Transform parent, Action<UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot> OnCreate)
    {
        GameObject componentPrefab = null;
        // Instantiate below uses the prefab this callback assigns, so it depends on this wait.
        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot", (p) => { componentPrefab = p; });

        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);
        // One frame passes between instantiation and placement.
        yield return null;

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        OnCreate(componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardPromotionCompletionWindow_OptionSlot>());
    }
    #endregion
}

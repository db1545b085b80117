/*
 * Fills one option row of a star card promotion confirmation by comparing the option's point on
 * the star card at grade S with its point on a black card at grade C. SetOptionData resolves both
 * card IDs to ability IDs through GameDB and stops if either is missing. SetupComponent then
 * writes the black card's rounded point and a signed difference colored by direction. It also sets
 * up a pair of bars that show either a gain or a loss. Slots are built under a parent by
 * CreateComponent or its coroutine form.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using common;

public class UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot : UILinker
{
    #region Variables & Properties
    /// <summary>
    /// The base bar shows the lower value, and the add or subtract bar reaches up to the higher
    /// one; any of the three may be unassigned.
    /// </summary>
    [SerializeField]
    private UIComponent_ProgressBar BaseOptionBar;
    [SerializeField]
    private UIComponent_ProgressBar AddOptionBar;
    [SerializeField]
    private UIComponent_ProgressBar SubtractOptionBar;

    // Connected AbilityValue that Cards has.
    protected int StarCardAbilityID = 0;
    /// <summary>
    /// Ability IDs of the two compared cards, resolved from card IDs in SetOptionData.
    /// </summary>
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

    public void SetOptionData(GDE_StarCardOption option, int starCardID, int blackCardID)
    {
        // Setup Option Data
        GDS_ClientDefine.GDS_StarCard starCardData = GameDB.instance.FindStarCard(starCardID);
        // If either card is missing the method returns before touching any field, so the slot
        // keeps whatever it showed before.
        if (null == starCardData)
            return;

        GDS_ClientDefine.GDS_StarCard blackCardData = GameDB.instance.FindStarCard(blackCardID);
        if (null == blackCardData)
            return;

        this.StarCardOption = option;
        this.StarCardAbilityID = starCardData.AbilityID;
        this.BlackCardAbilityID = blackCardData.AbilityID;

        // Setup Display Option in StarCard
        SetupComponent();
    }

    private void SetupComponent()
    {
        // Get Option Point from Cards
        float starCardPoint = UIUtility.GetStarCard_OptionPoint(StarCardOption, GDE_StarCardGrade.GDE_SCG_S, StarCardAbilityID);
        float blackCardPoint = UIUtility.GetStarCard_OptionPoint(StarCardOption, GDE_StarCardGrade.GDE_SCG_C, BlackCardAbilityID);

        int FullBar = GameDB.instance.FindConstance(GDConstKey.AbilityBar_MaxLv_StarCard);

        Sprite iconSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetStarCard_OptionIcon(StarCardOption));
        // The main point text shows the black card value; the difference goes in a separate label.
        string AfterPont = Mathf.RoundToInt(blackCardPoint).ToString();
        // The difference is taken on the raw floats and then rounded: 40.4 and 43.7 give "3".
        string SubPoint = Mathf.RoundToInt(Mathf.Abs(blackCardPoint - starCardPoint)).ToString();
        string OptionName = UIUtility.GetStarCard_OptionName(StarCardOption);

        Helper_Linker.SetSprite(this, "OptionIcon_Image", iconSprite);
        Helper_Linker.SetText(this, "OptionName_Text", OptionName);
        Helper_Linker.SetText(this, "OptionPoint_Text", AfterPont);

        // Sign and color compare rounded points, so 40.4 against 40.2 both round to 40 and get no
        // sign and the equal color, with the difference shown as "0".
        string OperatorText = GetOptionPointOperator(Mathf.RoundToInt(starCardPoint), Mathf.RoundToInt(blackCardPoint));
        Color OptionPointColor = GetOptionPointColor(Mathf.RoundToInt(starCardPoint), Mathf.RoundToInt(blackCardPoint));
        Helper_Linker.SetText(this, "AddOptionPoint_Text", OperatorText + SubPoint);
        Helper_Linker.SetTextColor(this, "AddOptionPoint_Text", OptionPointColor);

        // Gain or equal: the base bar stops at the star card value and the add bar extends to the
        // black card value.
        if (blackCardPoint >= starCardPoint)
        {
            if (null != BaseOptionBar)
                BaseOptionBar.Init(starCardPoint, FullBar);

            if (null != AddOptionBar)
                AddOptionBar.Init(blackCardPoint, FullBar);

            Helper_UI.SetActive(AddOptionBar, true);
            Helper_UI.SetActive(SubtractOptionBar, false);
        }
        else
        {
            // The expression reduces to blackCardPoint, so on a loss the base bar shows the lower
            // black value and the subtract bar above it reaches the star card value: star 40 and
            // black 30 give bars at 30 and 40.
            if (null != BaseOptionBar)
                BaseOptionBar.Init(starCardPoint - (starCardPoint - blackCardPoint), FullBar);

            if (null != SubtractOptionBar)
                SubtractOptionBar.Init(starCardPoint, FullBar);

            Helper_UI.SetActive(AddOptionBar, false);
            Helper_UI.SetActive(SubtractOptionBar, true);
        }
    }

    /// <summary>
    /// Resolves the "TooltipBox" child on first use, caches it, and fills it from a character
    /// option key.
    /// </summary>
    private void SetTooltipData(GDE_Option characterOption)
    {
        if (null == TooltipData)
            TooltipData = this.transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();

        if (null != TooltipData)
            TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(characterOption));
    }

    /// <summary>
    /// Equality takes priority over the greater/lesser choice because its check runs last.
    /// </summary>
    private Color GetOptionPointColor(float beforPoint, float afterPoint)
    {
        string colorCode = afterPoint > beforPoint ? "27A5FF" : "FF2959";

        if (afterPoint == beforPoint)
            colorCode = "B7B7B7";

        return UIUtility.HexToColor(colorCode);
    }

    /// <summary>
    /// Returns "+" for a gain, "-" for a loss, and an empty string when the two points are equal.
    /// </summary>
    private string GetOptionPointOperator(float beforPoint, float afterPoint)
    {
        string operatorText = afterPoint > beforPoint ? "+" : "-";
        if (afterPoint == beforPoint)
            operatorText = string.Empty;

        return operatorText;
    }
    #endregion

    #region Create Component
    /// <summary>
    /// Builds a slot from the named prefab, keeping the prefab's scale, placing it at the parent's
    /// origin and returning it active.
    /// </summary>
    public static UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot CreateComponent(Transform parent)
    {
        GameObject componentPrefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot");
        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        // worldPositionStays false keeps the local values set above.
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        return componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot>();
    }

    public static IEnumerator CreateComponent_Async(Transform parent, Action<UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot> OnCreate)
    {
        GameObject componentPrefab = null;
        // Instantiate below needs the prefab assigned by this callback, so it relies on this wait
        // finishing.
        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot", (p) => { componentPrefab = p; });

        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);
        // Waits one frame before placing and activating the copy.
        yield return null;

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        OnCreate(componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardPromotionAskWindow_OptionSlot>());
    }
    #endregion
}

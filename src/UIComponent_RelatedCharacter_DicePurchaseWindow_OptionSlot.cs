/*
 * Fills one option row of a dice purchase window from a raw ability value and its raise amount,
 * shown at level 1. The row has an icon, name, rounded point, a bar against the dice maximum and a
 * max marker. SetOptionData stores the inputs, draws the row, then sets the tooltip from a
 * character option key. CreateComponent returns the slot inactive.
 */
using UnityEngine;
using System;
using common;

[AddComponentMenu("RenneRa/UIComponent/RelatedCharacter_DicePurchaseWindow/OptionSlot")]
public class UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot : UILinker
{
    #region Properties
    [SerializeField]
    private GameObject MaxStateBox;

    /// <summary>
    /// May be unassigned; the bar is then skipped.
    /// </summary>
    [SerializeField]
    private UIComponent_ProgressBar DiceOptionBar;

    // Display Option in Dice
    protected int DiceID = 0;
    protected GDE_Option DiceOption = 0;
    /// <summary>
    /// Passed together with the fixed level to UIUtility.GetDice_OptionPoint.
    /// </summary>
    protected int DiceAbilityValue = 0;
    protected int DiceAbilityValueRaise = 0;

    // Components
    private UIComponent_TooltipData_Desc TooltipData = null;
    #endregion

    #region Methods
    private void Awake()
    {
        LinkAllComponent();
    }

    public void SetOptionData(int diceID, GDE_Option diceOption, int value, int valueRaise)
    {
        this.DiceID = diceID;
        this.DiceOption = diceOption;
        this.DiceAbilityValue = value;
        this.DiceAbilityValueRaise = valueRaise;

        // Setup Display Option in Dice
        SetupComponent();
        SetTooltipData(DiceOption);
    }

    private void SetupComponent()
    {
        // The level is fixed at 1, so the shown point is always the level-1 value.
        int Level = 1;
        float abilityPoint = UIUtility.GetDice_OptionPoint(DiceAbilityValue, DiceAbilityValueRaise, Level);
        int FullBar = GameDB.instance.FindConstance(GDConstKey.AbilityBar_MaxLv_Dice);

        string optionName = UIUtility.GetDice_OptionName(DiceOption);
        string optionPoint = Mathf.RoundToInt(abilityPoint).ToString();
        Sprite optionSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetDice_OptionIcon(DiceOption));
    
        Helper_Linker.SetSprite(this, "OptionIcon_Image", optionSprite);
        Helper_Linker.SetText(this, "OptionName_Text", optionName);
        Helper_Linker.SetText(this, "OptionPoint_Text", optionPoint);

        // The bar receives the unrounded point while the text shows it rounded.
        if(null != DiceOptionBar)
            DiceOptionBar.Init(abilityPoint, FullBar);

        if (null != MaxStateBox)
        {
            // Shown at or above FullBar: a point of 100 against a maximum of 100 shows it.
            bool active = (FullBar <= abilityPoint);
            Helper_UI.SetActive(MaxStateBox, active);
        }
    }

    private void SetTooltipData(GDE_Option CharacterOption)
    {
        // Looks up and caches the "TooltipBox" child on first use.
        if (null == TooltipData)
            TooltipData = this.transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();

        if (null != TooltipData)
            TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(CharacterOption));
    }
    #endregion

    #region Create Component
    public static UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot CreateComponent(Transform parent)
    {
        GameObject componentPrefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot");
        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        componentGo.transform.SetParent(parent, false);

        // The slot comes back inactive; the caller activates it.
        componentGo.SetActive(false);

        return componentGo.GetComponent<UIComponent_RelatedCharacter_DicePurchaseWindow_OptionSlot>();
    }
    #endregion
}

/*
 * Shows one stat option of a character as a name, icon, point text, two stacked progress bars and
 * a max marker. SetOptionData gathers the option, the user's dice id and level, the character's
 * ability id and the account level into fields. SetupComponent and the two point getters then read
 * those fields to build the display. The character value comes from the character and level, and
 * the extra value comes from whichever dice ability slot matches the option. Both bars use the
 * same maximum, the sum of two table constants, so the dice bar's fill covers the combined total
 * while the character bar covers only the character share.
 */
using UnityEngine;
using UnityEngine.UI;
using GDS_ClientDefine;
using common;
using common.dto.game;
using common.util;
using common.logic.game;
using Singleton.Data;

public class UIComponent_Information_CharacterInformationWindow_OptionSlot : UILinker
{
    /// <summary>
    /// Made active only when character points plus dice points reach the combined maximum of both
    /// caps.
    /// </summary>
    [SerializeField]
    private GameObject MaxStatBox;

    [SerializeField]
    private UIComponent_ProgressBar CharacterOptionBar;

    [SerializeField]
    private UIComponent_ProgressBar DiceOptionBar;

    /// <summary>
    /// These are filled by SetOptionData and read by SetupComponent and the point getters, so they
    /// must be set before the display is built.
    /// </summary>
    protected int DiceID;
    protected int DiceLevel;
    protected GDE_Option Option;

    protected int CharacterLevel;
    protected int CharacterAbilityID;

    protected UIComponent_TooltipData_Desc TooltipData;

    void Awake()
    {
        LinkAllComponent();
    }

    public void SetOptionData(long userID, GDE_Option option)
    {
        // If either the user info or the character row is missing, the method returns before
        // storing anything, so the slot keeps its previous data and display.
        var temp = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(userID);

        if (null == temp)
        {
            return;
        }

        var characterInfo = GameDB.instance.FindCharacter(temp.character_id);

        if (null == characterInfo)
        {
            return;
        }

        Option = option;
        DiceID = temp.dice_id;
        DiceLevel = temp.dice_lvl;

        // 캐릭터의 속성
        CharacterAbilityID = characterInfo.AbilityID;

        // 캐릭터의 레벨
        CharacterLevel = GameDB.instance.CalculateAccountLv(temp.account_exp);
        
        // 능력치 정보

        SetupComponent();
        SetTooltipData(option);
    }

    private void SetTooltipData(GDE_Option option)
    {
        if (null == TooltipData)
        {
            // The tooltip component is looked up under "TooltipBox" on the first call and reused
            // after that.
            TooltipData = this.transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();
        }

        if (null != TooltipData)
        {
            TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(option));
        }
    }

    private void SetupComponent()
    {
        float characterBarPoint = GetCurrentCharacterOptionPoint();
        float diceBarPoint = GetCurrentDiceOptionPoint();
        // Both bars and the max marker use the sum of these two caps as their maximum.
        int CharacterMaximumPoint = GameDB.instance.FindConstance("AbilityBar_MaxLv_Char");
        int DiceMaximumPoint = GameDB.instance.FindConstance("AbilityBar_MaxLv_Dice");

        var optionName = UIUtility.GetCharacter_OptionName(Option);
        var optionPoint = Mathf.RoundToInt(characterBarPoint).ToString();

        // When the dice add points, the text becomes the localized "character + dice" string with
        // both values rounded; otherwise only the rounded character value is shown, so 12.6
        // appears as "13".
        if (0 < diceBarPoint)
        {
            optionPoint = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_POINTADD", Mathf.RoundToInt(characterBarPoint).ToString(), Mathf.RoundToInt(diceBarPoint).ToString());
        }

        Helper_Linker.SetText(this, "OptionName_Text", optionName);
        Helper_Linker.SetText(this, "OptionPoint_Text", optionPoint);
        
        Sprite optionIcon = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetCharacter_OptionIcon(Option));

        Helper_Linker.SetSprite(this, "OptionIcon_Image", optionIcon);

        if (null != CharacterOptionBar)
        {
            // Example: with caps of 50 and 20, 30 character points and 10 dice points, this bar is
            // filled 30/70.
            CharacterOptionBar.Init(characterBarPoint, CharacterMaximumPoint + DiceMaximumPoint);
        }

        if (null != DiceOptionBar)
        {
            // With the same numbers this bar is filled 40/70, so the part beyond the character
            // bar's end shows the dice share.
            DiceOptionBar.Init(characterBarPoint + diceBarPoint, CharacterMaximumPoint + DiceMaximumPoint);
        }

        if (null != MaxStatBox)
        {
            Helper_UI.SetActive(MaxStatBox, CharacterMaximumPoint + DiceMaximumPoint <= characterBarPoint + diceBarPoint);
        }
    }

    private float GetCurrentCharacterOptionPoint()
    {
        return UIUtility.GetCharacter_OptionPoint(Option, CharacterLevel, CharacterAbilityID);
    }

    private float GetCurrentDiceOptionPoint()
    {
        // The dice's four ability slots are checked in order, and the first whose ability equals
        // Option gives the points, taken from that slot's base and max values at the dice level. A
        // missing dice or no matching slot yields 0, which leaves out the dice part of the point
        // text.
        var diceInfo = GameDB.instance.FindDice(DiceID);

        if (null != diceInfo)
        {
            if (diceInfo.Ability_1 == Option)
            {
                return UIUtility.GetDice_OptionPoint(diceInfo.AbilityValBase_1, diceInfo.AbilityValMax_1, DiceLevel);
            }

            if (diceInfo.Ability_2 == Option)
            {
                return UIUtility.GetDice_OptionPoint(diceInfo.AbilityValBase_2, diceInfo.AbilityValMax_2, DiceLevel);
            }

            if (diceInfo.Ability_3 == Option)
            {
                return UIUtility.GetDice_OptionPoint(diceInfo.AbilityValBase_3, diceInfo.AbilityValMax_3, DiceLevel);
            }

            if (diceInfo.Ability_4 == Option)
            {
                return UIUtility.GetDice_OptionPoint(diceInfo.AbilityValBase_4, diceInfo.AbilityValMax_4, DiceLevel);
            }
        }

        return 0;
    }

    public static UIComponent_Information_CharacterInformationWindow_OptionSlot CreateComponent(Transform parent)
    {
        var obj = UIUtility.CreateComponent_Ingame("UIComponent_Information_CharacterInformationWindow_OptionSlot");
        // As with the other slots, the instance starts inactive under the parent and is activated
        // by the caller.
        var tempObj = GameObject.Instantiate(obj);
        
        tempObj.transform.localScale = obj.transform.localScale;
        tempObj.transform.localPosition = Vector3.zero;
        tempObj.transform.SetParent(parent, false);
        tempObj.SetActive(false);

        return tempObj.GetComponent<UIComponent_Information_CharacterInformationWindow_OptionSlot>();
    }
}

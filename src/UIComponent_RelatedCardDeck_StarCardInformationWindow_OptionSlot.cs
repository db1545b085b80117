/*
 * Fills one option row of a star card information window: icon, name, rounded point value,
 * progress bars against a shared maximum, a max-state marker and a tooltip. One SetOptionData
 * overload shows a single grade. The other shows a previous grade on the base bar and a new grade
 * on the add bar, with the text showing the new value. Both overloads store grade, option and
 * ability ID first, because every later helper and DoUpgradeAnim_StarCardOption read those fields
 * rather than parameters. Instances come from CreateComponent or its coroutine form, which build
 * the prefab under a parent.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using common;

public class UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot : UILinker {
    #region Properties
    /// <summary>
    /// Shown only when the displayed point reaches the bar maximum; may be left unassigned, since
    /// every use checks for null.
    /// </summary>
    [SerializeField] private GameObject MaxStateBox;
    /// <summary>
    /// Holds the "+N"/"-N" upgrade label; hidden whenever the slot is disabled and shown again by
    /// the upgrade animation.
    /// </summary>
    [SerializeField] private GameObject AddPointText;
    /// <summary>
    /// The base bar shows the current value, and in the comparison overload the add bar shows the
    /// new grade's value; either bar may be unassigned.
    /// </summary>
    [SerializeField] private UIComponent_ProgressBar BaseOptionBar;
    [SerializeField] private UIComponent_ProgressBar AddOptionBar;

    /// <summary>
    /// Set by SetOptionData and read by every point lookup, including the next-grade lookup in the
    /// upgrade animation.
    /// </summary>
    protected int StarCardAbilityID = 0;
    protected GDE_StarCardGrade StarCardGrade = 0;
    protected GDE_StarCardOption StarCardOption = 0;

    // Components
    private Animation UpgradeAnim = null;
    /// <summary>
    /// Found from the "TooltipBox" child on first use and cached afterwards.
    /// </summary>
    private UIComponent_TooltipData_Desc TooltipData = null;
    #endregion

    #region Methods
    private void Awake()
    {
        // The Animation is optional; without one DoUpgradeAnim_StarCardOption does nothing.
        this.UpgradeAnim = this.GetComponent<Animation>();
        LinkAllComponent();
    }

    public void OnDisable()
    {
        // Hiding the label here means a re-enabled slot does not still show the last upgrade
        // delta.
        Helper_UI.SetActive(AddPointText, false);
    }

    /// <summary>
    /// Single-grade view: grade, option and ability ID are stored before SetupComponent because it
    /// reads them from the fields.
    /// </summary>
    public void SetOptionData(GDE_StarCardGrade grade, GDE_StarCardOption option, int abilityID)
    {
        this.StarCardGrade = grade;
        this.StarCardOption = option;
        this.StarCardAbilityID = abilityID;

        SetupComponent();
        SetTooltipData(option);
    }

    /// <summary>
    /// Comparison view: the stored grade is the new one, so a later DoUpgradeAnim_StarCardOption
    /// counts from _next_grade, and _prev_grade is used only for the base bar.
    /// </summary>
    public void SetOptionData(GDE_StarCardGrade _prev_grade, GDE_StarCardGrade _next_grade, GDE_StarCardOption _option, int _abilityID)
    {
        this.StarCardGrade = _next_grade;
        this.StarCardOption = _option;
        this.StarCardAbilityID = _abilityID;

        SetupComponent_Add(_prev_grade);
        SetTooltipData(_option);
    }

    private void SetupComponent_Add(GDE_StarCardGrade _prev_grade)
    {
        // Both bars share this constant as their maximum, so their lengths are directly
        // comparable.
        int FullBar = GameDB.instance.FindConstance(GDConstKey.AbilityBar_MaxLv_StarCard);

        // Before Add Option
        float prevPoint = UIUtility.GetStarCard_OptionPoint(StarCardOption, _prev_grade, StarCardAbilityID);
        SetIconImage();
        HideOptionBar();
        SetBaseOptionBar(prevPoint, FullBar);
        // After Add Option
        float nextPoint = UIUtility.GetStarCard_OptionPoint(StarCardOption, StarCardGrade, StarCardAbilityID);
        SetPointName();
        // The text shows the new-grade value, not the previous one.
        SetPointText(nextPoint);
        SetAddOptionBar(nextPoint, FullBar);

        // The max marker follows the new value: with FullBar 100 and nextPoint 100 it shows even
        // if prevPoint was 90.
        SetMaxState(nextPoint, FullBar);
    }

    private void SetupComponent()
    {
        float optionPoint = UIUtility.GetStarCard_OptionPoint(StarCardOption, StarCardGrade, StarCardAbilityID);
        int FullBar = GameDB.instance.FindConstance(GDConstKey.AbilityBar_MaxLv_StarCard);

        SetIconImage();
        SetPointName();
        SetPointText(optionPoint);
        // Hiding both bars before showing only the base bar keeps an add bar from an earlier
        // comparison view from staying visible.
        HideOptionBar();
        SetBaseOptionBar(optionPoint, FullBar);
        SetMaxState(optionPoint, FullBar);
    }

    private void SetIconImage()
    {
        Sprite iconSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetStarCard_OptionIcon(StarCardOption));
        Helper_Linker.SetSprite(this, "OptionIcon_Image", iconSprite);
    }

    private void SetPointName()
    {
        string OptionName = UIUtility.GetStarCard_OptionName(StarCardOption);
        Helper_Linker.SetText(this, "OptionName_Text", OptionName);
    }

    /// <summary>
    /// Mathf.RoundToInt rounds halves to the even integer, so 2.5 shows "2" and 3.5 shows "4".
    /// </summary>
    private void SetPointText(float _point)
    {
        string OptionPoint = Mathf.RoundToInt(_point).ToString();
        Helper_Linker.SetText(this, "OptionPoint_Text", OptionPoint);
    }

    /// <summary>
    /// Activates the bar before Init; with no bar assigned nothing happens.
    /// </summary>
    private void SetBaseOptionBar(double _cur_value, double _max_value)
    {
        if (null != BaseOptionBar)
        {
            Helper_UI.SetActive(BaseOptionBar, true);
            BaseOptionBar.Init(_cur_value, _max_value);
        }
    }

    private void SetAddOptionBar(double _cur_value, double _max_value)
    {
        if (null != AddOptionBar)
        {
            Helper_UI.SetActive(AddOptionBar, true);
            AddOptionBar.Init(_cur_value, _max_value);
        }
    }

    private void HideOptionBar()
    {
        Helper_UI.SetActive(AddOptionBar, false);
        Helper_UI.SetActive(BaseOptionBar, false);
    }

    private void SetMaxState(double _cur_value, double _max_value)
    {
        if(null != MaxStateBox)
        {
            // True at or above the maximum: with max 100, a value of 100 or 104.2 shows the box
            // and 99.9 hides it, even though 99.9 displays as "100".
            bool active = (_max_value <= _cur_value);
            Helper_UI.SetActive(MaxStateBox, active);
        }
    }

    private void SetTooltipData(GDE_StarCardOption starCardOption)
    {
        // Looks up the child on the first call and reuses the cached component afterwards.
        if (null == TooltipData)
            TooltipData = this.transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();

        if (null != TooltipData)
            TooltipData.SetData(UIUtility.GetTooltip_StarCardOption_Key(starCardOption));
    }

    /// <summary>
    /// Plays the upgrade animation with a label giving the point change from the stored grade to
    /// the next grade in enum order; does nothing without an Animation component.
    /// </summary>
    public void DoUpgradeAnim_StarCardOption()
    {
        if(null != UpgradeAnim)
        {
            if (!AddPointText.gameObject.activeInHierarchy)
                Helper_UI.SetActive(AddPointText, true);

            int beforePoint = Mathf.RoundToInt(UIUtility.GetStarCard_OptionPoint(StarCardOption, StarCardGrade, StarCardAbilityID));
            // The next grade is the stored grade's enum value plus one.
            int afterPoint = Mathf.RoundToInt(UIUtility.GetStarCard_OptionPoint(StarCardOption, (GDE_StarCardGrade)((int)StarCardGrade + 1), StarCardAbilityID));
            // Both points are rounded first, so the delta matches the whole numbers shown: 12.4
            // and 15.6 become 12 and 16, giving "+4".
            int subPiont = afterPoint - beforePoint;

            // Any delta that is not positive gets a minus sign followed by its absolute value.
            string pointText = (0 < subPiont ? "+" : "-") + Mathf.Abs(subPiont);
            // One color for a gain, another for every other case.
            Color color = 0 < subPiont ? UIUtility.HexToColor("0AC01C") : UIUtility.HexToColor("FF2959");

            Helper_Linker.SetText(this, "OptionAddPoint_Text", pointText);
            Helper_Linker.SetTextColor(this, "OptionAddPoint_Text", color);

            AnimationUtil.PlayAnimation(UpgradeAnim, "StarCardOption_Upgrade", WrapMode.Once);
        }
    }
    #endregion

    #region Create Component
    /// <summary>
    /// Builds a slot from the named out-game prefab, keeping the prefab's scale, placing it at the
    /// parent's origin and returning it active.
    /// </summary>
    public static UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot CreateComponent(Transform parent)
    {
        GameObject componentPrefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot");
        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        // worldPositionStays false keeps the local scale and position just set instead of
        // recomputing them to hold the world placement.
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        return componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot>();
    }

    /// <summary>
    /// Coroutine form of CreateComponent; the result is delivered through OnCreate rather than
    /// returned.
    /// </summary>
    public static IEnumerator CreateComponent_Aysnc(Transform parent, Action<UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot> OnCreate)
    {
        GameObject componentPrefab = null;
        // The prefab is only known once this callback runs, so Instantiate below depends on this
        // wait having completed.
        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot", (p) => { componentPrefab = p; });

        GameObject componentGo = UnityEngine.Object.Instantiate(componentPrefab);
        // Waits one frame after instantiation before placing and activating the copy.
        yield return null;

        // Setup Transform
        componentGo.transform.localScale = componentPrefab.transform.localScale;
        componentGo.transform.localPosition = Vector3.zero;
        componentGo.transform.SetParent(parent, false);

        componentGo.SetActive(true);

        OnCreate(componentGo.GetComponent<UIComponent_RelatedCardDeck_StarCardInformationWindow_OptionSlot>());
    }
    #endregion
}

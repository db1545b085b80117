/*
 * Keeps a money box over the tax block showing the amount collected in the tax bank. Each frame,
 * Update runs three steps in order. It first reads the bank total from the game status and shows
 * or animates the box only when the total changed and is above zero. It then resizes the box to
 * fit the money text's preferred size, and finally moves the box onto the tax block's money attach
 * point.
 */
using UnityEngine;
using UnityEngine.UI;
using common.dto.game;
using common.logic.game;
using common.util;
using GDEnumType;

#region ClassComment
/// <summary>
/// 국세청 건물에 쌓여있는 금액의 너비에 맞게 UI가 자라나는 기능
/// </summary>
#endregion
[AddComponentMenu("RenneRa/UIComponent/HUD_AlwaysOnWindow/TaxBankMoney")]
public class UIComponent_HUD_AlwaysOnWindow_TaxBankMoney : UILinker
{
    private RectTransform RT_Box = null;
    private RectTransform RT_Comp = null;
    private RectTransform RT_Parent = null;
    private Text MoneyText = null;
    private RectTransform RT_Text = null;

    private BlockBase TaxBlock = null;

    /// <summary>
    /// Forces a refresh in OnChangedTaxMoney even when the amount is unchanged.
    /// </summary>
    private bool IsFirstUpdate = false;
    /// <summary>
    /// Last total shown; a refresh happens only when the live total differs from it.
    /// </summary>
    private long _ViewBankMoney = 0L;

    protected RectTransform ParentRectTr = null;

    void Awake()
    {
        LinkAllComponent();

        RT_Box = Helper_Linker.GetComponentInSwitchObject<RectTransform>(this, "Box");
        RT_Comp = GetComponent<RectTransform>();
        // The box starts hidden until a positive total arrives.
        SwitchGameObject("Box", false);
    }

    void Update()
    {
        OnChangedTaxMoney();
        UpdateBoxSize();
        UpdatePos();
    }

    #region Callback - 타입 - 국세청

    public void OnChangedTaxMoney()
    {
        if (TaxBlock == null)
        {
            // The tax block is fetched on the first call and cached after that.
            TaxBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock_Tax();
        }

        long tax_bank_money = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetTaxBankMoney();

        if (IsFirstUpdate || _ViewBankMoney != tax_bank_money)
        {
            _ViewBankMoney = tax_bank_money;

            // A total of zero or less hides the box instead of showing a zero amount.
            bool activable = _ViewBankMoney > 0;

            Helper_Linker.SetActiveLinkedGO(this, "Box", activable);

            if (true == activable)
            {
                Helper_Linker.SetMoneyWithAni(this, "TaxBankMoney", _ViewBankMoney, 0.5f);
            }
        }
    }

    private void UpdatePos()
    {
        // No positioning is done while the box is switched off.
        if (false == CheckSwitchObject("Box"))
            return;

        if (TaxBlock != null)
        {
            if (null == RT_Parent)
            {
                RT_Parent = transform.parent.GetComponent<RectTransform>();
            }

            RT_Comp.localPosition = UIUtility.WorldPosToLocalPointInRect(TaxBlock.GetAttachPos(BlockBase.AttachPos.TAX_MONEY_UI).position, RT_Parent, Vector2.zero);
            RT_Comp.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// 박스 길이 조절 및 글자의 앵커 조절을 통한 개선
    /// </summary>
    private void UpdateBoxSize()
    {
        if (MoneyText == null)
        {
            // The first call only caches the money text and returns, so sizing begins on the next
            // frame.
            MoneyText = Helper_Linker.GetMoneyLinkedText(this, "TaxBankMoney");
            return;
        }

        if (MoneyText != null)
        {
            RT_Text = MoneyText.GetComponent<RectTransform>();
        }

        if (RT_Text == null)
            return;

        RT_Text.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, MoneyText.preferredWidth);

        // The box is the text plus fixed padding. For example, a preferred width of 120 and a
        // height of 24 give a box of 170 by 54. The component's own rect is given the same size.
        float extraWidth = 50f;
        RT_Box.sizeDelta = new Vector2(MoneyText.preferredWidth + extraWidth, MoneyText.preferredHeight + 30f);
        RT_Comp.sizeDelta = RT_Box.sizeDelta;
    }

    #endregion

    public static UIComponent_HUD_AlwaysOnWindow_TaxBankMoney CreateComponent(Transform trParent)
    {
        string prefabName = "UIComponent_HUD_AlwaysOnWindow_TaxBankMoney";
        GameObject prefab = UIUtility.CreateComponent_Ingame(prefabName);
        GameObject newMember = GameObject.Instantiate(prefab);
        newMember.transform.SetParent(trParent, false);

        return newMember.GetComponent<UIComponent_HUD_AlwaysOnWindow_TaxBankMoney>();
    }
}

/*
 * Description tooltip view: SetData fills the text from the localization key and parameters. Align
 * then fits the layout in a fixed order: first the text size, then its position, then the tooltip
 * height, which reads the resized text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_TooltipUI_Desc : TooltipUIBase
{
    public Text descText;

    Vector2 _textDefaultSize;

    public UIComponent_TooltipUI_Desc() : base(DefineTooltip.TooltipType.Description) { }

    protected override void Initialize()
    {
        if(null != descText)
        {
            // The text's size as built in the prefab, captured in Awake; its width minus the left
            // and right margins is reused on every Align.
            _textDefaultSize = descText.rectTransform.sizeDelta;
        }
    }

    protected override void Clear()
    {
    }

    protected override void SetData(TooltipDataBase _data)
    {
        UIComponent_TooltipData_Desc data = _data as UIComponent_TooltipData_Desc;
        SetUI(data.kDesc, data.paramArray);
    }

    protected override void Align()
    {
        SetTextSize();
        SetTextPos();
        SetTooltipSize();
    }

    void SetUI(string _key, params string[] _params)
    {
        if(null != descText)
        {
            descText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_key, _params);
        }
    }

    void SetTooltipSize()
    {
        if(null != descText && null != rectTransform)
        {
            Vector2 tooltipSize = rectTransform.sizeDelta;

            // Height is the text height plus the top and bottom margins. For a 60-high text with
            // margins of 10 and 10 the tooltip is 80 high, and its width is left unchanged.
            tooltipSize.y = descText.rectTransform.rect.height + tooltipMargin.top + tooltipMargin.bottom;

            rectTransform.sizeDelta = tooltipSize;
        }
    }

    void SetTextPos()
    {
        if(null != descText)
        {
            Vector2 pos = Vector2.zero;

            pos.x += tooltipMargin.left;
            pos.y -= tooltipMargin.top;

            descText.rectTransform.anchoredPosition = pos;
        }
    }

    void SetTextSize()
    {
        if(null != descText)
        {
            Vector2 textSize = _textDefaultSize;

            textSize.x -= tooltipMargin.left + tooltipMargin.right;
            textSize.y = descText.preferredHeight;

            descText.rectTransform.sizeDelta = textSize;
        }
    }
}

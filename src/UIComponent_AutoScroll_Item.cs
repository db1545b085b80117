/*
 * Measures one scrolling item and lays out its icon and text side by side. Init caches the
 * RectTransform that the scroller moves, sums the widths into itemWidth, then Align places the
 * icon before or after the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_AutoScroll_Item : MonoBehaviour
{
	public RectTransform itemRectTrans { get; set; }	// 끌고 다니는 RectTransform
	public float itemWidth { get; private set; }

	public RectTransform iconRectTrans;
	public Text  descText;
	public bool isLeftIcon = true;

	float _iconWidth;
	float _textWidth;
	[Range(1f, 10f)]
	public float interval = 5f;


	public void Init()
	{
		// ItemRect
		if (null == itemRectTrans)
			itemRectTrans = GetComponent<RectTransform>();

		// Size
		_iconWidth = null != iconRectTrans ? iconRectTrans.rect.width : 0f;
        _textWidth = null != descText ? descText.preferredWidth : 0f;
		// For example, icon 40, text 120 and interval 5 give 165. A missing icon or text counts as
		// 0.
		itemWidth = _iconWidth + _textWidth + interval;

        // 위치 정렬
        Align();
	}

    void Align()
    {
        if(isLeftIcon)
        {
            SetIconPosition(0);
            // With the icon on the left, the text starts at icon width plus interval. The else
            // branch mirrors this with the text first.
            SetTextPosition(_iconWidth + interval);
        }
        else
        {
            SetTextPosition(0);
            SetIconPosition(_textWidth + interval);
        }
    }

    void SetIconPosition(float _pos_x)
    {
        if(null != iconRectTrans)
        {
            Vector2 anchorPos_icon = iconRectTrans.anchoredPosition;
            anchorPos_icon.x = _pos_x;
            iconRectTrans.anchoredPosition = anchorPos_icon;
        }
    }

    void SetTextPosition(float _pos_x)
    {
        if(null != descText)
        {
            Vector2 anchorPos_text = descText.rectTransform.anchoredPosition;
            anchorPos_text.x = _pos_x;
            descText.rectTransform.anchoredPosition = anchorPos_text;
        }
    }
}

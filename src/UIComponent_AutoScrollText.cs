/*
 * Scrolls a row of items leftwards across this view one after another. Enabling initializes every
 * item, parks all but the first just past the right edge, and starts an endless loop that scrolls
 * each item in turn. Disabling zeroes every item's x and stops all coroutines. _viewWidth is
 * measured once and reused until StopScroll clears it, and GetMaxPosX decides where each scroll
 * pass stops.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIComponent_AutoScrollText : MonoBehaviour
{
    [Range(0.1f, 2.0f)]
    [SerializeField]
    private float AnimVelocity;

    [Range(0f, 50.0f)]
    [SerializeField]
    private float TextInterval;

	public UIComponent_AutoScroll_Item[] itemArray;


    /// <summary>
    /// Measured by InItData only while zero or less. StopScroll resets it so the next enable
    /// measures again.
    /// </summary>
    float _viewWidth;


    void OnEnable()
    {
        StartScroll();
    }

    void OnDisable()
    {
        StopScroll();
    }

    void StartScroll()
    {
        // Items are initialized before HideText parks them, because parking uses the itemRectTrans
        // that each item's Init fills in.
        InItData();
        HideText();

        StartCoroutine(OnProcess_Start());
    }

    void StopScroll()
    {
        _viewWidth = 0f;
        Vector2 newPos = Vector2.zero;
        for (int i = 0, max = itemArray.Length; i < max; ++i)
        {
            if (null == itemArray[i])
                continue;

            newPos = itemArray[i].itemRectTrans.anchoredPosition;
            newPos.x = 0f;
            itemArray[i].itemRectTrans.anchoredPosition = newPos;
        }

        StopAllCoroutines();
    }

	void InItData()
	{
        if (_viewWidth <= 0f)
            _viewWidth = GetComponent<RectTransform>().rect.width;

		for (int i = 0, max = itemArray.Length; i < max; ++i)
		{
			if(null != itemArray[i])
			{
				Helper_UI.SetActive(itemArray[i], true);
				itemArray[i].Init();
			}
		}
	}

	IEnumerator OnProcess_Start()
    {
        int count = itemArray.Length;
        if (0 == count)
            yield break;

		// This loop never ends on its own; StopAllCoroutines in StopScroll ends it.
		while (true)
		{
			for (int i = 0; i < count; ++i)
			{
				Helper_UI.SetActive(itemArray[i], true);
				// The first pass is awaited and carries item i until it sits fully in view. The
				// second pass is not awaited, so item i slides out while the next item starts.
				// With a 300 view, a 100 item and a parking spot of 310, the first pass stops
				// below 200 and the second below -100.
				yield return StartCoroutine(OnProcess_AutoScroll(i, GetMaxPosX(i)));

				StartCoroutine(OnProcess_AutoScroll(i, GetMaxPosX(i)));
			}
		}
    }

	IEnumerator OnProcess_AutoScroll(int _index, float _max_posX)
	{
		if(null != itemArray[_index].itemRectTrans)
		{
			Vector2 pos = itemArray[_index].itemRectTrans.anchoredPosition;

			// 아이템이 다 넘어갈때 가지 스크롤 한다
			while (_max_posX <= pos.x)
			{
                pos.x -= GetScreenRatio();
				itemArray[_index].itemRectTrans.anchoredPosition = pos;
				yield return null;
			}

			// An item that has moved fully past the left edge is sent back to the parking spot and
			// hidden. An item counts as past when its |x| is at least its width.
			if (pos.x < 0)
			{
				if (itemArray[_index].itemWidth <= Mathf.Abs(itemArray[_index].itemRectTrans.anchoredPosition.x))
				{
					SetViewPosition(_index);
					Helper_UI.SetActive(itemArray[_index], false);
				}
			}
		}
	}

	void HideText()
	{
		for (int i = 0, max = itemArray.Length; i < max; ++i)
		{
			if (i == 0)
				continue;

			Helper_UI.SetActive(itemArray[i], false);

			SetViewPosition(i);
		}
	}

	void SetViewPosition(int _index)
	{
		if(_index < itemArray.Length && null != itemArray[_index])
		{
        	Vector2 pos = itemArray[_index].itemRectTrans.anchoredPosition;
        	// The parking spot is the view's right edge plus TextInterval.
        	pos.x = _viewWidth + TextInterval;
        	itemArray[_index].itemRectTrans.anchoredPosition = pos;
		}
	}

	/// <summary>
	/// Returns the x at which a pass stops. An item still at x ≥ 0 that is wider than the view
	/// stops when its right end meets the view's right edge (view 300, item 500 gives -200). A
	/// narrower item stops flush right (view - width). Anything else leaves completely, at -width.
	/// </summary>
	float GetMaxPosX(int _index)
	{
		float itemWidth = itemArray[_index].itemWidth;

		do
		{
			if(null == itemArray[_index].itemRectTrans)
	            break;

			if (0f <= itemArray[_index].itemRectTrans.anchoredPosition.x)
			{
				if (_viewWidth < itemArray[_index].itemWidth)
				{
					itemWidth = itemArray[_index].itemWidth - _viewWidth;
					break;
				}

				float factor = _viewWidth - itemArray[_index].itemWidth;
				if (factor < itemArray[_index].itemRectTrans.anchoredPosition.x)
					return factor;
			}
		} while (false);

		return itemWidth * -1;
	}

    float GetScreenRatio()
    {
        float baseScreenRatio = 1;
        float screenRatio = Screen.height / (float)Screen.width;

        // The per-frame step is AnimVelocity times height/width. On a 1920x1080 landscape screen,
        // a velocity of 1 moves 0.5625 units per frame.
        return AnimVelocity * screenRatio / baseScreenRatio;
    }
}

/*
 * Lays out one chat message: a nickname row, the text and a speech bubble sized to the text. Init
 * sets the content. A frame later it sizes the bubble and then the whole block, and reports the
 * new height through the callback given to Init.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedClub_Message : MonoBehaviour
{
    public Text messageText;
    public RectTransform messageBGRect;
    public UIComponent_Align_IconText iconTextUI;

    /// <summary>
    /// Bubble width is clamped between minSize.x and maxSize.x, while height has only the minSize.y
    /// floor; interval is added when inside the limits.
    /// </summary>
    public Vector2 minSize;
    public Vector2 maxSize;
    public Vector2 interval;

    private RectTransform _rectTrans = null;
    private Action<float> _eventChangedSize = null;

    public float Height
    {
        // Relies on _rectTrans, which Init assigns.
        get { return _rectTrans.sizeDelta.y; }
    }

    #region Public Func

    public void Init(bool _is_right, string _nick_name, string _message, Action<float> _func)
    {
        if (null == _rectTrans)
            _rectTrans = GetComponent<RectTransform>();

        _eventChangedSize = _func;

        if(null != iconTextUI)
            iconTextUI.Init(_nick_name, true, _is_right);

        if (null != messageText)
            messageText.text = _message;

        // Sizing runs in a coroutine, so an inactive object gets its text but no resizing.
        if (gameObject.activeInHierarchy)
            StartCoroutine(OnProcess_Delay());
    }

    public void Clear()
    {
        if (null != messageText)
            messageText.text = string.Empty;

        if(null != _eventChangedSize)
            _eventChangedSize = null;
    }

    #endregion

    // 사이즈 갱신을 미루자 (딜레이 걸기)
    IEnumerator OnProcess_Delay()
    {
        // Waiting one frame lets the Text report preferredWidth and preferredHeight for the new
        // string.
        yield return null;
        SetBGSize();
        SetSize();
    }

    // 사이즈 셋팅
    private void SetSize()
    {
        if (null == iconTextUI || null == messageBGRect)
            return;

        if (null != _rectTrans)
        {
            Vector2 size = _rectTrans.sizeDelta;

            // height
            size.y = iconTextUI.Height + messageBGRect.sizeDelta.y + 25f;
            _rectTrans.sizeDelta = size;

            if(null != _eventChangedSize)
                _eventChangedSize(size.y);
        }
    }

    // 말풍선 사이즈
    private void SetBGSize()
    {
        if (null == messageText || null == messageBGRect)
            return;

        Vector2 size = Vector2.zero;
        size.x = messageText.preferredWidth;
        size.y = messageText.preferredHeight;

        // 실제 사이즈
        Vector2 checkSize = Vector2.zero;
        checkSize.x = messageText.preferredWidth + 4f;
        checkSize.y = messageText.preferredHeight + 4f;

        // X 사이즈셋팅
        if (checkSize.x < minSize.x)
            size.x = minSize.x;
        else if (maxSize.x < checkSize.x)
            size.x = maxSize.x;
        else
            size.x += interval.x;

        // Y 사이즈 셋팅
        if (checkSize.y < minSize.y)
            size.y = minSize.y;
        else
            size.y += interval.y;

        messageBGRect.sizeDelta = size;
    }
}

/*
 * Holds one chat row with two message layouts, one for the local player and one for others, and
 * shows only the one that matches the entry. Once the chosen layout's height is measured, it is
 * copied to this row's RectTransform. The row's index is then passed to the callback from Init so
 * the list can restack. Disabling the row clears both layouts and drops their callbacks.
 */
using System;
using UnityEngine;

public class UIComponent_RelatedClub_MessageSlot : MonoBehaviour
{
    public UIComponent_RelatedClub_Message myMessage;
    public UIComponent_RelatedClub_Message otherMessage;

    private RectTransform _rectTrans = null;
    private Action<int> _eventChangedSize = null;

    private int _curIndex = 0;

    /// <summary>
    /// Pos and Height read _rectTrans, which Init assigns.
    /// </summary>
    public Vector2 Pos
    {
        get { return _rectTrans.anchoredPosition; }
    }

    public float Height
    {
        get { return _rectTrans.sizeDelta.y; }
    }

    void OnDisable()
    {
        Clear();
    }

    public void Init(int _index, bool _is_my_msg, string _nick_name, string _message, Action<int> _func)
    {
        if (null == _rectTrans)
            _rectTrans = GetComponent<RectTransform>();

        _eventChangedSize = _func;

        _curIndex = _index;
        
        // The selected layout is activated before its Init so that its delayed sizing coroutine
        // can start.
        Helper_UI.SetActive(myMessage, _is_my_msg);
        Helper_UI.SetActive(otherMessage, !_is_my_msg);

        if(_is_my_msg)
        {
            if (null != myMessage)
                myMessage.Init(_is_my_msg, _nick_name, _message, SetSize);
        }
        else
        {
            if (null != otherMessage)
                otherMessage.Init(_is_my_msg, _nick_name, _message, SetSize);
        }
    }

    public void Clear()
    {
        if (null != myMessage)
            myMessage.Clear();
        if (null != otherMessage)
            otherMessage.Clear();
    }

    public void SetAlign(float _prev_height)
    {
        if(null != _rectTrans)
        {
            Vector2 pos = _rectTrans.anchoredPosition;
            // Only y changes; x keeps whatever the prefab or layout set.
            pos.y = _prev_height;
            _rectTrans.anchoredPosition = pos;
        }
    }

    private void SetSize(float _height)
    {
        if(null != _rectTrans)
        {
            Vector2 size = _rectTrans.sizeDelta;
            size.y = _height;
            _rectTrans.sizeDelta = size;

            // The index passed up is the one from the last Init, which the list compares with its
            // last entry.
            if(null != _eventChangedSize)
                _eventChangedSize(_curIndex);
        }
    }

    #region Static Func
    public static UIComponent_RelatedClub_MessageSlot CreateComponent(Transform parent)
    {
        GameObject refObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedClub_MessageSlot");
        GameObject newObj = Instantiate(refObj);

        newObj.transform.localScale = Vector3.one;
        newObj.transform.localPosition = Vector3.zero;
        newObj.transform.SetParent(parent, false);
        newObj.SetActive(false);

        return newObj.GetComponent<UIComponent_RelatedClub_MessageSlot>();
    }
    #endregion
}

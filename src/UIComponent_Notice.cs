/*
 * Shows queued notice messages one after another, each for its own number of seconds in server
 * time. The clock comes from the lobby manager or the game manager, depending on the scene. Update
 * does all the stepping: once the current message's end time has passed, it shows the first queued
 * message, resizes the panel to the text, moves it to the front and removes it from the queue.
 * When the queue is empty and the last message has expired, Update calls the close callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_Notice : MonoBehaviour
{
    public Text noticeText;
    public float interval = 40f;

    RectTransform rectTrans;

    // 공지사항 큐잉으로 쌓은 공지 메시지.
    Dictionary<string, float> _noticeMsgDic = new Dictionary<string, float>();

    DateTime _endTime;

    System.Action _eventCloseWindow;

    /// <summary>
    /// Each Init queues one message and replaces the close callback. Example: after Init("A", 5f)
    /// the end time is still DateTime.MinValue, so the first Update shows A until now+5s. Later
    /// frames then call the callback on every frame until Clear removes it.
    /// </summary>
    public void Init(string _msg, float _sec, System.Action _func)
    {
        _eventCloseWindow = _func;

        AddNoticeMsg(_msg, _sec);
    }

    public void Clear()
    {
        _endTime = GetNowTime();
        _noticeMsgDic.Clear();
        _eventCloseWindow = null;
    }

    void Update()
    {
        if (IsValidNoticeMsgList())
        {
            // 띄어진 메시지가 계속 유효한지.
            if(!IsValidTime())
            {
                // 유효한 메시지의 마지막일 경우 다음 메시지를 띄운다.
                OpenNoticeMsg();
                RemoveNoticeMsg();
            }
        }
        else if(IsValidEndTime() && null != _eventCloseWindow)
        {
            // 공지사항 메시지가 비어있다.
            _eventCloseWindow();
        }
    }

    /// <summary>
    /// Messages are keyed by their text, so queuing the same text twice makes Dictionary.Add throw.
    /// </summary>
    void AddNoticeMsg(string _msg, float _sec)
    {
        if (null != _noticeMsgDic)
        {
            _noticeMsgDic.Add(_msg, _sec);
        }
    }

    void OpenNoticeMsg()
    {
        _endTime = GetNowTime().Add(TimeSpan.FromSeconds(_noticeMsgDic.Values.First()));
        SetMsgText();

        transform.SetAsLastSibling();
    }

    void RemoveNoticeMsg()
    {
        if (IsValidNoticeMsgList())
        {
            _noticeMsgDic.Remove(_noticeMsgDic.Keys.First());
        }
    }

    void SetMsgText()
    {
        if(null != noticeText)
        {
            noticeText.text = _noticeMsgDic.Keys.First();
            SetSize();
        }
    }

    void SetSize()
    {
        if(null == rectTrans)
        {
            rectTrans = GetComponent<RectTransform>();
        }

        Vector2 size = rectTrans.sizeDelta;
        size.y = noticeText.preferredHeight + interval;

        rectTrans.sizeDelta = size;
    }

    DateTime GetNowTime()
    {
        return Singleton.Data.SingletonData<SceneSharedData>.Instance.IsLobbyScene
                    ? AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime
                    : AbstractGlobalInstance<GameManager>.Get().CurrentServerTime;
    }

    bool IsValidTime()
    {
        return GetNowTime() <= _endTime;
    }

    bool IsValidEndTime()
    {
        return _endTime < GetNowTime();
    }

    bool IsValidNoticeMsgList()
    {
        return null != _noticeMsgDic && 0 < _noticeMsgDic.Count;
    }
}

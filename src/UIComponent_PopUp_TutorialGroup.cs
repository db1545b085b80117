/*
 * Steps through a list of tutorial pages. Init stores a callback and shows one page. A negative
 * view index starts a walkthrough from page 0: each Next shows the following page and reports its
 * index. A non-negative index shows only that page, and the next click closes it. Closing reports
 * -1 to the callback, then resets state and hides the group.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIComponent_PopUp_TutorialGroup : MonoBehaviour
{
    public List<GameObject> tutorialList = null;

    private Action<int> _eventClickNext = null;

    private int _index = 0;
    private int _viewIndex = 0;

    public void Init(Action<int> _func , int _view_index)
    {
        _eventClickNext = _func;

        // A negative input starts at page 0, while _viewIndex keeps the sign to pick walkthrough
        // mode.
        _index = _view_index < 0 ? 0 : _view_index;
        _viewIndex = _view_index;
        
        Hide_AllTutorial();
        
        Helper_UI.SetActive(tutorialList[_index], true);
    }

    public void Clear()
    {
        // 이벤트 대상 없어짐을 알림
        SetClickEvent(-1);

        // The callback has already been called with -1 above, so it learns the group is closing
        // before being dropped.
        _eventClickNext = null;
        _index = 0;
        _viewIndex = 0;

        Helper_UI.SetActive(gameObject, false);
    }

    public void OnBtnClick_Next()
    {
        if (0 > _viewIndex)
        {
            ++_index;
            // With 3 pages, Next on page 2 moves the index to 3 and closes the group instead of
            // showing a page.
            if (tutorialList.Count <= _index)
            {
                Clear();
            }
            else
            {
                Show_NextTutorial();

                // 이벤트 설정
                SetClickEvent(_index);
            }
        }
        else
        {
            Clear();
        }
    }

    private void SetClickEvent(int _event_index)
    {
        if (null != _eventClickNext)
        {
            _eventClickNext(_event_index);
        }
    }

    private void Show_NextTutorial()
    {
        if (null == tutorialList)
        {
            return;
        }

        // Out-of-range indexes leave the current page showing.
        if (0 <= _index && _index < tutorialList.Count)
        {
            Hide_AllTutorial();

            Helper_UI.SetActive(tutorialList[_index], true);
        }
    }

    private void Hide_AllTutorial()
    {
        int count = tutorialList.Count;
        for (int i = 0; i < count; ++i)
        {
            Helper_UI.SetActive(tutorialList[i], false);
        }
    }
}

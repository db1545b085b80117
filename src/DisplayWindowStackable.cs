/*
 * Stacks windows taken from the in-game factory and mirrors that stack as children of one holder
 * object. A push parents the window and calls its push hook, and a pop hands it back to the
 * factory cache and calls its pop hook. Both then reorder the holder so the stack's top draws
 * last.
 */
using RenneRa.Window;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 스택형태로 쌓이는 윈도우 매니저입니다.
/// </summary>
public class DisplayWindowStackable
{
    private GameObject _goHolder = null;
    private WindowInGameFactory _Factory = null;

    private Stack<WindowStackable> _History = new Stack<WindowStackable>();
    private List<WindowBase> _tmpWindows = new List<WindowBase>();

    public DisplayWindowStackable(WindowInGameFactory Factory, GameObject Holder)
    {
        _Factory = Factory;
        _goHolder = Holder;
    }

    public void PushWindow(WindowID WndID)
    {
        // A window that is missing or not stackable ends up null after the cast and is ignored.
        WindowStackable ds = (_Factory.GetWindow(WndID) as WindowStackable);
        if (null != ds)
        {
            // The window is pushed before it is attached, because the depth pass reads the stack
            // to order the holder's children.
            _History.Push(ds);

            AttachToHolder(ds);

            ds.OnPushed();
        }
    }

    public void PopWindow()
    {
        if (_History.Count == 0)
            return;

        WindowStackable ds = _History.Pop();
        if (null != ds)
        {
            DetachFromHolder(ds);

            ds.OnPopped();
        }
    }

    private void AttachToHolder(WindowBase wnd)
    {
        RectTransform window = wnd.gameObject.GetComponent<RectTransform>();
        window.SetParent(_goHolder.transform);

        this.AdjustDisplayWindowsDepths();
    }

    private void DetachFromHolder(WindowBase wnd)
    {
        _Factory.AttachToCache(wnd.gameObject);

        this.AdjustDisplayWindowsDepths();
        return;
    }

    /// <summary>
    /// Walks the stack from top to bottom, skipping repeated entries, and gives the top window the
    /// highest sibling index. With three children, the top gets 2, the next gets 1 and the bottom
    /// gets 0. If the child count differs from the distinct window count, nothing moves and an
    /// error is logged.
    /// </summary>
    private void AdjustDisplayWindowsDepths()
    {
        _tmpWindows.Clear();

        foreach(WindowBase wnd in _History)
        {
            if (!_tmpWindows.Contains(wnd))
            {
                _tmpWindows.Add(wnd);
            }
        }

        int childCount = _goHolder.transform.childCount;
        if (childCount == _tmpWindows.Count)
        {
            for (int i = 0; i < _tmpWindows.Count; ++i)
            {
                _tmpWindows[i].gameObject.transform.SetSiblingIndex(--childCount);
            }
        }
        else
        {
            common.log.error("WindowDisplayHistory.SortWindowsInHolder -- Check!!!");
        }
    }

    public void BackPressed()
    {
        this.PopWindow();
    }
}

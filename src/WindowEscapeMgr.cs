/*
 * Tracks what the Escape key should close, as an ordered list where the newest entry is handled
 * first. Entries are either window IDs, added when an escapable window opens, or plain callbacks.
 * Each key press acts only on the last entry. Window entries are hidden through the lobby or
 * in-game window manager, depending on the current scene. When the list is empty, a press asks the
 * lobby to confirm quitting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class WindowEscapeMgr : Singleton.Component.SingletonComponent<WindowEscapeMgr>
{
    /// <summary>
    /// HideAllWindow also hides these windows through the lobby manager, whether or not they are in
    /// the escape list.
    /// </summary>
    private RenneRa.Window.WindowID[] _hideWindowArray = new RenneRa.Window.WindowID[]
    {
          RenneRa.Window.WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION                     // 덱 컨트롤러에 있는 카드 정보창.
    };

    /// <summary>
    /// One list entry. A window ID above NONE means a window to hide with the stored animation
    /// flag; NONE means func is the action to run.
    /// </summary>
    struct EscapeData
    {
        public RenneRa.Window.WindowID winID;
        public bool isWinAni;
        public Action func;

        public void SetData(RenneRa.Window.WindowID _win_id, bool _is_win_ani, Action _func)
        {
            winID = _win_id;
            isWinAni = _is_win_ani;
            func = _func;
        }

        public void Clear()
        {
            winID = RenneRa.Window.WindowID.NONE;
            isWinAni = false;
            func = null;
        }
    }

    private List<EscapeData> _escapeFuncList = new List<EscapeData>();

    protected override void AwakeInstance()
    {

    }

    protected override bool InitInstance()
    {
        return (true);
    }

    protected override void ReleaseInstance()
    {

    }

    /// <summary>
    /// Checked every frame, and each key press handles at most one entry.
    /// </summary>
    void Update()
    {
        // 뒤로가기 입력.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Window 창 이스케이프.
            OnEscapeWindow();
        }
    }

    private void OnEscapeWindow()
    {
        if (_escapeFuncList.Count <= 0)
        {
            ShowGameEndMessageBox();
            return;
        }

        // 마지막 창 이스케이프.
        EscapeData _back = _escapeFuncList.Last();
        {
            // window_id가 0보다 크면 창 id.(ID.NONE(0)은 '창'이 아님.)
            if (0 < (int)_back.winID)
            {
                // If the window is no longer escapable, its entry stays in the list and this press
                // does nothing more.
                if (IsEscapeWindow(_back.winID))
                {
                    if (SceneSharedData.Instance.IsLobbyScene)
                    {
                        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(_back.winID, _back.isWinAni);
                    }
                    else
                    {
                        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(_back.winID, _back.isWinAni);
                    }
                }
                return;
            }

            // Callback entries are invoked but are not removed from the list here.
            if(null != _back.func)
            {
                _back.func.Invoke();
            }
        }
    }

    private void ShowGameEndMessageBox()
    {
        // Outside the lobby scene, an empty list makes the key do nothing.
        if (SceneSharedData.Instance.IsLobbyScene)
        {
            AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMsgEvent_EndGame, LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, true, "LOBBY_COMMON_ENDGAME", "LOBBY_COMMON_ENDGAME_RECONFIRM");
        }
    }

    /// <summary>
    /// Only the confirm button quits; any other button does nothing here.
    /// </summary>
    private void OnMsgEvent_EndGame(RenneRa.Window.ButtonID _btn_id)
    {
        if (_btn_id == RenneRa.Window.ButtonID.BUTTON_CONFIRM)
        {
            LoadTaskMgr.DoQuit();
        }
    }

    /// <summary>
    /// 모든 창을 닫는다.
    /// </summary>
    public void HideAllWindow()
    {
        if (IsEscapeWindowList())
        {
            // 모든 창 DisActive시키기.
            for (int i = 0; i < _escapeFuncList.Count; i++)
            {
                if (0 < (int)_escapeFuncList[i].winID)
                {
                    if (SceneSharedData.Instance.IsLobbyScene)
                    {
                        // Both scene branches pass the animation flag stored when the window
                        // opened.
                        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(_escapeFuncList[i].winID, _escapeFuncList[i].isWinAni);
                    }
                    else
                    {
                        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(_escapeFuncList[i].winID, _escapeFuncList[i].isWinAni);
                    }
                    // Steps back so the same index is checked again, which keeps the scan in step
                    // when the hide call removes that entry from the list. Callback entries are
                    // skipped without being run.
                    i -= 1;
                }
            }
        }

        // Runs even when the escape list is empty.
        HideWindowArray();
    }

    private void HideWindowArray()
    {
        for (int i = 0, iMax = this._hideWindowArray.Length; i < iMax; i++)
        {
            // Always uses the lobby manager, whatever the current scene.
            AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(this._hideWindowArray[i], true);
        }
    }

    /// <summary>
    /// 이스케이프 창을 추가한다.
    /// </summary>
    /// <param name="_win_id"></param>
    /// <param name="_is_ani"></param>
    public void AddEscapeWindow(RenneRa.Window.WindowID _win_id, bool _is_ani)
    {
        if(!IsEscapeWindow(_win_id))
        {
            // 해당 창 이스케이프 아님.
            return;
        }

        // Re-adding a window that is already listed keeps its position and only refreshes its
        // animation flag.
        int _find_index = _escapeFuncList.FindIndex((data) => 
        {
            return (data.winID == _win_id);
        });
        if (0 <= _find_index)
        {
            EscapeData _found = _escapeFuncList[_find_index];
            _found.SetData(_win_id, _is_ani, null);
            _escapeFuncList[_find_index] = _found;
        }
        else
        {
            // 닫기 액션이 아니면서, 바로 끄는 창이 아닐 경우 창을 Display창에 넣어준다.
            if(!IsNotEscapeWindow(_win_id))
            {
                EscapeData _data = new EscapeData();
                _data.SetData(_win_id, _is_ani, null);
                _escapeFuncList.Add(_data);
            }
        }
    }

    /// <summary>
    /// 이스케이프 액션.(창 관련공이 아님.)
    /// </summary>
    /// <param name="_func"></param>
    public void AddEscapeWindow(Action _func)
    {
        // Callbacks are matched by delegate equality, so adding the same one twice keeps a single
        // entry.
        int _find_index = _escapeFuncList.FindIndex((data) =>
        {
            return (data.func == _func);
        });
        if (0 <= _find_index)
        {
            _escapeFuncList[_find_index].SetData(RenneRa.Window.WindowID.NONE, false, _func);
        }
        else
        {
            EscapeData _data = new EscapeData();
            _data.SetData(RenneRa.Window.WindowID.NONE, false, _func);
            _escapeFuncList.Add(_data);
        }
    }

    /// <summary>
    /// 이스케이프 창을 제거한다.
    /// </summary>
    /// <param name="_win_id"></param>
    public void RemoveEscapeWindow(RenneRa.Window.WindowID _win_id)
    {
        // Only the first entry with this ID is removed.
        int _find_index = _escapeFuncList.FindIndex((data) =>
        {
            return (data.winID == _win_id);
        });
        if (0 <= _find_index)
        {
            // 이스케이프 창을 제거한다.
            _escapeFuncList[_find_index].Clear();
             _escapeFuncList.RemoveAt(_find_index);
        }
    }

    /// <summary>
    /// 이스케이프 액션 비우기.(창 관련 아님)
    /// </summary>
    /// <param name="_func"></param>
    public void RemoveEscapeWindow(Action _func)
    {
        // A null callback is ignored, because matching on null would hit the first window entry,
        // whose func is null.
        if(null == _func)
        {
            return;
        }

        int _find_index = _escapeFuncList.FindIndex((data) =>
        {
            return (data.func == _func);
        });
        if (0 <= _find_index)
        {
            _escapeFuncList[_find_index].Clear();
            _escapeFuncList.RemoveAt(_find_index);
        }
    }

    /// <summary>
    /// 스택 클리어.
    /// </summary>
    public void Clear()
    {
        // Empties the list, so the next press with no new entries shows the quit prompt in the
        // lobby.
        for(int i = 0, iMax = _escapeFuncList.Count;i<iMax;i++)
        {
            _escapeFuncList[i].Clear();
        }
        _escapeFuncList.Clear();
    }

    /// <summary>
    /// 이스케이프 창인지 체크.
    /// </summary>
    /// <param name="_win_id"></param>
    /// <returns></returns>
    private bool IsEscapeWindow(RenneRa.Window.WindowID _win_id)
    {
        // Looks the window up in whichever manager matches the current scene; an unknown ID counts
        // as not escapable.
        WindowBase _wnd = ( SceneSharedData.Instance.IsLobbyScene )? AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(_win_id) : AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(_win_id);
        return (null != _wnd && _wnd.IsEscape);
    }

    /// <summary>
    /// 이스케이프 창이 있는지 체크.
    /// </summary>
    /// <returns></returns>
    private bool IsEscapeWindowList()
    {
        return (null != _escapeFuncList && 0 < _escapeFuncList.Count);
    }

    /// <summary>
    /// Window IDs that may be escapable but are still kept out of the escape list.
    /// </summary>
    private bool IsNotEscapeWindow(RenneRa.Window.WindowID _win_id)
    {
        switch(_win_id)
        {
            case RenneRa.Window.WindowID.BEGIN_OUTGAME_MAIN_WINDOW:
            case RenneRa.Window.WindowID.MAIN_WINDOW_CONTROLLER:
            case RenneRa.Window.WindowID.POPUP_WINDOW_INGAME_NOTICE:
            case RenneRa.Window.WindowID.POPUP_WINDOW_OUTGAME_NOTICE:
                return true;
        }
        return false;
    }
}

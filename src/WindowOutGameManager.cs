/*
 * Builds and owns the lobby's window UI. That UI is a root object with a canvas, a cache root for
 * prebuilt windows and a holder for shown ones, plus the factory and display that manage them.
 * Initialize relies on CreateRootWindow, run from CreateInstance, having already set the cache
 * root and holder. Initialize or its coroutine version builds the factory on the cache root and
 * the display on the holder and registers every lobby window, and the after-awake step follows.
 * Showing, hiding and lookups pass straight through to the display or the factory.
 */
using RenneRa.Window;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WindowOutGameManager : AbstractGlobalInstance<WindowOutGameManager>
{
    public const string WINDOW_ROOT_NAME = "_WINDOWS_ROOT";
    public const string WINDOW_CACHE_ROOT_NAME = "_WINDOWS_CACHE_ROOT";
    public const string WINDOW_HODLER_LOBBY = "WINDOW_HOLDER_LOBBY";
    public const string CANVAS_NAME = "UI_CANVAS";
    public const string CAMERA_NAME = "UI_CAMERA";

    // For Root
    public Canvas UICanvas { get; private set; }
    public Camera UICamera { get; private set; }

    // For Regist Window
    GameObject Holder_Lobby;
    GameObject WindowCacheRoot; // 미리 윈도우를 모두 만들어놓는다.

    // For Lobby Window
    WindowOutGameFactory WindowLobbyFactory = null;
    DisplayWindowOutGame DisplayWindow_Lobby = null;

    public void Initialize()
    {
        this.WindowLobbyFactory = new WindowOutGameFactory();
        this.WindowLobbyFactory.SetWindowCacheRoot(this.WindowCacheRoot);

        this.DisplayWindow_Lobby = new DisplayWindowOutGame(this.WindowLobbyFactory, this.Holder_Lobby);
        this.DisplayWindow_Lobby.RegistAllLobbyWindows();
    }

    /// <summary>
    /// Does the same steps as Initialize, but reports progress to the lobby patch screen and yields
    /// while the windows register.
    /// </summary>
    public IEnumerator IEnumInitializeAsync()
    {
        LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, "Window Factory");
        this.WindowLobbyFactory = new WindowOutGameFactory();
        this.WindowLobbyFactory.SetWindowCacheRoot(this.WindowCacheRoot);

        LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.GAMEINIT, "Window DisplayMgr");
        this.DisplayWindow_Lobby = new DisplayWindowOutGame(this.WindowLobbyFactory, this.Holder_Lobby);
        yield return this.DisplayWindow_Lobby.IEnumRegistAllLobbyWindows();
    }

    /// <summary>
    /// Needs Initialize to have run first, because the display is created there.
    /// </summary>
    public void IEnumInitialize_AfterAwake()
    {
        this.DisplayWindow_Lobby.Initialize_AfterAwake();
    }

    public IEnumerator IEnumInitialize_AfterAwake_Async()
    {
        yield return this.DisplayWindow_Lobby.Initialize_AfterAwake_Async(); 
    }

    public WindowBase GetWindow(WindowID WndID)
    {
        return this.WindowLobbyFactory.GetWindow(WndID);
    }
    public void GetAllRegistedWindowID_Swipe(ref List<WindowID> list)
    {
        this.WindowLobbyFactory.GetAllRegistedWindowID_Swipe(ref list);
    }

    public void ShowWindowLobby(WindowID WndID, bool isAnimation = true)
    {
        this.DisplayWindow_Lobby.ShowWindow(WndID, isAnimation);
    }

    public void HideWindowLobby(WindowID WndID, bool isAnimation = true)
    {
        this.DisplayWindow_Lobby.HideWindow(WndID, isAnimation);
    }

    public bool IsShownWindowLobby(WindowID WndID)
    {
        return this.DisplayWindow_Lobby.IsShownWindow(WndID);
    }

    public static void CreateInstance()
    {
        // Does nothing if an instance is already registered, so repeated calls leave a single
        // manager.
        if (null == AbstractGlobalInstance<WindowOutGameManager>.Get())
        {
            GameObject obj = new GameObject("__LOBBY_WINDOW_MANAGER");
            obj.transform.position = Vector3.zero;
            // Uses Unity's UI layer; the root and the cache root get the same layer below.
            obj.layer = LayerMask.NameToLayer("UI");

            WindowOutGameManager prefab = obj.AddComponent<WindowOutGameManager>();
            prefab.CreateRootWindow(obj.transform);
        }
    }

    void CreateRootWindow(Transform transform)
    {
        GameObject root = new GameObject(WINDOW_ROOT_NAME);
        root.transform.position = Vector3.zero;
        root.transform.localRotation = Quaternion.identity;
        root.transform.localScale = Vector3.one;
        // Parented with worldPositionStays set to false, so the identity values set above hold in
        // the manager object's local space.
        root.transform.SetParent(transform, false);
        root.layer = LayerMask.NameToLayer("UI");

        GameObject canvas = CanvasMaker.MakeRootCanvas(root.transform, 10, false);

        this.UICanvas = canvas.GetComponent<Canvas>();
        this.UICamera = this.UICanvas.worldCamera;

        // for Tooltip (android back closes all tooltips)
        canvas.AddComponent<UIComponent_TooltipHide>();

        // Create Window Cache Root
        this.WindowCacheRoot = new GameObject(WINDOW_CACHE_ROOT_NAME);
        RectTransform transCache = this.WindowCacheRoot.AddComponent<RectTransform>();
        // SetParent keeps the world position by default, so the offsets and scale are set right
        // after it.
        transCache.SetParent(canvas.transform);

        // Zero-to-one anchors with zero offsets stretch the cache root over the whole canvas.
        transCache.anchorMin = Vector2.zero;
        transCache.anchorMax = Vector2.one;
        transCache.offsetMin = Vector2.zero;
        transCache.offsetMax = Vector2.zero;
        transCache.localScale = Vector3.one;

        this.WindowCacheRoot.layer = LayerMask.NameToLayer("UI");

        // Created after the cache root, so as a later sibling under the canvas the holder draws
        // above it.
        this.Holder_Lobby = new GameObject(WINDOW_HODLER_LOBBY);
        RectTransform holder = this.Holder_Lobby.AddComponent<RectTransform>();
        holder.SetParent(canvas.transform);

        holder.anchorMin = Vector2.zero;
        holder.anchorMax = Vector2.one;
        holder.offsetMin = Vector2.zero;
        holder.offsetMax = Vector2.zero;
        holder.localScale = Vector3.one;
    }
}

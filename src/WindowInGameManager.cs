/*
 * Manages in-game windows under their own root canvas. CreateInstance builds a
 * _GAME_WINDOW_MANAGER object, adds this component and lays out a root with one canvas holding
 * three stretched children: a cache root for the factory and holders for in-game and stackable
 * windows. Initialize must follow, because it builds the factory and both displayers from those
 * objects; before that, show, hide, push and pop calls would meet null fields. Showing or hiding a
 * window that the factory marks as masking block info also switches GameUI's block info off or on.
 */
using UnityEngine;
using System.Collections.Generic;
using RenneRa;
using RenneRa.Window;
using ProductEnum;

/// <summary>
/// 인게임 안에서 Show/Hide 할 수 있는 일반 윈도우들 전용 매니저
/// </summary>
public class WindowInGameManager : AbstractGlobalInstance<WindowInGameManager>
{
    public const string WINDOW_ROOT_NAME = "_WINDOWS_ROOT";	//윈도우들 root 명

	public const string WINDOW_CACHE_ROOT = "WINDOW_CACHE_ROOT";
    public const string WINDOW_HODLER = "WINDOW_HOLDER";

    public const string CANVAS_NAME = "UI_CANVAS";			//캔버스 명
    public const string CAMERA_NAME = "UI_CAMERA";			//카메라 명

    public Canvas UICanvas { get; private set; }            //윈도우 캔버스 컴포넌트
    public Camera UICamera { get; protected set; }          //윈도우 카메라 컴포넌트

    private WindowInGameFactory Factory;                  //윈도우 팩토리
    private DisplayWindowInGame DisplayerWindow_InGame;   //게임내 윈도우 디스플레이어
    private DisplayWindowStackable DisplayerWindow_Stackable;    //스택 윈도우 디스플레이어

    private GameObject goHolder_InGame;                   //게임 윈도우 보관함 게임오브젝트
    private GameObject goHolder_Stackable;
    private GameObject goFactoryWndCache;					//팩토리 캐슁용 게임오브젝트

    private Dictionary<WindowID, bool> _escapeWindowDic = new Dictionary<WindowID, bool>();

    /// <summary>
    /// 초기화
    /// </summary>
    public void Initialize()
    {
        Factory = new WindowInGameFactory();
		Factory.SetWindowCacheRoot( goFactoryWndCache );

		// Both displayers share the one factory, each with its own holder object.
		DisplayerWindow_InGame = new DisplayWindowInGame( Factory, goHolder_InGame );
        DisplayerWindow_InGame.RegistAllInGameWindows( );

        DisplayerWindow_Stackable = new DisplayWindowStackable(Factory, goHolder_Stackable);
    }

    //윈도우 포인터 리턴
    public WindowBase GetWindow( WindowID WndID )
    {
        // A missing window is logged and sent through ExceptionHandler, and null is still
        // returned, so callers have to check for it.
        WindowBase tempWnd = Factory.GetWindow( WndID );
        if (null == tempWnd)
        {
            string strErr = string.Format("WindowInGameManager::GetWindow({0}) is null", WndID);
            Debug.LogErrorFormat(strErr);
            ExceptionHandler.Instance.SendLog(strErr);
        }
        return tempWnd;
    }

    public void ForceQuitWindows()
    {
        Factory.ForceQuitWindows();
    }

    //윈도우 Show
    public void ShowWindowInGame( WindowID WndID , bool isAnimation = true) 
    {
        DisplayerWindow_InGame.ShowWindow( WndID , isAnimation );
        if (Factory.IsBlockInfoMaskWindow(WndID))
        {
            // The flag is not counted: hiding any one masking window turns block info back on even
            // if another masking window is still shown.
            AbstractGlobalInstance<GameUI>.Get().SetCanShowBlockInfo(false);
        }
    }

    public void HideWindowInGame( WindowID WndID , bool isAnimation = true) 
    {
        DisplayerWindow_InGame.HideWindow( WndID , isAnimation);
        if (Factory.IsBlockInfoMaskWindow(WndID))
        {
            AbstractGlobalInstance<GameUI>.Get().SetCanShowBlockInfo(true);
        }
    }

    public void HideAllWindowsInGame()
    {
         // This path does not touch GameUI's block-info flag.
         DisplayerWindow_InGame.HideAllWindows();
    }

    public void PushWindow( WindowID WndID )
    {
        DisplayerWindow_Stackable.PushWindow( WndID );
    }

    public void PopWindow( )
    {
        DisplayerWindow_Stackable.PopWindow( );
    }

    //인스턴스 생성
    public static void CreateInstance() 
    {
        if (null == AbstractGlobalInstance<WindowInGameManager>.Get())
        {
            GameObject R = new GameObject("_GAME_WINDOW_MANAGER");
            R.transform.position = Vector3.zero;
            R.layer = LayerMask.NameToLayer( "UI" );

            WindowInGameManager C = R.AddComponent<WindowInGameManager>();
            C.CreateRootWindow( R.transform );
        }
    }

    //최상위 루트 생성
    private void CreateRootWindow(Transform transform)
    {
        GameObject RootObject = new GameObject(WINDOW_ROOT_NAME);
        RootObject.transform.position = UnityEngine.Vector3.zero;
        RootObject.transform.localRotation = UnityEngine.Quaternion.identity;
        RootObject.transform.localScale = UnityEngine.Vector3.one;
        RootObject.transform.SetParent(transform ,false );
        RootObject.layer = UnityEngine.LayerMask.NameToLayer( "UI" );

        //기본 캔버스		
        GameObject ui_layer = CanvasMaker.MakeRootCanvas( RootObject.transform, 10.0f , false );
        UICanvas = ui_layer.GetComponent<Canvas>();
        // UICamera is whatever camera MakeRootCanvas set on the canvas, and is null if it set
        // none.
        UICamera = UICanvas.worldCamera;
        

        ui_layer.AddComponent<UIComponent_TooltipHide>();

        //윈도우 팩토리용 캐슁 오브젝트
		{
			goFactoryWndCache = new GameObject( WINDOW_CACHE_ROOT );
			// Anchors from 0 to 1 with zero offsets stretch each holder over the whole canvas.
			// Creation order sets sibling order (cache, in-game, stackable), so stackable windows
			// draw above in-game ones.
			RectTransform holder = goFactoryWndCache.AddComponent<RectTransform>();
			// SetParent without worldPositionStays false keeps the world transform, which is why
			// localScale is reset to one afterwards.
			holder.SetParent(ui_layer.transform);
			holder.anchorMin = Vector2.zero;
			holder.anchorMax = Vector2.one;
			holder.offsetMin = Vector2.zero;
			holder.offsetMax = Vector2.zero;
			holder.localScale = Vector3.one;
			goFactoryWndCache.layer = LayerMask.NameToLayer("UI");
		}

        //윈도우보관함들
        {
            goHolder_InGame = new GameObject("WINDOW_HOLDER_InGame");
            RectTransform holder = goHolder_InGame.AddComponent<RectTransform>();
            holder.SetParent(ui_layer.transform);
            holder.anchorMin = Vector2.zero;
            holder.anchorMax = Vector2.one;
            holder.offsetMin = Vector2.zero;
            holder.offsetMax = Vector2.zero;
            holder.localScale = Vector3.one;
            goHolder_InGame.layer = LayerMask.NameToLayer("UI");
        }

        {
            goHolder_Stackable = new GameObject("WINDOW_HOLDER_Stackable");
            RectTransform holder = goHolder_Stackable.AddComponent<RectTransform>();
            holder.SetParent(ui_layer.transform);
            holder.anchorMin = Vector2.zero;
            holder.anchorMax = Vector2.one;
            holder.offsetMin = Vector2.zero;
            holder.offsetMax = Vector2.zero;
            holder.localScale = Vector3.one;
            goHolder_Stackable.layer = LayerMask.NameToLayer("UI");
        }

        //Window를 객체 계층 구조 정리 하기 위해 ( RootObject 자식으로 옮김 )
        ui_layer.GetComponent<RectTransform>().SetParent( RootObject.transform );
        
    }
}

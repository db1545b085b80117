using UnityEngine;
using Singleton.Component;
using common.def;

/// <summary>
/// Exit confirmation dialog. The back key acts like Cancel.
/// </summary>
public class UI_SubWindow_GameExit : SubWindowBase {
    protected CallbackEmpty OnBtnClickHandler_Exit;
    protected CallbackEmpty OnBtnClickHandler_Cancel;

    /*
     * - ESC키 대응하기 위해서 활성화/비활성화 될때 처리를 해야합니다.
     */
    public override void OpenSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow( OnEscape_Cancel );
        base.OpenSubWindow();
    }

    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow( OnEscape_Cancel );
        base.CloseSubWindow();
    }

    /// <summary>
    /// Escape and the Cancel button both clear the same handler, so cancel runs at most once until
    /// SetButtonHandler is called again.
    /// </summary>
    private void OnEscape_Cancel()
    {
        if(OnBtnClickHandler_Cancel != null)
        {
            OnBtnClickHandler_Cancel();
            OnBtnClickHandler_Cancel = null;
        }
    }

    /**
     * UI 버튼 이벤트 핸들러를 설정하는 메소드: SetButtonHandler
     */
    public void SetButtonHandler( CallbackEmpty Handler_Cancel, CallbackEmpty Handler_Exit )
    {
        OnBtnClickHandler_Exit = Handler_Exit;
        OnBtnClickHandler_Cancel = Handler_Cancel;
    }
    
    /**
     * 실제 UI Window상에 코딩 된 버튼이 이벤트를 받아 처리하는 메소드
     */
    public void OnBtnClick_Exit()
    {
        if ( OnBtnClickHandler_Exit != null )
        {
            OnBtnClickHandler_Exit();
            OnBtnClickHandler_Exit = null;
        }
    }
    /**
     * 실제 UI Window상에 코딩 된 버튼이 이벤트를 받아 처리하는 메소드
     */
    public void OnBtnClick_Cancel()
    {
        if ( OnBtnClickHandler_Cancel != null )
        {
            OnBtnClickHandler_Cancel();
            OnBtnClickHandler_Cancel = null;
        }
    }
    
    /**
     * 초기 서브윈도우 생성을 위한 SubWindow 생성 메소드
     * UI_Window단에서는 시스템에 의해 해당 메소드가 호출 되는 일은 없습니다. 자동으로 Destroy됩니다.
     */
    public static UI_SubWindow_GameExit CreateSubWindow(Transform parent)
    {
        GameObject source = UIUtility.CreateWindow_Ingame("UISubWindow_GameExit");
        GameObject instance = Instantiate(source);
        
        // 프리팹으로 생성된 서브윈도우를 얻어옵니다.
        UI_SubWindow_GameExit subWindow = instance.GetComponent<UI_SubWindow_GameExit>();
        
        // 인스턴스의 스케일, POSITION설정, 부모윈도우에 링크를 시킨다.
        instance.transform.localScale = source.transform.localScale;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.SetParent(parent, false);
        // Unlike the other subwindows, this one is created inactive and appears only through
        // OpenSubWindow.
        instance.SetActive( false );
        
        return subWindow;
    }
}

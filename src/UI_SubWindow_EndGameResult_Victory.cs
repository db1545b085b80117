/*
 * Shows the victory banner for the win condition that ended the game. SetWindowData stores the
 * WinType and writes its localized title. OpenSubWindow starts the VictoryTerms_Clear animation
 * and sound, but only on the first open. Update then polls until that animation stops and fires
 * the callback given to SetEventHandler_AnimDone once.
 */
using UnityEngine;
using Singleton.Data;
using common.def;

public class UI_SubWindow_EndGameResult_Victory : SubWindowBase {
    /// <summary>
    /// NONE has no title of its own; GetTitle returns an empty string for it.
    /// </summary>
    public enum WinType
    {
        NONE,
        WINRULE_MONOPOLY_CONCERT,
        WINRULE_MONOPOLY_RESORT,
        WINRULE_DOME_6
    }

    public WinType VICTORY_TYPE{ get; protected set; }
    private bool IsFirstOpen = true;

    private Animation _Anim;
    private bool IsAmimStart = false;
    private UILinker _Linker;
    private CallbackEmpty _OnAnimDone;


    void Awake()
    {
        _Anim = GetComponent<Animation>();

        // LinkAllComponent runs here, before any SetWindowData call reads the title text through
        // the linker.
        _Linker = GetComponent<UILinker>();
        _Linker.LinkAllComponent();
    }


    public void Update()
    {
        // Checked every frame once the animation has started; when it is no longer playing, the
        // callback runs and is cleared, so it fires once. Because the flag is never reset, a
        // callback set after the animation has ended runs on the next frame.
        if (IsAmimStart == true)
        {
            if (AnimationUtil.IsPlayingAnimation(_Anim, "VictoryTerms_Clear") == false)
            {
                if (_OnAnimDone != null)
                {
                    _OnAnimDone();

                    _OnAnimDone = null;
                }
            }
        }
    }


    public void SetWindowData(WinType victoryType)
    {
        VICTORY_TYPE = victoryType;

        _Linker.GetLinked_Text("VictoryTerms_Clear_Title_Text").text = GetTitle(victoryType);
    }

    private string GetTitle(WinType wt)
    {
        switch (wt)
        {
            case WinType.WINRULE_DOME_6: return SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_DOMEFEST");
            case WinType.WINRULE_MONOPOLY_CONCERT: return SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_MONOPOLYTRIPLE");
            case WinType.WINRULE_MONOPOLY_RESORT: return SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_RESORTQUADRA");
        }
        return string.Empty;
    }

    public override void OpenSubWindow()
    {
        base.OpenSubWindow();

        // Later opens skip the animation and sound, and since IsAmimStart is set only here, the
        // done callback depends on this first open.
        if (IsFirstOpen == true)
        {
            AnimationUtil.PlayAnimation(_Anim, "VictoryTerms_Clear", WrapMode.Once, 1f);
            PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_MONOPOLY_VICTORY);
            IsFirstOpen = false;
            IsAmimStart = true;
        }
    }

    public void SetEventHandler_AnimDone(CallbackEmpty OnAnimDone)
    {
        _OnAnimDone = OnAnimDone;
    }

    /**
     * 초기 서브윈도우 생성을 위한 SubWindow 생성 메소드
     * UI_Window단에서는 시스템에 의해 해당 메소드가 호출 되는 일은 없습니다. 자동으로 Destroy됩니다.
     */
    public static UI_SubWindow_EndGameResult_Victory CreateSubWindow(Transform parent)
    {
        GameObject source = UIUtility.CreateWindow_Ingame("UISubWindow_EndGameResult_Victory");
        GameObject instance = Instantiate(source);

        // 프리팹으로 생성된 서브윈도우를 얻어옵니다.
        UI_SubWindow_EndGameResult_Victory subWindow = instance.GetComponent<UI_SubWindow_EndGameResult_Victory>();

        // 인스턴스의 스케일, POSITION설정, 부모윈도우에 링크를 시킨다.
        instance.transform.localScale = source.transform.localScale;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.SetParent(parent, false);
        instance.SetActive(true);

        return subWindow;
    }
}

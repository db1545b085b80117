/*
 * Edits background music and sound effect volume with two sliders. OpenSubWindow registers Escape
 * as Cancel and loads the stored GameOption volumes into the sliders. The plus and minus buttons
 * move a slider by a fixed 0.1 step, and SaveOption copies slider values back to GameOption. The
 * Save and Cancel buttons only run the caller's one-shot handlers, so whether values are stored
 * depends on the caller calling SaveOption.
 */
using UnityEngine;
using UnityEngine.UI;
using Singleton.Component;
using common.def;

public class UI_SubWindow_OptionSet : SubWindowBase {
    /// <summary>
    /// Either slider may be unassigned; each method checks it for null and skips it.
    /// </summary>
    public Slider bgmSlider, soundEffectSlider;
    private const float SLIDER_VALUE = 0.1f;

    protected CallbackEmpty OnBtnClickHandler_Save;
    protected CallbackEmpty OnBtnClickHandler_Cancel;

    public override void OpenSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Cancel);
        base.OpenSubWindow();

        // Loading after the base open means each open shows the stored values, overwriting slider
        // positions left unsaved from a previous open.
        SetOption();
    }

    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Cancel);
        base.CloseSubWindow();
    }

    private void OnEscape_Cancel()
    {
        if (OnBtnClickHandler_Cancel != null)
        {
            OnBtnClickHandler_Cancel();
            OnBtnClickHandler_Cancel = null;
        }
    }


    public void SaveOption()
    {
        if (null != bgmSlider)
        {
            GameOption.BGMVolume = bgmSlider.value;
        }
        if (null != soundEffectSlider)
        {
            GameOption.FXSoundVolume = soundEffectSlider.value;
        }
    }

    private void SetOption()
    {
        SetBGM(GameOption.BGMVolume);
        SetSoundEffect(GameOption.FXSoundVolume);
    }

    private void SetBGM(float _volume)
    {
        if (IsAddVolume(_volume))
        {
            if (null != bgmSlider)
            {
                bgmSlider.value = _volume;
            }
        }
    }

    private void SetSoundEffect(float _volume)
    {
        if (IsAddVolume(_volume))
        {
            if (null != soundEffectSlider)
            {
                soundEffectSlider.value = _volume;
            }
        }
    }

    /// <summary>
    /// Accepts only 0 to 1 inclusive, and a value outside is ignored rather than clamped: a slider
    /// at 0.95 plus 0.1 gives 1.05, which is dropped, and the slider stays at 0.95. The same check
    /// skips stored volumes that are out of range when loading.
    /// </summary>
    private bool IsAddVolume(float _volume)
    {
        return (0 <= _volume && _volume <= 1) ? true : false;
    }



    public void OnBtnClicked_BGM(bool _is_add)
    {
        if (null != bgmSlider)
        {
            // _is_add picks the sign of the step; SetBGM range-checks the sum, and the sound
            // effect button below works the same way through SetSoundEffect.
            float _volume = (_is_add) ? SLIDER_VALUE : -SLIDER_VALUE;
            SetBGM(bgmSlider.value + _volume);
        }
    }

    public void OnBtnClicked_SoundEffect(bool _is_add)
    {
        if (null != soundEffectSlider)
        {
            float _volume = (_is_add) ? SLIDER_VALUE : -SLIDER_VALUE;
            SetSoundEffect(soundEffectSlider.value + _volume);
        }
    }



    /**
     * UI 버튼 이벤트 핸들러를 설정하는 메소드: SetButtonHandler
     */
    public void SetButtonHandler(CallbackEmpty Handler_Cancel, CallbackEmpty Handler_Save)
    {
        OnBtnClickHandler_Save = Handler_Save;
        OnBtnClickHandler_Cancel = Handler_Cancel;
    }
    
    /**
     * 실제 UI Window상에 코딩 된 버튼이 이벤트를 받아 처리하는 메소드
     */
    public void OnBtnClick_Save()
    {
        // The Save handler runs once and is then cleared; it does not call SaveOption itself.
        if (OnBtnClickHandler_Save != null)
        {
            OnBtnClickHandler_Save();
            OnBtnClickHandler_Save = null;
        }
    }
    /**
     * 실제 UI Window상에 코딩 된 버튼이 이벤트를 받아 처리하는 메소드
     */
    public void OnBtnClick_Cancel()
    {
        if (OnBtnClickHandler_Cancel != null)
        {
            OnBtnClickHandler_Cancel();
            OnBtnClickHandler_Cancel = null;
        }
    }
    
    /**
     * 초기 서브윈도우 생성을 위한 SubWindow 생성 메소드
     * UI_Window단에서는 시스템에 의해 해당 메소드가 호출 되는 일은 없습니다. 자동으로 Destroy됩니다.
     */
    public static UI_SubWindow_OptionSet CreateSubWindow(Transform parent)
    {
        GameObject source = UIUtility.CreateWindow_Ingame("UISubWindow_OptionSet");
        GameObject instance = Instantiate(source);
        
        // 프리팹으로 생성된 서브윈도우를 얻어옵니다.
        UI_SubWindow_OptionSet subWindow = instance.GetComponent<UI_SubWindow_OptionSet>();
        
        // 인스턴스의 스케일, POSITION설정, 부모윈도우에 링크를 시킨다.
        instance.transform.localScale = source.transform.localScale;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.SetParent(parent, false);
        instance.SetActive(true);
        
        return subWindow;
    }
}

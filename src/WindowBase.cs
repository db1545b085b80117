/*
 * Opening a window activates its object, registers it with the escape manager and may play an open
 * animation. Closing unregisters it and deactivates the object, either at once or when the close
 * animation finishes. Sounds and the animator are set from outside through the public setters.
 */
using UnityEngine;
using RenneRa.Window;

public class WindowBase : MonoBehaviour
{
    protected PlaySound_UI.UISoundType SndOpen = PlaySound_UI.UISoundType.NONE;
    protected PlaySound_UI.UISoundType SndClose = PlaySound_UI.UISoundType.NONE;

    public WindowAnimator WindowAnimation = null;

    public WindowBase(WindowID WndID, bool IsEscape)
    {
        this.WndID = WndID;
        this.IsEscape = IsEscape;
    }

    void Awake()
    {
        InitWindow();
    }

    protected virtual void InitWindow()
    {

    }

    protected void OpenWindow(bool isAnimation)
    {
        this.gameObject.SetActive(true);
        // The escape manager keeps the entry only if this window is marked as escapable.
        WindowEscapeMgr.Instance.AddEscapeWindow(this.WndID, isAnimation);

        if( null != WindowAnimation && isAnimation)
        {
            // The open sound plays only from this callback, so an open without animation, or with
            // no animator, is silent.
            WindowAnimation.PlayAniOpen(OnOpen);
        }

        this.IsShown = true;
    }

    protected void CloseWindow(bool isAnimation)
    {
        // IsShown is already false here, so the window counts as hidden while its close animation
        // is still running.
        this.IsShown = false;
        WindowEscapeMgr.Instance.RemoveEscapeWindow(this.WndID);

        if (null != WindowAnimation)
        {
            WindowAnimation.PlayAniClose(OnClosed, (!isAnimation) );
        }
        else
        {
            // Animation 없음.
            OnClosed();
        }
    }


    void OnOpen()
    {
        PlaySound_Open();
    }

    void OnClosed()
    {
        PlaySound_Close();

        this.gameObject.SetActive(false);
    }

    public void SetWindowSoundType(PlaySound_UI.UISoundType snd_open, PlaySound_UI.UISoundType snd_close)
    {
        SndOpen = snd_open;
        SndClose = snd_close;
    }

    void PlaySound_Open()
    {
        PlaySound_UI.Play(SndOpen, false);
    }

    void PlaySound_Close()
    {
        PlaySound_UI.Play(SndClose, false);
    }

    /// <summary>
    /// Any type other than the two handled below leaves the current animator as it is.
    /// </summary>
    public void MakeWindowAnimator(WindowOpenAniType type)
    {
        // 기본 애니메이션.
        if (type == WindowOpenAniType.DEFAULT)
        {
            WindowAnimation = gameObject.AddComponent<OpenWindowAnimator_Default>();
        }
        else if (type == WindowOpenAniType.ALPHA_SIZE)
        {
            WindowAnimation = gameObject.AddComponent<OpenWindowAnimator_AlphaSize>();
        }
    }

    #region Property
    public WindowID WndID { get; protected set; }
    public bool IsEscape { get; protected set; }
    public bool IsShown { get; private set; }

    #endregion
}

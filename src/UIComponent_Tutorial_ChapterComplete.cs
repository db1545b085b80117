/*
 * A tutorial chapter-complete banner: SetWindowData shows the localized message with the current
 * chapter number and plays the intro clip and a victory sound. Update then polls until that clip
 * ends, calls the registered handler once and switches to a looping clip.
 */
using Singleton.Data;
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class UIComponent_Tutorial_ChapterComplete : MonoBehaviour
{
    [SerializeField] private Text ChapterCompleteText;

    protected Animation _Animation;
    protected bool IsStartAnimattion;
    protected CallbackEmpty OnEventHandler_AnimationDone;

    void Awake()
    {
        _Animation = GetComponent<Animation>();
    }

    void Update()
    {
        if (this.IsStartAnimattion)
        {
            // The handler runs on the first frame the intro clip is no longer playing, and the
            // flag is cleared so it runs only once per SetWindowData.
            if (false == AnimationUtil.IsPlayingAnimation(this._Animation, "Tutorial_Complete"))
            {
                if (null != this.OnEventHandler_AnimationDone)
                {
                    this.OnEventHandler_AnimationDone();
                }

                AnimationUtil.PlayAnimation(this._Animation, "Tutorial_Complete_Loop", WrapMode.Loop, 1.0f);

                this.IsStartAnimattion = false;
            }
        }
    }

    void OnDisable()
    {
        // The handler is dropped and the text cleared on every disable, so a caller must register
        // the handler again each time the banner is shown.
        this.OnEventHandler_AnimationDone = null;
        this.ChapterCompleteText.text = string.Empty;
    }

    public void SetWindowData()
    {
        int currentChapter = (int)AbstractGlobalInstance<TutorialManager>.Get().CurrentChapter;
        this.ChapterCompleteText.text = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_TUTORIAL_COMPLETE", currentChapter.ToString());

        AnimationUtil.PlayAnimation(this._Animation, "Tutorial_Complete", WrapMode.Once, 1.0f);
        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_MONOPOLY_VICTORY, false);

        this.IsStartAnimattion = true;
    }

    public void SetEventHandler(CallbackEmpty handler)
    {
        this.OnEventHandler_AnimationDone = handler;
    }

    static public UIComponent_Tutorial_ChapterComplete CreateWindow(Transform parent)
    {
        GameObject cachePrefab = UIUtility.CreateWindow_Ingame("UIComponent_Tutorial_ChapterComplete");

        GameObject clone = GameObject.Instantiate(cachePrefab);
        clone.transform.localScale = cachePrefab.transform.localScale;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.SetParent(parent, false);

        // Returned inactive; the caller activates it before calling SetWindowData.
        clone.SetActive(false);

        return clone.GetComponent<UIComponent_Tutorial_ChapterComplete>();
    }
}

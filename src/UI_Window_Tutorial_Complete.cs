/*
 * Shows a chapter-complete window: enabling it plays a one-shot intro clip, Update swaps in a
 * looping clip once the intro stops, and the close button calls the handler given to
 * SetEventHandler. Disabling clears both the handler and the text.
 */
using UnityEngine;
using Singleton.Data;
using common.def;

#pragma warning disable 0649 // 클래스 내의 변수가 초기화되지 않았다는 프리팹의 경고를 무시한다.

public class UI_Window_Tutorial_Complete : MonoBehaviour {

	[SerializeField] UnityEngine.UI.Text  ChapterCompleteText;

	protected Animation						_Animation;
	protected bool							IsStartAnimattion;
	protected CallbackEmpty					OnEventHandler_AnimationDone;

	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void Awake ()
	{
		_Animation = GetComponent<Animation>();
	}
	
	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void Update () {
		if( IsStartAnimattion )
		{
			// This is checked each frame while the flag is set. The flag is cleared after the
			// switch, so the loop clip starts only once.
			if( false == AnimationUtil.IsPlayingAnimation(_Animation, "Tutorial_Complete") )
			{
				AnimationUtil.PlayAnimation(_Animation, "Tutorial_Complete_Loop", WrapMode.Loop);
				IsStartAnimattion = false;
			}
		}
	}

	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void OnEnable()
	{
		// Awake runs before the first OnEnable, so _Animation is already set here.
		AnimationUtil.PlayAnimation(_Animation, "Tutorial_Complete", WrapMode.Once);
		IsStartAnimattion = true;
	}

	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void OnDisable()
	{
		OnEventHandler_AnimationDone = null;
		ChapterCompleteText.text = string.Empty;
	}

	/// <summary>
	/// 완료된 챕터를 표시합니다.
	/// </summary>
	public void SetWindowData(int chapter)
	{
		ChapterCompleteText.text = SingletonData<Localization>.Instance.GetLocalizeStr(@"LOBBY_TUTORIAL_COMPLETE", chapter.ToString());
	}

	/// <summary>
	/// 핸들러 : 애니매이션 종료시 호출됩니다.
	/// </summary>
	public void SetEventHandler(CallbackEmpty handler)
	{
		OnEventHandler_AnimationDone = handler;
	}

	/// <summary>
	/// 이벤트 함수 : 종료 버튼 클릭.
	/// </summary>
	public void OnBtnClick_Close()
	{
		// The handler runs only while this named clip is not playing. It is not cleared, so every
		// later click calls it again.
		if( false == AnimationUtil.IsPlayingAnimation(_Animation, "Tutorial_Chapter_Complete") )
		{
			if( OnEventHandler_AnimationDone != null )
			{
				OnEventHandler_AnimationDone();
			}
		}
	}

	/// <summary>
	/// Window를 생성합니다.
	/// </summary>
	public static UI_Window_Tutorial_Complete CreateWindow(Transform parent)
	{
		GameObject m_oWindowSample = UIUtility.CreateWindow_Ingame("UIWindow_Tutorial_Complete");

		GameObject m_oWindow = GameObject.Instantiate(m_oWindowSample);
		m_oWindow.transform.localScale = m_oWindowSample.transform.localScale;
		m_oWindow.transform.localPosition = Vector3.zero;
		m_oWindow.transform.SetParent(parent, false);
		// The window is left inactive so that OnEnable, and with it the intro clip, starts only
		// when the caller activates it.
		m_oWindow.SetActive(false);

		return m_oWindow.GetComponent<UI_Window_Tutorial_Complete>();
	}
}

using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using common.logic.game;
using Singleton.Data;
using common.def;

#pragma warning disable 0649 // 클래스 내의 변수가 초기화되지 않았다는 프리팹의 경고를 무시한다.

/// <summary>
/// A bubble placed next to a character's world position, advanced by taps, which calls its handler
/// once the lines run out.
/// </summary>
public class UI_Window_Tutorial_SpeechBubble : MonoBehaviour {

	[SerializeField] RectTransform			CentralPoint;			// 캐릭타 원점 위치에서 말풍선이 중앙에 배치될 지점 오브젝트
	[SerializeField] RectTransform			SpeechBubbleText;		// 말풍선 오브젝트
	[SerializeField] Text					SpeechText;				// 캐릭터의 대사를 출력할 텍스트

	protected RectTransform					_ParentRect;				// 현재 창이 배치된 Parent 오브젝트의 RectTransform

	private int								TotalTaskCount;
	private int								CurrentTaskCount;
	private List<string>					TutorialLocalList				= new List<string>();

	protected CallbackEmpty					OnEventHandler_TaskComplete;


	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void Awake ()
	{
	}

	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void OnDisable()
	{
		// Reset so that no count or lines from an earlier run are kept while the window is hidden.
		TotalTaskCount = 0;
		CurrentTaskCount = 0;
		TutorialLocalList.Clear();
		SpeechText.text = string.Empty;
		
		OnEventHandler_TaskComplete = null;
	}

	/// <summary>
	/// 튜토리얼 캐릭터의 창의 데이터를 입력합니다.
	/// </summary>
	/// <param name="char_pos">캐릭터 위치</param>
	/// <param name="char_dir">캐릭터 방향</param>
	public void SetWindowData(Vector3 char_pos, LookDirection char_dir, int taskCount, params string[] args)
	{
		// The rect is taken from this window itself and cached on first use.
		if( null == _ParentRect )
		{
			_ParentRect = transform.GetComponent<RectTransform>();
		}

		CurrentTaskCount = 1;
		TotalTaskCount = taskCount;
		TutorialLocalList.Clear();
		TutorialLocalList.AddRange(args);

		// 스크린 좌표에 맞게 말풍선의 위치를 재조정합니다.
		const float OFF_X = 60f;
		const float OFF_Y = 50f;
		// A 180 degree yaw mirrors the bubble for a left-facing character; the text is rotated
		// too.
		float rot_y = (char_dir == LookDirection.LEFT) ? 180 : 0;

		CentralPoint.localPosition = UIUtility.WorldPosToLocalPointInRect(char_pos, _ParentRect, new Vector2((char_dir == LookDirection.LEFT) ? -OFF_X : OFF_X, OFF_Y));
		CentralPoint.localRotation = Quaternion.Euler(0f, rot_y, 0f);
		SpeechBubbleText.localRotation = Quaternion.Euler(0f, rot_y, 0f);

		SetTaskText();
	}

	/// <summary>
	/// 다음 튜토리얼 단계로 진행합니다.
	/// </summary>
	private void NextTutorialTask()
	{
		SetTaskText();
	}

	/// <summary>
	/// 캐릭터의 대사를 입력합니다.
	/// </summary>
	private void SetTaskText()
	{
		if( CurrentTaskCount > 0 && CurrentTaskCount <= TotalTaskCount && CurrentTaskCount <= TutorialLocalList.Count )
		{
			string task_string = SingletonData<Localization>.Instance.GetLocalizeStr(TutorialLocalList[CurrentTaskCount - 1]);
			SpeechText.text = task_string;
		}
	}
	
	/// <summary>
	/// 핸들러 : 튜토리얼 대사창에서 대사가 끝났을 때 호출됩니다.
	/// </summary>
	public void SetEventHandler(CallbackEmpty handler)
	{
		OnEventHandler_TaskComplete = handler;
	}

	/// <summary>
	/// 화면 터치를 하여 다음 단계로 진행합니다.
	/// </summary>
	public void OnBtnClick_TouchPanel()
	{
		++CurrentTaskCount;

		if( TotalTaskCount >= CurrentTaskCount )
		{
			NextTutorialTask();
		}
		else
		{
			// Past the last line, every further tap calls the handler again, since the count keeps
			// rising.
			if( OnEventHandler_TaskComplete != null )
			{
				OnEventHandler_TaskComplete();
			}
		}
	}


	/// <summary>
	/// 창을 생성합니다.
	/// </summary>
	public static UI_Window_Tutorial_SpeechBubble CreateWindow(Transform parent)
	{
		GameObject m_oWindowSample = UIUtility.CreateWindow_Ingame("UIWindow_Tutorial_SpeechBubble");

		GameObject m_oWindow = GameObject.Instantiate(m_oWindowSample);
		m_oWindow.transform.localScale = m_oWindowSample.transform.localScale;
		m_oWindow.transform.localPosition = Vector3.zero;
		m_oWindow.transform.SetParent(parent, false);
		m_oWindow.SetActive(false);

		return m_oWindow.GetComponent<UI_Window_Tutorial_SpeechBubble>();
	}
}

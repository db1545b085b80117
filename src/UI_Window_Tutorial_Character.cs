using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using common.logic.game;
using Singleton.Data;
using common.def;

#pragma warning disable 0649 // 클래스 내의 변수가 초기화되지 않았다는 프리팹의 경고를 무시한다.

/// <summary>
/// A state machine that plays start, loop and end animations, picking left or right clips by
/// LookDir and reporting each stage to the handler.
/// </summary>
public class UI_Window_Tutorial_Character : MonoBehaviour {
	private enum StateID {
		NONE,		// 미지정
		CLOSED,		// 닫힘
		START,		// Start - Startup 애니메이션 출력
		LOOP,		// Loop - 캐릭터의 튜토 창과 말풍선이 뜬 상태 ( 반복 style의 UI와 차이 )
		END,		// End - Close 애니메이션 출력
	}

	private const string ANI_NAME_START		= "Tutorial_Character_{0}_Start";
	private const string ANI_NAME_LOOP		= "Tutorial_Character_{0}_Loop";
	private const string ANI_NAME_END		= "Tutorial_Character_{0}_End";

	[SerializeField] GameObject				TouchPanel;			// 화면 아무대나 터치하면 다음 안내로 진행되는 텝스 버튼
	[SerializeField] Text					SpeechBubbleText;	// 플레이어의 대사가 들어가는 텍스트
	[SerializeField] UIComponent_Tutorial_ChapterComplete ChapterComplete;

	protected Animation						_Animation;

	private int								TotalTaskCount;
	private int								CurrentTaskCount;
	private bool							IsChapterComplete;
	private List<string>					TutorialLocalList				= new List<string>();

	private LookDirection					LookDir;
	private FlowController_State<StateID>	FlowControl = new FlowController_State<StateID>();

	protected CallbackInt					OnEventHandler_AnimationAction;


	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void Awake ()
	{
		// The touch panel stays hidden until the start animation finishes, so a tap cannot skip
		// lines early.
		Helper_UI.SetActive(TouchPanel, false);
		_Animation = GetComponent<Animation>();
		MakeFlowControl();
	}
	
	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void Update () {
		FlowControl.UpdateState();
	}

	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void OnDisable()
	{
		// Everything is reset on disable so that no count or lines from an earlier run are kept
		// while the window is hidden.
		TotalTaskCount = 0;
		CurrentTaskCount = 0;
		TutorialLocalList.Clear();
		SpeechBubbleText.text = string.Empty;

		LookDir = LookDirection.NONE;
		OnEventHandler_AnimationAction = null;
	}

	/// <summary>
	/// 튜토리얼 캐릭터의 창의 데이터를 입력합니다.
	/// </summary>
	public void SetWindowData(LookDirection direction, int task_count, bool is_chapter_complete, params string[] args)
	{
		// The first line is shown straight away, so the count starts at 1; line n is read from
		// list index n-1.
		CurrentTaskCount = 1;
		LookDir = direction;
		TotalTaskCount = task_count;
		TutorialLocalList.Clear();
		TutorialLocalList.AddRange(args);
		IsChapterComplete = is_chapter_complete;

		SetTaskText();

		FlowControl.ChangeState(StateID.START);
		Helper_UI.SetActive(TouchPanel, false);
		Helper_UI.SetActive(ChapterComplete, false);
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
		// A guard for a task count larger than the supplied lines or a zero count, which would
		// otherwise index past the list.
		if( CurrentTaskCount > 0 && CurrentTaskCount <= TotalTaskCount && CurrentTaskCount <= TutorialLocalList.Count )
		{
			string task_string = SingletonData<Localization>.Instance.GetLocalizeStr(TutorialLocalList[CurrentTaskCount - 1]);
			SpeechBubbleText.text = task_string;
		}
	}

	/// <summary>
	/// 단계 버튼을 활성화하는 외부 호출 함수
	/// </summary>
	private void DoAnim_TutorCharacter()
	{
		Helper_UI.SetActive(TouchPanel, true);
	}

	/// <summary>
	/// 핸들러 : 애니매이션 종료시 호출됩니다.
	/// </summary>
	public void SetEventHandler(CallbackInt handler)
	{
		OnEventHandler_AnimationAction = handler;
	}

	/// <summary>
	/// 화면 터치를 하여 다음 단계로 진행합니다.
	/// </summary>
	public void OnBtnClick_TouchPanel()
	{
		++CurrentTaskCount;

		// Once the last line has been passed, a tap starts the closing animation instead of
		// showing more text.
		if( TotalTaskCount >= CurrentTaskCount )
		{
			NextTutorialTask();
		}
		else
		{
			Helper_UI.SetActive(TouchPanel, false);
			FlowControl.ChangeState(StateID.END);
		}
	}

	/// <summary>
	/// Window를 생성합니다.
	/// </summary>
	public static UI_Window_Tutorial_Character CreateWindow(Transform parent)
	{
		GameObject m_oWindowSample = UIUtility.CreateWindow_Ingame("UIWindow_Tutorial_Character");

		GameObject m_oWindow = GameObject.Instantiate(m_oWindowSample);
		m_oWindow.transform.localScale = m_oWindowSample.transform.localScale;
		m_oWindow.transform.localPosition = Vector3.zero;
		m_oWindow.transform.SetParent(parent, false);
		m_oWindow.SetActive(false);

		return m_oWindow.GetComponent<UI_Window_Tutorial_Character>();
	}

	// << State Machine >>=============================================================
	private void MakeFlowControl()
	{
		FlowControl.AddState(StateID.CLOSED, StateClosed_OnEnter, null, null);
		FlowControl.AddState(StateID.START, StateStart_OnEnter, StateStart_OnUpdate, null);
		FlowControl.AddState(StateID.LOOP, StateLoop_OnEnter, null, null);
		FlowControl.AddState(StateID.END, StateEnd_OnEnter, StateEnd_OnUpdate, null);
	}

	private void StateClosed_OnEnter()
	{
		// 아무일도 안함
	}

	private void StateStart_OnEnter()
	{
		// Any direction other than Left, including Invalid, uses the right-facing clip; for
		// example Left gives "Tutorial_Character_L_Start".
		string dir		= (LookDir == LookDirection.LEFT) ? "L" : "R";
		string ani_name = string.Format(ANI_NAME_START, dir);

		AnimationUtil.PlayAnimation(_Animation, ani_name, WrapMode.Once);

		if( OnEventHandler_AnimationAction != null )
		{
			// Handler codes are 0 for start begun, 1 for start done, 2 for end begun and 3 for end
			// done.
			OnEventHandler_AnimationAction(0);
		}
	}

	private void StateStart_OnUpdate()
	{
		string dir		= (LookDir == LookDirection.LEFT) ? "L" : "R";
		string ani_name = string.Format(ANI_NAME_START, dir);

		if( false == AnimationUtil.IsPlayingAnimation(_Animation, ani_name) )
		{
			if( OnEventHandler_AnimationAction != null )
			{
				OnEventHandler_AnimationAction(1);
			}

			// When a chapter is complete, the touch panel is turned on only by the banner's
			// callback, not directly here.
			if(IsChapterComplete) {
				ChapterComplete.SetEventHandler(DoAnim_TutorCharacter);
				Helper_UI.SetActive(ChapterComplete, true);
				ChapterComplete.SetWindowData();
			}
			else{
				// 시작 애니메이션이 완료되면 타스크 버튼을 활성화한다
				Helper_UI.SetActive(TouchPanel, true);
			}

			FlowControl.ChangeState(StateID.LOOP);
		}
	}

	private void StateLoop_OnEnter()
	{
		string dir		= (LookDir == LookDirection.LEFT) ? "L" : "R";
		string ani_name = string.Format(ANI_NAME_LOOP, dir);

		AnimationUtil.PlayAnimation(_Animation, ani_name, WrapMode.Loop);
	}

	private void StateEnd_OnEnter()
	{
		string dir		= (LookDir == LookDirection.LEFT) ? "L" : "R";
		string ani_name = string.Format(ANI_NAME_END, dir);

		AnimationUtil.PlayAnimation(_Animation, ani_name, WrapMode.Once);

		if( OnEventHandler_AnimationAction != null )
		{
			OnEventHandler_AnimationAction(2);
		}
	}

	private void StateEnd_OnUpdate()
	{
		string dir		= (LookDir == LookDirection.LEFT) ? "L" : "R";
		string ani_name = string.Format(ANI_NAME_END, dir);

		if( false == AnimationUtil.IsPlayingAnimation(_Animation, ani_name) )
		{
			// The state changes before the handler call, so a handler that calls SetWindowData can
			// start a fresh START state.
			FlowControl.ChangeState(StateID.CLOSED);

			// 종료 애니메이션이 완료되면 TouchPanel을 복구합니다.
			// 챕터를 완료하고 다음 챕터를 시작할 때 Touch는 완료 창 클릭시 활성화 합니다
			Helper_UI.SetActive(TouchPanel, true);

			if( OnEventHandler_AnimationAction != null )
			{
				OnEventHandler_AnimationAction(3);
			}
		}
	}
}

using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using common.logic.game;
using Singleton.Data;
using common.def;

#pragma warning disable 0649 // 클래스 내의 변수가 초기화되지 않았다는 프리팹의 경고를 무시한다.

/// <summary>
/// The same flow as the character window, plus a screenshot that can be swapped per step and a
/// callback fired on each step change.
/// </summary>
public class UI_Window_Tutorial_ImageBox : MonoBehaviour {
	private enum StateID {
		NONE,		// 미지정
		CLOSED,		// 닫힘
		START,		// Start - Startup 애니메이션 출력
		LOOP,		// Loop - 캐릭터의 튜토 창과 말풍선이 뜬 상태 ( 반복 style의 UI와 차이 )
		END,		// End - Close 애니메이션 출력
	}

	private const string ANI_NAME_START		= "Tutorial_ImageBox_{0}_Start";
	private const string ANI_NAME_LOOP		= "Tutorial_ImageBox_{0}_Loop";
	private const string ANI_NAME_END		= "Tutorial_ImageBox_{0}_End";

	[SerializeField] GameObject				TouchPanel;			// 화면 아무대나 터치하면 다음 안내로 진행되는 텝스 버튼
	[SerializeField] Text					SpeechBubbleText;	// 플레이어의 대사가 들어가는 텍스트
	[SerializeField] Image					ScreenShotImage;	// 튜토리얼에 안내할 UI의 ScreenShot
	[SerializeField] RectTransform			ScreenShotRT;		// ScreenShotImage 의 RectTransform

	protected Animation						_Animation;

	private int								TotalTaskStep;
	private int								CurrentTaskStep;
	private List<string>					TutorialLocalList				= new List<string>();

	private LookDirection					LookDir;
	private FlowController_State<StateID>	FlowControl = new FlowController_State<StateID>();

	protected CallbackInt					OnEventHandler_AnimationAction;
	protected CallbackInt					OnEventHandler_NextTask;


	/// <summary>
	/// 유니티 EntryPoint
	/// </summary>
	void Awake ()
	{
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
		// Reset so that no step count or lines from an earlier run are kept while the window is hidden.
		TotalTaskStep = 0;
		CurrentTaskStep = 0;
		TutorialLocalList.Clear();
		ScreenShotImage.sprite = null;
		SpeechBubbleText.text = string.Empty;

		LookDir = LookDirection.NONE;
		OnEventHandler_AnimationAction = null;
		OnEventHandler_NextTask = null;
	}

	/// <summary>
	/// 튜토리얼 캐릭터의 창의 데이터를 입력합니다.
	/// </summary>
	public void SetWindowData(LookDirection direction, int totalTaskStep, string imagePath, params string[] args)
	{
		// The first step is shown straight away, so CurrentTaskStep starts at 1 and step n reads
		// list index n-1.
		CurrentTaskStep = 1;
		LookDir = direction;
		TotalTaskStep = totalTaskStep;
		TutorialLocalList.Clear();
		TutorialLocalList.AddRange(args);

		SetTaskText();
		SetTaskSprite(imagePath);

		FlowControl.ChangeState(StateID.START);
	}

	/// <summary>
	/// 이미지 교체. 포인트에 따라 설명 이미지 교체
	/// </summary>
	/// <param name="imagePath"></param>
	public void ReplaceScreenShot(string imagePath)
	{
		SetTaskSprite(imagePath);
	}

	/// <summary>
	/// 다음 튜토리얼 단계로 진행합니다.
	/// </summary>
	private void NextTutorialTask()
	{
		if( OnEventHandler_NextTask != null )
		{
			// The handler receives the new step number, already incremented, before that step's
			// text is set.
			OnEventHandler_NextTask(CurrentTaskStep);
		}

		SetTaskText();
	}

	/// <summary>
	/// 캐릭터의 대사를 입력합니다.
	/// </summary>
	private void SetTaskText()
	{
		// A guard for a step count larger than the supplied lines or zero.
		if( CurrentTaskStep > 0 && CurrentTaskStep <= TotalTaskStep && CurrentTaskStep <= TutorialLocalList.Count )
		{
			string task_string = SingletonData<Localization>.Instance.GetLocalizeStr(TutorialLocalList[CurrentTaskStep - 1]);
			SpeechBubbleText.text = task_string;
		}
	}

	/// <summary>
	/// 화면 캡처 화면을 출력합니다.
	/// </summary>
	private void SetTaskSprite(string imagePath)
	{
		// An empty or null path hides the screenshot frame instead of loading a sprite.
		if( false == string.IsNullOrEmpty(imagePath) )
		{
			ScreenShotImage.sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_TUTORIAL, imagePath);
			ScreenShotImage.SetNativeSize();

            // The frame takes the sprite's native size, so a screenshot of any size fits without
            // stretching.
            ScreenShotRT.sizeDelta = ScreenShotImage.GetComponent<RectTransform>().sizeDelta;
			Helper_UI.SetActive(ScreenShotRT, true);
		}
		else
		{
			Helper_UI.SetActive(ScreenShotRT, false);
		}
	}

	/// <summary>
	/// 핸들러 : 애니매이션 종료시, 다음 단계로 진행시 호출됩니다.
	/// </summary>
	public void SetEventHandler(CallbackInt handler1 = null, CallbackInt handler2 = null)
	{
		// Either handler may be null; each call is checked before it is invoked.
		OnEventHandler_AnimationAction = handler1;
		OnEventHandler_NextTask = handler2;
	}

	/// <summary>
	/// 화면 터치를 하여 다음 단계로 진행합니다.
	/// </summary>
	public void OnBtnClick_TouchPanel()
	{
		++CurrentTaskStep;

		// After the last step, a tap hides the panel and starts the end animation.
		if( TotalTaskStep >= CurrentTaskStep )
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
	public static UI_Window_Tutorial_ImageBox CreateWindow(Transform parent)
	{
		GameObject m_oWindowSample = UIUtility.CreateWindow_Ingame("UIWindow_Tutorial_ImageBox");

		GameObject m_oWindow = GameObject.Instantiate(m_oWindowSample);
		m_oWindow.transform.localScale = m_oWindowSample.transform.localScale;
		m_oWindow.transform.localPosition = Vector3.zero;
		m_oWindow.transform.SetParent(parent, false);
		m_oWindow.SetActive(false);

		return m_oWindow.GetComponent<UI_Window_Tutorial_ImageBox>();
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
		string dir		= (LookDir == LookDirection.LEFT) ? "L" : "R";
		string ani_name = string.Format(ANI_NAME_START, dir);

		AnimationUtil.PlayAnimation(_Animation, ani_name, WrapMode.Once);

		if( OnEventHandler_AnimationAction != null )
		{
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
			// The touch panel is enabled after the state change, so it is active only once the
			// start clip has finished.
			FlowControl.ChangeState(StateID.LOOP);

			// 시작 애니메이션이 완료되면 타스크 버튼을 활성화한다
			Helper_UI.SetActive(TouchPanel, true);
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
			// The state changes before handler code 3, so the handler can start the window again.
			FlowControl.ChangeState(StateID.CLOSED);

			// 종료 애니메이션이 완료되면 TouchPanel을 복구합니다.
			Helper_UI.SetActive(TouchPanel, true);

			if( OnEventHandler_AnimationAction != null )
			{
				OnEventHandler_AnimationAction(3);
			}
		}
	}
}

using UnityEngine;

using RenneRa.Window;

/// <summary>
/// 즉시 게임을 종료 시킬 때 표시하는 정보 화면 
/// </summary>
public class UI_Window_Information_ImmediateEndOfTurn : WindowInGame
{
	#region Member
	/// <summary>
	/// Linker
	/// </summary>
	protected UILinker Linker;

	/// <summary>
	/// 보여주는 시간
	/// </summary>
	protected float ViewingTime;

	/// <summary>
	/// 제한 턴 수
	/// </summary>
	protected int LimitedTurnNo;

	/// <summary>
	/// 제한 플레이 시간 (초)
	/// </summary>
	protected int LimitedTimeSecond;
	#endregion

	/// <summary>
	/// Constructor
	/// </summary>
	public UI_Window_Information_ImmediateEndOfTurn()
		: base(RenneRa.Window.WindowID.INFORMATION_IMMEDIATE_END_OF_TURN, false)
	{
	}

	/// <summary>
	/// Initialize this window
	/// </summary>
	protected override void InitWindow()
	{
		//UI Linker component 얻기
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();

		base.InitWindow();
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	private void Update()
	{
		//남은 턴 갱신
		int currentTurn = AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.game_turn_no;
		// Both texts are refreshed every frame while the window is shown, so they follow the live
		// turn count and play time.
		string leftTurn = (LimitedTurnNo - currentTurn).ToString();
		
		//남은 플레이 시간 갱신
		int seconds = LimitedTimeSecond - (int)AbstractGlobalInstance<GameManager>.Get().GamePlayTime;
		// Minutes and two-digit seconds, e.g. 75 seconds reads 1:15; once the play time passes the
		// limit, the value goes negative and the text does too.
		string leftTime = string.Format("{0}:{1:D2}", seconds / 60, seconds % 60);

		//데이터 세팅
		Helper_Linker.SetText(Linker, "RemainTurn_Text", leftTurn);
		Helper_Linker.SetText(Linker, "RemainTime_Text", leftTime);

		//창 숨기기
		ViewingTime = ViewingTime - Time.deltaTime;
		// The window hides itself once ViewingTime runs out, without animation.
		if (ViewingTime <= 0)
		{
			WindowInGameManager manager = AbstractGlobalInstance<WindowInGameManager>.Get();
			manager.HideWindowInGame(WndID, false);
		}
	}

	/// <summary>
	/// 데이터 등 세팅
	/// </summary>
	public void SetData()
	{
		// SetData must be called before the window is shown; otherwise Update counts down from a
		// time and limits that were never set.
		ViewingTime = 3;

		//1200 == 20분
		LimitedTimeSecond = 20 * 60;

		LimitedTurnNo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GameInfo.TurnLimit;
	}

	/// <summary>
	/// 닫기 버튼 클릭 callback
	/// </summary>
	public void OnBntClicked_Close()
	{
		WindowInGameManager manager = AbstractGlobalInstance<WindowInGameManager>.Get();
		manager.HideWindowInGame(WndID, true);
	}
}

/*
 * Shows a stop-auto-play button for the local player while auto play is on. A small state machine
 * runs it with Ready, Show and EndGame states, updated each frame. Ready keeps the button hidden
 * and moves to Show when the player is in auto play and not bankrupt. Show moves to EndGame when
 * the game ends or the player goes bankrupt, and back to Ready when auto play stops. The escape
 * key is bound to the stop request only while showing.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Main_AutoPlayeButton : WindowInGame
{
	protected Transform BtnRoot;
	
	/// <summary>
	/// The local player is fetched lazily because GetMe may not have a player yet; once found, it
	/// is kept.
	/// </summary>
	protected GamePlayer Me;
	
	protected FlowController_State FlowControl = new FlowController_State();
	
	public UI_Window_Main_AutoPlayeButton() : base(WindowID.MAIN_WINDOW_AUTO_PLAY_BUTTON) {}
	
	protected override void InitWindow()
	{
		base.InitWindow();
		
		BtnRoot = transform.FindChild("Auto_Button");
		
		// States are registered after BtnRoot is found, since every OnEnter toggles BtnRoot.
		MakeFlowState();
	}
	
	protected void Update()
	{
		FlowControl.UpdateState();
	}
	
	public void OnBtnClick_StopAutoPlay()
	{
		// Clicks or escapes outside Show are ignored, so no request is sent unless the button is
		// visible.
		if(FlowControl.CheckState("Show"))
		{
			// 자동플레이를 종료합니다.
			common.protocol.c2g.req_auto_play req = new common.protocol.c2g.req_auto_play();
			req.bAuto = false;
			Network.Game.GameHandler.Instance.try_send(req.msg_id, req);
		}
	}
	
	// %% Flow State.
	private void MakeFlowState()
	{
		FlowControl.AddState("Ready", StateReady_OnEnter, StateReady_OnUpdate, null);
		FlowControl.AddState("Show", StateShow_OnEnter, StateShow_OnUpdate, null);
		
		FlowControl.AddState("EndGame", StateEndGame_OnEnter, null, null);
	}
	
	private void StateReady_OnEnter()
	{
		Helper_UI.SetActive(BtnRoot.gameObject, false);
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnBtnClick_StopAutoPlay);
	}
	
	private void StateReady_OnUpdate()
	{
		if (Me == null)
		{
			Me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		}

		if (Me != null)
		{
			// A bankrupt player stays in Ready even when in auto play.
			if(Me.IsAutoPlay && !Me.IsBankruptcy)
			{
				FlowControl.ChangeState("Show");
			}

			// Runs on every update, even without a state change, so the bankruptcy escape binding
			// follows game state.
			SetEscape_Bankruptcy();
		}
	}
	
	private void StateShow_OnEnter()
	{
		Helper_UI.SetActive(BtnRoot.gameObject, true);
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnBtnClick_StopAutoPlay);
	}
	
	private void StateShow_OnUpdate()
	{
		if (Me == null)
		{
			Me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		}

		// Game end is checked first, so it takes priority over bankruptcy and auto-play changes;
		// EndGame has no update, so the machine stays there.
		if (AbstractGlobalInstance<GameManager>.Get().IsGameEnd == true)
		{
			FlowControl.ChangeState("EndGame");
		}
		else if (Me != null && Me.IsBankruptcy)
		{
			FlowControl.ChangeState("EndGame");
		}
		else if(Me != null && !Me.IsAutoPlay)
		{
			FlowControl.ChangeState("Ready");
		}

		SetEscape_Bankruptcy();
	}
	
	private void StateEndGame_OnEnter()
	{
		Helper_UI.SetActive(BtnRoot.gameObject, false);
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnBtnClick_StopAutoPlay);
	}
	
	private void SetEscape_Bankruptcy()
	{
		if (Me != null)
		{
			// After game end the bankruptcy binding is removed; before that, it is added only for
			// a bankrupt player.
			if (AbstractGlobalInstance<GameManager>.Get().IsGameEnd == true)
			{
				Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Bankruptcy);	// @pri6. 이건 생각보다 중요한데 파산 했을때 그게 턴이 끝나도 그대로 카드를 뽑을 수 없음을 알려야 됨. 이것에 대한 처리가 여기에 없어서 강제 삽입했음.
			}
			else if (Me.IsBankruptcy)
			{
				Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Bankruptcy);		// @pri6. 이건 생각보다 중요한데 파산 했을때 그게 턴이 끝나도 그대로 카드를 뽑을 수 없음을 알려야 됨. 이것에 대한 처리가 여기에 없어서 강제 삽입했음.
			}
		}
	}

	// Escape callback
	private void OnEscape_Bankruptcy()
	{
		// Drops the stop binding first. It then opens the system menu's exit flow only if that
		// menu exists and shows no message box, and removes this binding only in that case, so a
		// later escape can try again.
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnBtnClick_StopAutoPlay);

		UI_Window_Menu_System wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MENU_SYSTEM) as UI_Window_Menu_System;
		if (wnd != null &&  wnd.isShowMsgBox == false)
		{
			wnd.OnBtnClick_Exit();
			Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Bankruptcy);
		}
	}
}

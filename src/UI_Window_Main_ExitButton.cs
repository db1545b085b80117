/*
 * Shows an exit button once the local player is bankrupt and the game hasn't ended. A two-state
 * machine starts with the button hidden in Ready and polls for bankruptcy. It then enters Show,
 * which reveals the button and binds escape to the same exit action. Show has no update, so the
 * button stays up until game end.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Main_ExitButton : WindowInGame
{
	protected Transform BtnRoot;
	
	protected GamePlayer Me;
	
	protected FlowController_State FlowControl = new FlowController_State();
	
	public UI_Window_Main_ExitButton() : base(WindowID.MAIN_WINDOW_EXIT_BUTTON) {}
	
	protected override void InitWindow()
	{
		base.InitWindow();
		
		BtnRoot = transform.FindChild("Exit_Button");
		
		MakeFlowState();
	}
	
	protected void Update()
	{
		// Game end bypasses the state machine entirely: the button is hidden every frame and the
		// state stays where it was.
		if (AbstractGlobalInstance<GameManager>.Get().IsGameEnd == true)
		{
			Helper_UI.SetActive(BtnRoot.gameObject, false);
		}
		else
		{
			FlowControl.UpdateState();
		}
	}
	
	public void OnBtnClick_ExitButton()
	{
		UI_Window_Menu_System wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MENU_SYSTEM) as UI_Window_Menu_System;
		// Exit runs only if the system menu exists and no message box is up, and the escape
		// binding is removed only then.
		if (wnd != null &&  wnd.isShowMsgBox == false)
		{
			wnd.OnBtnClick_Exit();
			Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnBtnClick_ExitButton);
		}
	}
	
	// %% Flow State.
	private void MakeFlowState()
	{
		FlowControl.AddState("Ready", StateReady_OnEnter, StateReady_OnUpdate, null);
		FlowControl.AddState("Show", StateShow_OnEnter, null, null);
	}
	
	private void StateReady_OnEnter()
	{
		Helper_UI.SetActive(BtnRoot.gameObject, false);
	}
	
	private void StateReady_OnUpdate()
	{
		if (AbstractGlobalInstance<GameManager>.Get().IsGameEnd == true)
			return;
		
		if (Me == null)
		{
			Me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		}

		if (Me != null && Me.IsBankruptcy)
		{
			FlowControl.ChangeState("Show");
		}
	}
	
	private void StateShow_OnEnter()
	{
		Helper_UI.SetActive(BtnRoot.gameObject, true);
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnBtnClick_ExitButton);
	}
}

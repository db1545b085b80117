/*
 * Asks the player how to leave the studio: roll doubles on the dice or pay the escape price.
 * StartAction shows the price from the current game info and plays a voice prompt. Each choice
 * goes to the handler set with SetUserChoiceHandler. The Escape key, registered only while the
 * window is shown, and the close button both count as choosing dice double.
 */
using UnityEngine;
using UnityEngine.UI;


using RenneRa.Window;
using common.logic.game;
using common.util;

public class UI_Window_PlayerAction_SelectEscapeWay : UI_Window_PlayerAction 
{
	/// <summary>
	/// The parameter carries either ESCAPE_WAY_DICE_DOUBLE or ESCAPE_WAY_PAY.
	/// </summary>
	public delegate void CallbackUserChoice_SelectEscapeWay( UserSelectionID double_or_pay );	
	
	protected UILinker					Linker					{ get; set; }
	
	private CallbackUserChoice_SelectEscapeWay OnUserChoice_Handler	{ get; set; }
	
	public UI_Window_PlayerAction_SelectEscapeWay() : base(WindowID.PLAYERACTION_SELECT_ESCAPE_WAY, false)
	{
	}
	
	protected override void InitWindow()
	{
		Linker	= GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		base.InitWindow();
	}

	#region Public Function

	public override void ShowWindow(bool isAnimation)
	{
		// Registered here and removed in HideWindow, so Escape routes to this window only while it
		// is visible.
		WindowEscapeMgr.Instance.AddEscapeWindow( OnEscape_DiceDouble );
		
		base.ShowWindow(isAnimation);
	}
	
	public override void HideWindow(bool isAnimation)
	{
		WindowEscapeMgr.Instance.RemoveEscapeWindow( OnEscape_DiceDouble );

		base.HideWindow(isAnimation);
	}

	void OnEscape_DiceDouble()
	{
		// The handler is called without a null check, so it must be set before the window can
		// receive Escape or clicks.
		OnUserChoice_Handler( UserSelectionID.ESCAPE_WAY_DICE_DOUBLE );
		
		base.OnBtnClick_Close();
	}	
	
	#endregion	
	
	public override void StartAction ()
	{
		GameStatus gameStatus = AbstractGlobalInstance<GameManager>.Get().GameStatus;

		// The price is read fresh from GameStatus on each StartAction, so it shows the current
		// game's studio escape price.
		int escapePrice = gameStatus.GameInfo.Studio_EscapePrice;
		Helper_Linker.SetMoney(Linker, "EscapePrice", escapePrice);
		
		SayChooseEscapeWay();
		
		base.StartAction ();
	}
		
	public void SetUserChoiceHandler( CallbackUserChoice_SelectEscapeWay handler )
	{
		OnUserChoice_Handler = handler;
	}	
	
	public void OnBtnClick_DiceDouble()
	{		
		OnUserChoice_Handler( UserSelectionID.ESCAPE_WAY_DICE_DOUBLE );
	}
	
	public void OnBtnClick_Payment()
	{
		OnUserChoice_Handler( UserSelectionID.ESCAPE_WAY_PAY );
	}
	
	public override void OnBtnClick_Close()
	{
		OnUserChoice_Handler( UserSelectionID.ESCAPE_WAY_DICE_DOUBLE );
		
		base.OnBtnClick_Close ();
	}	

	private void SayChooseEscapeWay()
	{
		PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_STUDIO_CHOOSE_HOWTO_ESCAPE );
	}		
}

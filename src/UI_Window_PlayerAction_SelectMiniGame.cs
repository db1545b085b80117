/*
 * A rock-paper-scissors choice window. ActiveUI shows the frame and plays the choice voice, and
 * InActiveUI hides the frame. Each button passes its choice to the handler from
 * SetUserChoiceHandler, which must be set before clicks arrive.
 */
using UnityEngine;
using UnityEngine.UI;


using RenneRa.Window;
using common.logic.game;
using common.util;

public class UI_Window_PlayerAction_SelectMiniGame : UI_Window_PlayerAction 
{
	public delegate void CallbackUserChoice_SelectMiniGame( MiniGame_RockPaperScissor rock_or_paper_or_scissor );
	
	/// <summary>
	/// Only this frame is toggled by ActiveUI and InActiveUI; the window object itself is left as
	/// it is.
	/// </summary>
	public Transform					WindowFrame;
	
	private CallbackUserChoice_SelectMiniGame OnUserChoice_Handler	{ get; set; }
	
	public UI_Window_PlayerAction_SelectMiniGame() : base(WindowID.PLAYERACTION_SELECT_MINIGAME, false)
	{
	}

	#region Public Function

	public void ActiveUI()
	{
		WindowFrame.gameObject.SetActive(true);
		PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_MINIGAME_CHOOSE );
	}
	
	public void InActiveUI()
	{
		WindowFrame.gameObject.SetActive(false);
	}	
	
	public void SetUserChoiceHandler(CallbackUserChoice_SelectMiniGame OnUserChoice_Handler)
	{
		// "this." is needed because the parameter has the same name as the property.
		this.OnUserChoice_Handler = OnUserChoice_Handler;
	}
	
	public void OnBtnClick_Rock()
	{		
		OnUserChoice_Handler( MiniGame_RockPaperScissor.Rock );
	}
	
	public void OnBtnClick_Paper()
	{
		OnUserChoice_Handler( MiniGame_RockPaperScissor.Paper );
	}
	
	public void OnBtnClick_Scissor()
	{
		OnUserChoice_Handler( MiniGame_RockPaperScissor.Scissor );
	}
	
	#endregion
}

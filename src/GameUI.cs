/*
 * Acts as a single scene-wide facade through which game code opens, fills and hides in-game
 * windows. Almost every method fetches one window from the shared WindowInGameManager by WindowID,
 * casts it to its concrete type, and then sets data and shows it, or hides it. The order of those
 * two steps differs from method to method. The class also keeps a little state of its own: two
 * flags that gate the block-info popup, and id-keyed lookups of UI transforms used as on-screen
 * anchors. Call CreateInstance first, then InitializeGameUI once the windows exist;
 * RestartAllGameUI rebuilds the always-on layer later.
 */
using System.Collections.Generic;
using UnityEngine;

using common.game;
using RenneRa.Window;
using static common.protocol.g2c;
using common.logic.game;
using common.def;

/// <summary>
/// Each window lookup below uses an as-cast, so the window registered under each WindowID must be
/// of the named type; otherwise the next member access on the null result throws.
/// </summary>
public class GameUI : AbstractGlobalInstance<GameUI> 
{
	/// <summary>
	/// Set once a block-info window has been opened, and blocks further block-info requests until
	/// SetClosedBlockInfoWindow clears it.
	/// </summary>
	protected bool BlockInfoWindowOpened = false;
	/// <summary>
	/// An external switch, set through SetCanShowBlockInfo, that suppresses block-info popups while
	/// false, independent of whether one is open.
	/// </summary>
	protected bool CanShowBlockInfo = true;

	/// <summary>
	/// Anchor transform returned for player id 0 by GetPlayerStatusCoinMarkPos, so money moving to
	/// or from the system has a screen position like a player does.
	/// </summary>
	private Transform SystemMoneyBank;
	/// <summary>
	/// Coin-mark anchors keyed by player id, filled by AddPlayerStatusCoinMarkPos.
	/// </summary>
	private Dictionary<long, Transform> AllCoinMarkTr = new Dictionary<long, Transform>();
	/// <summary>
	/// Portrait anchors keyed by player id, filled by AddPlayerStatusPicturePos.
	/// </summary>
	private Dictionary<long, Transform> AllPictrueTr = new Dictionary<long, Transform>();

	//=========================================================================
	// MonoBehaviour
	//=========================================================================
	void Awake()
	{
		// Builds the bank anchor as soon as the component exists, so GetPlayerStatusCoinMarkPos(0)
		// never returns an unset transform.
		this.MakeSystemBankTr();
	}

	/// <summary>
	/// Prepares the unit frame before any window is shown, then displays the always-on main and HUD
	/// layers.
	/// </summary>
	public void InitializeGameUI()
	{
		// The unit frame is initialized here but not shown; ShowMainWindow shows it on the next
		// step.
		UI_Window_Main_UnitFrame unitframe_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_UNIT_FRAME) as UI_Window_Main_UnitFrame;
		unitframe_ui.Initialize();

		this.ShowMainWindow();
		this.ShowHUDWindow();
	}

	/// <summary>
	/// Hides every in-game window through the manager and re-shows only the main and HUD layers.
	/// Unlike InitializeGameUI, it does not call Initialize on the unit frame again, so player
	/// status data from the earlier setup stays in place.
	/// </summary>
	public void RestartAllGameUI()
	{
		// All UI가 끝났다고 보고 
        AbstractGlobalInstance<WindowInGameManager>.Get().HideAllWindowsInGame();        
        // Re-shown after HideAllWindowsInGame so that the permanent layers are the only visible
        // windows.
        ShowMainWindow();
        ShowHUDWindow();
	}

	//=========================================================
	// Static Methods
	//=========================================================
	public static void CreateInstance()
	{
		// Creates the holder object only when no instance is registered yet, so repeated calls
		// leave a single GameUI.
		if (null == AbstractGlobalInstance<GameUI>.Get())
		{
			// The new object is placed at the origin on the UI layer. Adding the GameUI component
			// runs its Awake immediately, so the bank anchor exists by the time this method
			// returns.
			GameObject obj	= new GameObject("_GAMEUI");		
			obj.transform.position	= Vector3.zero;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.AddComponent<GameUI>();
		}
	}

	//=========================================================================
	// Game Operation
	//=========================================================================
	public void PlayGameOperationAni(GameOperationID OptID, List<long> Params, CallbackEmpty OnComplete = null)
	{
		// Maps each operation id to the window that animates it. Several ids share one window; for
		// example, TAKE_MONEY, GIVE_MONEY and TAKEGIVE_MONEY all use GAMEOPERATION_MOVE_MONEY. Any
		// id without a case leaves WndID as NONE.
		WindowID WndID	= WindowID.NONE;

		switch(OptID)
		{
		case GameOperationID.GET_STARTCARD:
			WndID	= WindowID.GAMEOPERATION_GET_STARCARDS;
			break;
		case GameOperationID.USE_ACTIVE_SKILL:
			WndID	= WindowID.GAMEOPERATION_USE_ACTIVESKILL;
			break;
		case GameOperationID.ROLLING_DICE:
			WndID	= WindowID.GAMEOPERATION_SHOW_DICE_NUMBER;
			break;
		case GameOperationID.TAKEGIVE_MONEY:
		case GameOperationID.GIVE_MONEY:
		case GameOperationID.TAKE_MONEY:
			WndID	= WindowID.GAMEOPERATION_MOVE_MONEY;
			break;
		case GameOperationID.HOST_CONCERTHALL:
		case GameOperationID.TAKEOVER_CONCERTHALL:
			WndID	= WindowID.GAMEOPERATION_HOST_CONCERTHALL;
			break;
		case GameOperationID.TRANSFER_CONCERTHALL:
		case GameOperationID.TRANSFER_RESORT:
			WndID	= WindowID.GAMEOPERATION_TRANSFER_CONCERTHALL_OR_RESORT;
			break;
		case GameOperationID.EXCHANGE_CONCERTHALL:
		case GameOperationID.MOVE_CONCERTHALL:
			WndID	= WindowID.GAMEOPERATION_EXCHANGE_OR_MOVE_CONCERTHALL;
			break;
		case GameOperationID.GET_SMCARD:
			WndID	= WindowID.GAMEOPERATION_GET_SMCARD;
			break;
		case GameOperationID.USE_SMCARD:
			WndID	= WindowID.GAMEOPERATION_USE_SMCARD;
			break;
		case GameOperationID.OPEN_TAX_FREE_CHANCE:
		case GameOperationID.CLOSE_TAX_FREE_CHANCE:
			WndID	= WindowID.GAMEOPERATION_TAX_FREE_CHANCE;
			break;
		case GameOperationID.PLAYER_TURN_START:
			WndID	= WindowID.BEGIN_INGAME_GAMEOPERATION;
			break;
		case GameOperationID.ENDGAME_WARNING_DOME_6:
		case GameOperationID.ENDGAME_WARNING_RESORT:
		case GameOperationID.ENDGAME_WARNING_MONOPOLY_3:
			WndID	= WindowID.GAMEOPERATION_ENDGAME_WARNING;			
			break;
		}

		// For an unmapped operation nothing is shown and this method never hands OnComplete to a
		// window, so callers waiting on that callback get no signal.
		if (WindowID.NONE != WndID)
		{
			// The animation is started with the operation id and parameters before the window is
			// made visible, so the window already holds its state when it appears.
			UI_Window_GameOperation wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WndID) as UI_Window_GameOperation;			
			wnd.StartGameOperationAni(OptID, Params, OnComplete);
			AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		}
	}

	//=========================================================================
	// Event
	//=========================================================================
	public delegate void CallbackTurnPlayerChange(long TurnPlayerID);
	/// <summary>
	/// A delegate type carrying a money delta and a new total.
	/// </summary>
	public delegate void CallbackMoveMoney(int addmoney, int addtotalmoney);

	/// <summary>
	/// Subscribers receive the user id whose turn has begun; OnTurnPlayerChanged raises it.
	/// </summary>
	public event CallbackTurnPlayerChange TurnPlayerChangedListner;
	public void OnTurnPlayerChanged(long TurnPlayerID)
	{
		// Skips raising when nobody has subscribed, which would otherwise throw on a null
		// delegate.
		if (TurnPlayerChangedListner != null)
			TurnPlayerChangedListner(TurnPlayerID);
	}

	//=========================================================================
	// Game Step Operation
	//=========================================================================
	public void ShowGameStepWindow_ReadyGame_ShowAllPlayer_SetData(ntf_ready_game ready_game_info)
	{
		// The begin-game-step window is cast to the ready-game player list. Unlike most lookups
		// here, a null result is tolerated and the whole call is skipped.
		UI_Window_GameStep_ReadyGame_ShowAllPlayer wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_GAMESTEP) as UI_Window_GameStep_ReadyGame_ShowAllPlayer;
		if ( null != wnd )
		{
			// Shown first and filled second; the window receives the server's ready-game notice as
			// its data.
			AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
			wnd.SetWindowData(ready_game_info);
		}
	}
	
	/// <summary>
	/// Re-shows the ready-game window without new data, so it relies on earlier data from the
	/// SetData variant, and it has no null check.
	/// </summary>
	public void ShowGameStepWindow_ReadyGame_ShowAllPlayer_Show()
	{
		UI_Window_GameStep_ReadyGame_ShowAllPlayer wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_GAMESTEP) as UI_Window_GameStep_ReadyGame_ShowAllPlayer;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}
	
	/// <summary>
	/// Stores the reward on the end-game result window without showing it. The win type is set
	/// before the window data, and GameStepWindow_ShowEndGameResult displays it later.
	/// </summary>
	public void GameStepWindow_EndGameRewardSet(ntf_game_reward reward)
	{
		UI_Window_GameStep_EndGame_ShowResult wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMESTEP_ENDGAME_SHOW_RESULT) as UI_Window_GameStep_EndGame_ShowResult;
		wnd.SetWinType_BeforeOpen(reward);
		wnd.SetWindowData(reward);
	}
	
	/// <summary>
	/// Call this after GameStepWindow_EndGameRewardSet so the result window already holds reward
	/// data when it appears.
	/// </summary>
	public void GameStepWindow_ShowEndGameResult()
	{
		UI_Window_GameStep_EndGame_ShowResult wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMESTEP_ENDGAME_SHOW_RESULT) as UI_Window_GameStep_EndGame_ShowResult;		
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
        // ForceQuitWindows runs right after the result window is shown, as the final step of the
        // end-game display.
        AbstractGlobalInstance<WindowInGameManager>.Get().ForceQuitWindows();
    }

    /// <summary>
    /// Opens the star-card detail only while the result window is visible; otherwise the request is
    /// silently dropped.
    /// </summary>
    public void ShowRewardStarCardDetailWindow()
    {
        UI_Window_GameStep_EndGame_ShowResult wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMESTEP_ENDGAME_SHOW_RESULT) as UI_Window_GameStep_EndGame_ShowResult;
        if (wnd.IsShown)
        {
            wnd.ShowStarCardDetailWindow();
        }
    }

    //=========================================================================
    // HUD
    //=========================================================================
    private void ShowHUDWindow()
	{
		UI_Window_HUD_AlwaysOn hudson = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_ALWAYS_ON) as UI_Window_HUD_AlwaysOn;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(hudson.WndID, true);
	}

	/// <summary>
	/// Fills the dice-step info first, then shows the window.
	/// </summary>
	public void ShowHUD_DiceStep()		//플레이어 1회 이동
	{
		UI_Window_HUD_DiceStep wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_DICE_STEP) as UI_Window_HUD_DiceStep;
		wnd.ShowDiceStepInfo();
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Clears the window's own dice-step display first, then hides the window through the manager.
	/// </summary>
	public void HideHUD_DiceStep()
	{
		UI_Window_HUD_DiceStep wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_DICE_STEP) as UI_Window_HUD_DiceStep;
		wnd.HideDiceStepInfo();
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// The WAIT_TURN action shows no bubble; every other action id is passed to the bubble window
	/// with the player id.
	/// </summary>
	public void ShowHUD_PlayerBubbleMsg(long Who, PlayerActionID ActID)
	{
		if (PlayerActionID.WAIT_TURN == ActID)
		{
			return;
		}

		UI_Window_HUD_PlayerBubbleMsg wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_PLAYER_BUBBLE_MSG) as UI_Window_HUD_PlayerBubbleMsg;
		wnd.ShowPlayerBubbleMsg(Who, ActID);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Same as the action overload, but with free text and no filtering.
	/// </summary>
	public void ShowHUD_PlayerBubbleMsg(long Who, string msg)
	{
		UI_Window_HUD_PlayerBubbleMsg wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_PLAYER_BUBBLE_MSG) as UI_Window_HUD_PlayerBubbleMsg;
		wnd.ShowPlayerBubbleMsg(Who, msg);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Only calls the window's own hide routine; unlike the other HUD hide methods, it does not
	/// call HideWindowInGame here.
	/// </summary>
	public void HideHUD_PlayerBubbleMsg()
	{
		UI_Window_HUD_PlayerBubbleMsg wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_PLAYER_BUBBLE_MSG) as UI_Window_HUD_PlayerBubbleMsg;
		wnd.HidePlayerBubbleMsg();
	}

	public void ShowHUD_PlayerTooltip(long who, SystemMessageID msgID)
	{
		UI_Window_HUD_PlayerTooltip wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_PLAYER_TOOLTIP) as UI_Window_HUD_PlayerTooltip;
		wnd.ShowPlayerTooltip(who, msgID);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// The tooltip window is registered under BEGIN_INGAME_HUD. It is made visible before its
	/// admission tooltips are switched on.
	/// </summary>
	public void HUD_UI_ShowBlockAdmissionTooltip()
	{
		UI_Window_HUD_BlockToolTip wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_INGAME_HUD) as UI_Window_HUD_BlockToolTip;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.ShowAdmissionTooltips();
	}

	/// <summary>
	/// The window is still shown through the manager here; only the admission tooltips inside it
	/// are turned off, so the window stays visible.
	/// </summary>
	public void HUD_UI_HideBlockAdmissionTooltip()
	{
		UI_Window_HUD_BlockToolTip wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_INGAME_HUD) as UI_Window_HUD_BlockToolTip;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.HideAdmissionTooltips();
	}
	
	/// <summary>
	/// Same pattern as the admission tooltip, but for the skill-confirm tooltips in the same
	/// window.
	/// </summary>
	public void HUD_UI_ShowBlockSkillConfirmTooltip()
	{
		UI_Window_HUD_BlockToolTip wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_INGAME_HUD) as UI_Window_HUD_BlockToolTip;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.ShowSkillConfirmTooltips();
	}

	/// <summary>
	/// Shows the shared tooltip window and turns off only the skill-confirm tooltips.
	/// </summary>
	public void HUD_UI_HideBlockSkillConfirmTooltip()
	{
		UI_Window_HUD_BlockToolTip wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_INGAME_HUD) as UI_Window_HUD_BlockToolTip;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.HideSkillConfirmTooltips();
	}

	/// <summary>
	/// Receives the ids of blocks on which an active skill may be used, and fills the window with
	/// them before showing it.
	/// </summary>
	public void ShowHUD_ActiveSkillInfo(List<int> canUseActiveSkillBlock)
	{
		UI_Window_HUD_ActiveSkillInfo wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_ACTIVE_SKILL_INFO) as UI_Window_HUD_ActiveSkillInfo;
		wnd.SetWindowData(canUseActiveSkillBlock);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Resets the window's skill display first, then hides it through the manager.
	/// </summary>
	public void HideHUD_ActiveSkillInfo()
	{
		UI_Window_HUD_ActiveSkillInfo wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_ACTIVE_SKILL_INFO) as UI_Window_HUD_ActiveSkillInfo;
		wnd.HideActiveSkillInfo();
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Passes the warning list to the window, then shows it.
	/// </summary>
	public void ShowHUD_BlockWarning(List<BlockWarningInfo> warningblocks)
	{
		UI_Window_HUD_BlockWarning wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_BLOCKWARNING) as UI_Window_HUD_BlockWarning;
		wnd.ShowBlockWarning(warningblocks);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Clears the warnings inside the window, then hides it.
	/// </summary>
	public void HideHUD_BlockWarning()
	{
		UI_Window_HUD_BlockWarning wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.HUD_BLOCKWARNING) as UI_Window_HUD_BlockWarning;
		wnd.HideBlockWarning();
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(wnd.WndID, true);
	}

	//=========================================================================
	// Information UI
	//=========================================================================
	public void InformationUI_ShowCharacterInformation(long UserID)
	{
		UI_Window_Information_CharacterInformation wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_CHARACTER_INFORMATION) as UI_Window_Information_CharacterInformation;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetWindowData(UserID);
	}

	public void InformationUI_HideCharacterInformation()
	{
		UI_Window_Information_CharacterInformation wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_CHARACTER_INFORMATION) as UI_Window_Information_CharacterInformation;
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Every DisplaySystemMessage variant shares one system-message window: it is shown first and
	/// then given its content. A later call therefore replaces the message of an earlier one.
	/// </summary>
	public void DisplaySystemMessage(SystemMessageID msgID)
	{
		UI_Window_Information_SystemMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_SYSTEM_MESSAGE) as UI_Window_Information_SystemMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetMessage(msgID);
	}

	/// <summary>
	/// Message about a buff on a player, with the star-card grade.
	/// </summary>
	public void DisplaySystemMessage_PlayerBuff(long userID, int buffID, GDE_StarCardGrade starcardGrade)
	{
		UI_Window_Information_SystemMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_SYSTEM_MESSAGE) as UI_Window_Information_SystemMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetMessage_PlayerBuff(userID, buffID, starcardGrade);
	}

	/// <summary>
	/// Message about a block buff, naming the skill directly as a string.
	/// </summary>
	public void DisplaySystemMessage_BlockBuff(string skillName, GDE_StarCardGrade starcardGrade)
	{
		UI_Window_Information_SystemMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_SYSTEM_MESSAGE) as UI_Window_Information_SystemMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetMessage_BlockBuff(skillName, starcardGrade);
	}

	/// <summary>
	/// Failure message for a star-card skill, built from two string keys.
	/// </summary>
	public void DisplaySystemMessage_StarCardSkillFailed(string LK, string LK_SkillName)
	{
		UI_Window_Information_SystemMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_SYSTEM_MESSAGE) as UI_Window_Information_SystemMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetMessage_StarCardSkillFailed(LK, LK_SkillName);
	}

	/// <summary>
	/// Same as the star-card failure, but routed to the window's SM-card setter.
	/// </summary>
	public void DisplaySystemMessage_SMCardSkillFailed(string LK, string LK_SkillName)
	{
		UI_Window_Information_SystemMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_SYSTEM_MESSAGE) as UI_Window_Information_SystemMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetMessage_SMSkillFailed(LK, LK_SkillName);
	}
	
	/// <summary>
	/// Picks the setter by skill type. Only star-card skills pass the grade. Any other
	/// SkillActionType sets no content, yet the window is still shown with whatever it held before.
	/// </summary>
	public void InformationUI_ShowSkillMessage(int skillID, SkillActionType skillType, SkillActionResult skillResult, GDE_StarCardGrade starcardGrade)
	{
		UI_Window_Information_SkillMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_SKILL_MESSAGE) as UI_Window_Information_SkillMessage;
		if (SkillActionType.STARCARD_SKILL == skillType)
		{
			wnd.SetMessage_StarCard(skillID, skillResult, starcardGrade);
		}
		else if (SkillActionType.SMCARD_SKILL == skillType)
		{
			wnd.SetMessage_SMCard(skillID, skillResult);
		}

		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// The window is shown first and then given the reason and amount.
	/// </summary>
	public void InformationUI_ShowMoneyMessage(WhatMoney moneyReason, long amount)
	{
		UI_Window_Information_MoneyMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_MONEY_MESSAGE) as UI_Window_Information_MoneyMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetWindowData(moneyReason, amount);
	}

	/// <summary>
	/// Hides the money message window through the manager.
	/// </summary>
	public void InformationUI_HideMoneyMessage()
	{
		UI_Window_Information_MoneyMessage wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_MONEY_MESSAGE) as UI_Window_Information_MoneyMessage;
		AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Shows the window, then calls SetWindowData with no arguments, so the window loads its own
	/// data.
	/// </summary>
	public void InformationUI_ShowHoldStarCard()
	{
		UI_Window_Information_HoldStarCard wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_HOLD_STARCARD) as UI_Window_Information_HoldStarCard;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetWindowData();
	}

	/// <summary>
	/// Loads the SM card info for the given id before showing the window.
	/// </summary>
	public void ShowInformationWindow_HoldSMCard(int smCardID)
	{
		UI_Window_Information_HoldSMCard wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_HOLD_SMCARD) as UI_Window_Information_HoldSMCard;
		wnd.SetSMCardInfo(smCardID);
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	/// <summary>
	/// Shows the window, then calls SetData.
	/// </summary>
	public void ShowInformationWindow_ImmediateEndOfTurn()
	{
		UI_Window_Information_ImmediateEndOfTurn wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_IMMEDIATE_END_OF_TURN) as UI_Window_Information_ImmediateEndOfTurn;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
		wnd.SetData();
	}

	/// <summary>
	/// Chooses a window by block type. A Nation block tries the concert-hall window and a
	/// VacationSpot block tries the resort window. If the type matches neither, or the matching
	/// window's SetBlockInfo returns false, the misc window is used. For example, a Nation block
	/// whose concert-hall SetBlockInfo returns false ends up in the misc window.
	/// </summary>
	public void ShowInformationWindow_BlockInfo(int BlockID)
	{
		//이미 창이 열려 있다면 무시로 하자.
		if (this.BlockInfoWindowOpened == true || this.CanShowBlockInfo == false)
		{
			return;
		}

		// The block is looked up by id without a null check, so BlockID must exist in the map.
		BlockBase blockdata = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(BlockID);

		bool ReadyOpenedWindow	= false;
		if (blockdata.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
		{
			UI_Window_Information_BlockInfo_ConcertHall conwnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_INGAME_INFORMATION) as UI_Window_Information_BlockInfo_ConcertHall;
			if (true == conwnd.SetBlockInfo(blockdata))
			{
				AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(conwnd.WndID, true);
				ReadyOpenedWindow	= true;
			}
		}
		else if (blockdata.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot)
		{
			UI_Window_Information_BlockInfo_VacationSpot resortwnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_BLOCK_INFO_VACATION_SPOT) as UI_Window_Information_BlockInfo_VacationSpot;
			if (true == resortwnd.SetBlockInfo(blockdata))
			{
				AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(resortwnd.WndID, true);
				ReadyOpenedWindow	= true;
			}
		}

		//Resort 또는 ConcertHall로 세팅 못했으면 씬의 기본 창으로.
		if (false == ReadyOpenedWindow)
		{
			UI_Window_Information_BlockInfo_Misc miscwnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.INFORMATION_BLOCK_INFO_MISC) as UI_Window_Information_BlockInfo_Misc;
			miscwnd.SetBlockInfo(blockdata);
			AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(miscwnd.WndID, true);
		}

		// Set whichever window opened; no further block info opens until SetClosedBlockInfoWindow
		// is called, since nothing in this class resets the flag.
		BlockInfoWindowOpened = true;
	}

	/// <summary>
	/// Must be called when a block-info window closes; otherwise ShowInformationWindow_BlockInfo
	/// ignores every later request.
	/// </summary>
	public void SetClosedBlockInfoWindow()
	{
		BlockInfoWindowOpened = false;
	}
	
	public void SetCanShowBlockInfo(bool bCanShow)
	{
		CanShowBlockInfo = bCanShow;
	}

	/// <summary>
	/// Disables the skill button on the roll-dice window while an information window is open, but
	/// only if the roll-dice window is currently shown.
	/// </summary>
	public void InformationUI_ShowWindow()
	{
		UI_Window_PlayerAction_RollDice wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_ROLL_DICE) as UI_Window_PlayerAction_RollDice;
		if (wnd.IsShown)
		{
			wnd.ActiveSkillButton(false);
		}
	}

	/// <summary>
	/// Re-enables the roll-dice skill button, again only if that window is shown. A button disabled
	/// while the roll-dice window was visible stays off if that window was hidden before this call.
	/// </summary>
	public void InformationUI_HideWindow()
	{
		UI_Window_PlayerAction_RollDice wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_ROLL_DICE) as UI_Window_PlayerAction_RollDice;
		if (wnd.IsShown)
		{
			wnd.ActiveSkillButton(true);
		}
	}

	//=========================================================================
	// Main UI
	//=========================================================================
	private void ShowMainWindow()
	{
		UI_Window_Main_UnitFrame unitframe_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_UNIT_FRAME) as UI_Window_Main_UnitFrame;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(unitframe_ui.WndID, true);

		UI_Window_Main_TopMenuBar top_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.BEGIN_INGAME_MAIN_WINDOW) as UI_Window_Main_TopMenuBar;
		top_ui.SetTopMenuBarInfo();
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(top_ui.WndID, true);

		UI_Window_Main_BlockToolTipButton btooltipbtn_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) as UI_Window_Main_BlockToolTipButton;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(btooltipbtn_ui.WndID, true);

		UI_Window_Main_AutoPlayeButton autoPlayBtn_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_AUTO_PLAY_BUTTON) as UI_Window_Main_AutoPlayeButton;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(autoPlayBtn_ui.WndID, true);

		UI_Window_Main_ExitButton exitButton_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_EXIT_BUTTON) as UI_Window_Main_ExitButton;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(exitButton_ui.WndID, true);

		UI_Window_Main_Emoticon emoticon_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_EMOTICON) as UI_Window_Main_Emoticon;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(emoticon_ui.WndID, true);
	}

	/// <summary>
	/// Toggles only the unit frame, the top menu bar and the block-tooltip button. The auto-play,
	/// exit and emoticon windows shown by ShowMainWindow are not touched. These calls pass false as
	/// the second argument, while the rest of the class passes true.
	/// </summary>
	public void ShowHideMainWindow(bool bShow)
	{
		if (bShow)
		{
			AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(WindowID.MAIN_WINDOW_UNIT_FRAME, false);
			AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(WindowID.BEGIN_INGAME_MAIN_WINDOW, false);
			
			AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON, false);
		}
		else
		{
			AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WindowID.MAIN_WINDOW_UNIT_FRAME, false);
			AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WindowID.BEGIN_INGAME_MAIN_WINDOW, false);
			
			AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON, false);
		}
	}

	/// <summary>
	/// Finds the local player's status panel. The unit frame indexes panels by board position, so
	/// the player's BoardPos is used rather than the user id.
	/// </summary>
	public UIComponent_Main_UnitFrameWindow_PlayerStatus GetStatustUI_My()
		{
		UI_Window_Main_UnitFrame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_UNIT_FRAME) as UI_Window_Main_UnitFrame;
		return wnd.GetPlayerStatusUI(AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().BoardPos);
		}

	/// <summary>
	/// Same lookup for any player. GetPlayer's result is used without a null check, so UserID must
	/// belong to a player in the game.
	/// </summary>
	public UIComponent_Main_UnitFrameWindow_PlayerStatus GetStatustUI(long UserID)
	{
		UI_Window_Main_UnitFrame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_UNIT_FRAME) as UI_Window_Main_UnitFrame;
		return wnd.GetPlayerStatusUI(AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(UserID).BoardPos);		
	}

	/// <summary>
	/// Enables the block-tooltip button inside its window, without changing the window's
	/// visibility.
	/// </summary>
	public void MainUI_ActiveBlockTooltipButton()
	{
		UI_Window_Main_BlockToolTipButton wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) as UI_Window_Main_BlockToolTipButton;
		wnd.ActiveBlockTooltipButton();
	}

	/// <summary>
	/// Disables the block-tooltip button inside its window, without changing the window's
	/// visibility.
	/// </summary>
	public void MainUI_InactiveBlockTooltipButton()
	{
		UI_Window_Main_BlockToolTipButton wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) as UI_Window_Main_BlockToolTipButton;
		wnd.InactiveBlockTooltipButton();
	}

	//=========================================================================
	// Menu
	//=========================================================================
	public void ShowMenu_System()
	{
		UI_Window_Menu_System wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MENU_SYSTEM) as UI_Window_Menu_System;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	public void ShowMenu_Emoticon()
	{
		UI_Window_Menu_Emoticon wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MENU_EMOTICON) as UI_Window_Menu_Emoticon;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}

	//=========================================================================
	// Get Position
	//=========================================================================
	public void AddPlayerStatusCoinMarkPos(long who, Transform tr)
	{
		// Dictionary.Add throws if the id is already registered, so each player's coin-mark anchor
		// may be added only once per GameUI lifetime.
		AllCoinMarkTr.Add(who, tr);
	}

	/// <summary>
	/// Same once-per-id rule as the coin-mark anchors.
	/// </summary>
	public void AddPlayerStatusPicturePos(long who, Transform tr)
	{
		AllPictrueTr.Add(who, tr);
	}

	/// <summary>
	/// Id 0 is reserved for the system bank and returns its anchor. Registered ids return their
	/// transform, and unknown ids return null, so callers must handle a missing anchor.
	/// </summary>
	public Transform GetPlayerStatusCoinMarkPos(long who)
	{
		if (0 == who)
		{
			return SystemMoneyBank;
		}

		if (AllCoinMarkTr.ContainsKey(who))
		{
			return AllCoinMarkTr[who];
		}

		return null;
	}

	/// <summary>
	/// There is no special case for id 0 here; the bank has no portrait anchor, so 0 returns null
	/// unless it was registered.
	/// </summary>
	public Transform GetPlayerStatusPicturePos(long who)
	{
		if (AllPictrueTr.ContainsKey(who))
		{
			return AllPictrueTr[who];
		}

		return null;
	}

	/// <summary>
	/// The bank anchor sits 1.6 units up. Because it is parented with worldPositionStays false,
	/// that value becomes its local offset under GameUI. With GameUI at the origin, as
	/// CreateInstance places it, it sits at world (0, 1.6, 0).
	/// </summary>
	void MakeSystemBankTr()
	{
		GameObject obj			= new GameObject("Bank");
		SystemMoneyBank 		= obj.transform;
		SystemMoneyBank.position	= Vector3.up * 1.6f;
		SystemMoneyBank.SetParent(this.transform, false);
	}

	//=========================================================================
	// MiniGame
	//=========================================================================
	public void MiniGame_GameInfo(long Attacker, List<long> Defensers)
	{
		UI_Window_GameOperation_MiniGame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME) as UI_Window_GameOperation_MiniGame;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);

		UI_Window_GameOperation_MiniGame_Round round = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME_ROUND) as UI_Window_GameOperation_MiniGame_Round;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(round.WndID, true);
		round.GameInfo(Attacker, Defensers);
	}

	/// <summary>
	/// Every later minigame step forwards the same call to both windows, main first and round
	/// second. The main window receives the player ids; the round window receives them only for
	/// GameInfo and ResultGame.
	/// </summary>
	public void MiniGame_OpenStart(long attacker, long defenser)
	{		
		UI_Window_GameOperation_MiniGame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME) as UI_Window_GameOperation_MiniGame;
		wnd.OpenStage(attacker, defenser);

		UI_Window_GameOperation_MiniGame_Round round = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME_ROUND) as UI_Window_GameOperation_MiniGame_Round;
		round.OpenStage();
	}

	public void MiniGame_NextGame(long attacker, long defenser)
	{
		UI_Window_GameOperation_MiniGame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME) as UI_Window_GameOperation_MiniGame;
		wnd.NextGame(attacker, defenser);

		UI_Window_GameOperation_MiniGame_Round round = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME_ROUND) as UI_Window_GameOperation_MiniGame_Round;
		round.NextGame();
	}

	/// <summary>
	/// Both windows receive both players' rock-paper-scissors picks so that they show the same
	/// outcome.
	/// </summary>
	public void MiniGame_Result(MiniGame_RockPaperScissor AttakcerRockPaperScissor, MiniGame_RockPaperScissor DefenserRockPaperScissor)
	{
		UI_Window_GameOperation_MiniGame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME) as UI_Window_GameOperation_MiniGame;
		wnd.ResultGame(AttakcerRockPaperScissor, DefenserRockPaperScissor);

		UI_Window_GameOperation_MiniGame_Round round = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME_ROUND) as UI_Window_GameOperation_MiniGame_Round;
		round.ResultGame(AttakcerRockPaperScissor, DefenserRockPaperScissor);
	}

	/// <summary>
	/// Closes the stage in both windows through their own routines; HideWindowInGame is not called
	/// here.
	/// </summary>
	public void MiniGame_Close()
	{
		UI_Window_GameOperation_MiniGame wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME) as UI_Window_GameOperation_MiniGame;
		wnd.CloseStage();

		UI_Window_GameOperation_MiniGame_Round round = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.GAMEOPERATION_MINIGAME_ROUND) as UI_Window_GameOperation_MiniGame_Round;
		round.CloseStage();
	}

	// 게임 관련된 창
	public void ShowPopup_WinRule()
	{
		UI_PopupWindow_InGame_WinRule wnd = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_INGAME_WINRULE) as UI_PopupWindow_InGame_WinRule;
		AbstractGlobalInstance<WindowInGameManager>.Get().ShowWindowInGame(wnd.WndID, true);
	}
}

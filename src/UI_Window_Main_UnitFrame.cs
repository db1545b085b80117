/*
 * Holds four player status panels and places each player on the panel for their board corner.
 * InitWindow builds all four panels hidden, from named templates. Initialize walks the game's user
 * list and shows and sets up the panel for each player found, so unused panels stay hidden. Later
 * calls map a user ID to a player, then the player's board position to a panel, to show auto-play
 * icons or skill effects.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Main_UnitFrame : WindowInGame
{
	private const float COMPONENT_DISTANCE = 180.0f;

	/// <summary>
	/// The local player's panel is the bottom-right corner; the other three take the remaining
	/// corners.
	/// </summary>
	protected UIComponent_Main_UnitFrameWindow_PlayerStatus PlayerMe;
	protected UIComponent_Main_UnitFrameWindow_PlayerStatus OtherPlayer_1;
	protected UIComponent_Main_UnitFrameWindow_PlayerStatus OtherPlayer_2;
	protected UIComponent_Main_UnitFrameWindow_PlayerStatus OtherPlayer_3;
	
	public UI_Window_Main_UnitFrame() : base(WindowID.MAIN_WINDOW_UNIT_FRAME) {}
	
	/// <summary>
	/// Panels are built here, so Initialize and the lookups need this to have run first.
	/// </summary>
	protected override void InitWindow()
	{
		AttachComponent();
	}
	
	public void Initialize()
	{
		// @pri1. 초기화.
		for (int i = 0; i < AbstractGlobalInstance<GameManager>.Get().GameStatus.UserCount; i++)
		{
			// Each index yields an account ID; users with no matching player are skipped, which
			// leaves their panel hidden.
			long userID = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfoByIndex(i).account_uid;
			GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(userID);
			
			if (Player != null)
			{
				// The panel comes from board position, not list order; e.g. user index 0 seated at
				// LT fills OtherPlayer_1.
				UIComponent_Main_UnitFrameWindow_PlayerStatus comp_PlayerStatus = GetPlayerStatusUI(Player.BoardPos);
				comp_PlayerStatus.gameObject.SetActive(true);
				comp_PlayerStatus.Initalize(userID);
			}
		}
	}
	
	/// <summary>
	/// Maps corners to panels; any position other than the four corners also falls back to the
	/// local player's panel.
	/// </summary>
	public UIComponent_Main_UnitFrameWindow_PlayerStatus GetPlayerStatusUI(GameDefine.BoardPosition boardPos)
	{
		switch(boardPos)
		{
			case GameDefine.BoardPosition.LT:
				return OtherPlayer_1;
			
			case GameDefine.BoardPosition.RT:
				return OtherPlayer_2;
			
			case GameDefine.BoardPosition.LB:
				return OtherPlayer_3;
			
			case GameDefine.BoardPosition.RB:
				return PlayerMe;
		}
		
		return PlayerMe;
	}
	
	public void ShowAutoPlayIcon(long userID)
	{
		// Looks up the player by ID and forwards the icon toggle to that player's panel.
		GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(userID);
		UIComponent_Main_UnitFrameWindow_PlayerStatus comp_PlayerStatus = GetPlayerStatusUI(Player.BoardPos);
		
		comp_PlayerStatus.ShowAutoPlayIcon();
	}
	
	public void HideAutoPlayIcon(long userID)
	{
		GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(userID);
		UIComponent_Main_UnitFrameWindow_PlayerStatus comp_PlayerStatus = GetPlayerStatusUI(Player.BoardPos);
		
		comp_PlayerStatus.HideAutoPlayIcon();
	}

	public void ShowItemSkillActivation(long userID, int groupID, GDE_ItemGrade itemGrade)
	{
		GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(userID);
		// Does nothing when the player isn't found.
		if (Player != null)
		{
			UIComponent_Main_UnitFrameWindow_PlayerStatus comp_PlayerStatus = GetPlayerStatusUI(Player.BoardPos);
			comp_PlayerStatus.ShowItemSkillActivation(groupID, itemGrade);
		}
	}

	public void ShowSetEffectSkillActivation(long userID, int setEffectID)
	{
		GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(userID);
		if (Player != null)
		{
			UIComponent_Main_UnitFrameWindow_PlayerStatus comp_PlayerStatus = GetPlayerStatusUI(Player.BoardPos);
			comp_PlayerStatus.ShowSetEffectSkillActivation(setEffectID);
		}
	}

	/// <summary>
	/// Each panel follows the same steps: load a template by name, clone it, copy its local scale
	/// and position, parent the clone under this window and hide it until Initialize.
	/// </summary>
	private void AttachComponent()
	{
		// The 4P template becomes the local player's panel, and 1P to 3P go to the other corners.
		GameObject PlayerMe_SB = UIUtility.CreateComponent_Ingame("UIComponent_Main_UnitFrameWindow_PlayerStatus_4P");
		GameObject PlayerMe_PB = Instantiate(PlayerMe_SB);
		// The clone, not the template, becomes the panel; the template's transform only supplies
		// placement.
		PlayerMe = PlayerMe_PB.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus>();
		PlayerMe_PB.transform.localScale = PlayerMe_SB.transform.localScale;
		PlayerMe_PB.transform.localPosition = PlayerMe_SB.transform.localPosition;
		// Passing false keeps the copied local scale and position relative to the new parent
		// instead of preserving world placement.
		PlayerMe_PB.transform.SetParent(transform, false);
		PlayerMe_PB.SetActive(false);
		
		GameObject OtherPlayer_1_SB = UIUtility.CreateComponent_Ingame("UIComponent_Main_UnitFrameWindow_PlayerStatus_1P");
		GameObject OtherPlayer_1_PB = Instantiate(OtherPlayer_1_SB);
		OtherPlayer_1 = OtherPlayer_1_PB.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus>();
		OtherPlayer_1_PB.transform.localScale = OtherPlayer_1_SB.transform.localScale;
		OtherPlayer_1_PB.transform.localPosition = OtherPlayer_1_SB.transform.localPosition;
		OtherPlayer_1_PB.transform.SetParent(transform, false);
		OtherPlayer_1_PB.SetActive(false);
		
		GameObject OtherPlayer_2_SB = UIUtility.CreateComponent_Ingame("UIComponent_Main_UnitFrameWindow_PlayerStatus_2P");
		GameObject OtherPlayer_2_PB = Instantiate(OtherPlayer_2_SB);
		OtherPlayer_2 = OtherPlayer_2_PB.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus>();
		OtherPlayer_2_PB.transform.localScale = OtherPlayer_2_SB.transform.localScale;
		OtherPlayer_2_PB.transform.localPosition = OtherPlayer_2_SB.transform.localPosition;
		OtherPlayer_2_PB.transform.SetParent(transform, false);
		OtherPlayer_2_PB.SetActive(false);
		
		GameObject OtherPlayer_3_SB = UIUtility.CreateComponent_Ingame("UIComponent_Main_UnitFrameWindow_PlayerStatus_3P");
		GameObject OtherPlayer_3_PB = Instantiate(OtherPlayer_3_SB);
		OtherPlayer_3 = OtherPlayer_3_PB.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus>();
		OtherPlayer_3_PB.transform.localScale = OtherPlayer_3_SB.transform.localScale;
		OtherPlayer_3_PB.transform.localPosition = OtherPlayer_3_SB.transform.localPosition;
		OtherPlayer_3_PB.transform.SetParent(transform, false);
		OtherPlayer_3_PB.SetActive(false);
	}
}

/*
 * Has the player pick a target player for a skill. The server parameters give the reason for the
 * pick, the skill type, the skill uid and the players that may be chosen, and all of them go to
 * the select-player window. The chosen player id goes back paired with this client's account id.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;
using RenneRa.Window;

public class ClientGamePlayerAction_SELECT_PLAYER : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_SelectPlayer action_ui;

    public ClientGamePlayerAction_SELECT_PLAYER() : base(PlayerActionID.SELECT_SKILL_TARGET_PLAYER)
	{
	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
        long skillUID = 0L;
        List<long> selectablePlayers = new List<long>();
        WhySelectPlayer selectReason = 0;
        SkillActionType skillType = 0;

        PlayerActionParam.ParseParam_SELECT_SKILL_TARGET_PLAYER(Params, ref selectReason, ref skillType, ref skillUID, ref selectablePlayers);
        
        action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.PLAYERACTION_SELECT_PLAYER) as UI_Window_PlayerAction_SelectPlayer;

        action_ui.SetWindowData(selectReason, skillType, skillUID, selectablePlayers);
		action_ui.SetUserSelectHandler(this.OnUserSelect);
		
        action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	/// <summary>
	/// Registered through SetUserSelectHandler rather than a user-choice handler, and called with
	/// the id of the picked player.
	/// </summary>
	protected void OnUserSelect(long selectedPlayerID)
	{
        SendPlayerActionResult(UserSelectionParam.MakeParam_SelectPlayer(AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID, selectedPlayerID));
	}
}

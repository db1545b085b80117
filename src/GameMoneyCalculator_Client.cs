/*
 * Computes concert hall admission prices for client UI by choosing which user and star card to
 * price against. The host case prices against the local player's ID and a given star card. The
 * revive case also passes a separate star card owner, through the Core variant. The upgrade case
 * prices against the block's recorded owner and star card.
 */
using common;
using common.logic.game;
using protocol.game;
using System.Runtime.CompilerServices;

public class GameMoneyCalculator_Client : GameMoneyCalculator
{
	public GameMoneyCalculator_Client(GameStatus Status, GameDB DB, int GlobalTVStationBlockID) : base(Status, DB, GlobalTVStationBlockID)
	{
	}

	public long CalMoney_CH_AdmissionPrice_If_Host(int BlockID, GDE_ConcertHallGrade ToGrade, long StarCardInstID)
	{
		common.dto.game.game_status_block blockStatus = base.Status.GetBlockStatus(BlockID);
		GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		return this.CalMoney_CH_AdmissionPrice_If_Host_ClientUI(BlockID, me.UserID, StarCardInstID, ToGrade);
	}

	public long CalMoney_CH_AdmissionPrice_If_Revive(int BlockID, GDE_ConcertHallGrade ToGrade, long StarCardOwnerID, long StarCardInstID)
	{
		common.dto.game.game_status_block blockStatus = base.Status.GetBlockStatus(BlockID);
		GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		// Unlike the host case, the star card's owner is passed separately from the local player's
		// ID.
		return this.CalMoney_CH_AdmissionPrice_If_Host_ClientUI_Core(BlockID, me.UserID, StarCardOwnerID, StarCardInstID, ToGrade);
	}

	public long CalMoney_CH_AdmissionPrice_If_Upgrade(int BlockID, GDE_ConcertHallGrade ToGrade)
	{
		common.dto.game.game_status_block blockStatus = base.Status.GetBlockStatus(BlockID);
		GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
		// The owner and star card come from the block status rather than from the local player, so
		// an upgrade is priced for whoever holds the block.
		return this.CalMoney_CH_AdmissionPrice_If_Host_ClientUI(BlockID, blockStatus.owner_user_id, blockStatus.star_card_instance_id, ToGrade);
	}
}

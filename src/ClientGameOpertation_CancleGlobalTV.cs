/*
 * Clears the global TV station's owner. ApplyStatus finds the station block on the map, fetches
 * that block's status by its block ID and sets owner_user_id to 0.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_CancleGlobalTV : ClientGameOperationBase_OneShot
{
	protected GamePlayer Who;

	public ClientGameOpertation_CancleGlobalTV()
		: base(GameOperationID.CANCLE_GLOBAL_TV, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		long PlayerID = 0;
		GameOperationParam.ParseParam_CANCLE_GLOBAL_TV(Params, ref PlayerID);
		Who = GamePlayerManager.Get().GetPlayer(PlayerID);
	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		Who = null;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		BlockGlobalTVStation TVStationBlock = GameMapManager.Get().GetBlock_GlobalTVStation();
		int TVBlockID = TVStationBlock.BlockID;
		common.dto.game.game_status_block BlockStatus = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(TVBlockID);

		// With the owner at 0, the owner comparison in OPEN_GLOBAL_TV sees a change for any
		// nonzero user ID, so it plays its takeover effects.
		BlockStatus.owner_user_id = 0;
		base.EndApplyStatus();
	}
}

/*
 * Reads one player ID and passes it to GameStatus.ClearCancleAirPlane. Unlike SET_CANCLE_AIRPLANE,
 * this operation does not call the map's airplane block.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_ClearCancleAirplane : ClientGameOperationBase_OneShot
{
	private long Who;

	public ClientGameOpertation_ClearCancleAirplane()
		: base(GameOperationID.CLEAR_CANCLE_AIRPLANE, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_CLEAR_CANCLE_AIRPLANE(Params, ref Who);
	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		// 0 is the reset value for the player ID between uses.
		Who = 0;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		AbstractGlobalInstance<GameManager>.Get().GameStatus.ClearCancleAirPlane(Who);

		base.EndApplyStatus();
	}
}

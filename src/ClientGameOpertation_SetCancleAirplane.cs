/*
 * Reads one player ID and applies it to the game status and then to the map's airplane block. The
 * CLEAR_CANCLE_AIRPLANE operation calls only the status side.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_SetCancleAirplane : ClientGameOperationBase_OneShot
{
	private long Who;

	public ClientGameOpertation_SetCancleAirplane()
		: base(GameOperationID.SET_CANCLE_AIRPLANE, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		GameOperationParam.ParseParam_SET_CANCLE_AIRPLANE(Params, ref Who);
	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		Who = 0;
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		AbstractGlobalInstance<GameManager>.Get().GameStatus.SetCancleAirPlane(Who);
		BlockAirplane block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock_Airplane();
		// The block receives the same player ID that was given to the game status.
		block.CancleAirplane(Who);

		base.EndApplyStatus();
	}
}

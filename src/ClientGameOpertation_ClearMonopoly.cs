/*
 * Removes monopoly status from a set of blocks. ParseParam fills a list of block IDs. For each ID,
 * ApplyStatus clears is_monopoly in the block's status and stops the Fx_Block_Monopoly effect that
 * SET_MONOPOLY creates.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_ClearMonopoly : ClientGameOperationBase_OneShot
{
	private List<int> Blocks = new List<int>();

	public ClientGameOpertation_ClearMonopoly()
		: base(GameOperationID.CLEAR_MONOPOLY, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_CLEAR_MONOPOLY(Params ,ref Blocks);
	}
	protected override void ResetParamData()
	{
		base.ResetParamData();
		Blocks.Clear();
	}

	protected override void ApplyStatus()
	{
		base.BeginApplyStatus();

		// An empty list changes nothing. The block returned by GetBlock is used directly for each
		// ID.
		for (int BlockIter = 0; BlockIter < Blocks.Count;BlockIter++)
		{
			BlockBase Block = GameMapManager.Get().GetBlock(Blocks[BlockIter]);
			Block.GetStatus().is_monopoly = false;
			Block.StopEffect(GameEffect.eType.Fx_Block_Monopoly.ToString());
		}

		base.EndApplyStatus();
	}
}

/*
 * Marks a set of blocks as monopolies. ParseParam fills a list of block IDs. For each block,
 * ApplyStatus sets is_monopoly in its status and creates two effects: a monopoly image font and
 * Fx_Block_Monopoly, which CLEAR_MONOPOLY stops.
 */
using System.Collections.Generic;
using common.logic.game;

public class ClientGameOpertation_SetMonopoly : ClientGameOperationBase_OneShot
{
	private List<int> Blocks = new List<int>();

	public ClientGameOpertation_SetMonopoly()
		: base(GameOperationID.SET_MONOPOLY, 0, 0)
	{
	}

	protected override void ParseParam(List<long> Params)
	{
		base.ParseParam(Params);

		GameOperationParam.ParseParam_SET_MONOPOLY(Params,ref Blocks);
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
		for (int BlockIter = 0; BlockIter < Blocks.Count; BlockIter++)
		{
			BlockBase Block = GameMapManager.Get().GetBlock(Blocks[BlockIter]);
			Block.GetStatus().is_monopoly = true;
			//看板点滅
			Block.CreateEffect(
					GameEffect.eType.Fx_Block_ImageFont_Monopoly.ToString(),
					0f
				);
			Block.CreateEffect(
					GameEffect.eType.Fx_Block_Monopoly.ToString(),
					0f
				);
		}

		base.EndApplyStatus();
	}
}

/*
 * Supplies the backward direction to the shared player-move base: the next block is the current
 * block's PreBlock, steps are counted backward, and each step calls MovePreBlockID.
 */
using common.logic.game;


public class ClientGameOperation_MovePlayerBackward : ClientGameOpertation_MovePlayerBase
{
	public ClientGameOperation_MovePlayerBackward()
		: base(GameOperationID.MOVEPLAYER_BACK)
	{
	}

	protected override BlockBase GetNextStepBlock()
	{
		return this.Who.GetCurrentBlock().PreBlock;
	}
	protected override int CalculateMovingSteps(int DestBlockID)
	{
		return Who.CalculateBlockStep_Backward(DestBlockID);
	}
	protected override void MovePlayeToNextStep()
	{
		Who.MovePreBlockID();
	}
}

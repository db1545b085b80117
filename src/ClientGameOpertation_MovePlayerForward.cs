/// <summary>
/// Moves the player forward along the board. Each step goes to the current block's NextBlock, the
/// step count comes from the player's own step calculation, and finishing a step advances the
/// player's block ID.
/// </summary>
public class ClientGameOpertation_MovePlayerForward : ClientGameOpertation_MovePlayerBase
{
    public ClientGameOpertation_MovePlayerForward()
        : base(common.logic.game.GameOperationID.MOVEPLAYER)
    {
    }

    protected override BlockBase GetNextStepBlock()
    {
        return (Who.GetCurrentBlock().NextBlock);
    }

    protected override int CalculateMovingSteps(int DestBlockID)
    {
        return (this.Who.CalculateBlockStep(DestBlockID));
    }

    protected override void MovePlayeToNextStep()
    {
        this.Who.MoveNextBlockID();
    }
}

using common.logic.game;

/// <summary>
/// Operation ids a shared game operation window tells apart by.
/// </summary>
public static class GameOperationUIOptionCode
{
    public const GameOperationID OPEN_TAX_FREE_CHANCE = GameOperationID.OPEN_TAX_FREE_CHANCE;
    public const GameOperationID CLOSE_TAX_FREE_CHANCE = GameOperationID.CLOSE_TAX_FREE_CHANCE;
    public const GameOperationID TRANSFERRED_CONCERTHALL = GameOperationID.TRANSFER_CONCERTHALL;
    public const GameOperationID TRANSFERRED_RESORT = GameOperationID.TRANSFER_RESORT;
}

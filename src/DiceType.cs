/// <summary>
/// Dice count of a roll, as passed to the rolling-dice operation (a normal roll throws two dice).
/// </summary>
public enum DiceType
{
    NORMAL_DICE = 2,
}

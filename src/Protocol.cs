/// <summary>
/// Protocol constants shared by the game operations.
/// </summary>
public static class Protocol
{
    /// <summary>
    /// Object (block) ids start at 1, so 0 marks "no object".
    /// </summary>
    public const int InvalidObjectID = 0;
}

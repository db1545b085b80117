namespace common.module
{
    /// <summary>
    /// Marker interface with no members, so implementers supply nothing.
    /// </summary>
    public interface ishop
    {
    }
}

/*
 * Transaction kinds (none, singular and multiple) with explicit values from zero to two.
 */
namespace common.net.msg.game
{
    public enum transaction
    {
        none        = 0,
        singular    = 1,
        multiple    = 2,        
    }
}

/*
 * The same none, singular and multiple values as the game transaction enum.
 */
namespace common.net.msg.web
{
    public enum trans
    {
        none        = 0,
        singular    = 1,
        multiple    = 2,        
    }
}

/*
 * The same handler contract, but it takes a wheader instead of a header.
 */
namespace common.net.msg.game
{
    public interface idispatch_w
    {
		bool	dispatch(wheader data);
    }
}

/*
 * Message handler contract: take a header and return a bool result.
 */
namespace common.net.msg.game
{
    public interface idispatch
    {
		bool	dispatch(header data);
    }
}

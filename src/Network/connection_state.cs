/*
 * Connection lifecycle states, with disconnected at zero and therefore the default.
 */
namespace Network
{
	namespace Game
	{
		public enum connection_state
		{
			disconnected = 0,
			connecting,
			connected,
		}
	}
}

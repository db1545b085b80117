/*
 * Declares one parameterless void recycle method that implementing types must provide.
 */
namespace common.util
{
	public interface irecyclable
	{		
		void recycle();
	}
}

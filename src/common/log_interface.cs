/*
 * Declares a logging contract of six methods, each taking one string message.
 */
namespace common
{
	public interface log_interface
	{
		void debug(string val);

		void info(string val);

		void warn(string val);
		
		void error(string val);
		
		void fatal(string val) ;
		
		void exception(string val);
	}
}

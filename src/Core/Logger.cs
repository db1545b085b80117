using UnityEngine;

namespace Core
{
	/// <summary>common.log output to the engine's Debug log.</summary>
	public class Logger : common.log_interface
	{
		public void debug(string val) { Debug.Log(val); }
		public void info(string val) { Debug.Log(val); }
		public void warn(string val) { Debug.LogWarning(val); }
		public void error(string val) { Debug.LogError(val); }
		/// <summary>
		/// Debug has no fatal or exception level, so these two go to LogError with a tag.
		/// </summary>
		public void fatal(string val) { Debug.LogError("[FATAL] " + val); }
		public void exception(string val) { Debug.LogError("[EXCEPTION] " + val); }
	}
}

// Stand-in for the build's app information (version name and code that the build pipeline writes).
public static class AppInfo
{
	public static class RunTime
	{
		public static string curGameVersion = "1.0.0";
		public static int curVersionCode = 1;
	}
}

// Stand-in for the action-log (analytics) SDK: nothing is recorded or sent.
public static class TCAnalyticsMgr
{
	public static void CreateInstance() { }
	public static void OnPause(bool _pause) { }
}

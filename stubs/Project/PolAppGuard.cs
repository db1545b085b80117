// Stand-in for the anti-tamper (app guard) SDK: no protection runs here.
public static class PolAppGuard
{
	public static void Initialize() { }
	public static void OnChangedFocus() { }
}

/// <summary>
/// Patch reaction to the app losing focus or pausing (FocusHandler). Nothing downloads in the
/// background here (see WWWDownloadMgr), so there is nothing to hold or resume.
/// </summary>
public static class PatchController
{
	public static void OnFocus(bool _focus) { }
	public static void OnPause(bool _pause) { }
}

// Stand-in for the patch server's download: nothing in the code says what a patch list, config or
// patch server holds, and the bundles are read from the installation's data folder (BundleMgr),
// so no patch list or config is fetched, nothing is downloaded, the download-size question is
// not asked, no bundle cache is cleaned and a focus change or pause has no download to hold.
using System;
using System.Collections;

public class WWWDownloadMgr : Singleton.Component.SingletonComponent<WWWDownloadMgr>
{
	public IEnumerator Init_PatchList()
	{
		yield break;
	}

	public IEnumerator Init_Config()
	{
		yield break;
	}

	public IEnumerator AskBundleDownloadMsgBox(Action<Action<bool>, float> _ask_func)
	{
		yield break;
	}

	public IEnumerator DownloadBundles()
	{
		yield break;
	}
}

/// <summary>Bundle cache of earlier patches; with no downloaded bundles there is nothing to delete.</summary>
public static class BundleStorageHandler
{
	public static IEnumerator DeleteUnusedBundles()
	{
		yield break;
	}
}

/// <summary>Patch reaction to the app losing focus or pausing (FocusHandler).</summary>
public static class PatchController
{
	public static void OnFocus(bool _focus) { }
	public static void OnPause(bool _pause) { }
}

namespace StreamingBundle
{
	/// <summary>Bundles shipped with the installation; they are read in place by BundleMgr.</summary>
	public static class Handler
	{
		public static IEnumerator Init()
		{
			yield break;
		}
	}
}

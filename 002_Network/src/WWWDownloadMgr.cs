using System;
using System.Collections;

/// <summary>
/// Patch download. The bundles are read from the data folder of the installation (BundleMgr) and
/// there is no patch server, so the patch list is empty, no config is fetched and nothing is
/// downloaded, and the download-size question is not asked.
/// </summary>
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

using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Patch step of the boot scene: sets up the focus/pause handler, runs OnProcess as a coroutine
/// from Start and calls OnComplete when it has finished. Subclasses answer the errors and progress the download reports.
/// </summary>
public abstract class PatchProcessor : MonoBehaviour
{
	IEnumerator Start()
	{
		FocusHandler.Create();
		yield return OnProcess();
		OnComplete();
	}

	protected abstract IEnumerator OnProcess();
	protected abstract void OnComplete();
	protected abstract void OnErrAskRestart(string _err_msg);
	protected abstract void OnErrAskRetry(Action<bool> _func, string _err_msg);
	protected abstract void OnNotifyDownloadBundleName(string bundlename);
	protected abstract void OnNotifyTotalProgress(int cur, int total);
	protected abstract void OnNotifyDonwloadingBundleProgress(float progress, string bundlename);
}

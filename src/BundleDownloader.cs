/*
 * Runs the startup patch sequence and then hands off to the lobby. OnProcess is a coroutine that
 * works through each step in order, waiting on each one. The steps are security setup, cache
 * setup, Android permissions, patch list, cleanup of unused bundles, config, HSPMgr init, terms,
 * login and product info, streaming bundle init, the download prompt, and the bundle download. The
 * error hooks show popups, and a retry callback is held in _onErrorRetryFunc until the player
 * answers. OnComplete clears that callback and starts GotoLobby, while total progress is forwarded
 * to PatchUI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Singleton.Component;
using Singleton.Data;
using StreamingBundle;

public class BundleDownloader : PatchProcessor
{
	/// <summary>
	/// Pending continuation from OnErrAskRetry, kept until the retry popup answers; cleared once it
	/// is used and again in OnComplete.
	/// </summary>
	Action<bool> _onErrorRetryFunc = null;


	public BundleDownloader() {}

	protected override void
	OnComplete()
	{
		_onErrorRetryFunc = null;
		ServerConfig.curGameServerType = ServerIP.GetSelectedGameServer();
		SingletonComponent<CouponMgr>.Instance.GetCoupon();
		// GotoLobby runs as a coroutine on this component.
		base.StartCoroutine(GotoLobby());
	}

	IEnumerator
	GotoLobby()
	{
		// Polls once per frame until LoadTaskMgr is idle, so the lobby init task is not queued
		// while another load is still running.
		while (SingletonComponent<LoadTaskMgr>.Instance.IsLoading) {
			yield return null;
		}

		AbstractGlobalInstance<PatchUI>.Get().SetVisibleProgressBox(false);
		SingletonComponent<LoadTaskMgr>.Instance.MakeTask_InitLobby();
	}

	protected override void
	OnErrAskRestart(string _err_msg)
	{
		Debug.LogErrorFormat("Patch download error. {0}", _err_msg);

		string msg = SingletonData<Localization>.Instance.GetLocalizeStr("KEY_RESTART_GAME__PATCH_ERROR");

		// The popup has only an OK button, and its answer always leads to OnMsgboxResult_Restart.
		UICommon_Popup.Show(OnMsgboxResult_Restart, string.Empty, msg,
		                    EMessageButtonType.OK, string.Empty, string.Empty);
	}

	protected override void
	OnErrAskRetry(Action<bool> _func, string _err_msg)
	{
		Debug.LogErrorFormat("Patch download error ask retry. {0}", _err_msg);

		// Stored so that OnMsgboxResult_Retry can resume the failed step with true.
		_onErrorRetryFunc = _func;

		Helper_Msgbox.Show_RetryRestart_WithLocail(OnMsgboxResult_Retry, string.Empty,
		                                           "KEY_RETRY_PATCH_DOWNLOAD__NETWORK_ERROR");
	}

	protected override void
	OnNotifyDownloadBundleName(string bundlename)
	{
	}

	protected override void
	OnNotifyTotalProgress(int cur, int total)
	{
		AbstractGlobalInstance<PatchUI>.Get().SetPatchProgressMessage(cur, total);
	}

	protected override void
	OnNotifyDonwloadingBundleProgress(float progress, string bundlename)
	{
	}

	//----------------------------------------------
	public static BundleDownloader
	CreateInstance()
	{
		// The component needs a GameObject to live on, and the object is named so it can be found
		// in the hierarchy.
		GameObject obj = new GameObject("_BUNDLE_DOWNLOADER");
		obj.transform.position = Vector3.zero;

		BundleDownloader downloader = obj.AddComponent<BundleDownloader>();
		return downloader;
	}


	void
	OnMsgboxResult_Restart(bool _is_ok)
	{
		LoadTaskMgr.Restart();
	}

	void
	OnMsgboxResult_Retry(bool _is_ok)
	{
		// On OK with a pending continuation, resume it once and clear it; a cancel, or no stored
		// continuation, restarts the whole load flow.
		if (_is_ok && null != _onErrorRetryFunc) {
			_onErrorRetryFunc(true);
			_onErrorRetryFunc = null;
		} else {
			LoadTaskMgr.Restart();
		}
	}

	protected override IEnumerator
	OnProcess()
	{
		// 보안 모듈
		PolAppGuard.Initialize();
		ServerIP.ShowAddress();

		// Sets the cache size limit and waits for Caching.ready before any bundle is read or
		// deleted.
		Caching.maximumAvailableDiskSpace = BundleMgr.maxCacheDiskSpace;
		while (false == Caching.ready) yield return null;


		// The permission requests run one after another, each awaited before the next.
		yield return SingletonComponent<AndroidPermissionMgr>.Instance.IENumRequestPermission(EPermission.READ_PHONE_STATE);
		yield return SingletonComponent<AndroidPermissionMgr>.Instance.IENumRequestPermission(EPermission.WRITE_EXTERNAL_STORAGE);

		yield return SingletonComponent<WWWDownloadMgr>.Instance.Init_PatchList();

		// 이제 변경된 패치 파일 리스트 정보를 토대로 이전 캐시에서 지워진 파일을 삭제한다.
		yield return BundleStorageHandler.DeleteUnusedBundles();

		// 패치화일 읽었으니 config화일 로드.
		yield return SingletonComponent<WWWDownloadMgr>.Instance.Init_Config();
	
		// HSPMgr 초기화 시작
		HSPMgr.CreateInstance();
		// HSPMgr steps are awaited strictly in order: init, service properties, terms, then login,
		// then product info.
		yield return HSPMgr.Instance.WaitForInitialize();

		yield return HSPMgr.Instance.WaitLoadServiceProperties();
		yield return HSPMgr.Instance.WaitAgreeTerms();

		// 액션로그 플렛폼 초기화
		TCAnalyticsMgr.CreateInstance();

		yield return HSPMgr.Instance.WaitLogin();
		HSPMgr.Instance.InitPushNotification();

		yield return HSPMgr.Instance.WaitProductInfo();
		SingletonData<ProductInfoMgr>.Instance.ShowProductInfos();

		// HSPMgr 초기화 완료
		yield return StreamingBundle.Handler.Init();

		// Passes ShowBundleDownload so the download-size prompt is shown through PatchUI; the
		// download starts only after this returns.
		yield return SingletonComponent<WWWDownloadMgr>.Instance.AskBundleDownloadMsgBox(ShowBundleDownload);

		yield return SingletonComponent<WWWDownloadMgr>.Instance.DownloadBundles();
		GameOption.IsBatterySaveMode = GameOption.IsBatterySaveMode;
	}

	void
	ShowBundleDownload(Action<bool> _func, float _down_size)
	{
		AbstractGlobalInstance<PatchUI>.Get().ShowPatchAlarm(_func, _down_size);
	}
}

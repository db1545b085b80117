/*
 * Rotates an Image through a list of banners and opens the link of the banner on show when
 * clicked. Awake keeps the Image's starting sprite as a fallback and builds the list once from a
 * resource-loaded list component. It keeps only entries that are active, have both an image name
 * and a link, and whose sprite loads. While the object is enabled, a coroutine calls DoNextImage
 * at a fixed interval, advancing a shared index that the click handler also reads, so a click
 * opens the link of the banner currently shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class UIComponent_Banner : MonoBehaviour 
{
	public Image imgBanner;
	public int changeSecond = 3;

	private Sprite defSprite;

	private bool initialized = false;
	private IEnumerator _rollingProcess;
	private List<RuntimeBannerInfo> runtimeInfos = new List<RuntimeBannerInfo>();
	/// <summary>
	/// -1 means nothing shown yet; DoNextImage increments before use, so the first banner shown is
	/// index 0.
	/// </summary>
	private int _curBannerIndex = -1;
	private float _bannerRollingSeconds = 3.0f;


	private void Awake()
	{
		if (null != imgBanner)
		{
			defSprite = imgBanner.sprite;
		}

		InitializeRuntimeInfos();
	}

	private void OnDestroy()
	{
		initialized = false;
	}

	private void OnEnable()
	{
		// Reset so the coroutine's first DoNextImage shows banner 0 again after every re-enable.
		_curBannerIndex = -1;

		if (null == _rollingProcess)
		{
			_rollingProcess = IEnumRollingBanner();
			StartCoroutine(_rollingProcess);
		}
	}

	private void OnDisable()
	{
		if (null != _rollingProcess)
		{
			StopCoroutine(_rollingProcess);
			_rollingProcess = null;
		}
	}

	public void OnBtnClick_Banner()
	{
		Debug.Log("OnBtnClick_Banner()");

		ShowURL(_curBannerIndex);
	}

	IEnumerator IEnumRollingBanner()
	{
		// A single WaitForSeconds is reused for every pause, so the interval is fixed when the
		// coroutine starts.
		WaitForSeconds delay = new WaitForSeconds(_bannerRollingSeconds);

		while(true)
		{
			DoNextImage();
			yield return delay;
		}
	}

	public void DoNextImage()
	{
		_curBannerIndex++;

		int count = runtimeInfos.Count;
		// Wraps to the first banner; with no banners the index settles at 0 and the Image keeps
		// its current sprite.
		if (_curBannerIndex >= count)
		{
			_curBannerIndex = 0;
		}

		if (count > 0)
		{
			SetImage(_curBannerIndex);
		}
	}


	public void SetImage(int _index)
	{
		Helper_UI.SetSprite(imgBanner, GetBannerSprite(_index));
	}

	public void ShowURL(int _index)
	{
		string url = GetBannerURL(_index);

		if(string.IsNullOrEmpty(url))
			return;

		Application.OpenURL(url);
	}

	private Sprite GetBannerSprite(int _index)
	{
		RuntimeBannerInfo info = GetInfo(_index);

		if (null != info)
		{
			return info.sprite;
		}

		return defSprite;
	}

	private string GetBannerURL(int _index)
	{
		RuntimeBannerInfo info = GetInfo(_index);

		if (null != info)
		{
			return info.bannerInfo.url;
		}

		return string.Empty;
	}


	/// <summary>
	/// Out-of-range indexes, including -1, return null, which makes the callers fall back to the
	/// default sprite or an empty URL.
	/// </summary>
	private RuntimeBannerInfo GetInfo(int _index)
	{
		if (null == runtimeInfos)
		{
			return null;
		}

		if (_index < 0)
			return null;

		if (_index >= runtimeInfos.Count)
			return null;

		return runtimeInfos[_index];
	}

	private void InitializeRuntimeInfos()
	{
		runtimeInfos.Clear();

		UIComponent_BannerList comp = ResourceMgr.Instance.LoadComponent<UIComponent_BannerList>(ResourceMgr.ResType.BANNER_IMAGES, "EventBannerList");

		if (null == comp)
		{
			return;
		}

		List<BannerInfo> infos = comp.bannerInfos;

		if (null == infos)
		{
			return;
		}

		int cnt = infos.Count;
		for(int i = 0; i < cnt; i++)
		{
			BannerInfo info = infos[i];
			if(info.activated == false)
				continue;
			if(string.IsNullOrEmpty(info.imageName))
				continue;
			if(string.IsNullOrEmpty(info.url))
				continue;

			Sprite sp = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.BANNER_IMAGES, info.imageName);

			if (null == sp)
			{
				continue;
			}

			runtimeInfos.Add(new RuntimeBannerInfo(info, sp));
		}
	}


	private class RuntimeBannerInfo
	{
		public RuntimeBannerInfo(BannerInfo _info, Sprite _sp) { bannerInfo = _info; sprite = _sp; }
		
		public BannerInfo bannerInfo { get; private set; }
		public Sprite sprite { get; private set; }
	}
}

// Stand-in for the video-ad plug-in: no ads are shown; every request answers FAILED.
using System;

public class AdvertisementMgr : Singleton.Component.SingletonComponent<AdvertisementMgr>
{
	public enum ADS_SHOW_RESULT
	{
		FINISHIED,
		SKIPPED,
		FAILED,
	}

	public void ShowRewardVideo(Action<int> _on_result)
	{
		if (null != _on_result)
			_on_result((int)ADS_SHOW_RESULT.FAILED);
	}
}

using System;
using UnityEngine;

/// <summary>UI of the patch (boot) scene: the patch window and the download-size question.</summary>
public class PatchUI : AbstractGlobalInstance<PatchUI>
{
	public UIWindow_Patch patchWindow = null;
	public UIWindow_Popup_PatchAlarm patchAlarm = null;

	public void SetVisibleProgressBox(bool _is_show)
	{
		if (null != patchWindow)
			patchWindow.SetVisibleProgressBox(_is_show);
	}

	public void SetPatchProgressMessage(int cur, int total)
	{
		if (null != patchWindow)
			patchWindow.SetProgressMsg(cur, total);
	}

	/// <summary>Asks to download _down_size (MB); the popup answers through _func.</summary>
	public void ShowPatchAlarm(Action<bool> _func, float _down_size)
	{
		if (null == patchAlarm)
		{
			Debug.LogError("PatchUI: no patch alarm popup to ask the download.");
			return;
		}
		UIWindow_Popup_PatchAlarm.SetInfo(_func, _down_size);
		patchAlarm.gameObject.SetActive(true);
	}
}

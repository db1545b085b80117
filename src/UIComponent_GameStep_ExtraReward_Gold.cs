/*
 * Shows a gold reward, plus a bonus when one exists, and forwards touches to the handler given to
 * SetupInfo. CreateComponent instantiates the in-game prefab under a parent and returns its
 * component.
 */
using Singleton.Data;
using System;
using UnityEngine;
using common.def;

public class UIComponent_GameStep_ExtraReward_Gold : UILinker
{
	public UIComponent_GameStep_ExtraReward_Gold()
	{
	}

	private void Awake()
	{
		base.LinkAllComponent();
	}

	public void SetupInfo(long gold, long goldAdd, CallbackEmpty OnTouchHandler)
	{
		this.OnTouchHandler = OnTouchHandler;
		string str = string.Empty;
		// Only a positive bonus uses the localized template, with gold and bonus as its two
		// arguments; gold 100 with bonus 20 passes "100" and "20". A zero or negative bonus shows
		// the plain gold number.
		if (goldAdd > 0L)
		{
			str = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_POINTADD", new string[]
			{
				gold.ToString(),
				goldAdd.ToString()
			});
		}
		else
		{
			str = string.Format("{0}", gold);
		}
		Helper_Linker.SetText(this, "Count", str);
	}

	public static UIComponent_GameStep_ExtraReward_Gold CreateComponent(Transform trParent)
	{
		string ingameComponentName = "UIComponent_GameStep_ExtraReward_Gold";
		GameObject original = UIUtility.CreateComponent_Ingame(ingameComponentName);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
		gameObject.transform.SetParent(trParent, false);
		return gameObject.GetComponent<UIComponent_GameStep_ExtraReward_Gold>();
	}

	public void OnTouch()
	{
		if (this.OnTouchHandler != null)
		{
			this.OnTouchHandler();
		}
	}

	protected CallbackEmpty OnTouchHandler;
}

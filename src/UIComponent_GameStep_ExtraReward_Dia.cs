/*
 * Shows a diamond reward count and forwards touches to the handler given to SetupInfo.
 * CreateComponent instantiates the in-game prefab under a parent and returns its component.
 */
using Singleton.Data;
using System;
using UnityEngine;
using common.def;

public class UIComponent_GameStep_ExtraReward_Dia : UILinker
{
	public UIComponent_GameStep_ExtraReward_Dia()
	{
	}

	private void Awake()
	{
		base.LinkAllComponent();
	}

	public void SetupInfo(int DiaCount, CallbackEmpty OnTouchHandler)
	{
		this.OnTouchHandler = OnTouchHandler;
		string str = string.Format("{0}", DiaCount);
		Helper_Linker.SetText(this, "Count", str);
	}

	public static UIComponent_GameStep_ExtraReward_Dia CreateComponent(Transform trParent)
	{
		string ingameComponentName = "UIComponent_GameStep_ExtraReward_Dia";
		GameObject original = UIUtility.CreateComponent_Ingame(ingameComponentName);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
		// Passing false keeps the prefab's local transform values rather than its world placement.
		gameObject.transform.SetParent(trParent, false);
		return gameObject.GetComponent<UIComponent_GameStep_ExtraReward_Dia>();
	}

	public void OnTouch()
	{
		// A touch before SetupInfo, or with a null handler, does nothing.
		if (this.OnTouchHandler != null)
		{
			this.OnTouchHandler();
		}
	}

	protected CallbackEmpty OnTouchHandler;
}

/*
 * Shows an item reward by looking up the item by id and grade, then sets its icon, grade frame,
 * localized name and description. Touches are forwarded to the handler given to SetupInfo, and
 * CreateComponent instantiates the in-game prefab under a parent.
 */
using Singleton.Data;
using System;
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class UIComponent_GameStep_ExtraReward_Item : UILinker
{
	public UIComponent_GameStep_ExtraReward_Item()
	{
	}

	private void Awake()
	{
		base.LinkAllComponent();
	}

	public void SetupInfo(int ItemDBID, GDE_ItemGrade ItemGrade, int Count, CallbackEmpty OnTouchHandler)
	{
		this.OnTouchHandler = OnTouchHandler;
		GDS_ClientDefine.GDS_CharacterItem gds_CharacterItem = common.util.singleton<common.GameDB>.instance.FindItem(ItemDBID, ItemGrade);
		// The handler is already stored, so an unknown item leaves the prefab's display unchanged
		// but still responds to touches.
		if (gds_CharacterItem == null)
		{
			return;
		}
		Sprite sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, gds_CharacterItem.ItemIcon);
		// The grade frame comes from the record's Grade, not from the grade passed in.
		Sprite sprite2 = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP(gds_CharacterItem.Grade));
		Helper_Linker.SetSprite(this, "Icon", sprite);
		Helper_Linker.SetSprite(this, "Grade", sprite2);
		// The name and the description are both keyed by the item's InName.
		Helper_Linker.SetText(this, "ItemName", UIUtility.GetItem_Name_LK(gds_CharacterItem.InName));
		Helper_Linker.SetText(this, "ItemDesc", UIUtility.GetItem_Desc_LK(gds_CharacterItem.InName));
	}

	public static UIComponent_GameStep_ExtraReward_Item CreateComponent(Transform trParent)
	{
		string ingameComponentName = "UIComponent_GameStep_ExtraReward_Item";
		GameObject original = UIUtility.CreateComponent_Ingame(ingameComponentName);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
		gameObject.transform.SetParent(trParent, false);
		return gameObject.GetComponent<UIComponent_GameStep_ExtraReward_Item>();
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

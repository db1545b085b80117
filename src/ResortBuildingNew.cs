using UnityEngine;

/// <summary>
/// Resort building on a vacation spot block: shown while the block has an owner, in the owner's
/// team colour.
/// </summary>
public class ResortBuildingNew : BlockAttachObject
{
	GDE_TeamColor ViewTC = GDE_TeamColor.GDE_TC_None;

	protected override void InitBlockAttachObject()
	{
		base.InitBlockAttachObject();
		ShowBuilding(false);
	}

	void Update()
	{
		if (Owner == null || false == AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
			return;

		GDE_TeamColor tc = Owner.HasOwner() ? Owner.Owner.TeamColor : GDE_TeamColor.GDE_TC_None;
		if (tc == ViewTC)
			return;

		ViewTC = tc;
		ShowBuilding(tc != GDE_TeamColor.GDE_TC_None);

		for (int i = 0; tc != GDE_TeamColor.GDE_TC_None && i < DepthControlRenderers.Count; i++)
		{
			// Only sprites named with a team colour tag are swapped, e.g. "Resort_R" to "Resort_B".
			SpriteRenderer spRen = DepthControlRenderers[i].renderer as SpriteRenderer;
			if (null == spRen || null == spRen.sprite)
				continue;

			string tag = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetEndsWith(spRen.sprite.name);
			if (!string.IsNullOrEmpty(tag))
			{
				string name = spRen.sprite.name.Substring(0, spRen.sprite.name.Length - tag.Length) + GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)tc - 1);
				spRen.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_VacationSpot, name);
			}
		}
	}

	void ShowBuilding(bool bShow)
	{
		for (int i = 0; i < DepthControlRenderers.Count; i++)
		{
			DepthControlRenderers[i].renderer.enabled = bShow;
		}
	}

	public static ResortBuildingNew Create(BlockBase OwnerBlock)
	{
		// The prefab variant (_L or _R) follows the block's side.
		string PrefabName = "ResortBuilding" + (OwnerBlock.GetDB().IsLeftType ? "_L" : "_R");

		var prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);
		var gameObj = Instantiate(prefab);

		var Building = gameObj.GetComponent<ResortBuildingNew>();
		Building.SetOwnerBlock(OwnerBlock);
		gameObj.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.BUILDING), false);
		Building.ControlAllSpriteDepth();

		return Building;
	}
}

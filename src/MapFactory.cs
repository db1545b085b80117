/*
 * Builds map scene objects from resources: a scaled background sprite, block instances chosen from
 * game data, and other map objects, each optionally parented at a local position. Block prefab
 * names come from a static type-to-name table, with a left or right suffix for types the game data
 * marks as sided and a dummy suffix for surrogate blocks. It also loads the shared block color
 * table once per play session from a settings prefab.
 */
using UnityEngine;
using common;
using common.mvc;
using System.Collections.Generic;

using common.logic.game;


public class MapFactory
{
	public static GameObject CreateMapBackground(string ImgName, GameObject parent, float posX = 0, float posY = 0)
	{
		// An empty or null image name returns null without creating anything.
		if(ImgName != string.Empty && ImgName != null)
		{
			GameObject background = new GameObject("__BACKGROUND");
			SpriteRenderer spriteRenderer = background.AddComponent<SpriteRenderer>();
			spriteRenderer.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BACKGROUND_TEXTURE, ImgName);
			spriteRenderer.GetComponent<Transform>().localScale = Vector3.one * 1.53f;
			
			// Without a parent the background stays at the world origin and posX/posY are ignored.
			if(parent != null)
			{
				background.transform.parent = parent.transform;
				background.transform.localPosition = new Vector3(posX, posY, 0);
			}
			background.layer = LayerMask.NameToLayer("BackGround");
			return background;
		}
		return null;
	}

	public static GameObject CreateBlock(int BlockID, GameObject parent, float posX = 0, float posY = 0)
	{
		GDS_ClientDefine.GDS_Block DB = common.util.singleton<common.GameDB>.instance.FindBlock(BlockID);

		if(DB != null)
		{
			string BlockPrefabName = GetBlockPrefabName(DB.BlockType, DB.IsLeftType);
			// Blocks with a positive SurrogateBlockID use a separate prefab, e.g. a base name
			// "Tax" becomes "Tax_Dummy".
			if(DB.SurrogateBlockID > 0)
			{
				BlockPrefabName += "_Dummy"; 
			}
			
			if(BlockPrefabName != string.Empty)
			{
				GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_PREFAB, BlockPrefabName);

				// The block's ID and origin position are stored on its BlockBase component, and
				// the object is named after the ID.
				GameObject NewBlock = Object.Instantiate(prefab);
				BlockBase block = NewBlock.GetComponent<BlockBase>();
				block.BlockID = BlockID;
				block.SetOriginPos(posX, posY);
				NewBlock.name = BlockID.ToString();
				// Without a parent the instance keeps the prefab's own position, and posX/posY
				// reach only SetOriginPos.
				if(parent != null)
				{
					NewBlock.transform.parent = parent.transform;
					NewBlock.transform.localPosition = new Vector3(posX, posY, 0);
				}
				return NewBlock;
			}
		}

		return null;
	}


	public static string GetBlockPrefabName(GDE_BlockType blocktype, bool bIsLeft)
	{
		// For sided types the suffix follows bIsLeft, e.g. a sided type mapped to "Studio" would
		// give "Studio_L" when bIsLeft is true and "Studio_R" otherwise; unregistered types log an
		// error and return an empty string.
		if(MapFactory.BlockPrefabName.ContainsKey(blocktype))
		{
			if(common.GameDB.IsLeftRightBlockType(blocktype) == false)
			{
				return MapFactory.BlockPrefabName[blocktype];
			}
			else
			{
				string postfix = (bIsLeft == true) ? "_L" : "_R";
				return MapFactory.BlockPrefabName[blocktype] + postfix; 
			}
		}

		common.log.error("BlockFactory.GetBlockPrefabName -- Not Registed BlockType");
		return string.Empty;
	}

	
	/// <summary>
	/// Filled once by the static constructor; every block type the factory can build must have an
	/// entry here.
	/// </summary>
	private static Dictionary<GDE_BlockType, string> BlockPrefabName;

	static MapFactory()
	{
		Dictionary<GDE_BlockType, string> prefabNameMap = new Dictionary<GDE_BlockType, string>();
		prefabNameMap.Add(GDE_BlockType.GDE_BT_StartPos, 				"Start");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_Nation, 		"ConcertHall");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_SMCard, 			"SMCard");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_SMCard_CEO, 		"SMCard_CEO");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_SMCard_Lucky, 		"SMCard_Lucky");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_SMCard_Unlucky, 	"SMCard_Unlucky");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_Studio, 			"Studio");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_Award, 				"Award");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_VacationSpot, 			"Resort");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_Airplane, 			"Airplane");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_Tax, 				"Tax");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_MiniGame, 			"MiniGame");
		prefabNameMap.Add(GDE_BlockType.GDE_BT_Global_TV_Station, 	"Global_TV_Station");
		
		BlockPrefabName = prefabNameMap;
	}





	public static Dictionary<GDE_BlockColor, Color> BlockColors = null;

	public static void LoadBlockColor()
	{
		// While playing, a second load is refused with an error; outside play mode the table is
		// rebuilt on every call.
		if(Application.isPlaying == true && BlockColors != null)
		{
			common.log.error("BlockFactory.LoadBlockColor -- Already Loaded");
			return;
		}

		BlockColors = new Dictionary<GDE_BlockColor, Color>();
		GameObject SourceObj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.PROGRAMMING_ASSET, BlockColorSetting.PrefabName);
		BlockColorSetting Setting = SourceObj.GetComponent<BlockColorSetting>();
		
		for(int i = 0; i < Setting.BlockColors.Length; ++i)
		{
			// When the settings list a color type twice, the first entry wins.
			if(BlockColors.ContainsKey(Setting.BlockColors[i].ColorType) == false)
			{
				BlockColors.Add(Setting.BlockColors[i].ColorType, Setting.BlockColors[i].Color);
			}
		}

		// Steps through enum values from Green to Red by one and logs each one missing from the
		// settings, without stopping.
		for(GDE_BlockColor i = GDE_BlockColor.GDE_BC_Green; i <= GDE_BlockColor.GDE_BC_Red; i = i + 1)
		{
			if(BlockColors.ContainsKey(i) == false)
			{
				common.log.error("BlockFactory.LoadBlockColor -- Not Found BlockColorType in setting ,{0} ", i);
			}
		}
	}

	public static GameObject CreateMapObject(string MapObjectPrefabName, GameObject parent, float posX = 0, float posY = 0)
	{
		string prefabName = MapObjectPrefabName;
		// An empty or null prefab name returns null.
		if(prefabName != string.Empty && prefabName != null)
		{
			GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_ETC_PREFAB, prefabName);
			
			GameObject MapObjectGameObj = Object.Instantiate(prefab);
			MapObjectBase MapObject = MapObjectGameObj.GetComponent<MapObjectBase>();
			MapObjectGameObj.name = MapObjectPrefabName;
			if(parent != null)
			{
				MapObjectGameObj.transform.parent = parent.transform;
				MapObjectGameObj.transform.localPosition = new Vector3(posX, posY, 0);
			}
			return MapObjectGameObj;
		}
		return null;
	}
}

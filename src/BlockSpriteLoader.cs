/*
 * Picks the resource category for a block sprite from the block type and loads the named sprite
 * from it; three block types have a category.
 */
using UnityEngine;

public class BlockSpriteLoader : MonoBehaviour
{
	public static Sprite LoadBlockSprite(GDE_BlockType BT, string SpriteName)
	{
		if(BT == GDE_BlockType.GDE_BT_Nation)
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BLOCK_SPRITE_CONCERT, SpriteName);
		}
		else if(BT == GDE_BlockType.GDE_BT_VacationSpot)
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BLOCK_SPRITE_RESORT, SpriteName);
		}
		else if(BT == GDE_BlockType.GDE_BT_Global_TV_Station)
		{
			return Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BLOCK_SPRITE_GLOBAL_TV, SpriteName);
		}
		
		// Any other block type logs an error and yields null, so callers must handle a missing
		// sprite.
		common.log.error("LoadBlockSprite() ==> Check Block Type");
		return null;
	}
	
	
}

/*
 * Holds an inspector-editable list pairing block color types with display colors, loaded by its
 * prefab name.
 */
using UnityEngine;


public class BlockColorSetting : MonoBehaviour
{
	public const string 		PrefabName = "BLOCK_COLOR_SETTING";
	public BlockColorInfo[] 	BlockColors;

	
	[System.Serializable]
	public class BlockColorInfo
	{
		public GDE_BlockColor ColorType;
		public Color 		Color;
	}
}

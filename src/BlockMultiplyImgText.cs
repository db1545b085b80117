/*
 * Renders one character of a multiplier label (a digit, '.', or 'x') as a sprite on the child
 * NumImg, and exposes per-glyph layout metrics for the caller to position it. Sprites and metrics
 * are cached once in static dictionaries, one pair for nation blocks and one pair for
 * vacation-spot blocks, filled on the first Awake. Create instantiates the prefab under a
 * transform and records the owner block type. SetMultiplyImgText uses that type to choose the
 * cache set.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockMultiplyImgText : MonoBehaviour
{
	protected GameObject goImgText;
	protected SpriteRenderer RenderImgText;
	GDE_BlockType _OwnerBT;

	static Dictionary<char, Sprite> AllImgTxtSprite_NATION = new Dictionary<char, Sprite>();
	static Dictionary<char, GlyphInfo> AllImgTxtGlyphInfos_NATION = new Dictionary<char, GlyphInfo>();

	static Dictionary<char, Sprite> AllImgTxtSprite_RESORT = new Dictionary<char, Sprite>();
	static Dictionary<char, GlyphInfo> AllImgTxtGlyphInfos_RESORT = new Dictionary<char, GlyphInfo>();

	/// <summary>
	/// Pixel-like inputs are scaled by 0.01 into units, and Advance is width plus bearing plus gap.
	/// For '1' (33, -5, 25) that gives 0.33 - 0.05 + 0.25 = 0.53. AdjustPosY is stored unscaled.
	/// </summary>
	public class GlyphInfo
	{
		public float			Width;
		public float			BearingX;
		public float			Advance;
		public float			Gap;
		public float			AdjustPosY;

		public GlyphInfo(float w, float bx, float  g, float adjust_pos_y)
		{
			Width = w * 0.01f;
			BearingX = bx * 0.01f;
			Gap = g * 0.01f;

			Advance = Width + BearingX + Gap;
			AdjustPosY = adjust_pos_y;
		}
	}

	public char					CurrentImgTxt					{ get; protected set; }
	public GlyphInfo			CurrentGlyphInfo				{ get; protected set; }


	/// <summary>
	///  Unity Live Cycle
	/// </summary>
	void Awake()
	{
		goImgText = transform.FindChild("NumImg").gameObject;
		RenderImgText = goImgText.GetComponent<SpriteRenderer>();
		
		goImgText.SetActive(false);


		// Only the nation dictionary is checked because both sets are filled together. The caches
		// are static, so all instances share them.
		if (AllImgTxtSprite_NATION.Count == 0)
			CacheAllImgTxtSprite();
	}



	public void SetMultiplyImgText(char CompTxt)
	{
		// Awake hid the sprite, so the first call shows it.
		if (goImgText.activeInHierarchy == false)
			goImgText.SetActive(true);

		// An unchanged char skips the lookup. CurrentImgTxt starts as '\0', so the first call
		// always loads. Only the twelve cached characters are valid; any other char makes the
		// dictionary indexer throw KeyNotFoundException. With any other block type, the error is
		// logged and the sprite and glyph stay as they were.
		if (CurrentImgTxt != CompTxt)
		{
			CurrentImgTxt = CompTxt;

			if (_OwnerBT == GDE_BlockType.GDE_BT_Nation)
			{
				CurrentGlyphInfo = AllImgTxtGlyphInfos_NATION[CompTxt];
				RenderImgText.sprite = AllImgTxtSprite_NATION[CompTxt];
			}
			else if( _OwnerBT == GDE_BlockType.GDE_BT_VacationSpot )
			{
				CurrentGlyphInfo = AllImgTxtGlyphInfos_RESORT[CompTxt];
				RenderImgText.sprite = AllImgTxtSprite_RESORT[CompTxt];
			}
			else
				common.log.error("SetMultiplyImgText() ==> Check BT");
		}
	}


	public void SetOwenrBlockType(GDE_BlockType BT)
	{
		_OwnerBT = BT;
	}

	static void CacheAllImgTxtSprite()
	{
		
		// The arguments are the char, the sprite name, the width, the bearing X and the gap in
		// pixel-like units, and a vertical offset already in units. For example, '.' gives an
		// advance of 0.15 - 0.10 + 0.25 = 0.30.
		CacheImgTxtSprite('x'	, "Multiple_Number_Multiple"	, 50	, 0		, 15	, -0.17f);
		CacheImgTxtSprite('.'	, "Multiple_Number_Dot"			, 15	, -10	, 25	, -0.35f);
		CacheImgTxtSprite('0'	, "Multiple_Number_00"			, 63	, 0		, 0		, 0		);
		CacheImgTxtSprite('1'	, "Multiple_Number_01"			, 33	, -5	, 25	, 0		);
		CacheImgTxtSprite('2'	, "Multiple_Number_02"			, 60	, 5		, 5		, 0		);
		CacheImgTxtSprite('3'	, "Multiple_Number_03"			, 62	, 5		, 5		, 0		);
		CacheImgTxtSprite('4'	, "Multiple_Number_04"			, 68	, 5		, 5		, 0		);
		CacheImgTxtSprite('5'	, "Multiple_Number_05"			, 61	, 5		, 5		, 0		);
		CacheImgTxtSprite('6'	, "Multiple_Number_06"			, 63	, 5		, 5		, 0		);
		CacheImgTxtSprite('7'	, "Multiple_Number_07"			, 61	, 5		, 5		, 0		);
		CacheImgTxtSprite('8'	, "Multiple_Number_08"			, 62	, 5		, 5		, 0		);
		CacheImgTxtSprite('9'	, "Multiple_Number_09"			, 62	, 5		, 5		, 0		);
	}
	
	/// <summary>
	/// The same sprite name is loaded from each block type's sprite set. A missing sprite is
	/// logged, but null is still stored. Dictionary.Add throws on a duplicate key, so this must run
	/// only once, which the count check in Awake ensures.
	/// </summary>
	static void CacheImgTxtSprite(char CompTxt, string SpriteName, int ImgWidth, int BearingX, int Gap, float AdjustPosY)
	{
		Sprite spr = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, SpriteName);
		if (spr == null)
			common.log.error("CacheCompTxtSprite()  : Check SpriteName ({0})", SpriteName);
		AllImgTxtSprite_NATION.Add(CompTxt, spr);


		// Each set gets its own GlyphInfo instance with the same metrics.
		GlyphInfo glyph = new GlyphInfo(ImgWidth, BearingX, Gap, AdjustPosY);
		AllImgTxtGlyphInfos_NATION.Add(CompTxt, glyph);

		spr = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_VacationSpot, SpriteName);
		if (spr == null)
			common.log.error("CacheCompTxtSprite()  : Check SpriteName ({0})", SpriteName);
		AllImgTxtSprite_RESORT.Add(CompTxt, spr);

		glyph = new GlyphInfo(ImgWidth, BearingX, Gap, AdjustPosY);
		AllImgTxtGlyphInfos_RESORT.Add(CompTxt, glyph);

	}

	public static BlockMultiplyImgText Create(Transform Owner, GDE_BlockType BT)
	{
		string PrefabName = "BlockMultiplyImgText";

		GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);

		GameObject go = GameObject.Instantiate(prefab);

		BlockMultiplyImgText script = go.GetComponent<BlockMultiplyImgText>();


		// The scale is set before parenting with worldPositionStays false, so it becomes a local
		// scale of 2 under Owner.
		go.transform.localScale = Vector3.one * 2f;
		go.transform.SetParent(Owner, false);

		
		script.SetOwenrBlockType(BT);

		return script;
	}
}

/*
 * Renders 3D character and dice models off-screen into RenderTextures that lobby, purchase and
 * selection screens show through RawImages. Each view is a rig: a root GameObject parented under
 * this manager, a model spawned from the game database entry's model name, and an orthographic
 * camera whose target texture is handed to the caller's RawImage. The preview, purchase, voice and
 * dice-purchase views each hold one slot and are opened and closed in pairs. Lobby characters live
 * in a list keyed by integer handles. The select-character and select-dice views build their rig
 * once and then swap only the model, through coroutines that a busy flag keeps from overlapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Metal;
using UnityEngine;
using UnityEngine.UI;
using common;
using common.util;
using Fenriza.ViewController;
using Fenriza.ViewController.ScreenNames;
using Singleton.Data;
using Global.Util.Table;
#pragma warning disable

/// <summary>
/// New instances come from CreateInstance, which adds this component to a fresh GameObject; every
/// rig below is parented to that object.
/// </summary>
public class LobbyRTMgr : AbstractGlobalInstance<LobbyRTMgr>
{
	//==================================================================================
	// 캐릭터.
	//==================================================================================
	private class RT_CharacterPrivew
	{
		public Camera Cam;
		public GameObject Go;
		public RenderTexture Rt;
		public GamePlayerModel Model;
	}

	private class RT_CharacterPurchase
	{
		public Camera Cam;
		public GameObject Go;
		public RenderTexture Rt;
		public GamePlayerModel Model;
	}

	private class RT_DicePurchase
	{
		public Camera Cam;
		public GameObject Go;
		public RenderTexture Rt;
		public GameDiceAnimator_Double_Lobby Model;
	}

	private class RT_LobbyChracter
	{
		/// <summary>
		/// Handle issued by AddRT_LobbyCharacter; Remove, Show and Find match on it.
		/// </summary>
		public int id;
		public Camera cam;
		public GameObject go;
		public RenderTexture rt;
		public GamePlayerModel model;
	}

	/// <summary>
	/// Null whenever no preview is open; Open refuses to run while it is set, and Close resets it.
	/// </summary>
	private RT_CharacterPrivew RTCharacterPreview;
	
	public enum LobbyCharacterAnimDef
	{
		/// <summary>
		/// NONE has no entry in LobbyAniToGameAni, so passing it to PlayAni_CharacterPreviewWindow
		/// plays nothing.
		/// </summary>
		NONE,
		EMOTION_ANGRY,
		EMOTION_SMILE,
		EMOTION_IDLE,
		EMOTION_SAD,
	}
	/// <summary>
	/// Translates the public emotion values into the model's social animation types.
	/// </summary>
	private Dictionary<LobbyCharacterAnimDef, GamePlayerModelBase.SocialAniType> LobbyAniToGameAni
		= new Dictionary<LobbyRTMgr.LobbyCharacterAnimDef, GamePlayerModelBase.SocialAniType>()
	{
		{ LobbyCharacterAnimDef.EMOTION_ANGRY,	GamePlayerModelBase.SocialAniType.Angry },
		{ LobbyCharacterAnimDef.EMOTION_SMILE,	GamePlayerModelBase.SocialAniType.Smile },
		{ LobbyCharacterAnimDef.EMOTION_IDLE,	GamePlayerModelBase.SocialAniType.Idle },
		{ LobbyCharacterAnimDef.EMOTION_SAD,	GamePlayerModelBase.SocialAniType.Sad },
	};

	private RT_CharacterPurchase RTCharacterPurchase;
	private RT_DicePurchase RTDicePurchase;
	/// <summary>
	/// Every live lobby-character rig; entries leave only through RemoveRT_LobbyCharacter.
	/// </summary>
	private List<RT_LobbyChracter> AllRT_LobbyCharacters = new List<RT_LobbyChracter>();
	/// <summary>
	/// Last handle issued. It starts at 0 and is pre-incremented, so the first handle is 1 and 0 is
	/// never issued; AddRT_LobbyCharacter returns 0 to signal failure. Handles are not reused after
	/// removal.
	/// </summary>
	private int rt_id_lobbycharcter = 0;
	//==================================================================================
	// 로비 캐릭터 위치/스케일.
	//==================================================================================
	class LobbyCharacterPos
	{
		/// <summary>
		/// Applied to the model's localPosition and localScale, relative to its rig root.
		/// </summary>
		public Vector3 Pos;
		public Vector3 Scale;
		public LobbyCharacterPos(Vector3 vPos, Vector3 vScale)
		{
			this.Pos = vPos;
			this.Scale = vScale;
		}
	}
	/// <summary>
	/// Placement per character ID. Example: ID 1004 gives position (0, 0.08, 0) and scale 0.82, and
	/// ID 1005 shifts x by -0.03. Key 0 is read only by MakeWaitingModel_Async; its negative x
	/// scale mirrors that model horizontally and raises it to y 0.6.
	/// </summary>
	private Dictionary<int, LobbyCharacterPos>  RT_LobbyCharacterPos
		= new Dictionary<int, LobbyCharacterPos>()
	{
		{ 0,	new LobbyCharacterPos(new Vector3(0f, 0.6f, 0f), new Vector3(-0.85f, 0.85f, 0.85f)) },
		{ 1001,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 1002,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 1003,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 1004,	new LobbyCharacterPos(new Vector3(0f, 0.08f, 0f), new Vector3(0.82f, 0.82f, 0.82f)) },
		{ 1005,	new LobbyCharacterPos(new Vector3(-0.03f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2001,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2002,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2003,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2004,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2005,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2011,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2012,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2013,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2014,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2015,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2016,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2017,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2018,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2019,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2021,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
		{ 2022,	new LobbyCharacterPos(new Vector3(0f, 0.1f, 0f), new Vector3(0.85f, 0.85f, 0.85f)) },
	};
	/// <summary>
	/// Fallback for IDs missing from the table. For example, ID 3000 gets position (0, 0.1, 0) and
	/// scale (1, 1, 1).
	/// </summary>
	private Vector3 DefaultScale = new Vector3(1f, 1f, 1f);
	private Vector3 DefaultPos = new Vector3(0f, 0.1f, 0f);
	//==================================================================================
	// 로비 선택 캐릭터.
	//==================================================================================
	class RT_SelectCharacter
	{
		public GameObject go;
		public Camera cam;
		public RenderTexture rt;
		public GamePlayerModel Model;
	}
	/// <summary>
	/// Built on the first selection and then kept; later selections replace only its Model.
	/// </summary>
	private RT_SelectCharacter rt_select_character_info;
	private bool _IsChangingCharacter = false;		// 캐릭터를 변환 하는 동안 버튼 클릭 잠금.

	//==================================================================================
	// 로비 선택 주사위.
	//==================================================================================
	class RT_SelectDice
	{
		public Camera Cam;
		public GameObject Go;
		public RenderTexture Rt;
		public GameDiceAnimator_Double_Lobby Model;
	}

	private RT_SelectDice RTSelectDice;
	private bool _IsChangeingDice = false;			// 주사위를 변경하는 동안 버튼 클릭 잠금.


	private RT_VoicePurchase RTVoicePurchase;

	//==================================================================================
	// static create.
	//==================================================================================

	public static void CreateInstance()
	{
		// The rig roots are parented here with local offsets, so every rig ends up near this
		// object.
		GameObject go = new GameObject("__RT_LOBBY_MANAGER");
		LobbyRTMgr scr = go.AddComponent<LobbyRTMgr>();
		// Moves the whole render setup 10000 units along x, away from the scene origin.
		go.transform.position = new Vector3(10000f, 0f, 0f);
	}

	//==================================================================================
	// 캐릭터.
	//==================================================================================

	public void OpenCharacterPreviewWindow(RawImage image, int characterID)
	{
		// A second open without a Close is rejected and logged, leaving the existing rig
		// untouched.
		if (RTCharacterPreview != null)
		{
			common.log.error("LobbyRTMgr.OpenCharacterPreviewWindow() ==> not closed !! Check");
			return ;
		}

		GDS_ClientDefine.GDS_Character DB_Char = GameDB.instance.FindCharacter(characterID);
		// An unknown ID creates nothing, leaves RTCharacterPreview null and leaves the image
		// unchanged.
		if (DB_Char != null)
		{
			RTCharacterPreview = new RT_CharacterPrivew();
			RTCharacterPreview.Go = new GameObject(string.Format("RT (Character Preview) - {0}", characterID));
			// Each single-slot rig has its own root offset (preview 1200, purchase 2400, voice
			// 3600 along z, dice purchase 200). This keeps models that share a layer apart from
			// one another.
			RTCharacterPreview.Go.transform.localPosition = new Vector3(0f, 0f, 1200f);
			RTCharacterPreview.Go.transform.localScale = Vector3.one;
			// Passing false keeps the local values, so the root lands at manager position plus
			// offset, for example (10000, 0, 1200).
			RTCharacterPreview.Go.transform.SetParent(transform, false);
			RTCharacterPreview.Model = GamePlayerModel.CreateGamePlayerModel_ForUI(GDE_TeamColor.GDE_TC_None, DB_Char.ModelName, RTCharacterPreview.Go.transform, false) as GamePlayerModel;
			// Scale and position come from RT_LobbyCharacterPos, or the defaults when the ID has
			// no row.
			RTCharacterPreview.Model.transform.localScale = GetLobbyCharacterRT_Scale((int)characterID);
			RTCharacterPreview.Model.transform.localPosition = GetLobbyCharacterRT_Pos((int)characterID);

			var goCam = new GameObject("RT Cam");
			// Sits 10 units behind and 0.7 up, facing +z. With orthographicSize 1 the frame is 2
			// units tall, covering y from -0.3 to 1.7 relative to the root.
			goCam.transform.localPosition = new Vector3(0, 0.7f, -10);
			goCam.transform.localRotation = Quaternion.identity;
			goCam.transform.SetParent(RTCharacterPreview.Go.transform, false);
			goCam.layer = LayerMask.NameToLayer("UICharacter");
			RTCharacterPreview.Cam = goCam.AddComponent<Camera>();
			RTCharacterPreview.Cam.clearFlags = CameraClearFlags.SolidColor;
			RTCharacterPreview.Cam.orthographic = true;
			RTCharacterPreview.Cam.orthographicSize = 1f;
			RTCharacterPreview.Cam.depth = 50f;
			// Renders only the UICharacter layer, so objects on other layers near the rig stay out
			// of the texture.
			RTCharacterPreview.Cam.cullingMask =  LayerMask.GetMask(new string[] {"UICharacter"});
			var textureTransform = image.GetComponent<RectTransform>();
			// The texture is 512x512 with a 16-bit depth buffer. It is stored in the holder as
			// well, so Close can release it.
			RTCharacterPreview.Cam.targetTexture = RTCharacterPreview.Rt = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32); 
			image.texture = RTCharacterPreview.Rt;
		}
	}

	public void CloseCharacterPreviewWindow()
	{
		// RTCharacterPreview is dereferenced without a check, so this must follow a successful
		// open.
		RTCharacterPreview.Rt.Release();
		Destroy(RTCharacterPreview.Model.gameObject);
		Destroy(RTCharacterPreview.Go);
		RTCharacterPreview = null;
	}

	public void PlayAni_CharacterPreviewWindow(LobbyCharacterAnimDef ani)
	{
		// Does nothing when no preview is open or when the value has no mapping.
		if (LobbyAniToGameAni.ContainsKey(ani) && RTCharacterPreview != null)
			RTCharacterPreview.Model.PlayAnim_Social(LobbyAniToGameAni[ani]);
	}

	public void OpenCharacterPurchaseWindow(RawImage image, int characterID)
	{
		if (RTCharacterPurchase != null)
		{
			common.log.error("LobbyRTMgr.OpenCharacterPurchaseWindow() ==> not closed !! Check");
			return ;
		}

		GDS_ClientDefine.GDS_Character DB_Char = GameDB.instance.FindCharacter(characterID);
		if (DB_Char != null)
		{
			// Built the same way as the preview rig, except the root sits at z 2400.
			RTCharacterPurchase = new RT_CharacterPurchase();
			RTCharacterPurchase.Go = new GameObject(string.Format("RT (Character Purchase) - {0}", characterID));
			RTCharacterPurchase.Go.transform.localPosition = new Vector3(0f, 0f, 2400f);
			RTCharacterPurchase.Go.transform.localScale = Vector3.one;
			RTCharacterPurchase.Go.transform.SetParent(transform, false);
			RTCharacterPurchase.Model = GamePlayerModel.CreateGamePlayerModel_ForUI(GDE_TeamColor.GDE_TC_None, DB_Char.ModelName, RTCharacterPurchase.Go.transform, false) as GamePlayerModel;
			RTCharacterPurchase.Model.transform.localScale = GetLobbyCharacterRT_Scale((int)characterID);
			RTCharacterPurchase.Model.transform.localPosition = GetLobbyCharacterRT_Pos((int)characterID);

			var goCam = new GameObject("RT Cam");
			goCam.transform.localPosition = new Vector3(0, 0.7f, -10);
			goCam.transform.localRotation = Quaternion.identity;
			goCam.transform.SetParent(RTCharacterPurchase.Go.transform, false);
			goCam.layer = LayerMask.NameToLayer("UICharacter");
			RTCharacterPurchase.Cam = goCam.AddComponent<Camera>();
			RTCharacterPurchase.Cam.clearFlags = CameraClearFlags.SolidColor;
			RTCharacterPurchase.Cam.orthographic = true;
			RTCharacterPurchase.Cam.orthographicSize = 1f;
			RTCharacterPurchase.Cam.depth = 50f;
			RTCharacterPurchase.Cam.cullingMask =  LayerMask.GetMask(new string[] {"UICharacter"});
			var textureTransform = image.GetComponent<RectTransform>();
			RTCharacterPurchase.Cam.targetTexture = RTCharacterPurchase.Rt = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32); 
			image.texture = RTCharacterPurchase.Rt;
		}
	}
	
	public void CloseCharacterPurchaseWindow()
	{
		// Returns without effect when no purchase window is open.
		if (RTCharacterPurchase == null)
		{
			return ;
		}

		RTCharacterPurchase.Rt.Release();
		Destroy(RTCharacterPurchase.Model.gameObject);
		Destroy(RTCharacterPurchase.Go);
		RTCharacterPurchase = null;
	}

	//==================================================================================
	// 주사위.
	//==================================================================================

	public void OpenDicePurchaseWindow(RawImage image, int diceID)
	{
		if (RTDicePurchase != null)
		{
			common.log.error("LobbyRTMgr.OpenCharacterPurchaseWindow() ==> not closed !! Check");
			return ;
		}

		// An unknown dice ID creates nothing.
		GDS_ClientDefine.GDS_Dice DB_Dice = GameDB.instance.FindDice(diceID);
		if (DB_Dice != null)
		{
			RTDicePurchase = new RT_DicePurchase();
			RTDicePurchase.Go = new GameObject(string.Format("RT (Dice Purchase) - {0}", diceID));
			RTDicePurchase.Go.transform.localPosition = new Vector3(0f, 0f, 200f);
			// The root scale is set after parenting. For ID 112 the root is scaled by 0.8, so
			// together with the model's own 0.85 the dice appears at 0.68 of its size.
			RTDicePurchase.Go.transform.SetParent(transform, false);

			// 거대 주사위 vs 일반 주사위
			if( diceID == 112 ) 
				RTDicePurchase.Go.transform.localScale = Vector3.one * 0.8f;
			else
				RTDicePurchase.Go.transform.localScale = Vector3.one;

			RTDicePurchase.Model = GameDiceModel.CreateDiceModel_ForUI(DB_Dice.ModelName, RTDicePurchase.Go.transform);
			RTDicePurchase.Model.transform.localScale = Vector3.one * 0.85f;
			RTDicePurchase.Model.transform.localPosition = Vector3.up * -0.1f;
			// Assigns a world rotation of 1 degree on each axis, not an offset.
			RTDicePurchase.Model.transform.eulerAngles = Vector3.one;
			

			var goCam = new GameObject("RT Cam");
			// Sits 0.5 up instead of 0.7, and uses the Dice layer and mask rather than
			// UICharacter.
			goCam.transform.localPosition = new Vector3(0, 0.5f, -10);
			goCam.transform.localRotation = Quaternion.identity;
			goCam.transform.SetParent(RTDicePurchase.Go.transform, false);
			goCam.layer = LayerMask.NameToLayer("Dice");
			RTDicePurchase.Cam = goCam.AddComponent<Camera>();
			RTDicePurchase.Cam.clearFlags = CameraClearFlags.SolidColor;
			RTDicePurchase.Cam.orthographic = true;
			RTDicePurchase.Cam.orthographicSize = 1f;
			RTDicePurchase.Cam.depth = 50f;
			RTDicePurchase.Cam.cullingMask =  LayerMask.GetMask(new string[] {"Dice"});
			var textureTransform = image.GetComponent<RectTransform>();
			RTDicePurchase.Cam.targetTexture = RTDicePurchase.Rt = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32); 
			image.texture = RTDicePurchase.Rt;
		}
	} 
	
	public void CloseDicePurchaseWindow()
	{
		// RTDicePurchase is dereferenced directly, so this must follow a successful
		// OpenDicePurchaseWindow.
		RTDicePurchase.Rt.Release();
		Destroy(RTDicePurchase.Model.gameObject);
		Destroy(RTDicePurchase.Go);
		RTDicePurchase = null;
	}

	//==================================================================================
	// 로비.
	//==================================================================================
	public int AddRT_LobbyCharacter(int CharacterID, RawImage image)
	{
		GDS_ClientDefine.GDS_Character DB_Char = GameDB.instance.FindCharacter(CharacterID);
		if (DB_Char != null)
		{
			// Pre-increment gives handles 1, 2, 3 and so on.
			int rt_id = ++rt_id_lobbycharcter;

			RT_LobbyChracter info = new RT_LobbyChracter();
			info.id = rt_id;
			info.go = new GameObject(string.Format("RT (Lobby Character) - {0}", rt_id));
			// Roots are stacked 100 units apart in y, so handle 3 sits at y 300. Each camera's
			// 2-unit frame therefore sees only its own model.
			info.go.transform.localPosition = new Vector3(0f, rt_id*100f, 0f);
			info.go.transform.localScale = Vector3.one;
			info.go.transform.SetParent(transform, false);
			info.model = GamePlayerModel.CreateGamePlayerModel_ForUI(GDE_TeamColor.GDE_TC_None, DB_Char.ModelName, info.go.transform, false) as GamePlayerModel;
			info.model.transform.localScale = GetLobbyCharacterRT_Scale((int)CharacterID);
			info.model.transform.localPosition = GetLobbyCharacterRT_Pos((int)CharacterID);

			var goCam = new GameObject("RT Cam");
			goCam.transform.localPosition = new Vector3(0, 0.7f, -10);
			goCam.transform.localRotation = Quaternion.identity;
			goCam.transform.SetParent(info.go.transform, false);
			goCam.layer = LayerMask.NameToLayer("UICharacter");
			info.cam = goCam.AddComponent<Camera>();
			info.cam.clearFlags = CameraClearFlags.SolidColor;
			info.cam.orthographic = true;
			info.cam.orthographicSize = 1f;
			info.cam.depth = 50f;
			info.cam.cullingMask =  LayerMask.GetMask(new string[] {"UICharacter"});
			var textureTransform = image.GetComponent<RectTransform>();
			// The texture is 256x512, portrait shaped, unlike the square 512x512 windows.
			info.cam.targetTexture = info.rt = new RenderTexture(256, 512, 16, RenderTextureFormat.ARGB32); 
			image.texture = info.rt;
		
			AllRT_LobbyCharacters.Add(info);

			return rt_id;
		}
		// 0 is never a valid handle, so callers can test the result against it.
		return 0;
	}

	public void RemoveRT_LobbyCharacter(int rt_id)
	{
		// Walks backwards so that RemoveAt does not shift entries that are still unvisited. Every
		// entry with the id is removed, and an unknown id is a no-op.
		for (int i = AllRT_LobbyCharacters.Count-1; i >= 0; --i)
		{
			if (AllRT_LobbyCharacters[i].id == rt_id)
			{
				AllRT_LobbyCharacters[i].rt.Release();
				// The texture object is destroyed as well as released, because nothing else keeps
				// it after the entry is removed.
				Destroy(AllRT_LobbyCharacters[i].rt);
				Destroy(AllRT_LobbyCharacters[i].go);
				AllRT_LobbyCharacters.RemoveAt(i);
			}
		}
	}

	public void ShowRT_LobbyCharacter(int rt_id, bool bShow)
	{
		// FindRT_LobbyCharacter returns null for an unknown handle, so rt_id must belong to a live
		// rig.
		FindRT_LobbyCharacter(rt_id).go.SetActive(bShow);
	}

	public GamePlayerModel FindRTModel_LobbyCharacter(int rt_id)
	{
		return FindRT_LobbyCharacter(rt_id).model;
	}

	/// <summary>
	/// Linear search over the list; returns the first match, or null when none matches.
	/// </summary>
	RT_LobbyChracter FindRT_LobbyCharacter(int rt_id)
	{
		for (int i = 0; i < AllRT_LobbyCharacters.Count; ++i)
		{
			if (AllRT_LobbyCharacters[i].id == rt_id)
				return AllRT_LobbyCharacters[i];
		}
		return null;
	}

	/// <summary>
	/// Falls back to DefaultPos for IDs absent from the table; GetLobbyCharacterRT_Scale does the
	/// same with DefaultScale.
	/// </summary>
	Vector3 GetLobbyCharacterRT_Pos(int character_id)
	{
		if (RT_LobbyCharacterPos.ContainsKey(character_id))
			return RT_LobbyCharacterPos[character_id].Pos;
		return DefaultPos;
	}

	Vector3 GetLobbyCharacterRT_Scale(int character_id)
	{
		if (RT_LobbyCharacterPos.ContainsKey(character_id))
			return RT_LobbyCharacterPos[character_id].Scale;
		return DefaultScale;
	}

	public IEnumerator AddRT_SelectCharacter(RawImage image, int CharacterID)
	{
		// Only the first call builds the rig and the 256x512 texture; later calls reuse them.
		if (rt_select_character_info == null)
		{
			rt_select_character_info = new RT_SelectCharacter();
			rt_select_character_info.go = new GameObject("RT (Select Character)");
			rt_select_character_info.go.transform.localPosition = new Vector3(0f, 0f, 100f);
			rt_select_character_info.go.transform.localScale = Vector3.one;
			rt_select_character_info.go.transform.SetParent(transform, false);

			var goCam = new GameObject("RT Cam");
			goCam.transform.localPosition = new Vector3(0, 0.7f, -10);
			goCam.transform.localRotation = Quaternion.identity;
			goCam.transform.SetParent(rt_select_character_info.go.transform, false);
			goCam.layer = LayerMask.NameToLayer("UICharacter");
			rt_select_character_info.cam = goCam.AddComponent<Camera>();
			rt_select_character_info.cam.clearFlags = CameraClearFlags.SolidColor;
			rt_select_character_info.cam.orthographic = true;
			rt_select_character_info.cam.orthographicSize = 1f;
			rt_select_character_info.cam.depth = 50f;
			rt_select_character_info.cam.cullingMask =  LayerMask.GetMask(new string[] {"UICharacter"});
			var textureTransform = image.GetComponent<RectTransform>();
			rt_select_character_info.cam.targetTexture = rt_select_character_info.rt = new RenderTexture(256, 512, 16, RenderTextureFormat.ARGB32); 
			image.texture = rt_select_character_info.rt;
	
			// Waits one frame after building the rig before the model is loaded.
			yield return null;
		}
		
		// Pairs with the alpha-0 tint set in ChangeViewSelectCharacter on first use. The image
		// becomes visible only after its texture exists.
		image.color = UIUtility.HexToColor("FFFFFF", 1.0f);		

		GDS_ClientDefine.GDS_Character DB_Char = GameDB.instance.FindCharacter(CharacterID);
		if (DB_Char != null)
		{
			// ChangeViewSelectCharacter normally clears Model first; this covers direct calls that
			// arrive with a model still present.
			if (rt_select_character_info.Model != null)
			{
				UnityEngine.Object.DestroyImmediate(rt_select_character_info.Model.gameObject);
				rt_select_character_info.Model = null;

			}
			GamePlayerModel pm = null;
			// Waits for the async build; the callback stores the new model in pm before the next
			// line reads it.
			yield return MakeNewPlayerModel_Async(DB_Char.ID, DB_Char.ModelName, rt_select_character_info.go.transform, (GamePlayerModel m) =>
			{
				pm = m;
			});
			rt_select_character_info.Model = pm;
			// The model is created inactive and is shown only here, once it is placed.
			rt_select_character_info.Model.gameObject.SetActive(true);
			yield return null;
		}
		// The lock is reset only here, at the end of the coroutine. This includes the path where
		// the character ID is unknown.
		_IsChangingCharacter = false;
	}

	public void ChangeViewSelectCharacter(RawImage image, int CharacterID)
	{
		// Calls that arrive while a swap is running are dropped, not queued.
		if (_IsChangingCharacter == true)
			return ;
		
		_IsChangingCharacter = true;
		if (rt_select_character_info != null)
		{
			if (rt_select_character_info.Model != null) {
				// DestroyImmediate removes the old model at once, so it cannot render alongside
				// the new one while it loads.
				UnityEngine.Object.DestroyImmediate(rt_select_character_info.Model.gameObject);
			}
			rt_select_character_info.Model = null;
		}
		if (rt_select_character_info == null)
		{
			// On first use the image is tinted to alpha 0 until the coroutine has built the rig
			// and assigned the texture.
			image.color = UIUtility.HexToColor("FFFFFF", 0f);
		}
		StartCoroutine(AddRT_SelectCharacter(image, CharacterID));
	}

	/// <summary>
	/// Synchronous version of MakeNewPlayerModel_Async. It places the model from the table and
	/// returns it inactive, so the caller decides when to show it.
	/// </summary>
	GamePlayerModel MakeNewPlayerModel(int CharacterID, string ModelName, Transform trParent)
	{
		GamePlayerModel pm = GamePlayerModel.CreateGamePlayerModel_ForUI(GDE_TeamColor.GDE_TC_None, ModelName, trParent, true) as GamePlayerModel;
		pm.transform.localScale = GetLobbyCharacterRT_Scale((int)CharacterID);
		pm.transform.localPosition = GetLobbyCharacterRT_Pos((int)CharacterID);	
		pm.gameObject.SetActive(false);
		return pm;
	}

	/// <summary>
	/// Builds the model through the async factory, places it from the table, deactivates it, and
	/// then passes it to OnCreate. The factory's callback must have run by the time its enumerator
	/// finishes.
	/// </summary>
	IEnumerator MakeNewPlayerModel_Async(int CharacterID, string ModelName, Transform trParent, Action<GamePlayerModel> OnCreate)
	{
		GamePlayerModel pm = null;
		yield return GamePlayerModel.CreateGamePlayerModel_ForUI_Async(GDE_TeamColor.GDE_TC_None, ModelName, trParent, true, (GamePlayerModelBase m) =>
		{
			pm = m as GamePlayerModel;
		});
		pm.transform.localScale = GetLobbyCharacterRT_Scale((int)CharacterID);
		pm.transform.localPosition = GetLobbyCharacterRT_Pos((int)CharacterID);	
		pm.gameObject.SetActive(false);
		OnCreate(pm);
	}

	IEnumerator MakeWaitingModel_Async(Transform trParent, string ModelName, Action<GameObject> OnCreate)
	{
        GameObject token_prefab = null;
        yield return ResourceMgr.Instance.AsyncLoad<GameObject>((GameObject p) =>
        {
            token_prefab = p;
        }, ResourceMgr.ResType.CHARACTER_PREFAB, ModelName);

        // Instantiated at the scene root first and parented below, after a one-frame wait.
        GameObject goToken = UnityEngine.Object.Instantiate(token_prefab) as GameObject;

		yield return null;
		
		// Turns the model 180 degrees about y. The position set on the next line is overwritten
		// further down by the key-0 table entry.
		goToken.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
		goToken.transform.localPosition = new Vector3(0f, 0.1f, 0f);
		// Passing false keeps the local rotation and position, so they become relative to
		// trParent.
		goToken.transform.SetParent(trParent, false);

		// 조각 사이즈에 맞게...
		goToken.transform.localScale = GetLobbyCharacterRT_Scale(0);
		goToken.transform.localPosition = GetLobbyCharacterRT_Pos(0);
		OnCreate(goToken);
	}

	public void ShowRT_SelectCharacter(bool bShow)
	{
		// Does nothing before the first selection has built the rig.
		if (rt_select_character_info != null)
		{
			rt_select_character_info.go.SetActive(bShow);
		}
	}

	/// <summary>
	/// The dice counterpart of AddRT_SelectCharacter. It has its own lock, _IsChangeingDice, and
	/// uses a 256x256 texture. An unknown dice ID loads no model and unlocks the picker.
	/// </summary>
	public IEnumerator AddRT_SelectDice(RawImage image, int DiceID)
	{
		if (RTSelectDice == null)
		{
			RTSelectDice = new RT_SelectDice();
			RTSelectDice.Go = new GameObject("RT (Select Dice)");
			RTSelectDice.Go.transform.localPosition = new Vector3(0f, 0f, 100f);
			RTSelectDice.Go.transform.localScale = Vector3.one;
			RTSelectDice.Go.transform.SetParent(transform, false);

			var _goCam = new GameObject("RT Cam");
			// The camera is 10.75 up and 10 back, pitched 45 degrees down. Its view axis meets the
			// root's y=0 plane at local z 0.75, so a model at the root shows about 0.53 units
			// below frame centre, inside the ±1 half-height.
			_goCam.transform.localPosition = new Vector3(0, 10.75f, -10);
			_goCam.transform.localRotation = Quaternion.Euler(45, 0, 0);
			_goCam.transform.SetParent(RTSelectDice.Go.transform, false);
			_goCam.layer = LayerMask.NameToLayer("Dice");
			RTSelectDice.Cam = _goCam.AddComponent<Camera>();
			RTSelectDice.Cam.clearFlags = CameraClearFlags.SolidColor;
			RTSelectDice.Cam.orthographic = true;
			RTSelectDice.Cam.orthographicSize = 1f;
			RTSelectDice.Cam.depth = 50f;
			RTSelectDice.Cam.cullingMask =  LayerMask.GetMask(new string[] {"Dice"});
			var textureTransform = image.GetComponent<RectTransform>();
			// The texture is square at 256x256 and is assigned once; later dice swaps reuse it.
			RTSelectDice.Cam.targetTexture = RTSelectDice.Rt = new RenderTexture(256, 256, 16, RenderTextureFormat.ARGB32); 
			image.texture = RTSelectDice.Rt;
	
			yield return null;
		}

		image.color = UIUtility.HexToColor("FFFFFF", 1f);		

		GDS_ClientDefine.GDS_Dice DB_Dice = GameDB.instance.FindDice(DiceID);
		if (DB_Dice == null) { _IsChangeingDice = false; yield break; }
		// The callback assigns RTSelectDice.Model directly, and the next line activates the
		// result.
		yield return MakeNewDiceModel_Async(DB_Dice.ModelName, RTSelectDice.Go.transform, (GameDiceAnimator_Double_Lobby m) =>
		{
			RTSelectDice.Model = m;
		});
		RTSelectDice.Model.gameObject.SetActive(true);
		_IsChangeingDice = false;
	}

	public void ChangeViewSelectDice(RawImage image, int DiceID)
	{
		// Same drop-while-busy rule as ChangeViewSelectCharacter, using the separate dice lock, so
		// a character swap and a dice swap can run at the same time.
		if (_IsChangeingDice == true)
			return ;
		
		_IsChangeingDice = true;
		if (RTSelectDice != null)
		{
			if (RTSelectDice.Model != null) {
				// Removes the old dice at once, so only the new one renders after the load.
				DestroyImmediate(RTSelectDice.Model.gameObject);
			}
			RTSelectDice.Model = null;
		}
		if (RTSelectDice == null)
		{
			// Hidden until AddRT_SelectDice has built the rig; it sets alpha 1 afterwards.
			image.color = UIUtility.HexToColor("FFFFFF", 0f);
		}
		StartCoroutine(AddRT_SelectDice(image, DiceID));
	}

	public void ShowDicePowerUpEffect()
	{
		// Does nothing when there is no select-dice rig, or while a swap has cleared the model.
		if (RTSelectDice != null)
		{
			if (RTSelectDice.Model != null)
			{
				RTSelectDice.Model.CreatePowerUpEffect();
			}
		}
	}

	GameDiceAnimator_Double_Lobby MakeNewDiceModel(string DiceModelName, Transform trParent)
	{
		// Returned inactive, matching the async version, so the caller activates it.
		GameDiceAnimator_Double_Lobby model = GameDiceModel.CreateDiceModel_ForUI(DiceModelName, trParent);
		model.gameObject.SetActive(false);
		return model;
	}

	IEnumerator MakeNewDiceModel_Async(string DiceModelName, Transform trParent, Action<GameDiceAnimator_Double_Lobby> OnCreate)
	{
		GameDiceAnimator_Double_Lobby _model = null;
		// After this yield, _model holds whatever the factory passed to its callback. It is
		// deactivated and then passed to OnCreate.
		yield return GameDiceModel.CreateDiceModel_ForUI_Async(DiceModelName, trParent, (GameDiceAnimator_Double_Lobby o) =>
		{
			_model = o;
		});
		_model.gameObject.SetActive(false);
		OnCreate(_model);
	}

	public void ShowRT_SelectDice(bool bShow)
	{
		// Does nothing before the first dice selection has built the rig.
		if (RTSelectDice != null)
		{
			RTSelectDice.Go.SetActive(bShow);
		}
	}

    //==================================================================================
    // 캐릭터 - Purchase
    //==================================================================================
    private class RT_VoicePurchase
    {
        public Camera Cam;
        public GameObject Go;
        public RenderTexture Rt;
        public GamePlayerModel Model;
    }


    public void OpenVoicePurchaseWindow(RawImage image, int characterID)
    {
        // Like the other single-slot windows, a second open without a Close is logged and ignored.
        if (RTVoicePurchase != null)
        {
            common.log.error("LobbyRTMgr.OpenVoicePurchaseWindow() ==> not closed !! Check");
            return;
        }

        GDS_ClientDefine.GDS_Character DB_Char = GameDB.instance.FindCharacter(characterID);
        if (DB_Char != null)
        {
            RTVoicePurchase = new RT_VoicePurchase();
            RTVoicePurchase.Go = new GameObject(string.Format("RT (Voice Purchase) - {0}", characterID));
            // Root at z 3600, another 1200 beyond the purchase rig; otherwise built like the
            // character purchase window.
            RTVoicePurchase.Go.transform.localPosition = new Vector3(0f, 0f, 3600f);
            RTVoicePurchase.Go.transform.localScale = Vector3.one;
            RTVoicePurchase.Go.transform.SetParent(transform, false);
            RTVoicePurchase.Model = GamePlayerModel.CreateGamePlayerModel_ForUI(GDE_TeamColor.GDE_TC_None, DB_Char.ModelName, RTVoicePurchase.Go.transform, false) as GamePlayerModel;
            RTVoicePurchase.Model.transform.localScale = GetLobbyCharacterRT_Scale((int)characterID);
            RTVoicePurchase.Model.transform.localPosition = GetLobbyCharacterRT_Pos((int)characterID);

            var goCam = new GameObject("RT Cam");
            goCam.transform.localPosition = new Vector3(0, 0.7f, -10);
            goCam.transform.localRotation = Quaternion.identity;
            goCam.transform.SetParent(RTVoicePurchase.Go.transform, false);
            goCam.layer = LayerMask.NameToLayer("UICharacter");
            RTVoicePurchase.Cam = goCam.AddComponent<Camera>();
            RTVoicePurchase.Cam.clearFlags = CameraClearFlags.SolidColor;
            RTVoicePurchase.Cam.orthographic = true;
            RTVoicePurchase.Cam.orthographicSize = 1f;
            RTVoicePurchase.Cam.depth = 50f;
            RTVoicePurchase.Cam.cullingMask = LayerMask.GetMask(new string[] { "UICharacter" });
            var textureTransform = image.GetComponent<RectTransform>();
            RTVoicePurchase.Cam.targetTexture = RTVoicePurchase.Rt = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32);
            image.texture = RTVoicePurchase.Rt;
        }
    }

    public void CloseVoicePurchaseWindow()
    {
        // Returns without effect when no voice window is open, unlike the preview and
        // dice-purchase close methods.
        if (RTVoicePurchase == null)
        {
            return;
        }

        RTVoicePurchase.Rt.Release();
        Destroy(RTVoicePurchase.Model.gameObject);
        Destroy(RTVoicePurchase.Go);
        RTVoicePurchase = null;
    }
}

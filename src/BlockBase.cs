/*
 * A board block component that builds itself from a data record and the child objects it finds by
 * name, then shows game status for that block. Setting BlockID looks up the record, registers
 * renderers and ATTACHPOS_ anchor children, and sets the name sprite. It then shifts every
 * registered renderer's sorting order by the record's base depth and hands those renderers to a
 * colour-dimming controller. Each frame after the game starts, a virtual hook runs; the nested
 * StatusUpdater helpers cache what they last showed and call the block's effect or side-colour
 * methods only when the status differs. Buff, owner and award queries all read this block's entry
 * in the shared game status.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class BlockBase : MonoBehaviour, IPointerClickHandler
{
	private int _BlockID;
	public int BlockID
	{
		get { return _BlockID; }
		// Assigning the ID runs the whole setup: the overridable InitBlock first, then
		// InitBlockEnd. Any renderer a subclass registers inside its InitBlock override therefore
		// gets the depth offset and colour control.
		set
		{
			_BlockID = value;
			InitBlock(value);
			InitBlockEnd();
		}
	}
	protected GDS_ClientDefine.GDS_Block DB_Block{get;set;}

	protected SpriteRenderer BlockSpriteRenderer;
	protected SpriteRenderer BlockNameRenderer;
	protected SpriteRenderer BlockShadowRenderer;
	protected SpriteRenderer BlockSideRenderer;

	protected GameEffectManager			EffectManager;
	/// <summary>
	/// Rest position that OnPushAniDone snaps back to; it stays at zero until SetOriginPos is
	/// called.
	/// </summary>
	protected Vector3 					vLocalPosOrigin = Vector3.zero;
	protected BlockMultiplyMark 		MultiplyMark;
	private ColorDownController      	BlockColorController = new ColorDownController();
	private bool						bSelectable = true;

	protected Dictionary<AttachPos, Transform> AttachPositions = new Dictionary<AttachPos, Transform>();
	/// <summary>
	/// Maps each renderer to the sortingOrder it had in the prefab; that value is kept as an offset
	/// from the block's base depth.
	/// </summary>
	protected Dictionary<Renderer, int> _DepthControlRenderers = new Dictionary<Renderer, int>(); 

	public enum AttachPos
	{
		NONE,
		PLAYER,
		BUILDING,
		AWARDMARK,
		MULTIPLE,
		PASSIVE,
		FX,
		BUFF,
		TAX_MONEY_UI,
		SKILLMARK,
	}

	public GDS_ClientDefine.GDS_Block GetDB()
	{
		return DB_Block;
	}

	public long GetBlockOwnerID()
	{
		// Reads the status with _BlockID directly, without the GameManager and GameStatus null
		// checks that GetStatus makes.
		common.dto.game.game_status_block blockstatus = GameManager.Get().GameStatus.GetBlockStatus(_BlockID);
		return blockstatus.owner_user_id;
	}

	public void SetOriginPos(float posX, float posY)
	{
		vLocalPosOrigin = new Vector3(posX, posY, 0.0f);
	}

	//위치 뒤쪽까지
	private BlockBase GetForwardBlock(int step)
	{
		// Follows NextBlock links step times. The loop decrements before testing, so step 3 runs
		// three hops, step 0 returns this block, and a negative step also returns this block.
		int remain_step = step;
		BlockBase block = this; 

		while((remain_step -= 1) >= 0)
		{
			block = block.NextBlock;
		}
		return block;
	}

	public void ShowHideBlockName(bool bShow)
	{
		BlockNameRenderer.gameObject.SetActive(bShow);
	}

	//UpdateFunction
	void Update ()
	{
		// Before the game starts, no status check runs, so the status-driven visuals keep their
		// initial state.
		if(GameManager.Get().IsGameStarted == false)	
			return;

		CheckAndUpdateStatus();
	}

	protected virtual void CheckAndUpdateStatus()
	{
	}

	public virtual void OnRestartGame()
	{
	}
	
	public virtual void OnStartGame()
	{
	}

	/// <summary>
	/// Order matters here. Anchors must be registered before AttachEffectManager looks up the FX
	/// anchor. The BLOCK, deco, name and side renderers are all added to the depth map before
	/// InitBlockEnd applies offsets. The multiply mark is created only for vacation-spot and nation
	/// blocks.
	/// </summary>
	protected virtual void InitBlock(int BlockID)
	{
		DB_Block = common.util.singleton<common.GameDB>.instance.FindBlock(BlockID);
		BlockSpriteRenderer = transform.FindChild ("BLOCK").GetComponent<SpriteRenderer> ();
		AddToDepthControlRenderers(BlockSpriteRenderer, BlockSpriteRenderer.sortingOrder);

		RegistAllBlockDecoSprites();
		RegistAllAttachPos();
		SetBlockName();

		PrepareBlockSideRenderer();
		AttachEffectManager();

		if(DB_Block.BlockType == GDE_BlockType.GDE_BT_VacationSpot || DB_Block.BlockType == GDE_BlockType.GDE_BT_Nation)
		{
			AttachMultiplyMark(DB_Block.BlockType);
		}
	}

	protected void InitBlockEnd()
	{
		// Each renderer's order becomes base depth plus its stored prefab order; for example, base
		// depth 100 and prefab order 2 give 102.
		ControlAllSpriteDepth(DB_Block.BlockBaseDepth);
		
		List<Renderer> renderers = new List<Renderer>();
		foreach (KeyValuePair<Renderer, int> pair in _DepthControlRenderers)
		{	
			renderers.Add(pair.Key);
		}
		BlockColorController.RegistAllTargetRenderers(renderers);
	}

	public virtual void OnMapCreated()
	{
	}

	public virtual long CalMoney_Admission(long Geust)
	{
		return 0;
	}

	private void AttachMultiplyMark(GDE_BlockType BT)
	{
		MultiplyMark = BlockMultiplyMark.Create(this, BT);
	}

	public virtual void RecalculateAdmissionMultiply()
	{
	}

	public GDS_ClientDefine.GDS_BlockBuff GetCurrentBuff()
	{
		// A buff_id of 0 or less counts as no buff, the same as a null current_buff; the same test
		// guards the grade and remaining-turn getters below.
		if (GetStatus().current_buff != null && GetStatus().current_buff.buff_id > 0)
		{
			return common.util.singleton<common.GameDB>.instance.FindBlockBuff(GetStatus().current_buff.buff_id);
		}
		return null;
	}

	public int GetCurrentBuff_BuffGrade()
	{
		if (GetStatus().current_buff != null && GetStatus().current_buff.buff_id > 0)
		{
			return GetStatus().current_buff.buff_grade;
		}
		return 0;
	}

	public int GetCurrentBuff_RemainTurn()
	{
		if (GetStatus().current_buff != null && GetStatus().current_buff.buff_id > 0)
		{
			return GetStatus().current_buff.remain_turn;
		}
		return 0;
	}

	//Passive 버프 얻어오기
	public GDS_ClientDefine.GDS_BlockBuff GetCurrentPassiveBuff()
	{
		if (GetStatus().current_passive_buff != null && GetStatus().current_passive_buff.buff_id > 0)
		{
			return common.util.singleton<common.GameDB>.instance.FindBlockBuff(GetStatus().current_passive_buff.buff_id);
		}
		return null;
	}

	public int GetCurrentPassiveBuff_BuffGrade()
	{
		if (GetStatus().current_passive_buff != null && GetStatus().current_passive_buff.buff_id > 0)
		{
			return GetStatus().current_passive_buff.buff_grade;
		}
		return 0;
	}

	//지정한 타입 버프 체크해보기
	public GDS_ClientDefine.GDS_BlockBuff CheckGetAllBuff(GDE_BlockBuffType bufftype)
	{
		// The passive buff is checked first, so if both buffs have the requested type, the passive
		// one is returned.
		if (CheckPassiveBuff(bufftype))
		{
			return GetCurrentPassiveBuff();
		}
		if (CheckBuff(bufftype))
		{
			return GetCurrentBuff();
		}
		return null;
	}
	
	//버프 총 갯수 구하기
	//패시브 + 버프 + 시너지
	public int GetAllBuffCount()
	{
		// The result ranges from 0 to 3: one each for an active buff, a passive buff, and a
		// neighbour synergy.
		int totalCount = 0;
		totalCount += GetCurrentBuff() != null ? 1 : 0;
		totalCount += GetCurrentPassiveBuff() != null ? 1 : 0;
		totalCount += CheckSynergyBuff_Neighbor() ? 1 : 0;
		return totalCount;
	}

	//액티브 버프 체크
	private	bool CheckBuff(GDE_BlockBuffType bufftype)
	{
		GDS_ClientDefine.GDS_BlockBuff buff = GetCurrentBuff();
		if (buff != null && buff.Type == bufftype)
			return true;
		return false;
	}
	
	//패시브 버프 체크
	private bool CheckPassiveBuff(GDE_BlockBuffType bufftype)
	{
		GDS_ClientDefine.GDS_BlockBuff buff = GetCurrentPassiveBuff();
		if (buff != null && buff.Type == bufftype)
			return true;
		return false;
	}

	//시너지 "이웃"
	public bool CheckSynergyBuff_Neighbor()
	{
		// If Neighbor_B is set, its result is returned as is, even when false, and Neighbor_F is
		// not consulted. For example, Neighbor_B 5 without synergy and Neighbor_F 7 with synergy
		// gives false.
		if (GetDB().Neighbor_B > 0)
		{
			return CheckSynergyBuff(GetDB().Neighbor_B);
		}
		if (GetDB().Neighbor_F > 0)
		{
			return CheckSynergyBuff(GetDB().Neighbor_F);
		}
		return false;
	}

	//시너지 "앞 블럭"
	public bool CheckSynergyBuff_Neighbor_B()
	{
		if (GetDB().Neighbor_B > 0)
		{
			return CheckSynergyBuff(GetDB().Neighbor_B);
		}
		return false;
	}

	//시너지 "뒷 블럭"
	public bool CheckSynergyBuff_Neighbor_F()
	{
		if (GetDB().Neighbor_F > 0)
		{
			return CheckSynergyBuff(GetDB().Neighbor_F);
		}
		return false;
	}

	//시너지 체크
	private bool CheckSynergyBuff(int blockID)
	{
		// The neighbour is looked up by its block ID in the game status; a missing status, missing
		// passive buff, or unknown buff record all give false.
		var blockstatus = GameManager.Get().GameStatus.GetBlockStatus(blockID);
		if (blockstatus != null && blockstatus.current_passive_buff != null && blockstatus.current_passive_buff.buff_id > 0)
		{
			GDS_ClientDefine.GDS_BlockBuff buff = common.util.singleton<common.GameDB>.instance.FindBlockBuff(blockstatus.current_passive_buff.buff_id);
			if (buff != null)
			{
				// Synergy counts only when the neighbour's passive buff is of type synergy;
				// active buffs are ignored.
				return buff.Type == GDE_BlockBuffType.GDE_BBT_SpecialSynergy;
			}
		}
		return false;
	}

	private BlockBuff _Buff;

	public void AttachBuffMark()
	{
		// The buff mark is created once on first use. Detaching only deactivates it, so later
		// attaches reuse the same object.
		if (_Buff == null)
			_Buff = BlockBuff.Create(this);

		_Buff.gameObject.SetActive(true);
	}

	public void DetachBuffMark()
	{
		if (_Buff != null)
			_Buff.gameObject.SetActive(false);
	}

	/// <summary>
	/// Relies on AttachBuffMark having created the mark earlier; before that, the call only logs an
	/// error.
	/// </summary>
	public void OnInvokeBuffEffect(int BuffID)
	{
		if(_Buff != null)
			_Buff.OnInvokeBuffEffect(BuffID);
		else
			common.log.error("BlockBase.OnInvokeBuffEffect() ==> Buff is null");
	}

	public void SetDiceStepHighlight(int nDiceStep, bool IsActiveSkillBlock = false)
	{
		// A block stays lit when it is an active-skill block or when nDiceStep is from 2 to 12
		// inclusive. Steps such as 0, 1 or 13 dim the block and all of its attach objects.
		bool bHighlight = IsActiveSkillBlock ? true : nDiceStep >= 2 && nDiceStep <= 12;
		if (bHighlight)
		{
			BlockColorController.ReleaseColorDown();
			ReleaseColorDown_AllAttachObjects();
		}
		else
		{
			BlockColorController.SetColorDown();
			SetColorDown_AllAttachObjects();
		}
	}

	public void ClearDiceStepHighlight()
	{
		BlockColorController.ReleaseColorDown();
		ReleaseColorDown_AllAttachObjects();
	}

	public void SetSelectable(bool bSelectable)
	{
		// Acts only when the value changes, so repeated calls with the same flag do not dim or
		// release again. ClearSelectable, by contrast, releases unconditionally and resets the
		// flag to true.
		if(this.bSelectable != bSelectable)
		{
			this.bSelectable = bSelectable;

			if(bSelectable == false)
			{
				BlockColorController.SetColorDown();
				SetColorDown_AllAttachObjects();
			}
			else
			{
				BlockColorController.ReleaseColorDown();
				ReleaseColorDown_AllAttachObjects();
			}
		}		
	}

	public void ClearSelectable()
	{
		BlockColorController.ReleaseColorDown();
		ReleaseColorDown_AllAttachObjects();
		bSelectable = true;
	}

	//BlockStatus get property
	//--    OWNER
	public long OwnerID
	{
		get		{ return GetStatus().owner_user_id; }
	}

	public bool HasOwner()
	{
		return OwnerID > 0;
	}

	public GamePlayer Owner
	{
		get { return GamePlayerManager.Get().GetPlayer(OwnerID); }
	}
	//--    CH_Grade
	public GDE_ConcertHallGrade CH_Grade
	{
		get { return GetStatus().current_grade; }
	}
	//--    CH_StarCard
	public Int64 CH_StarCardInstID
	{
		get	{ return GetStatus().star_card_instance_id; }
	}
	//--    Award Count
	public int award_count
	{
		get { return GetStatus().award_count; }
	}
	//--    Visit Count
	public int resort_visit_count
	{
		get { return GetStatus().resort_visit_count; }
	}

	//BlockStatus
	public common.dto.game.game_status_block GetStatus()
	{
		// Returns null when there is no GameManager or no game status yet. The properties above
		// dereference its result without checking.
		if(GameManager.Get() != null && GameManager.Get().GameStatus != null)
		{
			return GameManager.Get().GameStatus.GetBlockStatus(BlockID);
		}
		return null;
	}

	//TouchEvents
	public virtual void OnBlockTouched()
	{
		// Both pointer clicks (through OnPointerClick) and direct calls reach the map manager only
		// while the block is selectable.
		if(bSelectable)
		{
			GameMapManager.Get().OnBlockTouched(BlockID);
		}
	}

	public virtual void OnPlayerMovePassed()
	{
		DoPushAni();
	}

	//Block Relations
	public BlockBase PreBlock
	{
		get; protected set;
	}
	public BlockBase NextBlock
	{
		get; protected set;
	}
	public void	LinkBlocks(BlockBase preBlock, BlockBase nextBlock)
	{
		PreBlock = preBlock;
		NextBlock = nextBlock;
	}

	public Transform GetAttachPos(AttachPos pos)
	{
		// A missing PLAYER anchor is logged as an error; any other missing anchor just returns
		// null.
		if(AttachPositions.ContainsKey(pos))
		{
			return AttachPositions[pos];
		}
		else
		{
			if(pos == AttachPos.PLAYER)
			{
				common.log.error("BlockBase.GetAttachPos ---- null attachpos player , blockid = {0}", BlockID);
			}
		}
		return null;
	}

	protected void RegistAllAttachPos()
	{
		// Only direct children are scanned. If two children map to the same anchor type, the first
		// one in child order is kept.
		for(int i = 0; i < this.transform.childCount; i++)
		{
			Transform child = this.transform.GetChild(i);

			AttachPos atchType = GetAttachPosTypeFromName(child.name);
			if(atchType != AttachPos.NONE)
			{
				if(!AttachPositions.ContainsKey(atchType))
				{
					AttachPositions.Add(atchType, child);
				}
			}
		}
	}

	private AttachPos GetAttachPosTypeFromName(string name)
	{
		// Names must match exactly; an ATTACHPOS_ child with any other suffix maps to NONE and is
		// ignored. ATTACHPOS_ICON is the name that fills the SKILLMARK anchor.
		if(name.StartsWith("ATTACHPOS_"))
		{
			if(name == "ATTACHPOS_PLAYER")
			{
				return AttachPos.PLAYER;
			}
			else if(name == "ATTACHPOS_BUILDING")
			{
				return AttachPos.BUILDING;
			}
			else if(name == "ATTACHPOS_MULTIPLE")
			{
				return AttachPos.MULTIPLE;
			}
			else if(name == "ATTACHPOS_PASSIVE")
			{
				return AttachPos.PASSIVE;
			}
			else if(name == "ATTACHPOS_FX")
			{
				return AttachPos.FX;
			}
			else if(name == "ATTACHPOS_BUFF")
			{
				return AttachPos.BUFF;
			}
			else if(name == "ATTACHPOS_TAXMONEY_UI")
			{
				return AttachPos.TAX_MONEY_UI;
			}
			else if(name == "ATTACHPOS_ICON")
			{
				return AttachPos.SKILLMARK;
			}
		}
		return AttachPos.NONE;
	}

	private void SetBlockName()
	{
		// The sprite name is "BlockText_" plus ImageTextKey, plus "_En" for any language other
		// than Korean. If the sprite is not found, the renderer keeps its prefab sprite but is
		// still registered for depth and stored as BlockNameRenderer.
		if(string.IsNullOrEmpty(DB_Block.ImageTextKey) == false)
		{
			Transform child = transform.FindChild("NAME");
			if(child != null)
			{
				GameObject go = child.gameObject;
				SpriteRenderer spr = go.GetComponent<SpriteRenderer>();
				if(spr != null)
				{
					Sprite textSprite = null;
					textSprite = BlockSpriteLoader.LoadBlockSprite(GetDB().BlockType, "BlockText_" + DB_Block.ImageTextKey + BlockNameLangTag());
					if(textSprite != null)
					{
						spr.sprite = textSprite;
					}
					else
					{
						common.log.error("Not Found Block Name Sprite !! -- {0}", "BlockText_" + DB_Block.ImageTextKey);
					}
					BlockNameRenderer = spr;
					AddToDepthControlRenderers(BlockNameRenderer, BlockNameRenderer.sortingOrder);
				}
			}
			else
			{
				common.log.debug("Not Found BlockName Object!! -- {0}", DB_Block.Name);
			}
		}
	}

	private string BlockNameLangTag()
	{
		if(Singleton.Data.SingletonData<Localization>.Instance.CurrentLang != Language.KOREAN)
			return "_En";
		return string.Empty;
	}

	private void PrepareBlockSideRenderer()
	{
		// The side object starts hidden; SetBlockSideTeamColor shows it once an owner team colour
		// is known.
		Transform child = transform.FindChild ("BLOCK_SIDE");
		if (child != null)
		{
			GameObject go = child.gameObject;
			BlockSideRenderer = go.GetComponent<SpriteRenderer> ();
			if(BlockSideRenderer != null)
			{
				AddToDepthControlRenderers(BlockSideRenderer, BlockSideRenderer.sortingOrder);
			}
			go.SetActive(false);
		}
	}

	//--------------------------
	//BlockSide set by teamcolor
	//--------------------------
	public void SetBlockSideTeamColor(GDE_TeamColor TC)
	{
		if(TC != GDE_TeamColor.GDE_TC_None)
		{
			// Expects BLOCK_SIDE to have been found at init, because BlockSideRenderer is used
			// here without a check.
			BlockSideRenderer.gameObject.SetActive(true);

			string color_side_tag = GetBlockSideTeamColorSpriteName(TC);
			BlockSideRenderer.sprite = BlockSpriteLoader.LoadBlockSprite(GetDB().BlockType, color_side_tag);
		}
		else
		{
			BlockSideRenderer.gameObject.SetActive(false);
			BlockSideRenderer.color = Color.white;
		}
	}
	public string GetBlockSideTeamColorSpriteName(GDE_TeamColor TC)
	{
		// Subtracts one from the enum value before indexing the tag list, so team colour value 1
		// uses tag index 0.
		return "Block_Side" + GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)(TC-1));
	}

	//--------------------------
	//  DepthControl Sprites
	//--------------------------
	public void AddToDepthControlRenderers(Renderer spRenderer, int value)
	{
		// A renderer registered a second time keeps its first stored order; the duplicate only
		// produces a warning.
		if(_DepthControlRenderers.ContainsKey(spRenderer) == false)
		{
			_DepthControlRenderers.Add(spRenderer, value);
		}
		else
		{
			common.log.warn("AddToDepthControlSprites -- Already Added.. Check.!!");
		}
	}

	public void RemoveFromDepthControlRenderers(Renderer spRenderer)
	{
		if(_DepthControlRenderers.ContainsKey(spRenderer))
		{
			_DepthControlRenderers.Remove(spRenderer);
		}
	}

	private void ControlAllSpriteDepth(int block_base_depth)
	{
		foreach (KeyValuePair<Renderer, int> pair in _DepthControlRenderers)
		{	
			pair.Key.sortingOrder = block_base_depth + pair.Value;
		}
	}

	//--------------------------
	//	Block Deco Control
	//--------------------------
	private void RegistAllBlockDecoSprites()
	{
		RegistAllBlockDecoSprites_Recusively(this.transform);
	}
	
	private void RegistAllBlockDecoSprites_Recusively(Transform tr)
	{
		string name = tr.name;
		// Any object in the whole hierarchy, including the root, whose name starts with "@" and
		// has a Renderer is put under depth and colour control.
		if(name.StartsWith("@"))
		{
			Renderer spr = tr.GetComponent<Renderer>();
			if(spr != null)
			{
				AddToDepthControlRenderers(spr, spr.sortingOrder);
			}
		}
	
		foreach (Transform childtr in tr)
		{
			RegistAllBlockDecoSprites_Recusively(childtr);
		}
	}

	//-----------------------------
	//    OnScreenRectPointerClick
	//-----------------------------
	public void OnPointerClick(PointerEventData eventData)
	{
		OnBlockTouched();
	}

	#region Tween_effect
	LTDescr tween;

	protected void DoPushAni()
	{
		// If a push is still in progress, the block snaps back to its origin before the new punch
		// tween starts from there.
		if(tween != null)
		{
			OnPushAniDone();
		}
		// The punch ease moves the block 0.15 down locally over half a second, and the completion
		// callback restores the origin position.
		tween = LeanTween.moveLocalY(gameObject, -0.15f, 0.5f).setEase(LeanTweenType.punch);
		tween.setOnComplete(OnPushAniDone);
	}

	protected void OnPushAniDone()
	{
		tween = null;
		transform.localPosition = vLocalPosOrigin;
	}

	private void AttachEffectManager()
	{
		// The effect manager exists only if the prefab has an ATTACHPOS_FX child; without it, the
		// effect methods below do nothing and IsRunningEffect returns false.
		Transform effect_pos = GetAttachPos(AttachPos.FX);
		if(effect_pos != null)
		{
			EffectManager = effect_pos.gameObject.AddComponent<GameEffectManager>();
			EffectManager.SetBaseDepth("Block", GetDB().BlockBaseDepth);
		}
	}

	public void CreateEffect(string EffectName, float Delay = 0.0f)
	{
		if (EffectManager != null)
		{
			EffectManager.CreateEffect(EffectName, Delay);
		}
	}

	public void StopEffect(string EffectName)
	{
		if (EffectManager != null)
		{
			EffectManager.StopEffect(EffectName);
		}
	}

	public void StopAllEffects()
	{
		if (EffectManager != null)
		{
			EffectManager.StopAllEffects();
		}
	}

	public bool IsRunningEffect(string EffectName)
	{
		if(EffectManager != null)
		{
			return EffectManager.IsRunningEffect(EffectName);
		}
		return false;
	}

	/// <summary>
	/// Caches the team colour last shown and calls SetBlockSideTeamColor only when the owner's
	/// colour differs. The cache starts at None, so an unowned block makes no call and keeps the
	/// side hidden from init.
	/// </summary>
	protected class StatusUpdater_BlockSide
	{
		protected GDE_TeamColor view_tc = GDE_TeamColor.GDE_TC_None;
		protected BlockBase Block;
		public StatusUpdater_BlockSide(BlockBase Block)
		{
			this.Block = Block;
		}
		public void Update()
		{
			if(GameManager.Get().IsGameStarted == false)	return;

			GDE_TeamColor block_tc = GDE_TeamColor.GDE_TC_None;
			if(Block.HasOwner())
			{
				block_tc = Block.Owner.TeamColor;
			}
			if(view_tc != block_tc)
			{
				view_tc = block_tc;
				Block.SetBlockSideTeamColor(view_tc);
			}
		}
	}

	/// <summary>
	/// The SHOW state, with its image-font and buff effects, applies only to a festival block with
	/// no owner. The looping Fx_Block_MusicFestival effect follows the festival flag alone and is
	/// recreated whenever it is found not running.
	/// </summary>
	protected class StatusUpdater_FestivalEffect
	{
		public enum FestivalViewState
		{
			HIDE,
			SHOW,
		}
		protected FestivalViewState view_state = FestivalViewState.HIDE;
		protected BlockBase Block;
		public StatusUpdater_FestivalEffect(BlockBase Block)
		{
			this.Block = Block;
		}
		
		public void Update()
		{
			if(GameManager.Get().IsGameStarted == false)	return;

			FestivalViewState new_state = FestivalViewState.HIDE;

			bool is_festival = Block.GetStatus().is_festival;
			if(is_festival)
			{
				new_state = FestivalViewState.SHOW;
				if(Block.HasOwner())
				{
					new_state = FestivalViewState.HIDE;
				}
			}
		
			if(new_state != view_state)
			{
				view_state = new_state;
				if(view_state == FestivalViewState.SHOW)
				{
					Block.CreateEffect("Fx_Block_ImageFont_MusicFestival");
					Block.CreateEffect("Fx_Block_MusicFestival_Buff");
				}
				else
				{
					Block.StopEffect("Fx_Block_MusicFestival_Buff");
				}
			}

			if(is_festival)
			{
				if(false == Block.IsRunningEffect("Fx_Block_MusicFestival"))
				{
					Block.CreateEffect("Fx_Block_MusicFestival");
				}
			}
			else if(Block.IsRunningEffect("Fx_Block_MusicFestival"))
			{
				Block.StopEffect("Fx_Block_MusicFestival");
			}
		}
	}

	/// <summary>
	/// The award loop effect is shown while the block has an owner and award_count is above zero,
	/// and is stopped when either condition ends.
	/// </summary>
	protected class StatusUpdater_AwardEffect
	{
		public enum ViewState
		{
			HIDE,
			SHOW,
		}
		protected ViewState view_state = ViewState.HIDE;
		protected BlockBase Block;
		public StatusUpdater_AwardEffect(BlockBase Block)
		{
			this.Block = Block;
		}
		
		public void Update()
		{
			if(GameManager.Get().IsGameStarted == false)	return;

			ViewState new_state = ViewState.HIDE;

			bool award_left = Block.GetStatus().award_count > 0;
			if(award_left && Block.HasOwner())
			{
				new_state = ViewState.SHOW;
			}

			if(new_state != view_state)
			{
				view_state = new_state;
				if(view_state == ViewState.HIDE)
				{
					Block.StopEffect("Fx_Block_AwardLoop");
				}
				else
				{
					Block.CreateEffect("Fx_Block_AwardLoop");
				}
			}
		}
	}
	#endregion

	//MultiplyMark///
	public BlockMultiplyMark GetMultiplyMark() { return MultiplyMark; }

	//Buff
	protected class StatusUpdater_Buff
	{
		protected int view_buff_id = 0;
		protected BlockNation Block;
		public StatusUpdater_Buff(BlockNation Block)
		{
			this.Block = Block;
		}
		
		public void Update()
		{
			if(GameManager.Get().IsGameStarted == false)	return;

			int buff_id = Block.GetStatus().current_buff != null ? Block.GetStatus().current_buff.buff_id : 0;
			if(buff_id != view_buff_id)
			{
				if(buff_id > 0)
				{
					Block.AttachBuffMark();
				}
				else
				{
					Block.DetachBuffMark();
				}
				view_buff_id = buff_id;
			}
		}
	}

	//Attach FX part
	List<BlockAttachObject> AllBlockAttachObject = new List<BlockAttachObject>();

	/// <summary>
	/// Registered attach objects are dimmed and released together with the block by the highlight
	/// and selectable methods.
	/// </summary>
	public void AddBlockAttachObject(BlockAttachObject AttachObj)
	{
		AllBlockAttachObject.Add(AttachObj);
	}

	public void RemoveBlockAttachObject(BlockAttachObject AttachObj)
	{
		AllBlockAttachObject.Remove(AttachObj);
	}

	public void SetColorDown_AllAttachObjects()
	{
		for(int i = 0; i < AllBlockAttachObject.Count; ++ i)
		{
			AllBlockAttachObject[i].ColorController.SetColorDown();
		}
	}

	public void ReleaseColorDown_AllAttachObjects()
	{
		for(int i = 0; i < AllBlockAttachObject.Count; ++ i)
		{
			AllBlockAttachObject[i].ColorController.ReleaseColorDown();
		}
	}

}

/*
 * Shows a skill icon on a block as a state machine with seven registered states. READY hides the
 * root. IN and TRIGGER each play once and then fall to IDLE, while OUT plays once and returns to
 * READY. IDLE, MYTURN and ACTIVE loop their clips. States are changed from outside through
 * ChangeSkillMarkState and advanced each frame by Update. Create sets the skill name, which
 * SetTeamColor needs, because it builds the sprite name from that name and then recolors the
 * ChangeHueSprites by hue.
 */
using UnityEngine;
using GDE.GameDefine;
using Newtonsoft.Json;
using GameTable;
using GameTable.GameData;
using GameTable.Mapping;
using GameTable.StarCard;
using GameTable.Skill;
using GameTable.Item;
using GameTable.Member;
using GameTable.System;
using GameTable.Interface;
using GameTable.GlobalImpl;
using common.def;

public class ConcertHallSkillMark : BlockAttachObject
{
	protected Animation _Anim;
	protected Transform _Root;
	protected SpriteRenderer _Icon;
	protected SpriteRenderer _IconFX;
	
	protected string _SkillName;

	//Hue 값 조절
	public int TeamColor_Hue_R;
	public int TeamColor_Hue_G;
	public int TeamColor_Hue_B;
	public int TeamColor_Hue_Y;
	/* 퍼플 */
	public int TeamColor_Hue_P;
	/* silver */
	public int TeamColor_Hue_S;
	
	//color값 변경해줄 renderer
	public SpriteRenderer[] ChangeHueSprites;

	private const string ANI_NAME_IDLE		= "Skill_Icon_Idle";
	private const string ANI_NAME_IN		= "Skill_Icon_In";
	private const string ANI_NAME_OUT		= "Skill_Icon_Out";
	private const string ANI_NAME_MYTURN	= "Skill_Icon_MyTurn";
	private const string ANI_NAME_ACTIVE	= "Skill_Icon_Active";
	private const string ANI_NAME_TRIGGER	= "Skill_Icon_Trigger";

	public enum SkillMarkState
	{
		NONE,
		READY,
		IN,
		OUT,
		TRIGGER,
		IDLE,
		MYTURN,
		ACTIVE,
	}

	/// <summary>
	/// The NONE state is never registered, so only the seven states added in MakeFlowControl have
	/// callbacks.
	/// </summary>
	FlowController_State<SkillMarkState> FlowController = new FlowController_State<SkillMarkState>();

	void MakeFlowControl()
	{
		// READY is the only state with an exit callback, so leaving it in any direction makes the
		// root visible again.
		FlowController.AddState(SkillMarkState.READY, 
		                        new CallbackEmpty(StateReady_OnEnter),
		                        null,
		                        new CallbackEmpty(StateReady_OnExit));
		FlowController.AddState(SkillMarkState.IN, 
		                        new CallbackEmpty(StateIn_OnEnter),
		                        new CallbackEmpty(StateIn_OnUpdate));
		FlowController.AddState(SkillMarkState.TRIGGER, 
		                        new CallbackEmpty(StateTrigger_OnEnter),
		                        new CallbackEmpty(StateTrigger_OnUpdate));
		FlowController.AddState(SkillMarkState.OUT, 
		                        new CallbackEmpty(StateOut_OnEnter),
		                        new CallbackEmpty(StateOut_OnUpdate));
		FlowController.AddState(SkillMarkState.IDLE, 
		                        new CallbackEmpty(StateIdle_OnEnter),
		                        null);
		FlowController.AddState(SkillMarkState.MYTURN, 
		                        new CallbackEmpty(StateMyTurn_OnEnter),
		                        null);
		FlowController.AddState(SkillMarkState.ACTIVE, 
		                        new CallbackEmpty(StateActive_OnEnter),
		                        null);
	}
	
	protected override void InitBlockAttachObject()
	{
		_Root = transform.FindChild("Root");
		_Anim = _Root.GetComponent<Animation>();

		_Icon = transform.FindChild("Root/Icon_Img").GetComponent<SpriteRenderer>();
		_IconFX = transform.FindChild("Root/Fx_Root/Fx_Icon_Img").GetComponent<SpriteRenderer>();
		
		// The states are registered before the base initialization runs.
		MakeFlowControl();
		base.InitBlockAttachObject();
	}
	
	void Update()
	{
		FlowController.UpdateState();
	}
	
	public void ChangeSkillMarkState(SkillMarkState mark_state)
	{
		FlowController.ChangeState(mark_state);
	}
	
	public void SetTeamColor(GDE_TeamColor TC)
	{
		// The tag index is the team color value minus 1. For the shared icon this gives
		// "StarCardSkill_Block_" + skill name + tag.
		string SpriteName = string.Format("StarCardSkill_Block_{0}", _SkillName)
			+ GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC-1);


		// AnotherStart also inserts "_L" or "_R" from the block type before the tag, matching the
		// prefab chosen in Create.
		if (_SkillName == "AnotherStart")
		{
			if (Owner.GetDB().IsLeftType)
			{
				SpriteName = string.Format("StarCardSkill_Block_{0}", _SkillName) + "_L" +
							GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC-1);
			}
			else
			{
				SpriteName = string.Format("StarCardSkill_Block_{0}", _SkillName) + "_R" +
							GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC-1);
			}
		}
		
		_Icon.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, SpriteName);
		_IconFX.sprite = BlockSpriteLoader.LoadBlockSprite(GDE_BlockType.GDE_BT_Nation, SpriteName);

		//color값 변경
		for(int i=0; i < ChangeHueSprites.Length; ++i)
		{
			float H, S, V;
			Color.RGBToHSV(ChangeHueSprites[i].color, out H, out S, out V);
			// Only the hue is replaced. Each sprite keeps its own saturation and value.
			ChangeHueSprites[i].color = Color.HSVToRGB(GetHueValue(TC), S, V);
		}
	}

	float GetHueValue(GDE_TeamColor TC)
	{
		switch(TC)
		{
		case GDE_TeamColor.GDE_TC_Red : 
			// For example, a hue setting of 128 gives 128 / 255 ≈ 0.502.
			return TeamColor_Hue_R /255f;
		case GDE_TeamColor.GDE_TC_Blue : 
			return TeamColor_Hue_B /255f;
		case GDE_TeamColor.GDE_TC_Green : 
			return TeamColor_Hue_G /255f;
		case GDE_TeamColor.GDE_TC_Yellow : 
			return TeamColor_Hue_Y /255f;
		/* PinkPurple */
		case GDE_TeamColor.GDE_TC_Pink :
			return TeamColor_Hue_P /255f;
		/* Silver */
		case GDE_TeamColor.GDE_TC_SkyBlue :
			return TeamColor_Hue_S /255f;
		}

		// Any other team color, including None, falls back to hue 0.
		return 0f;
	}
	
	public void SetSkillName(string SkillName)
	{
		_SkillName = SkillName;
	}
	
	void StateReady_OnEnter()
	{
		_Root.gameObject.SetActive(false);
	}

	void StateReady_OnExit()
	{
		_Root.gameObject.SetActive(true);
	}
	
	void StateIn_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, ANI_NAME_IN, WrapMode.Once);
	}
	
	void StateIn_OnUpdate()
	{
		if(!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_IN))
		{
			FlowController.ChangeState(SkillMarkState.IDLE);
		}
	}
	
	void StateTrigger_OnEnter()
	{	
		AnimationUtil.PlayAnimation(_Anim, ANI_NAME_TRIGGER, WrapMode.Once);
	}
	
	void StateTrigger_OnUpdate()
	{
		if(!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_TRIGGER))
		{
			FlowController.ChangeState(SkillMarkState.IDLE);
		}
	}
	
	void StateOut_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, ANI_NAME_OUT, WrapMode.Once);
	}
	
	void StateOut_OnUpdate()
	{
		if(!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_OUT))
		{
			FlowController.ChangeState(SkillMarkState.READY);
		}
	}
	
	void StateIdle_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, ANI_NAME_IDLE, WrapMode.Loop);
	}

	void StateMyTurn_OnEnter()
	{
		AnimationUtil.PlayAnimation(_Anim, ANI_NAME_MYTURN, WrapMode.Loop);
	}
	
	void StateActive_OnEnter()
	{
		//스킬발동가능일때 계속 호출 될 수 있으므로, 사용가능 애니메이션일때는 다시 실행하지 않도록, PlayAnimation
		AnimationUtil.PlayAnimation(_Anim, ANI_NAME_ACTIVE, WrapMode.Loop);
	}
	
	public static ConcertHallSkillMark Create(BlockBase OwnerBlock, string SkillName)
	{	
		//일반스킬은 여기 들어오지 않음
		string PrefabName = "Block_SkillIcon_" + SkillName;
		
		// AnotherStart gets a left or right prefab of its own, while every other name uses the
		// shared "Block_SkillIcon_Common" prefab.
		if (SkillName == "AnotherStart")
		{
			if (OwnerBlock.GetDB().IsLeftType)
			{
				PrefabName = PrefabName + "_L";
			}
			else
			{
				PrefabName = PrefabName + "_R";
			}
		}
		else
		{
			PrefabName = "Block_SkillIcon_Common";
		}
		
		var prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);
		
		var gameObj = Instantiate(prefab);
		
		var SkillMark = gameObj.GetComponent<ConcertHallSkillMark>();
		SkillMark.SetOwnerBlock(OwnerBlock);
		
		gameObj.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.SKILLMARK), false);
		
		SkillMark.ControlAllSpriteDepth();
		
		// Set last, so SetTeamColor must not be called before Create returns.
		SkillMark.SetSkillName(SkillName);
		
		return SkillMark;
	}


}

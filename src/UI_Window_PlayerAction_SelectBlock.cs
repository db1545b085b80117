/*
 * Lets the player pick a board block, either for a plain game action (award ceremony, airplane
 * move, concert hall upgrade) or as the target of a star card or SM card skill. InitWindow links
 * the UI, creates both face-card components and registers the states; SetWindowData then stores
 * the reason, skill type and object ID, derives the caster and sets up the message, the card art,
 * the Cancel button and the first state. Update drives FlowControl every frame, and each state
 * plays an animation clip or waits for one to end. A block touch moves to END. The handler gets
 * the block ID after the end clip finishes, while cancel or Escape give it 0.
 */
using UnityEngine;
using RenneRa.Window;
using common.util;
using common;
using common.logic.game;
using common.predicate.act;
using common.def;

public class UI_Window_PlayerAction_SelectBlock : UI_Window_PlayerAction
{
	/// <summary>
	/// Parent transform under which AttachComponent creates the star card and SM card components.
	/// </summary>
	public Transform			FaceCardHolder;	
	
	protected UILinker	Linker			{ get; set; }
	/// <summary>
	/// The initializers are replaced in AttachComponent by components created under FaceCardHolder.
	/// </summary>
	protected UIComponent_StarCard	StarCard		{ get; set; } = new UIComponent_StarCard();
	protected UIComponent_SMCard	SMCard		{ get; set; } = new UIComponent_SMCard();
	
	/// <summary>
	/// Set by OnBlockTouched and passed to the handler once the END clip has stopped playing.
	/// </summary>
	private int					BlockID			{ get; set; }	
	
	/// <summary>
	/// Only star-card skills fetch a caster from GamePlayerManager; every other skill type leaves
	/// 0.
	/// </summary>
	private long					CasterID			{ get; set; }
	private long					ObjectID			{ get; set; }

	private WhySelectBlock			WhySelect		{ get; set; }	
	private SkillActionType			SkillType		{ get; set; }
	
	/// <summary>
	/// States are registered in MakeFlowControl and advanced by UpdateState from Update, so update
	/// callbacks run once per frame.
	/// </summary>
	private FlowController_State<StateID> FlowControl { get; set; } = new FlowController_State<StateID>();
	
	private Animation	SelectBlockAnim;
	
	private const string	ANI_NAME_TOGGLE_SKILL	= "SelectBlock_Toggle_Skill";
	private const string	ANI_NAME_SKILL_LOOP		= "SelectBlock_Skill_Loop";
	private const string	ANI_NAME_TOGGLE_CARD	= "SelectBlock_Toggle_Card";
	private const string	ANI_NAME_CARD_LOOP		= "SelectBlock_Card_Loop";
	private const string	ANI_NAME_End			= "SelectBlock_End";

	/// <summary>
	/// Receives the chosen block ID, or 0 on cancel; every call site nulls it afterwards, so it
	/// fires at most once per SetBlockSelectHandler.
	/// </summary>
	protected CallbackInt			OnBlockSelect_Handler { get; set; }
		
	public UI_Window_PlayerAction_SelectBlock() : base(WindowID.PLAYERACTION_SELECT_BLOCK, false)
	{
	}
	
	void Update()
	{
		// Escape cancels only outside the tutorial and only for airplane moves, the one case where
		// the Cancel button is shown.
		if (!SceneSharedData.Instance.IsTutorial)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if ( WhySelect == WhySelectBlock.AIRPLANE_MOVE )
				{
					if ( OnBlockSelect_Handler != null )
					{
						OnBlockSelect_Handler( 0 );
						OnBlockSelect_Handler = null;
					}
				}			
			}	
		}

		// Runs every frame so the TOGGLE and END states can poll whether their clip has finished.
		FlowControl.UpdateState();
	}
	
	protected override void InitWindow()
	{
		SelectBlockAnim	= GetComponent<Animation>();
		
		Linker	= GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		AttachComponent();
		
		// States must be registered here before SetWindowData, because SetupComponent calls
		// ChangeState.
		MakeFlowControl();
		
		base.InitWindow();
	}	
	
	public void SetWindowData(WhySelectBlock whySelect, SkillActionType skillType, long objectID)
	{
		ObjectID	= objectID;
		
		WhySelect	= whySelect;
		SkillType	= skillType;
		
		// Must follow the SkillType and ObjectID assignments, because GetCasterID reads both.
		CasterID	= GetCasterID();
		
		SetupComponent();
	}
	
	private void SetupComponent()
	{		
		string	msg	= GetSelectBlockMessage_LK();
		Helper_Linker.SetText(Linker, "Message_Text", msg);
		
		// Skill targets show the card back for the skill type, hide Cancel and start straight in
		// SKILL_LOOP, without playing the toggle clip.
		if ( IsSelectBlockBySkill() )
		{
			Sprite	bc	= ResourceMgr.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, GetBackSideCard_SP() );
			Helper_Linker.SetSprite(Linker, "BackSideCard_Img", bc);
			
			Helper_Linker.SetActiveLinkedGO( Linker, "Btn_Cancel", false );
		
			FlowControl.ChangeState(StateID.SKILL_LOOP);
			
			SetupFaceCardComponent();
		}
		else
		{
			bool isShow = (WhySelect == WhySelectBlock.AIRPLANE_MOVE);
			Helper_Linker.SetActiveLinkedGO( Linker, "Btn_Cancel", isShow );
			
			// NOT_SKILL has no callbacks, so the window waits idle until a block is touched or a
			// cancel arrives.
			FlowControl.ChangeState(StateID.NOT_SKILL);
		}	

		SayChooseBlock(WhySelect);
	}
	
	private void SetupFaceCardComponent()
	{
		// For star cards, ObjectID is the card, and it is shown with its caster. For SM cards,
		// ObjectID is cast to an int card ID. ITEM_SKILL leaves both components as they were.
		if ( SkillType == SkillActionType.STARCARD_SKILL )
		{			
			StarCard.SetOwnedStarCard(CasterID, ObjectID);
			StarCard.gameObject.SetActive(true);
			SMCard.gameObject.SetActive(false);
		}
		else if ( SkillType == SkillActionType.SMCARD_SKILL )
		{
			SMCard.SetSMCard( (int)ObjectID, null );
			StarCard.gameObject.SetActive(false);
			SMCard.gameObject.SetActive(true);
		}
	}
	
	private long GetCasterID()
	{
		if ( SkillType == SkillActionType.STARCARD_SKILL )
		{
			return AbstractGlobalInstance<GamePlayerManager>.Get().GetCasterID(ObjectID);
		}
		
		return 0L;
	}

	private string GetSelectBlockMessage_LK()
	{
		// All four skill-target reasons share one localized prompt; any other reason shows the
		// literal placeholder.
		switch (WhySelect)
		{
			case WhySelectBlock.AWARD_HOLD			:	return Localization.Instance.GetLocalizeStr("ACTION_AWARD_SELECTCONCERT");			
			case WhySelectBlock.AIRPLANE_MOVE		:	return Localization.Instance.GetLocalizeStr("ACTION_AIRPLANE_SELECTBLOCK");			
			case WhySelectBlock.UPGRADE_CONCERTHALL	:	return Localization.Instance.GetLocalizeStr("ACTION_SELECTCONCERT_STARTPOS");			
			case WhySelectBlock.SKILL_TARGET_STARCARD_SECOND		: 	
			case WhySelectBlock.SKILL_TARGET_STARCARD	:					
			case WhySelectBlock.SKILL_TARGET_SMCARD 	:	
			case WhySelectBlock.SKILL_TARGET_SMCARD_SECOND 		: 	return Localization.Instance.GetLocalizeStr("ACTION_SELECTTARGET_BLOCK");
			default								: 	return "<Undefined>";
		}
	}
	
	private string GetBackSideCard_SP()
	{
		// Returns a sprite name in the in-game UI atlas. For an SM card, the name follows the card
		// type read from GameDB. A missing card, an unlisted type, an item skill or any other
		// skill type gives an empty name.
		switch ( SkillType )
		{
			case SkillActionType.STARCARD_SKILL		: return "Ingame_Img_BlackStarCard01";
			case SkillActionType.SMCARD_SKILL				: 
			{
				GDS_ClientDefine.GDS_SMCard cardInfo = singleton<GameDB>.instance.FindSMCard( (int)ObjectID);
				if (cardInfo != null)
				{
					if (cardInfo.CardType == GDE_SMCardType.GDE_SMCARD_CEO) return "Ingame_Img_CEOCard01";
					if (cardInfo.CardType == GDE_SMCardType.GDE_SMCARD_Lucky) return "Ingame_Img_LuckyCard01";
					if (cardInfo.CardType == GDE_SMCardType.GDE_SMCARD_Unlucky) return "Ingame_Img_UnluckyCard01";
				}
				
				return string.Empty;
			}
			case SkillActionType.ITEM_SKILL			: return string.Empty;
			default								: return string.Empty;
		}
	}
	
	/// <summary>
	/// True only for the four skill-target reasons, and this decides between the skill layout and
	/// the plain layout in SetupComponent.
	/// </summary>
	private bool IsSelectBlockBySkill()
	{
		switch (WhySelect)
		{
			case WhySelectBlock.AWARD_HOLD			:
			case WhySelectBlock.AIRPLANE_MOVE		:
			case WhySelectBlock.UPGRADE_CONCERTHALL	: return false;
				
			case WhySelectBlock.SKILL_TARGET_STARCARD_SECOND		:		
			case WhySelectBlock.SKILL_TARGET_STARCARD	:		
			case WhySelectBlock.SKILL_TARGET_SMCARD 	:
			case WhySelectBlock.SKILL_TARGET_SMCARD_SECOND 		: return true;
			default								: return false;
		}
	}

	public override void StartAction ()
	{
		// Block-tooltip buttons are disabled while choosing. EndAction turns them back on and
		// clears the selectable-block marks on the map.
		InteractableBlockTooltipButton( false );
		
		base.StartAction ();
	}
	
	public override void EndAction ()
	{
		InteractableBlockTooltipButton( true );		
		
		AbstractGlobalInstance<GameMapManager>.Get().ClearSelectableBlocks ();
		
		base.EndAction ();
	}	
	
	public void InteractableBlockTooltipButton(bool interactable) 
	{
		// Reaches the tooltip window through WindowInGameManager and toggles its CanvasGroup, so
		// that window must exist and carry one.
		UI_Window_Main_BlockToolTipButton windowBlockTooltip = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) as UI_Window_Main_BlockToolTipButton;
		windowBlockTooltip.gameObject.GetComponent<CanvasGroup>().interactable = interactable;
	}

	public void SetBlockSelectHandler(CallbackInt handler)
	{
		OnBlockSelect_Handler = handler;
	}
	
	public void OnBlockTouched(int blockID)
	{
		// BlockID is read only by the END update once its clip finishes, so storing it just after
		// the state change is in time.
		FlowControl.ChangeState(StateID.END);
		
		BlockID = blockID;
	}

	public void OnBtnClick_BackSideCard()
	{		
		// The card back opens the face card, and the close panel returns through TOGGLE_SKILL to
		// SKILL_LOOP.
		FlowControl.ChangeState(StateID.TOGGLE_CARD);
	}
	
	public void OnBtnClick_CloseTouchPanel()
	{	
		FlowControl.ChangeState(StateID.TOGGLE_SKILL);
	}
	
	public void OnBtnClick_Cancel()
	{
		if ( OnBlockSelect_Handler != null )
		{
			OnBlockSelect_Handler(0);
			OnBlockSelect_Handler = null;
		}
	}
	
	private enum StateID
	{
		NONE,
		NOT_SKILL,	
		TOGGLE_SKILL,
		SKILL_LOOP,
		TOGGLE_CARD,
		CARD_LOOP,
		END
	}	

	/// <summary>
	/// The second and third arguments are enter and update callbacks. The TOGGLE states and END
	/// poll their clip in update, while the loop states only start a looping clip.
	/// </summary>
	private void MakeFlowControl()
	{		
		FlowControl.AddState(StateID.NOT_SKILL,		null,						null, 			null);		
		
		FlowControl.AddState(StateID.TOGGLE_SKILL, 	StateToggleSkill_OnEnter, 	StateToggleSkill_OnUpdate, 	null);
		FlowControl.AddState(StateID.SKILL_LOOP,	StateSkillLoop_OnEnter,  	null, 						null);
		
		FlowControl.AddState(StateID.TOGGLE_CARD,	StateToggleCard_OnEnter,  	StateToggleCard_OnUpdate, 	null);
		FlowControl.AddState(StateID.CARD_LOOP,		StateCardLoop_OnEnter,  	null, 						null);
		
		FlowControl.AddState(StateID.END,			StateEnd_OnEnter,			StateEnd_OnUpdate,			null);		
	}	
	
	private void StateToggleSkill_OnEnter()
	{
		AnimationUtil.PlayAnimation(SelectBlockAnim, ANI_NAME_TOGGLE_SKILL, WrapMode.Once);		
	}
	
	private void StateToggleSkill_OnUpdate()
	{
		// Once the one-shot toggle clip stops, the state switches to its looping clip.
		if ( !AnimationUtil.IsPlayingAnimation(SelectBlockAnim, ANI_NAME_TOGGLE_SKILL) )
		{
			FlowControl.ChangeState(StateID.SKILL_LOOP);
		}
	}
	
	private void StateSkillLoop_OnEnter()
	{
		AnimationUtil.PlayAnimation(SelectBlockAnim, ANI_NAME_SKILL_LOOP, WrapMode.Loop);
	}
	
	private void StateToggleCard_OnEnter()
	{
		AnimationUtil.PlayAnimation(SelectBlockAnim, ANI_NAME_TOGGLE_CARD, WrapMode.Once);		
	}
	
	private void StateToggleCard_OnUpdate()
	{
		if ( !AnimationUtil.IsPlayingAnimation(SelectBlockAnim, ANI_NAME_TOGGLE_CARD) )
		{
			FlowControl.ChangeState(StateID.CARD_LOOP);
		}
	}
	
	private void StateCardLoop_OnEnter()
	{
		AnimationUtil.PlayAnimation(SelectBlockAnim, ANI_NAME_CARD_LOOP, WrapMode.Loop);
	}
	
	private void StateEnd_OnEnter()
	{
		AnimationUtil.PlayAnimation(SelectBlockAnim, ANI_NAME_End, WrapMode.Once);
	}
	
	private void StateEnd_OnUpdate()
	{
		if ( !AnimationUtil.IsPlayingAnimation(SelectBlockAnim, ANI_NAME_End) )
		{
			// END stays the active state after this, so nulling the handler stops later frames
			// from calling it again.
			if ( OnBlockSelect_Handler != null )
			{
				OnBlockSelect_Handler(BlockID);
				OnBlockSelect_Handler = null;
			}
		}
	}

	private void AttachComponent()
	{
		// Both components sit under the same holder, and SetupFaceCardComponent decides which one
		// is active.
		StarCard = UIComponent_StarCard.CreateComponent(FaceCardHolder);
		SMCard   = UIComponent_SMCard.CreateComponenet(FaceCardHolder);
	}

	private void SayChooseBlock(WhySelectBlock why)
	{
		// Plays a system voice prompt that matches the reason; unlisted reasons play nothing.
		switch (WhySelect)
		{
			case WhySelectBlock.AWARD_HOLD			:	
				PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_AWARD_CHOOSE_A_CONCERT_TO_HOLD_THE_AWARDS_CEREMONY_AT );		
				break;
				
			case WhySelectBlock.AIRPLANE_MOVE			:	
				PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_AIRPLANE_CHOOSE_A_PLACE_TO_FLY );		
				break;
				
			case WhySelectBlock.UPGRADE_CONCERTHALL		:	
				PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_CONCERT_CHOOSE_THE_CONCERT_TO_UPGRADE );		
				break;
				
			case WhySelectBlock.SKILL_TARGET_SMCARD 		:	
			case WhySelectBlock.SKILL_TARGET_SMCARD_SECOND 			: 	
				
				// For SM card skills, two specific SkillIDs of the GameDB card get their own voice
				// lines; any other ID, or a star-card skill, uses the generic block prompt.
				if ( SkillType == SkillActionType.SMCARD_SKILL )
				{
					GDS_ClientDefine.GDS_SMCard cardInfo = singleton<GameDB>.instance.FindSMCard( (int)ObjectID);
					if (cardInfo.SkillID == 3001)
						PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_EXCHANGE_CHOOSE_A_CONCERT );		
					else if (cardInfo.SkillID == 2002)
						PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_TRANSFER_CHOOSE_A_CONCERT );		
					else
						PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SKILL_CHOOSE_BLOCK );
				}
				else
				{
					PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SKILL_CHOOSE_BLOCK );
				}

				break;
				
			case WhySelectBlock.SKILL_TARGET_STARCARD 		:	
			case WhySelectBlock.SKILL_TARGET_STARCARD_SECOND 			: 	
				PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_SKILL_CHOOSE_BLOCK );		
				break;
				
			default								: 	
				break;
		}
	}	
}

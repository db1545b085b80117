/*
 * Lets the player choose a target from a list of candidate players for a star card or SM card
 * skill, then reports the chosen player's ID once through a callback. SetWindowData stores the
 * skill, resolves the caster, copies the candidates, lights the glows on their board slots and
 * sets up the face card and the card back. A state machine ticked from Update plays the
 * animations. Clicking the card back switches to the card view, closing the touch panel switches
 * back to the skill view, and picking a slot plays the end animation, after which the matching
 * player ID goes to the handler. InitWindow must run first, since it links components, creates the
 * cards and registers the states.
 */
using UnityEngine;
using System.Collections.Generic;

using System;

using common;
using common.logic.game;
using common.util;
using common.dto.game;
using common.factories.logic;

using UnityEngine.UI;

using RenneRa.Window;


using Singleton.Data;
using Singleton.Component;


using common.def;

public class UI_Window_PlayerAction_SelectPlayer : UI_Window_PlayerAction
{
    /// <summary>
    /// Bounds the loop that switches off glow slots 1P to 4P.
    /// </summary>
    const int MAX_PLAYER_COUNT = 4;

    public Transform FaceCardHolder;

    protected UILinker Linker;

    /// <summary>
    /// AttachComponent replaces both card fields with components created under FaceCardHolder.
    /// </summary>
    protected UIComponent_StarCard StarCard = new UIComponent_StarCard();
    protected UIComponent_SMCard SMCard = new UIComponent_SMCard();

    /// <summary>
    /// The window's own copy of the candidates, read both by the glow setup and by the end state.
    /// </summary>
    protected List<Int64> SelectPlayerList = new List<Int64>();

    /// <summary>
    /// 0 unless the skill is a star card skill; in that case it is the caster that the player
    /// manager returns for ObjectID.
    /// </summary>
    protected Int64 CasterID;
    /// <summary>
    /// For star card skills this is the card instance ID. For SM card skills it is the SM card DB
    /// ID, which is cast to Int32 where used.
    /// </summary>
    protected Int64 ObjectID;
    protected WhySelectPlayer WhySelect;
    protected SkillActionType SkillType;

    /// <summary>
    /// Set when a slot is clicked, then matched against each candidate's BoardPos once the end
    /// animation stops; SYSTEM is the value before any click.
    /// </summary>
    GameDefine.BoardPosition BoardPosition = GameDefine.BoardPosition.SYSTEM;

    //----- Animation Controlling -----//
    Animation SelectPlayerAnim;

    private FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

    /// <summary>
    /// Toggle states play one animation and then move to their loop state. END plays once and then
    /// resolves the choice. NONE gets no handlers.
    /// </summary>
    enum StateID
    {
        NONE,

        TOGGLE_SKILL,
        SKILL_LOOP,

        TOGGLE_CARD,
        CARD_LOOP,

        END,
    }

    const string ANI_NAME_TOGGLE_SKILL = "SelectPlayer_Toggle_Skill";
    const string ANI_NAME_SKILL_LOOP = "SelectPlayer_Skill_Loop";

    const string ANI_NAME_TOGGLE_CARD = "SelectPlayer_Toggle_Card";
    const string ANI_NAME_CARD_LOOP = "SelectPlayer_Card_Loop";

    const string ANI_NAME_End = "SelectPlayer_End";
    // ----------------------------------- //

    protected CallbackLong OnUserSelect_Handler;

    // Constructor
    public UI_Window_PlayerAction_SelectPlayer()
        : base(WindowID.PLAYERACTION_SELECT_PLAYER, false) { }

    //------------
    void Update()
    {
        // Runs the current state's update callback each frame; only the toggle and end states
        // register one.
        FlowControl.UpdateState();
    }

    protected override void InitWindow()
    {
        SelectPlayerAnim = GetComponent<Animation>();
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();

        MakeFlowControl();

        base.InitWindow();
    }

    public void SetWindowData(WhySelectPlayer whySelect, SkillActionType skillType, Int64 objectID, List<Int64> playerList)
    {
        ObjectID = objectID;
        WhySelect = whySelect;
        SkillType = skillType;

        CasterID = GetCasterID();

        SelectPlayerList.Clear();
        SelectPlayerList.AddRange(playerList);

        // Each new selection goes straight to the skill loop, with no toggle animation.
        FlowControl.ChangeState(StateID.SKILL_LOOP);

        // 기본적으로 안 보이게 설정하고
        InActivePlayerGlow();
        // 타입별로 키고 끄고 설정한다
        ActivePlayerGlow();
        SetupComponent();
    }


    protected void SetupComponent()
    {
        Sprite backsideSP = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, GetBackSideCard_SP());
        Helper_Linker.SetSprite(Linker, "BackSideCard_Img", backsideSP);

        SetupFaceCardComponent();

        SayChooseTarget();
    }

    protected void SetupFaceCardComponent()
    {
        // Exactly one face card is shown for star card and SM card skills; other skill types leave
        // both cards as they were.
        if (SkillType == SkillActionType.STARCARD_SKILL)
        {
            SMCard.gameObject.SetActive(false);
            StarCard.gameObject.SetActive(true);

            bool isStarCardSkill_CatchUp = IsStarCardSkill_CatchUp();
            StarCard.SetOwnedStarCard(CasterID, ObjectID);

            // Cancel is offered only when IsStarCardSkill_CatchUp finds the fixed main skill; for
            // every SM card skill it stays hidden.
            Helper_Linker.SetActiveLinkedGO(Linker, "Btn_Cancel", isStarCardSkill_CatchUp);
        }
        else if (SkillType == SkillActionType.SMCARD_SKILL)
        {
            SMCard.gameObject.SetActive(true);
            StarCard.gameObject.SetActive(false);
            SMCard.SetSMCard((Int32)ObjectID, null);

            Helper_Linker.SetActiveLinkedGO(Linker, "Btn_Cancel", false);
        }
    }

    protected void ActivePlayerGlow()
    {
        int count = SelectPlayerList.Count;
        for(int i=0; i<count; ++i)
        {
            // The glow name is built from the tag GameDefine returns for each candidate's
            // position. This method only turns glows on, so InActivePlayerGlow runs first to clear
            // slots that are not candidates.
            GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(SelectPlayerList[i]);

            string pos_tag = GameDefine.GetBoardPosTag(player.BoardPos);
            Helper_Linker.SetActiveLinkedGO(Linker, String.Format("Player_Glow_{0}", pos_tag), true);
        }
    }

    protected void InActivePlayerGlow()
    {
        // i = 0..3 switches off Player_Glow_1P through Player_Glow_4P, candidates or not.
        for(int i=0; i<MAX_PLAYER_COUNT; ++i)
        {
            Helper_Linker.SetActiveLinkedGO(Linker, String.Format("Player_Glow_{0}P", i+1), false);
        }
    }

    /// <summary>
    /// Only star card skills look up a caster; every other skill type returns 0.
    /// </summary>
    Int64 GetCasterID()
    {
        if (SkillType == SkillActionType.STARCARD_SKILL)
        {
            return AbstractGlobalInstance<GamePlayerManager>.Get().GetCasterID(ObjectID);
        }

        return 0;
    }

    /// <summary>
    /// Walks from caster to owned star card, then to its DB entry and its main skill entry. Returns
    /// false at any missing link or when the card type is not GDE_SCT_StarCard, and true only on an
    /// exact match with the fixed skill ID below.
    /// </summary>
    bool IsStarCardSkill_CatchUp()
    {
        if (SkillType == SkillActionType.STARCARD_SKILL)
        {
            GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(CasterID);

            if (null != player)
            {
                star_card starcard = player.GetStarCard(ObjectID);

                if (null != starcard)
                {
                    GDS_ClientDefine.GDS_StarCard starcard_DB = singleton<common.GameDB>.instance.FindStarCard(starcard.id_db);

                    if (null != starcard_DB)
                    {
                        if (starcard_DB.CardType == GDE_StarCardType.GDE_SCT_StarCard)
                        {
                            GDS_ClientDefine.GDS_StarCardSkill starcardSkill_DB = singleton<common.GameDB>.instance.FindStarCardSkill_Main(starcard_DB.SkillID);

                            if (null != starcardSkill_DB)
                            {
                                if (starcardSkill_DB.SkillID == 10005)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Star card skills always get one back sprite. SM card skills pick a sprite by CEO, Lucky or
    /// Unlucky type. Item skills, other SM types, a missing SM card entry and any other skill type
    /// all give string.Empty.
    /// </summary>
    protected string GetBackSideCard_SP()
    {
        switch (SkillType)
        {
            case SkillActionType.STARCARD_SKILL:
                return "Ingame_Img_BlackStarCard01";

            case SkillActionType.SMCARD_SKILL:
                GDS_ClientDefine.GDS_SMCard smcard = singleton<common.GameDB>.instance.FindSMCard((Int32)ObjectID);

                if (null != smcard)
                {
                    if(smcard.CardType == GDE_SMCardType.GDE_SMCARD_CEO)
                    {
                        return "Ingame_Img_CEOCard01";
                    }
                    else if (smcard.CardType == GDE_SMCardType.GDE_SMCARD_Lucky)
                    {
                        return "Ingame_Img_LuckyCard01";
                    }
                    else if (smcard.CardType == GDE_SMCardType.GDE_SMCARD_Unlucky)
                    {
                        return "Ingame_Img_UnluckyCard01";
                    }
                }
                return string.Empty;

            case SkillActionType.ITEM_SKILL:
                return string.Empty;
                

        }

        return string.Empty;
    }

    public void SetUserSelectHandler(CallbackLong handler)
    {
        OnUserSelect_Handler = handler;
    }

    public void OnBtnClick_UserSelect(int boardPos)
    {
        // The int is cast straight to the enum; the player lookup waits until the end animation
        // has finished.
        BoardPosition = (GameDefine.BoardPosition)boardPos;

        FlowControl.ChangeState(StateID.END);
    }

    public void OnBtnClick_BackSideCard()
    {
        // Glows are switched off while the card view is open and come back through
        // OnBtnClick_CloseTouchPanel.
        FlowControl.ChangeState(StateID.TOGGLE_CARD);
        InActivePlayerGlow();
    }

    public void OnBtnClick_CloseTouchPanel()
    {
        FlowControl.ChangeState(StateID.TOGGLE_SKILL);
        ActivePlayerGlow();
    }

    /// <summary>
    /// Reports 0 as the chosen ID and clears the handler, so the end state later reports nothing.
    /// </summary>
    public void OnBtnClick_Cancel()
    {
        if(null != OnUserSelect_Handler)
        {
            OnUserSelect_Handler(0);
            OnUserSelect_Handler = null;
        }
    }

    //--------

    void MakeFlowControl()
    {
        // Loop states have no update callback; they stay put until a button changes the state.
        FlowControl.AddState(StateID.TOGGLE_SKILL, StateToggleSkill_OnEnter, StateToggleSkill_OnUpdate);

        FlowControl.AddState(StateID.SKILL_LOOP, StateSkillLoop_OnEnter);

        FlowControl.AddState(StateID.TOGGLE_CARD, StateToggleCard_OnEnter, StateToggleCard_OnUpdate);

        FlowControl.AddState(StateID.CARD_LOOP, StateCardLoop_OnEnter);

        FlowControl.AddState(StateID.END, StateEnd_OnEnter, StateEnd_OnUpdate);
    }

    void StateToggleSkill_OnEnter()
    {
        AnimationUtil.PlayAnimation(SelectPlayerAnim, ANI_NAME_TOGGLE_SKILL, WrapMode.Once);
        ActivePlayerGlow();
    }

    void StateToggleSkill_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(SelectPlayerAnim, ANI_NAME_TOGGLE_SKILL)) // Animation이 완료되면,
        {
            FlowControl.ChangeState(StateID.SKILL_LOOP);
        }
    }
    
    void StateSkillLoop_OnEnter()
    {
        AnimationUtil.PlayAnimation(SelectPlayerAnim, ANI_NAME_SKILL_LOOP, WrapMode.Loop);
    }

    void StateToggleCard_OnEnter()
    {
        AnimationUtil.PlayAnimation(SelectPlayerAnim, ANI_NAME_TOGGLE_CARD, WrapMode.Once);
    }

    void StateToggleCard_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(SelectPlayerAnim, ANI_NAME_TOGGLE_CARD)) // Animation이 완료되면,
        {
            FlowControl.ChangeState(StateID.CARD_LOOP);
        }
    }

    void StateCardLoop_OnEnter()
    {
        AnimationUtil.PlayAnimation(SelectPlayerAnim, ANI_NAME_CARD_LOOP, WrapMode.Loop);
    }

    void StateEnd_OnEnter()
    {
        AnimationUtil.PlayAnimation(SelectPlayerAnim, ANI_NAME_End, WrapMode.Once);
    }

    void StateEnd_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(SelectPlayerAnim, ANI_NAME_End)) // Animation이 완료되면,
        {
            // Checked every frame once the end animation stops. The handler gets the first
            // candidate on BoardPosition and is then cleared, so it fires once. If no candidate is
            // on that slot, nothing is reported and the check repeats.
            int count = SelectPlayerList.Count;
            for (int i = 0; i < count; ++i)
            {
                GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(SelectPlayerList[i]);

                if(player.BoardPos == BoardPosition)
                {
                    if (null != OnUserSelect_Handler)
                    {
                        OnUserSelect_Handler(SelectPlayerList[i]);
                        OnUserSelect_Handler = null;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Both cards share one holder; SetupFaceCardComponent decides which is visible.
    /// </summary>
    void AttachComponent()
    {
        StarCard = UIComponent_StarCard.CreateComponent(FaceCardHolder);
        SMCard = UIComponent_SMCard.CreateComponenet(FaceCardHolder);
    }

    void SayChooseTarget()
    {
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_SKILL_CHOOSE_TARGET);
    }
}

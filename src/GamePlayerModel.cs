/*
 * Drives a board-game player token. Awake caches the Animation component, the team-colour setters
 * and child transforms found under fixed names, and InitModel then builds attach points, the
 * effect manager, the turn mark and the buff from those children. Stand, idle, social and one-off
 * clips run through a small state machine ticked in Update; each of those states falls back to
 * STAND once its clip ends. For a move, the caller enters the MOVING state with
 * BEGIN_ControlAni_Jump, scrubs jump clips by normalised time, and finishes with
 * END_ControlAni_Jump. Static factories load the prefab, initialise it for the board or for UI,
 * and parent it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayerModel : GamePlayerModelBase
{
    #region private variable

    /// <summary>
    /// Holds the setters for the "Costume" and "Root" children, in that order; team colour and turn
    /// dimming are applied to every entry.
    /// </summary>
    protected List<GamePlayerChangeTeamColor> TeamColorSetter = new List<GamePlayerChangeTeamColor>();
    [SerializeField]
    private string AniPrefix = null;
    [SerializeField]
    private string ArtistPrefix = null;

    protected Transform BodyRoot;

    /// <summary>
    /// Absolute X scale of the Root child, kept so SetMoveDirection can mirror the body without
    /// losing its size.
    /// </summary>
    protected float BodyRootOriginScale = 1f;

    protected Transform TokenBase;


    protected Animation _Animation;

    /// <summary>
    /// Indexed by PlayerAnimID minus one, so the order here must match the enum order exactly:
    /// STAND (1) maps to index 0 "stand", and SOCIAL_SAD (14) maps to index 13 "social_sad".
    /// </summary>
    private string[] AniNameTag = new string[]
    {
        "stand"
        , "stand_idle1"
        , "jump"                    //JUMP
        , "jump_landing"            //JUMP_LAST
        , "jump_landing_bad"        //JUMP_LAST_BAD
        , "jump_eventpass"          //JUMP_EVENT
        , "jump_knockback"          //JUMP_KNOCKBACK
        , "jump_shaking"
        , "teleport_in"
        , "teleport_out"

        , "social_myturn"           //SOCIAL_MYTURN
        , "social_angry"            //SOCIAL_ANGRY
        , "social_smile"            //SOCIAL_SMILE
        , "social_sad"              //SOCIAL_SAD
    };

    /// <summary>
    /// Flight marks for the landing, event and knockback jumps, returned through the
    /// GetXxxAniMark_StartFlying/EndFlying overrides; by default flight starts at 0 and ends at 1.
    /// </summary>
    public float AniMark_JumpLast_OnAir;
    public float AniMark_JumpLast_OnAir_Bad;
    public float AniMark_JumpLast_OnGround = 1f;
    public float AniMark_JumpLast_OnGround_Bad = 1f;

    public float AniMark_JumpEvent_OnAir;
    public float AniMark_JumpEvent_OnGround = 1f;

    public float AniMark_Knockback_OnAir;
    public float AniMark_Knockback_OnGround = 1f;
#endregion

    #region MonoBehaviour

    /// <summary>
    /// Requires children named "Costume", "Root", "AttachPos" and "Root/Token_Stand"; if one is
    /// missing, the chained GetComponent or localScale access fails.
    /// </summary>
    void Awake()
    {
        _Animation = GetComponent<Animation>();
        TeamColorSetter.Add(transform.FindChild("Costume").GetComponent<GamePlayerChangeTeamColor>());
        TeamColorSetter.Add(transform.FindChild("Root").GetComponent<GamePlayerChangeTeamColor>());

        AttachPosRoot = transform.FindChild("AttachPos");
        AttachPosRootScale = AttachPosRoot.localScale.x;

        BodyRoot = transform.FindChild("Root");
        BodyRootOriginScale = BodyRoot.localScale.x;

        TokenBase = transform.FindChild("Root/Token_Stand");

        // Registers the state callbacks before any Update tick or PlayAnim call can change state.
        MakeAnimState();
    }

    void Update()
    {
        // Ticks the current animation state each frame; this is what lets finished one-shot clips
        // return to STAND.
        AnimController.UpdateState();
    }



    #endregion

    #region Init
    /// <summary>
    /// Awake must have run first, because this uses AttachPosRoot, TeamColorSetter and _Animation.
    /// </summary>
    public override void InitModel(GamePlayer OwnerPlayer, GDE_TeamColor TeamColor, int TurnOrder, bool EnableAnimSound = false)
    {
        base.InitModel(OwnerPlayer, TeamColor, TurnOrder, EnableAnimSound);

        // Must come before AttachEffectManager, MakeTurnMark and MakePlayerBuff, which each look
        // up an attach point registered here.
        RegistAllAttachPos();
        AttachEffectManager();
        MakeTurnMark(TeamColor);
        PlayTurnMarkAni(false);
        MakePlayerBuff();

        SetTeamColor(TeamColor);
        // Starts every token dimmed, with the mark hidden and the scale at 0.8, as if it were not
        // its turn; OnTurnPlayerChanged switches these on.
        SetTurnColor(false);
        SetTurnScale(false);

        //renderer setting
        SetupAllDepthControlRenderers();

        PlayAnim_Stand();
    }

    public override void InitModel_ForUI(GDE_TeamColor TeamColor, bool bShowTokenBase)
    {
        //UI용은 사운드 사용
        this.IsEnableAnimSound = true;

        // The base call does not touch IsEnableAnimSound, so the value set just above stays in
        // force. This path never creates the effect manager, turn mark or buff.
        base.InitModel_ForUI(TeamColor, bShowTokenBase);

        SetTeamColor(TeamColor);
        PlayAnim_Stand();

        // Moves the whole hierarchy onto the "UICharacter" layer.
        ChangeLayersRecursively_ForUI(this.transform);

        if (bShowTokenBase == false)
        {
            TokenBase.gameObject.SetActive(false);
        }
    }

    public override void OnTurnPlayerChanged(int TurnOrder)
    {
        // Turn order 0 is treated as the active player; any other value means waiting.
        bool bMyTurn = (TurnOrder == 0);

        SetTurnColor(bMyTurn);
        PlayTurnMarkAni(bMyTurn);
        SetTurnScale(bMyTurn);

        if (bMyTurn)
        {
            DoSocialAni(SocialAniType.MyTurn);
        }
    }

    private void SetTeamColor(GDE_TeamColor TC)
    {
        for (int i = 0; i < TeamColorSetter.Count; ++i)
        {
            TeamColorSetter[i].SetTeamColor(TC);
        }
    }

    protected void SetTurnColor(bool MyTurn)
    {
        for (int i = 0; i < TeamColorSetter.Count; ++i)
        {
            // Colour is lowered when it is not this player's turn and restored on its own turn.
            TeamColorSetter[i].SetColorDown(!MyTurn);
        }
    }
    #endregion

    #region attach pos
    private Transform AttachPosRoot;

    protected float AttachPosRootScale = 1f;

    /// <summary>
    /// Filled once by RegistAllAttachPos; holds at most one transform per type.
    /// </summary>
    protected Dictionary<AttachPos, Transform> AttachPositions = new Dictionary<AttachPos, Transform>();

    public enum AttachPos
    {
        NONE
        , TURNMARK
        , FX
        , BUFF
    }

    /// <summary>
    /// Returns null for an unregistered type, so callers that dereference the result need that
    /// child to exist in the prefab.
    /// </summary>
    public Transform GetAttachPos(AttachPos pos)
    {
        if (AttachPositions.ContainsKey(pos))
            return AttachPositions[pos];
        return null;
    }

    protected void RegistAllAttachPos()
    {

        for (int i = 0; i < AttachPosRoot.childCount; ++i)
        {
            Transform child = AttachPosRoot.GetChild(i);
            AttachPos type = GetAttachPosTypeFromName(child.name);
            // NONE entries and repeated names are skipped, so the first matching child in sibling
            // order wins.
            if (type != AttachPos.NONE && AttachPositions.ContainsKey(type) == false)
                AttachPositions.Add(type, child);
        }
    }

    /// <summary>
    /// Only the three exact names are recognised; for example "ATTACHPOS_fx" or "ATTACHPOS_FX2" map
    /// to NONE.
    /// </summary>
    private AttachPos GetAttachPosTypeFromName(string name)
    {
        if (name.StartsWith("ATTACHPOS_"))
        {
            if (name == "ATTACHPOS_TURNMARK")
            {
                return AttachPos.TURNMARK;
            }
            else if (name == "ATTACHPOS_FX")
            {
                return AttachPos.FX;
            }
            else if (name == "ATTACHPOS_BUFF")
            {
                return AttachPos.BUFF;
            }
        }
        return AttachPos.NONE;
    }
    #endregion

    #region effect
    protected GameEffectManager EffectMgr = null;

    /// <summary>
    /// Adds the effect manager onto the FX attach point, so effects follow that transform;
    /// CreateEffect and StopEffect depend on EffectMgr being set here.
    /// </summary>
    public void AttachEffectManager()
    {
        Transform FX = GetAttachPos(AttachPos.FX);
        EffectMgr = FX.gameObject.AddComponent<GameEffectManager>();
        // Starts on the "PlayerEffect" layer at depth 0; the depth-control methods later move it
        // to "Block" or "Player".
        EffectMgr.SetBaseDepth("PlayerEffect", 0);
    }

    public override void CreateEffect(string EffectName, float Delay)
    {
        EffectMgr.CreateEffect(EffectName, Delay);
    }

    public override void StopEffect( string EffectName )
    {
        EffectMgr.StopEffect( EffectName );
    }

    #endregion

    #region buff
    GamePlayerBuff BuffMark = null;
    private void MakePlayerBuff()
    {
        // The buff is created under the BUFF attach point and bound to the owning GamePlayer,
        // which is only set in the InitModel path.
        BuffMark = GamePlayerBuff.CreatePlayerBuff(GetAttachPos(AttachPos.BUFF));
        BuffMark.SetPlayerOwner(OwnerPlayer);
    }
    #endregion

    #region TurnMark
    GamePlayerTurnMark TurnMark = null;

    private void MakeTurnMark(GDE_TeamColor TC)
    {
        TurnMark = GamePlayerTurnMark.CreateTurnMark(GetAttachPos(AttachPos.TURNMARK));
        TurnMark.SetTeamColor(TC);
        // Begins in the ended state, so the mark only animates once PlayTurnMarkAni(true) is
        // called.
        TurnMark.EndAni();
    }

    private void PlayTurnMarkAni(bool IsMyTurn)
    {
        if (TurnMark != null)
        {
            if (IsMyTurn)
            {
                TurnMark.StartAni();
            }
            else
            {
                TurnMark.EndAni();
            }
        }
    }

    /// <summary>
    /// Tweens the whole token over 0.3 s: back to full size with an overshooting ease on its turn,
    /// or down to 0.8 otherwise.
    /// </summary>
    private void SetTurnScale(bool IsMyTurn)
    {
        if (IsMyTurn)
        {
            LeanTween.scale(gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
        }
        else
        {
            LeanTween.scale(gameObject, Vector3.one * 0.8f, 0.3f);
        }
    }

    #endregion

    #region Anim Control
    string GetAnimName(PlayerAnimID AniID)
    {
        // Precondition: AniID must not be None, since that would index -1; for example JUMP (3)
        // reads AniNameTag[2] "jump".
        return AniPrefix + "_" + AniNameTag[((int)AniID) - 1];
    }

    public override Animation GetAnimComp()
    {
        return _Animation;
    }

    public override string GetAniName_Teleport_Out()
    {
        return GetAnimName( PlayerAnimID.TELEPORT_OUT );
    }
     
    public override string GetAniName_Teleport_In()
    {
        return GetAnimName(PlayerAnimID.TELEPORT_IN);
    }

    /// <summary>
    /// MyTurn has no artist voice and maps to NONE, as does any unlisted type.
    /// </summary>
    PlaySound_Character.SocialVoiceType ConvertSocialAniTypeToSocialVoiceType( GamePlayerModelBase.SocialAniType aniType )
    {
        switch( aniType )
        {
            case GamePlayerModelBase.SocialAniType.MyTurn:
                return PlaySound_Character.SocialVoiceType.NONE;
            case GamePlayerModelBase.SocialAniType.Angry:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_ANGRY;
            case GamePlayerModelBase.SocialAniType.Smile:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_SMILE;
            case GamePlayerModelBase.SocialAniType.Idle:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_IDLE;
            case GamePlayerModelBase.SocialAniType.Sad:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_SAD;
            default:
                return PlaySound_Character.SocialVoiceType.NONE;
        }
    }

    #endregion

    #region Anim State
    /// <summary>
    /// MOVING is registered without callbacks, so while it is active the jump code drives the
    /// Animation directly.
    /// </summary>
    enum AnimStateID
    {
        NONE = 0
        , STAND
        , IDLE
        , SOCIAL_ANI
        , MOVING
        , OFFICE_ANI
    }

    public enum PlayerAnimID
    {
        None
        , STAND         //STAND
        , STAND_IDLE    //STAND_IDLE
        , JUMP          //JUMP
        , JUMP_LAST     //JUMP_LAST
        , JUMP_LAST_BAD //JUMP_LAST_BAD
        , JUMP_EVENT        //JUMP_EVENT
        , JUMP_KNOCKBACK        //JUMP_KNOCKBACK
        , JUMP_SHAKING        //JUMP_SHAKING
        , TELEPORT_IN   //TELEPORT_IN
        , TELEPORT_OUT  //TELEPORT_OUT

        , SOCIAL_MYTURN         //SOCIAL_MYTURN
        , SOCIAL_ANGRY          //SOCIAL_ANGRY
        , SOCIAL_SMILE          //SOCIAL_SMILE
        , SOCIAL_SAD            //SOCIAL_SAD
    }

    /// <summary>
    /// Parameters for the OFFICE_ANI and SOCIAL_ANI states; they are set just before ChangeState so
    /// the enter callback can read them.
    /// </summary>
    protected PlayerAnimID _PlayerAnimID;
    protected SocialAniType _PlayerSocialAniType = SocialAniType.None;

    FlowController_State<AnimStateID> AnimController = new FlowController_State<AnimStateID>();

    public void PlayAnim_Idle()
    {
        AnimController.ChangeState(AnimStateID.IDLE);
    }

    public void PlayAnim_Stand()
    {
        AnimController.ChangeState(AnimStateID.STAND);
    }

    public void PlayAnim_Social(SocialAniType anitype)
    {
        _PlayerSocialAniType = anitype;
        AnimController.ChangeState(AnimStateID.SOCIAL_ANI);
    }

    public void PlayAnim_Office(PlayerAnimID animID)
    {
        _PlayerAnimID = animID;
        AnimController.ChangeState(AnimStateID.OFFICE_ANI);
    }

    /// <summary>
    /// Each state except MOVING pairs an enter callback that starts a clip with an update callback
    /// that watches for its end.
    /// </summary>
    void MakeAnimState()
    {
        AnimController.AddState(AnimStateID.STAND, State_STAND_OnEnter, State_STAND_OnUpdate);
        AnimController.AddState(AnimStateID.IDLE, State_IDLE_OnEnter, State_IDLE_OnUdate);
        AnimController.AddState(AnimStateID.SOCIAL_ANI, State_SOCIAL_ANI_OnEnter, State_SOCIAL_ANI_OnUpdate);
        AnimController.AddState(AnimStateID.MOVING, null);
        AnimController.AddState(AnimStateID.OFFICE_ANI, State_OFFICE_ANI_OnEnter, State_OFFICE_ANI_OnUpdate);
    }

    private float check_time_do_idle = 10f;

    void State_STAND_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Animation, GetAnimName(PlayerAnimID.STAND), WrapMode.Loop);

        // Re-arms the idle countdown each time STAND is entered, so an idle clip never fires right
        // after another clip.
        check_time_do_idle = UnityEngine.Random.Range(7f, 10f);
    }
    void State_STAND_OnUpdate()
    {
        check_time_do_idle -= UnityEngine.Time.deltaTime;
        // Once the 7 to 10 s countdown runs out, the timer is re-armed, and there is a 50% chance
        // of playing the idle clip; otherwise standing continues for another interval.
        if (check_time_do_idle < 0)
        {
            check_time_do_idle = UnityEngine.Random.Range(7f, 10f);

            if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
            {
                AnimController.ChangeState(AnimStateID.IDLE);
            }
        }
    }
    void State_IDLE_OnEnter()
    {
        // Plays once so that the update check below sees it end and returns to STAND.
        AnimationUtil.PlayAnimation(_Animation, GetAnimName(PlayerAnimID.STAND_IDLE), WrapMode.Once);
    }
    void State_IDLE_OnUdate()
    {
        if (AnimationUtil.IsPlayingAnimation(_Animation, GetAnimName(PlayerAnimID.STAND_IDLE)) == false)
            AnimController.ChangeState(AnimStateID.STAND);
    }
    /// <summary>
    /// The clip name and sound both depend on _PlayerSocialAniType, which PlayAnim_Social sets
    /// before changing state.
    /// </summary>
    void State_SOCIAL_ANI_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Animation, GetSocialAniName(_PlayerSocialAniType), WrapMode.Once);

        if (string.IsNullOrEmpty(ArtistPrefix))
        {
            //스킨 내부 사운드 재생.
            if (_PlayerSocialAniType != GamePlayerModelBase.SocialAniType.MyTurn)
            {
                // The sound name is the full prefixed clip name, for example P_social_angry for
                // Angry. MyTurn instead uses a shared common sound name.
                PlayAnimSound(GetSocialAniName(_PlayerSocialAniType));
            }
            else
            {
                PlayAnimSound("common_social_myturn");
            }
        }
        else
        {
            PlaySound_Character.SocialVoiceType type = ConvertSocialAniTypeToSocialVoiceType(_PlayerSocialAniType);
            PlaySound_Character.Play_SocialVoice(type, ArtistPrefix);
        }

    }

    void State_SOCIAL_ANI_OnUpdate()
    {
        // The name is rebuilt from the current social type each frame, so changing the type
        // mid-clip would end the state early.
        if (AnimationUtil.IsPlayingAnimation(_Animation, GetSocialAniName(_PlayerSocialAniType)) == false)
            AnimController.ChangeState(AnimStateID.STAND);
    }
    void State_OFFICE_ANI_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Animation, GetAnimName(_PlayerAnimID), WrapMode.Once);
    }
    void State_OFFICE_ANI_OnUpdate()
    {
        if (AnimationUtil.IsPlayingAnimation(_Animation, GetAnimName(_PlayerAnimID)) == false)
            AnimController.ChangeState(AnimStateID.STAND);
    }

    #endregion

    #region Move
    /// <summary>
    /// Set by SetLandAniType before a landing; it selects the bad or normal landing clip, its
    /// length, its marks and its landing sound.
    /// </summary>
    bool IsLandAni_Bad = false;
    public override void SetLandAniType(bool IsLandingBadBlock)
    {
        IsLandAni_Bad = IsLandingBadBlock;
    }

    /// <summary>
    /// The length comes from the clip itself, so the named clip must exist on the Animation
    /// component; a missing one makes GetClip's result null.
    /// </summary>
    public override float GetEventJumpAniLength()
    {
        return _Animation.GetClip(GetAnimName(PlayerAnimID.JUMP_EVENT)).length;
    }
    public override float GetKnockbackAniLength()
    {
        return _Animation.GetClip(GetAnimName(PlayerAnimID.JUMP_KNOCKBACK)).length;
    }
    public override float GetNormalJumpAniLength()
    {
        return _Animation.GetClip(GetAnimName(PlayerAnimID.JUMP)).length;
    }

    public override float GetLandJumpAniLength()
    {
        if (IsLandAni_Bad)
        {
            return _Animation.GetClip(GetAnimName(PlayerAnimID.JUMP_LAST_BAD)).length;
        }
        else
        {
            return _Animation.GetClip(GetAnimName(PlayerAnimID.JUMP_LAST)).length;
        }
    }

    /// <summary>
    /// Returns the serialized mark for whichever landing variant IsLandAni_Bad currently selects.
    /// </summary>
    public override float GetLandJumpAniMark_StartFlying()
    {
        if (IsLandAni_Bad)
        {
            return AniMark_JumpLast_OnAir_Bad;
        }
        else
        {
            return AniMark_JumpLast_OnAir;
        }
    }

    public override float GetLandJumpAniMark_EndFlying()
    {
        if (IsLandAni_Bad)
        {
            return AniMark_JumpLast_OnGround_Bad;
        }
        else
        {
            return AniMark_JumpLast_OnGround;
        }
    }

    public override float GetEventJumpAniMark_StartFlying()
    {
        return AniMark_JumpEvent_OnAir;
    }

    public override float GetEventJumpAniMark_EndFlying()
    {
        return AniMark_JumpEvent_OnGround;
    }
    public override float GetKnockbackAniMark_StartFlying()
    {
        return AniMark_Knockback_OnAir;
    }

    public override float GetKnockbackAniMark_EndFlying()
    {
        return AniMark_Knockback_OnGround;
    }

    ulong fast_move_loop_snd_id;
    /// <summary>
    /// Entering MOVING stops all automatic state callbacks, so the following ControlAni calls are
    /// the only thing posing the model until END_ControlAni_Jump.
    /// </summary>
    public override void BEGIN_ControlAni_Jump(GamePlayerModelBase.MoveStyle move_style)
    {
        AnimController.ChangeState(AnimStateID.MOVING);

        // Stopping clears whatever clip was playing, so sampled jump poses are not blended with
        // the previous animation.
        _Animation.wrapMode = WrapMode.Once;
        _Animation.Stop();

        if (move_style == GamePlayerModelBase.MoveStyle.FAST)
        {
            // Only the FAST style loops a sound. Its id is kept so END_ControlAni_Jump can stop
            // it; the id is 0 when sound is disabled.
            fast_move_loop_snd_id = PlayAnimSound("common_Jump_Moving_Loop", true);
        }
        else if (move_style == MoveStyle.LAST)
        {
            if (IsLandAni_Bad)
            {
                PlayAnimSound("common_Jump_Laning_Bad");
            }
            else
            {
                PlayAnimSound("common_jump_landing");
            }
        }
        else if (move_style == MoveStyle.EVENT)
        {
            PlayAnimSound("common_jump_eventpass");
        }
        else if (move_style == MoveStyle.KNOCKBACK)
        {
            PlayAnimSound("common_jump_Knockback");
        }
    }

    /// <summary>
    /// The time argument is ignored: the flying clip is just kept looping while in MOVING.
    /// </summary>
    public override void ControlAni_Jump(float time)
    {
        if (AnimController.CheckState(AnimStateID.MOVING))
        {
            string flyingAni = GetAnimName( PlayerAnimID.JUMP );
            if( AnimationUtil.IsPlayingAnimation( _Animation, flyingAni) == false )
            {
                AnimationUtil.PlayAnimation( _Animation, flyingAni, WrapMode.Loop );
            }
        }
    }

    /// <summary>
    /// Scrubs rather than plays: time is clamped to the range 0 to 1 and used as the normalised
    /// position, so 1.3 poses the last frame and -0.2 the first.
    /// </summary>
    public override void ControlAni_JumpLast(float time)
    {
        if (AnimController.CheckState(AnimStateID.MOVING))
        {
            string name = GetAnimName(PlayerAnimID.JUMP_LAST);
            if (IsLandAni_Bad)
            {
                name = GetAnimName(PlayerAnimID.JUMP_LAST_BAD);
            }

            _Animation[name].normalizedTime = Mathf.Clamp01(time);
            _Animation[name].enabled = true;
            _Animation[name].weight = 1f;
            // Sample applies the enabled state at the set time immediately; disabling it
            // afterwards stops the clip from advancing by itself before the next call.
            _Animation.Sample();
            _Animation[name].enabled = false;
        }
    }

    public override void ControlAni_JumpEvent(float time)
    {
        if (AnimController.CheckState(AnimStateID.MOVING))
        {
            string name = GetAnimName(PlayerAnimID.JUMP_EVENT);
            _Animation[name].normalizedTime = Mathf.Clamp01(time);
            _Animation[name].enabled = true;
            _Animation[name].weight = 1f;
            _Animation.Sample();
            _Animation[name].enabled = false;
        }
    }

    public override void ControlAni_Knockback(float time)
    {
        if (AnimController.CheckState(AnimStateID.MOVING))
        {
            string name = GetAnimName(PlayerAnimID.JUMP_KNOCKBACK);
            _Animation[name].normalizedTime = Mathf.Clamp01(time);
            _Animation[name].enabled = true;
            _Animation[name].weight = 1f;
            _Animation.Sample();
            _Animation[name].enabled = false;
        }
    }

    /// <summary>
    /// Returns to STAND, which restarts the stand loop and the idle countdown.
    /// </summary>
    public override void END_ControlAni_Jump()
    {
        // A zero id means no loop sound was started.
        if( fast_move_loop_snd_id > 0 )
            StopAnimSound( fast_move_loop_snd_id );
        PlayAnim_Stand();
    }

    /// <summary>
    /// Mirrors only the body root on X, so attach points and effects are not flipped; an origin
    /// scale of 1.2 gives (-1.2, 1.2, 1.2) when facing right.
    /// </summary>
    public override void SetMoveDirection(bool bLeft)
    {
        if (bLeft)
        {
            BodyRoot.transform.localScale = Vector3.one * BodyRootOriginScale;
        }
        else
        {
            BodyRoot.transform.localScale = new Vector3( -1f, 1f, 1f ) * BodyRootOriginScale;
        }
    }

    #endregion

    #region Social

    public override void DoSocialAni(SocialAniType social_ani)
    {
        PlayAnim_Social(social_ani);
    }

    /// <summary>
    /// Idle reuses the stand-idle clip, with no separate social clip.
    /// </summary>
    protected string GetSocialAniName(SocialAniType social_ani)
    {
        if (social_ani == SocialAniType.MyTurn)
        {
            return GetAnimName(PlayerAnimID.SOCIAL_MYTURN);
        }
        else if (social_ani == SocialAniType.Angry)
        {
            return GetAnimName(PlayerAnimID.SOCIAL_ANGRY);
        }
        else if (social_ani == SocialAniType.Smile)
        {
            return GetAnimName(PlayerAnimID.SOCIAL_SMILE);
        }
        else if (social_ani == SocialAniType.Idle)
        {
            return GetAnimName(PlayerAnimID.STAND_IDLE);
        }
        else if (social_ani == SocialAniType.Sad)
        {
            return GetAnimName(PlayerAnimID.SOCIAL_SAD);
        }

        // None or an unknown type yields the literal "Error", which names no clip.
        return "Error";
    }


    #endregion

    #region depth control
    //맵 블록용 depth 설정
    public override void ControlRendererDepth(int BlockID, int TurnOrder)
    {
        // Depth is the block base plus 50 per step below turn order 4; with a base of 100, turn
        // order 0 gives 300 and turn order 3 gives 150.
        int val = GameMapManager.Get().GetBlock(BlockID).GetDB().BlockBaseDepth + (4 - TurnOrder) * 50;
        ControlAllRendererDepth(val, "Block");

        if (EffectMgr != null)
        {
            EffectMgr.SetBaseDepth("Block", val);
        }
    }

    //움직이는 경우 player용 depth 설정
    public override void ChangeSortingLayerForMoving()
    {
        // A fixed depth of 1000 on the "Player" layer is used while moving, regardless of block.
        int DepthValue = 1000;
        ControlAllRendererDepth(DepthValue, "Player");

        if (EffectMgr != null)
        {
            EffectMgr.SetBaseDepth("Player", DepthValue);
        }
    }

    #endregion

    #region static

    /// <summary>
    /// Board tokens are created with animation sound enabled.
    /// </summary>
    public static GamePlayerModelBase CreateGamePlayerModel(GamePlayer player, GDE_TeamColor teamcolor, string ModelName, Transform parent, int TurnOrder)
    {
        GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.CHARACTER_PREFAB, ModelName);
        GameObject goToken = Instantiate(prefab);
        GamePlayerModel Model = goToken.GetComponent<GamePlayerModel>();

        Model.InitModel(player, teamcolor, TurnOrder, true);
        // Rotation and position are set before parenting; SetParent with false keeps these local
        // values, so they end up relative to the parent.
        goToken.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        goToken.transform.localPosition = new Vector3(0, 0.1f, 0);
        goToken.transform.SetParent(parent, false);        

        return Model;
    }

    public static GamePlayerModelBase CreateGamePlayerModel_ForUI(GDE_TeamColor teamcolor, string ModelName, Transform parent, bool bShowTokenBase)
    {
        GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.CHARACTER_PREFAB, ModelName);
        GameObject goToken = Instantiate(prefab);
        GamePlayerModel Model = goToken.GetComponent<GamePlayerModel>();
        
        Model.InitModel_ForUI(teamcolor, bShowTokenBase);
        goToken.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        goToken.transform.localPosition = new Vector3(0, 0.1f, 0);
        goToken.transform.SetParent( parent, false);

        return Model;
    }

    /// <summary>
    /// This coroutine must be run by the caller; OnCreate receives the model only after both yields
    /// have completed.
    /// </summary>
    public static IEnumerator CreateGamePlayerModel_ForUI_Async(GDE_TeamColor teamcolor, string ModelName, Transform parent, bool bShowTokenBase, System.Action<GamePlayerModelBase> OnCreate)
    {
        GameObject token_prefab = null;
        // The load callback assigns token_prefab, which is only read after AsyncLoad's enumerator
        // finishes.
        yield return Singleton.Data.SingletonData<ResourceMgr>.Instance.AsyncLoad<GameObject>( (p) => { token_prefab = p ; }, ResourceMgr.ResType.CHARACTER_PREFAB, ModelName );

        GameObject goToken = Instantiate(token_prefab);

        // Waits one frame after Instantiate before reading the component and initialising.
        yield return null;

        GamePlayerModel Model = goToken.GetComponent<GamePlayerModel>();

        Model.InitModel_ForUI(teamcolor, bShowTokenBase);
        goToken.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        goToken.transform.localPosition = new Vector3(0, 0.1f, 0);
        goToken.transform.SetParent(parent, false);

        OnCreate(Model);
    }

    /// <summary>
    /// Recurses depth-first, setting every descendant to the same layer as the root.
    /// </summary>
    private void ChangeLayersRecursively_ForUI(Transform trans)
    {
        trans.gameObject.layer = LayerMask.NameToLayer( "UICharacter" );
        foreach (Transform child in trans)
        {
            ChangeLayersRecursively_ForUI(child);
        }
    }

    #endregion
}

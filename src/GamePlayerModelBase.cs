/*
 * Base for player token models. It stores the owner, the team colour and the sound flag, gives
 * fixed default jump lengths and flight marks, and has empty virtual hooks for animation, social,
 * depth, turn and effect events that a subclass overrides. Its animation sound helpers play and
 * stop sounds only when the flag is set.
 */
using UnityEngine;

public class GamePlayerModelBase : DepthController
{
    public enum SocialAniType
    {
        None = 0
        , MyTurn
        , Angry
        , Smile
        , Idle
        , Sad
    }

    protected GamePlayer OwnerPlayer;
    protected GDE_TeamColor TeamColor;
    protected bool IsEnableAnimSound;


    #region Init

    public virtual void InitModel(GamePlayer OwnerPlayer, GDE_TeamColor TeamColor, int TurnOrder, bool EnableAnimSound)
    {
        this.OwnerPlayer = OwnerPlayer;
        this.TeamColor = TeamColor;
        this.IsEnableAnimSound = EnableAnimSound;
    }

    /// <summary>
    /// Leaves IsEnableAnimSound unchanged, so a subclass that wants UI sound must set it itself.
    /// </summary>
    public virtual void InitModel_ForUI( GDE_TeamColor TeamColor, bool bShowTokenBase)
    {
        this.OwnerPlayer = null;
        this.TeamColor = TeamColor;
    }

    #endregion

    #region Move
    /// <summary>
    /// Fixed fallback lengths, in seconds, used when a subclass does not read real clip lengths:
    /// 0.3 for normal jumps and knockback, 1 for event jumps, 1.5 for landing.
    /// </summary>
    public virtual float GetNormalJumpAniLength()
    {
        return 0.3f;
    }

    public virtual float GetEventJumpAniLength()
    {
        return 1f;
    }

    public virtual float GetEventJumpAniMark_StartFlying()
    {
        return 0f;
    }
    public virtual float GetEventJumpAniMark_EndFlying()
    {
        return 1f;
    }
    public virtual void SetLandAniType(bool IsBadBlock)
    {
        //자식 클래스에서 구현할 것.
    }

    public virtual float GetLandJumpAniLength()
    {
        return 1.5f;
    }

    /// <summary>
    /// The default marks cover the full range, with flight starting at 0 and ending at 1.
    /// </summary>
    public virtual float GetLandJumpAniMark_StartFlying()
    {
        return 0f;
    }
    public virtual float GetLandJumpAniMark_EndFlying()
    {
        return 1f;
    }

    public virtual float GetKnockbackAniLength()
    {
        return 0.30f;
    }

    public virtual float GetKnockbackAniMark_StartFlying()
    {
        return 0f;
    }
    public virtual float GetKnockbackAniMark_EndFlying()
    {
        return 1f;
    }

    public enum MoveStyle
    {
        FAST
        , LAST
        , EVENT
        , KNOCKBACK
    }
    public virtual void BEGIN_ControlAni_Jump(MoveStyle move_style)
    {
        //파생 클래스에서 구현
    }

    public virtual void ControlAni_Jump(float time)
    {
        //파생 클래스에서 구현
    }

    public virtual void ControlAni_JumpLast(float time)
    {
        //파생 클래스에서 구현
    }

    public virtual void ControlAni_JumpEvent(float time)
    {
        //파생 클래스에서 구현
    }
    public virtual void ControlAni_Knockback(float time)
    {
        //파생 클래스에서 구현
    }

    public virtual void END_ControlAni_Jump()
    {
        //파생 클래스에서 구현
    }

    /// <summary>
    /// Unlike the subclass override, this flips the whole transform and resets its magnitude to 1.
    /// </summary>
    public virtual void SetMoveDirection(bool bLeft)
    {
        if (bLeft)
        {
            transform.localScale = Vector3.one;
        }
        else
        {
            transform.localScale = new Vector3( -1f, 1f, 1f );
        }
    }

    public virtual string GetAniName_Teleport_Out()
    {
        return string.Empty;
    }

    public virtual string GetAniName_Teleport_In()
    {
        return string.Empty;
    }

    public virtual Animation GetAnimComp()
    {
        return null;
    }

    #endregion

    #region animation sound
    /// <summary>
    /// Returns 0 when sound is disabled, and callers treat 0 as meaning no sound was started.
    /// </summary>
    public ulong PlayAnimSound( string snd_name, bool is_loop = false )
    {
        ulong res_snd_id = 0;

        if( IsEnableAnimSound )
        {
            res_snd_id = PlaySound_Character.Play_NormalVoice( snd_name, is_loop );
        }

        return res_snd_id;
    }

    /// <summary>
    /// Does nothing when sound is disabled, matching PlayAnimSound, which started nothing in that
    /// case.
    /// </summary>
    public void StopAnimSound( ulong snd_id )
    {
        if( IsEnableAnimSound )
        {
            PlaySound_Character.Stop( snd_id );
        }
    }

    #endregion

    #region Social 

    public virtual void DoSocialAni(SocialAniType social_ani)
    {
        //파생 클래스에서 구현
    }


    #endregion

    #region depth control
    //맵 블록용 depth 설정
    public virtual void ControlRendererDepth(int BlockID, int TurnOrder)
    {
        //자식 클래스에서 오버라이드 한다면...
    }

    //움직이는 경우 player용 depth 설정
    public virtual void ChangeSortingLayerForMoving()
    {
        //자식 클래스에서 오버라이드 한다면...
    }
    #endregion

    #region TurnEvent
    public virtual void OnTurnPlayerChanged(int TurnOrder)
    {
        //자식 클래스에서 오버라이드 한다면...
    }

    #endregion

    #region Invoke Buff

    public virtual void OnInvokeBuffEffect(int BuffID)
    {

    }

    #endregion

    #region Effect

    public virtual void CreateEffect( string EffectName, float Delay )
    {
        
    }

    public virtual void StopEffect( string EffectName )
    {
        
    }

    #endregion
}

using UnityEngine;
using common.def;

public class GameEffect : DepthController
{
    /// <summary>
    /// Effect prefabs named by type; the name is the member's name.
    /// </summary>
    public enum eType
    {
        Fx_Block_Global_TV_Station, Fx_Block_ImageFont_GlobalStation, Fx_Block_ImageFont_IncAdmission,
        Fx_Block_ImageFont_Monopoly, Fx_Block_Monopoly, Fx_Special_Global_TV_Missile,
    }

    public string                               EffectNameKey { get; protected set; }
    protected CallbackString                    OnComplete;
    public GameEffect()                 { }


    /// <summary>
    /// Depth renderers are set up before InitGameEffect, so subclasses can use them there.
    /// </summary>
    void Awake()
    {
        SetupAllDepthControlRenderers();

        this.InitGameEffect();
    }

    protected virtual void InitGameEffect() { }
    
    /// <summary>
    /// 게임에서 이펙트 재생 요청
    /// </summary>
    public virtual void PlayEffect(string EffectNameKey, CallbackString OnComplete)
    {
        this.EffectNameKey = EffectNameKey;
        this.OnComplete = OnComplete;
    }

    /// <summary>
    /// 이펙트 재생 중지.
    /// </summary>
    public virtual void StopEffect()  
    {
    }
}

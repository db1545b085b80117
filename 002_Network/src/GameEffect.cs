using UnityEngine;

public class GameEffect : DepthController
{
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

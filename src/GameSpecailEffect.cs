/*
 * Base component for a special effect: Awake runs the InitGameEffect hook, PlayEffect stores the
 * id and completion callback before ParseParam reads the parameters, and DestroyEffect only
 * reports completion through that callback.
 */
using UnityEngine;
using common.def;

public class GameSpecailEffect : MonoBehaviour
{
	protected CallbackInt OnComplete;
	public int EffectInstID { get; protected set; }

	void Awake()
	{
		InitGameEffect();
	}
	
	protected virtual void InitGameEffect() { }
	
	public virtual void PlayEffect(int EffectInstID, long[] Params, CallbackInt OnComplete) 
	{
		this.EffectInstID = EffectInstID;
		this.OnComplete = OnComplete;
		
		ParseParam(Params);
	}
	
	public virtual void StopEffect()
	{
		DestroyEffect();
	}
	
	//이펙트 종료
	public void DestroyEffect()
	{
		if (OnComplete != null)
			OnComplete(EffectInstID);
	}
	
	public virtual void ParseParam(long[] Params) { }
}

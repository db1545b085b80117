/*
 * Plays a map effect driven by the prefab's own Animation component: the PlayAni state polls
 * isPlaying each frame, and once the animation has stopped, the Complete state reports completion
 * through DestroyEffect.
 */
using UnityEngine;

public class GameSpecialEffect_MapEffectObject : GameSpecailEffect
{
	private Animation _Anim;
	FlowController_State FlowContol = new FlowController_State();
	
	protected override void InitGameEffect()
	{
		_Anim = GetComponent<Animation>();
		
		MakeFlowState();
	}
	
	public void Update()
	{
		FlowContol.UpdateState();
	}
		
	//=====================================================
	void MakeFlowState()
	{
		FlowContol.AddState("PlayAni", null, StatePlayAni_OnUpdate);
		FlowContol.AddState("Complete", StateComplete_OnEnter, null);
	}
	
	private void StatePlayAni_OnUpdate()
	{
		if (!_Anim.isPlaying)
			FlowContol.ChangeState("Complete");		
	}
	
	private void StateComplete_OnEnter()
	{
		DestroyEffect();
	}

}

/*
 * Flies a projectile along a raised spline from one map block to another, spawns a hit effect on
 * the target block, waits half a second and then reports completion. Its flow moves through the
 * states Flying, Hit, HoldTime and Complete, each advancing to the next by ChangeState.
 */
using UnityEngine;

public class GameSpecialEffect_AwardProjectile : GameSpecailEffect
{
	public string HitEffectName;
	
	protected float FlyTime;
	
	int StartBlockID;
	int DestBlockID;
	BlockBase StartBlock;
	BlockBase DestBlock;
	
	protected LTSpline _Spline;
	private float _FlyingTime = 0.0f;
	FlowController_State FlowContol = new FlowController_State();

	private float HoldTime = 0.5f;
    
	protected override void InitGameEffect()
	{
		FlyTime = 1.0f;
		MakeFlowState();
	}
	
	public void Update()
	{
		FlowContol.UpdateState();
	}
	
	public override void ParseParam(long[] Params)
	{
		// Params must hold at least two entries, as MakeParam builds them: start block id, then
		// destination block id.
		StartBlockID = (int)Params[0];
		DestBlockID = (int)Params[1];
		
		StartBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(StartBlockID);
		DestBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(DestBlockID);
		
		float Distance = Vector3.Distance(DestBlock.transform.position, StartBlock.transform.position);
		// Flight time grows with distance: blocks 14 units apart give 0.8 + 2 × 0.25 = 1.3
		// seconds.
		FlyTime = 0.8f + (Distance / 7.0f) * 0.25f;		//거리에 따른 비례
	}
	
	public static long[] MakeParam(int StartBlockID, int DestBlockID)
	{
		return (new long[]{StartBlockID, DestBlockID});
	}

	// Spline 생성
	void MakeSpline()
	{
		Vector3 StartPos = StartBlock.GetAttachPos(BlockBase.AttachPos.FX).position;
		Vector3 DestPos = DestBlock.GetAttachPos(BlockBase.AttachPos.FX).position;
		
		Vector3 StartDir = (DestPos - StartPos).normalized;
		// Both inner control points sit 2 units above the path, one 0.3 units past the start and
		// one at 70% of the way, giving an arc; the repeated end points let the curve begin at
		// StartPos and end at DestPos.
		Vector3 SplineStartPos = StartPos + (StartDir * 0.3f) + (Vector3.up * 2.0f);
		Vector3 SplineDestPos = Vector3.Lerp(StartPos, DestPos, 0.7f) + (Vector3.up * 2.0f);
		
		_Spline = new LTSpline( new Vector3[] { StartPos, StartPos, SplineStartPos, SplineDestPos, DestPos, DestPos} );
	}

	//곡선비례 계산
	float GetCurveRatio(float flyingtime)
	{
		// Linear fraction of the flight, clamped to the range 0 to 1.
		float CurveRatio = Mathf.Clamp01(flyingtime / FlyTime);
		return CurveRatio;
	}

	
	//=====================================================
	void MakeFlowState()
	{
		FlowContol.AddState("Flying", StateFlying_OnEnter, StateFlying_OnUpdate);
		FlowContol.AddState("Hit", StateHit_OnEnter, null);
		FlowContol.AddState("HoldTime", StateHoldTime_OnEnter, StateHoldTime_OnUpdate);
		FlowContol.AddState("Complete", StateComplete_OnEnter, null);
	}
	
	private void StateFlying_OnEnter()
	{
		_FlyingTime = 0.0f;
		// MakeSpline needs StartBlock and DestBlock, which ParseParam fills in.
		MakeSpline();
	}
	
	private void StateFlying_OnUpdate()
	{
		_FlyingTime += Time.deltaTime;
		if (_FlyingTime < FlyTime)
		{
			float f = GetCurveRatio(_FlyingTime);
			transform.position = PointOnCurve(f);
		}
		else
			FlowContol.ChangeState("Hit");
	}
	
	private void StateHit_OnEnter()
	{	
		DestBlock.CreateEffect(HitEffectName, 0.0f);
		FlowContol.ChangeState("HoldTime");
	}
	
	private void StateHoldTime_OnEnter()
	{
		HoldTime = 0.5f;
	}
	
	private void StateHoldTime_OnUpdate()
	{
		HoldTime -= Time.deltaTime;
		if (HoldTime <= 0.0f)
			FlowContol.ChangeState("Complete");		
	}
	
	private void StateComplete_OnEnter()
	{
		DestroyEffect();
	}
	//=====================================================
	Vector3 PointOnCurve(float t)
	{
		return _Spline.point(t);
	}
	
}

/*
 * Draws a line effect from a map block to either another block or a player's coin mark in the game
 * UI, by placing, scaling and rotating this object between the two points. It then shows the line
 * for 1.5 seconds before reporting completion.
 */
using UnityEngine;

public class GameSpecialEffect_StretchLine : GameSpecailEffect 
{
	int SrcBlockID;
	int DestBlockID;
	long ToPlayer;
	
	protected Material Mtl;
	
	BlockBase SrcBlock;
	BlockBase DestBlock;
	
	private float _ShowTime = 0;
	FlowController_State FlowContol = new FlowController_State();
	
	protected override void InitGameEffect()
	{
		Mtl = transform.FindChild("Fx_mesh").GetComponent<MeshRenderer>().material;
		
		MakeFlowState();
	}
	
	public void Update()
	{
		FlowContol.UpdateState();
	}

	public override void ParseParam(long[] Params)
	{
		SrcBlockID = (int)Params[0];
		DestBlockID = (int)Params[1];
		// A ToPlayer above zero picks that player's coin mark as the end point and leaves
		// DestBlockID unused; zero or below uses the destination block.
		ToPlayer = Params[2];
		
		
		SrcBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(SrcBlockID);
		
		Vector3 StartPos = SrcBlock.GetAttachPos(BlockBase.AttachPos.FX).position;
		Vector3 EndPos = Vector3.zero;
		
		//캐쉬일경우 코인마크 위치로 라인 설정
		if (ToPlayer > 0)
			EndPos = AbstractGlobalInstance<GameUI>.Get().GetPlayerStatusCoinMarkPos(ToPlayer).position;
		else
		{
			DestBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(DestBlockID);
			EndPos = DestBlock.GetAttachPos(BlockBase.AttachPos.FX).position;
		}	
		
		SetPostionAndScale(StartPos, EndPos);
	}
	
	public static long[] MakeParam(int SrcBlockID, int DestBlockID, long ToPlayer)
	{
		return (new long[]{SrcBlockID, DestBlockID, ToPlayer});
	}

	// 두 지점사이를 이어주는 라인 설정
	void SetPostionAndScale(Vector3 vStartPos, Vector3 vEndPos)
	{
		float Distance = Vector3.Distance(vStartPos, vEndPos);

		transform.position = vStartPos;
		// The local Y scale equals the distance, and the rotation turns local up toward the end
		// point, so the object stretches along the line from the start point.
		transform.localScale = new Vector3(1, Distance, 1);
		transform.rotation = Quaternion.FromToRotation(Vector3.up, (vEndPos - vStartPos).normalized);	
		
		// The texture repeats five times per unit, truncated to whole tiles: a distance of 2.3
		// gives 11.
		Mtl.mainTextureScale = new Vector2(1, (int)(Distance * 5.0f)); 
	}
	
	//=====================================================
	void MakeFlowState()
	{
		FlowContol.AddState("Show", StateShow_OnEnter, StateShow_OnUpdate);
		FlowContol.AddState("Complete", StateComplete_OnEnter, null);
	}
	
	private void StateShow_OnEnter()
	{
		_ShowTime = 1.5f;
	}
	
	private void StateShow_OnUpdate()
	{
		_ShowTime -= Time.deltaTime;
		if ( _ShowTime < 0.0f)
			FlowContol.ChangeState("Complete");		
	}
	
	private void StateComplete_OnEnter()
	{
		DestroyEffect();
	}
}

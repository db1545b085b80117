/*
 * The same timed zoom sequence as the block mode, but centred between a player and a block.
 * StartCamMode stores both targets, enables the component and begins ZOOMIN. After more than one
 * second ZOOMIN gives way to FOLLOW_TARGET, which tracks the moving midpoint until EndCamMode.
 * ZOOMOUT then eases to size 6.6 at the origin for more than ten seconds. END resets the step and
 * disables the component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using common.dto;
using common.dto.game;


//[BLOCK비고려] 주최블록, 플레이어 연출.
public class GameCameraMoce_ZoomPlayer : MonoBehaviour
{
    private enum InternalStep
	{
		NONE			= 0,
		START			= 1,

		ZOOMIN			= 2,
		FOLLOW_TARGET	= 3,
		ZOOMOUT			= 4,
		END				= 5,
	};


	private InternalStep CurStep;
	
	protected Camera _Camera		= null;

	protected BlockBase TargetBlock		= null;
	protected GamePlayer TargetPlayer = null;


	//----------------------------
	const float ZoomInOutDuration = 1.0f;
	//----------------------------
	float ZoomInUpdatTime;
	float ZoomOutUpdatTime;

	float smoothtime	= 0.35f;

	public void StartCamMode( BlockBase TargetBlock, GamePlayer TargetPlayer )
	{
		this.enabled	= true;

		this.TargetBlock	= TargetBlock;
		this.TargetPlayer = TargetPlayer;

		CurStep = InternalStep.ZOOMIN;
	}

	public void EndCamMode()
	{
		CurStep = InternalStep.ZOOMOUT;
	}

	//////////////////////////////////////////////////////////////////////////////////
	// MonoBehaviour
	void Awake()
	{
		_Camera = GetComponent<Camera>();
	}

	void Update()
	{
		// Steps without a case do nothing. END is checked after the switch so it completes in the
		// frame it is reached.
		switch ( CurStep )
		{
			case InternalStep.ZOOMIN: UpdateStep_ZOOMIN();					break;
			case InternalStep.FOLLOW_TARGET: UpdateStep_FOLLOW_TARGET();	break;
			case InternalStep.ZOOMOUT: UpdateStep_ZOOMOUT();				break;
		}

		if (InternalStep.END == CurStep )
		{
			TargetBlock		= null;

			// A final request toward the default size and origin. GameCamera keeps easing there
			// after this component is disabled.
			AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 6.6f, 0.2f );
			AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( Vector3.zero, 0.2f );

			CurStep = InternalStep.NONE;
			this.enabled = false;
		}
	}

	private void UpdateStep_ZOOMIN()
	{
		ZoomInUpdatTime	+= Time.deltaTime;
		if ( ZoomInUpdatTime > ZoomInOutDuration )
		{
			ZoomInUpdatTime	= 0.0f;
			CurStep = InternalStep.FOLLOW_TARGET;
		}

		// Repeated every frame so the focus follows the player while zooming in.
		AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 5.5f, 0.35f );
		AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( GetFocusPos(), smoothtime );
	}

	private void UpdateStep_FOLLOW_TARGET()
	{
		AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 5.5f, 0.35f );
		AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( GetFocusPos(), smoothtime );
	}

	private void UpdateStep_ZOOMOUT()
	{
		ZoomOutUpdatTime	+= Time.deltaTime;
		if ( ZoomOutUpdatTime > 10.0f )
		{
			ZoomOutUpdatTime	= 0.0f;
			CurStep = InternalStep.END;
		}

		AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 6.6f, 0.2f );
		AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( Vector3.zero, 0.2f );
	}

	private Vector3 GetFocusPos()
	{
		// Midpoint of the player and the block's PLAYER attach point. Example: player (2,0,0) and
		// attach (0,4,0) give (1,2,0), and MoveCameraPos then sets z to -10.
		return ( TargetPlayer.GetPos() + TargetBlock.GetAttachPos( BlockBase.AttachPos.PLAYER ).position ) * 0.5f;
	}
	//////////////////////////////////////////////////////////////////////////////////
}

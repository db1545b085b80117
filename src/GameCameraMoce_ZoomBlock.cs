/*
 * A timed zoom toward one block, run by Update as a small state machine that drives GameCamera's
 * ChangeOrthoSize and MoveCameraPos. StartCamMode enables the component and begins ZOOMIN. After
 * more than one second ZOOMIN gives way to HOLD_FOCUS, which lasts until EndCamMode switches to
 * ZOOMOUT. ZOOMOUT eases back to size 6.6 at the origin for more than ten seconds. END then clears
 * the target and disables the component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using common.dto;

public class GameCameraMoce_ZoomBlock : MonoBehaviour
{
	private enum InternalStep
	{
		NONE			= 0,
		START			= 1,

		ZOOMIN			= 2,
		HOLD_FOCUS		= 3,
		ZOOMOUT			= 4,
		END				= 5,
	};


	private InternalStep CurStep;
	
	protected Camera _Camera		= null;

	protected BlockBase TargetBlock = null;


	//----------------------------
	const float ZoomInOutDuration = 1.0f;
	//----------------------------
	float ZoomInUpdatTime;
	float ZoomOutUpdatTime;

	float smoothtime	= 0.35f;

	public void StartCamMode( BlockBase TargetBlock )
	{
		this.enabled	= true;

		this.TargetBlock	= TargetBlock;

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
		// NONE and START get no per-frame work. END is handled after the switch, so a step that
		// just reached END finishes in the same frame.
		switch ( CurStep )
		{
			case InternalStep.ZOOMIN: UpdateStep_ZOOMIN();		break;
			case InternalStep.HOLD_FOCUS: UpdateStep_HOLD_FOCUS();	break;
			case InternalStep.ZOOMOUT: UpdateStep_ZOOMOUT();		break;
		}

		if (InternalStep.END == CurStep )
		{
			TargetBlock	= null;

			AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 6.6f, 0.2f );
			AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( Vector3.zero, 0.2f );

			CurStep = InternalStep.NONE;
			this.enabled = false;
		}
	}

	private void UpdateStep_ZOOMIN()
	{
		ZoomInUpdatTime	+= Time.deltaTime;
		// The timer resets only when it crosses the limit, and the request below still runs on
		// that frame.
		if ( ZoomInUpdatTime > ZoomInOutDuration )//->拡大終了.
		{
			ZoomInUpdatTime	= 0.0f;
			CurStep = InternalStep.HOLD_FOCUS;
		}

		// Sent every frame so the camera keeps tracking the focus point. 5.5 is the smallest size
		// GameCamera accepts.
		AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 5.5f, 0.35f );
		AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( GetFocusPos(), smoothtime );
	}

	private void UpdateStep_HOLD_FOCUS()
	{
		AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 5.5f, 0.35f );
		AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( GetFocusPos(), smoothtime );
	}

	private void UpdateStep_ZOOMOUT()
	{
		ZoomOutUpdatTime	+= Time.deltaTime;
		if ( ZoomOutUpdatTime > 10.0f )//->縮小終了.
		{
			ZoomOutUpdatTime	= 0.0f;
			CurStep = InternalStep.END;
		}

		AbstractGlobalInstance<GameCamera>.Get().ChangeOrthoSize( 6.6f, 0.2f );
		AbstractGlobalInstance<GameCamera>.Get().MoveCameraPos( Vector3.zero, 0.2f );
	}

	private Vector3 GetFocusPos()
	{
		// TargetBlock must be set, which StartCamMode does; the PLAYER attach point is the focus.
		Transform t = TargetBlock.GetAttachPos( BlockBase.AttachPos.PLAYER );
		return t.position;
	}
	//////////////////////////////////////////////////////////////////////////////////
}

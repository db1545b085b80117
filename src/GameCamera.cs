/*
 * Drives the main orthographic game camera. Callers request a target position and size, and Update
 * eases toward both with SmoothDamp. LateUpdate then clamps the position to an area around the
 * background position and copies position, rotation and size to a separate background camera.
 * Awake creates that background camera, adds the two zoom-mode components disabled, and adds a 2D
 * raycaster limited to the Block and MapObject layers. CreateInstance builds the camera object
 * only when no main camera exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using common.dto;

public class GameCamera : AbstractGlobalInstance<GameCamera>
{
	private Physics2DRaycaster BlockRaycaster = null;

	private GameCameraMoce_ZoomPlayer CamMode_ZoomPlayer = null;
	private GameCameraMoce_ZoomBlock CamMode_ZoomBlock = null;

	//------------------------------------------------
	private GameCamera_BackGround BGCam = null;
	//------------------------------------------------

	//---------------------------------------------
	float MoveSmoothTime;
	/// <summary>
	/// Vector3.zero means no move has been requested. MoveCameraPos always sets z to -10, so any
	/// request, even for the origin, is non-zero.
	/// </summary>
	Vector3	vTargetMovePos = Vector3.zero;
	Vector3	move_vel = Vector3.zero;
	//---------------------------------------------
	float fTargetOrthoSize;
	float OthoSizeSmoothTime = 0.2f;
	float orthosize_vel;
	//---------------------------------------------

	Vector3 vBackgroundPos = Vector3.zero;
	Vector3 vTmpPos = Vector3.zero;

    public Camera Cam { get; private set; }
    public float GameOrthoSize 
	{ 
		get 
		{ 
			return Cam.orthographicSize;
		}
		protected set 
		{ 
			// Every write is clamped to 5.5–8.0, so a target of 4 settles at 5.5 and a target of 9
			// at 8.0.
			Cam.orthographicSize = Mathf.Clamp( value, 5.5f, 8.0f );
		}
	}

	void Awake()
	{
		// Cam must be set before anything else reads GameOrthoSize or the aspect.
		Cam = GetComponent<Camera>();

		if ( null == BGCam )
			MakeBGCamera();

		AddAllCameraMode();

		AddRaycaster();
	}

	void Update()
	{
		// Position and size ease here, before LateUpdate clamps the position.
		UpdateMove();
		UpdateOrthoSize();
	}

    //-------------------------------------------------------------------
    // Register
    //-------------------------------------------------------------------
    void AddAllCameraMode()
	{
		CamMode_ZoomPlayer = gameObject.AddComponent<GameCameraMoce_ZoomPlayer>();
		CamMode_ZoomPlayer.enabled = false;

		CamMode_ZoomBlock = gameObject.AddComponent<GameCameraMoce_ZoomBlock>();
		CamMode_ZoomBlock.enabled = false;
	}

	void AddRaycaster()
	{
		BlockRaycaster = gameObject.AddComponent<Physics2DRaycaster>();
		BlockRaycaster.eventMask = LayerMask.GetMask( "Block", "MapObject" );
	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// controll
	//-------------------------------------------------------------------
	public void MoveCameraPos( Vector3 vPos, float SmoothTime )
	{
		MoveSmoothTime = SmoothTime;
		vTargetMovePos = vPos;
		// Keeps the camera in front of the z=0 scene for every requested position.
		vTargetMovePos.z = -10.0f;
	}

	void UpdateMove()
	{
		if ( vTargetMovePos != Vector3.zero )
			transform.position = Vector3.SmoothDamp( transform.position, vTargetMovePos, ref move_vel, MoveSmoothTime );
	}

	public void ChangeOrthoSize( float val, float SmoothTime )
	{
		OthoSizeSmoothTime = SmoothTime;
		fTargetOrthoSize = val;
	}
	public void UpdateOrthoSize()
	{
		// fTargetOrthoSize stays 0 until ChangeOrthoSize is first called, so the size is left
		// alone until then.
		if ( fTargetOrthoSize > 0.0f )
			GameOrthoSize = Mathf.SmoothDamp( GameOrthoSize, fTargetOrthoSize, ref orthosize_vel, OthoSizeSmoothTime );
	}

	//-------------------------------------------------------------------


	//-------------------------------------------------------------------
	// CameraControll :: GameMode
	//-------------------------------------------------------------------
	public void StartCameraMode_ZoomPlayer( BlockBase TargetBlk, GamePlayer TargetPlayer )
	{
	}

	public void EndCameraMode_ZoomPlayer()
	{
	}

	public void StartCameraMode_ZoomBlock( BlockBase TargetBlk )
	{
	}

	public void EndCameraMode_ZoomBlock()
	{
	}
	//-------------------------------------------------------------------


	//-------------------------------------------------------------------
	void LateUpdate()
	{
		// Clamping runs before the sync so the background camera copies the clamped position.
		CheckAreaLimit();
		SyncBGCamera();
	}

	public void SetBackgroundPos( float posX, float posY )
	{
		// Shifts the whole clamp area, which is centred on this point.
		vBackgroundPos.x = posX;
		vBackgroundPos.y = posY;
		vBackgroundPos.z = 0.0f;
	}

	void CheckAreaLimit()
	{
		vTmpPos = transform.position;

		// The allowed area is 12 wide and 17.5 tall around the background position. It is shrunk
		// by the visible half-extents so the view stays inside it.
		float leftPt	= -6.0f + vBackgroundPos.x;
		float rightPt	= 6.0f + vBackgroundPos.x;
		float topPt		= 8.75f + vBackgroundPos.y;
		float bottomPt	= -8.75f + vBackgroundPos.y;


		float cam_aspect = Cam.aspect;
		// Taking the inverse above 1 makes delta_x use the smaller of aspect and 1/aspect.
		// Example: size 6.6 at aspect 0.5625 gives delta_x 3.7125, so x stays in ±2.2875, and
		// delta_y 6.6 keeps y in ±2.15 around the background.
		if ( cam_aspect > 1.0f )
			cam_aspect = 1.0f / Cam.aspect;

		float delta_x = GameOrthoSize * cam_aspect;
		float delta_y = GameOrthoSize;

		float zoomIn_LeftPt	= leftPt + delta_x;
		float zoomIn_RightPt	= rightPt - delta_x;
		float zoomIn_BottomPt	= bottomPt + delta_y;
		float zoomIn_TopPt		= topPt - delta_y;

		vTmpPos.x = Mathf.Clamp( vTmpPos.x, zoomIn_LeftPt, zoomIn_RightPt );
		vTmpPos.y = Mathf.Clamp( vTmpPos.y, zoomIn_BottomPt, zoomIn_TopPt );

		transform.position = vTmpPos;
	}

    //-------------------------------------------------------------------
    // Static
    //-------------------------------------------------------------------
    public static void CreateInstance()
    {
        if ( null == Camera.main )
        {
            GameObject camGo = new GameObject( "__GAMECAMERA" );
            camGo.transform.position = new Vector3( 0, 0, -10 );
            // The tag makes this object Camera.main for the check above.
            camGo.tag = "MainCamera";

            Camera cam = camGo.AddComponent<Camera>();
            cam.clearFlags = CameraClearFlags.Depth;
            cam.orthographic = true;

	        // The starting size depends on GameDefine.IsS8(). Either value lies inside the range
	        // the GameOrthoSize setter allows.
	        if (GameDefine.IsS8())
				cam.orthographicSize = 7.6f;
			else
				cam.orthographicSize = 6.6f;

            cam.depth = -1;
            cam.cullingMask = LayerMask.GetMask( "Default", "Block", "MapObject", "Effect" );

            // Added after the Camera so GameCamera's Awake finds it with GetComponent.
            camGo.AddComponent<GameCamera>();
            //-----------------------------------------------------
        }
        else
        {
            common.log.error( "InGame Main Camera aready been" );
        }
    }

	void MakeBGCamera()
	{
		GameObject BGCamGo = new GameObject("__GAMECAMERA_BG");
		BGCamGo.transform.position = new Vector3( 0, 0, -10.0f );
		// The background camera's culling mask uses the layer of the same name.
		BGCamGo.layer = LayerMask.NameToLayer( "BackGround" );

		BGCam = BGCamGo.AddComponent<GameCamera_BackGround>();
	}

	void SyncBGCamera()
	{
		if ( null != BGCam )
		{
			// Size, position and rotation follow the game camera each frame, so both views stay
			// aligned.
			if ( null != BGCam.CompCamera )
				BGCam.CompCamera.orthographicSize = Cam.orthographicSize;

			BGCam.gameObject.transform.position = transform.position;
			BGCam.gameObject.transform.rotation = transform.rotation;
		}
	}

	public Vector2 WorldToScreenPoint( Vector3 vPos )
	{
		// Projects through the game camera, so results follow its current zoom and position.
		return RectTransformUtility.WorldToScreenPoint( Cam, vPos );
	}
}

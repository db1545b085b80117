/*
 * Adds a second orthographic camera that draws only the BackGround layer at depth -20, clearing to
 * a solid color.
 */
using UnityEngine;


public class GameCamera_BackGround : MonoBehaviour
{
	public Camera CompCamera { get; protected set; }


	void Awake()
	{
		SetUpCamera();
	}

	void SetUpCamera()
	{
		//BGCamera
		CompCamera = gameObject.AddComponent<Camera>();
		CompCamera.clearFlags = CameraClearFlags.SolidColor;
		CompCamera.orthographic = true;
		CompCamera.orthographicSize = 6.6f;
		CompCamera.depth = -20;
		CompCamera.cullingMask = LayerMask.GetMask( "BackGround" );
	}
}

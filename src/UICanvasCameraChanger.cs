/*
 * AttachCanvasCameraChangerToCamera adds this component to the camera's game object and stores the
 * given canvas and camera in its fields.
 */
using UnityEngine;

public class UICanvasCameraChanger : MonoBehaviour
{
	protected Canvas TargetCanvas;

	protected Camera SrcCamera;

	public void SetTargetCanvas(Canvas canvas, Camera cam)
	{
		TargetCanvas = canvas;
		SrcCamera = cam;
	}

	private void OnPreRender()
	{
	}

	public static void AttachCanvasCameraChangerToCamera(Canvas canvas, Camera cam)
	{
		UICanvasCameraChanger uICanvasCameraChanger = cam.gameObject.AddComponent<UICanvasCameraChanger>();
		uICanvasCameraChanger.SetTargetCanvas(canvas, cam);
	}
}

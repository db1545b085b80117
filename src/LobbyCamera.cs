using UnityEngine;

// 아웃게임 카메라로서 필요한 설정을 넣어줍니다.
public class LobbyCamera : AbstractGlobalInstance<LobbyCamera> {
	public Camera		Cam { get; private set; }
	
	/// <summary>
	/// 이벤트 함수 : Awake Unity Event Function 상속
	/// </summary>
	void Awake () {
		Cam = GetComponent<Camera>();
	}

	/// <summary>
	/// 아웃게임 메인 카메라를 생성합니다.
	/// </summary>
	public static void CreateInstance() {
		// The camera is created only if there is no main camera; otherwise an error is logged and
		// nothing is created.
		if(null == Camera.main) {
			GameObject m_oCameraObject = new GameObject("__OUTGAMECAMERA");
			{
				m_oCameraObject.transform.position = new Vector3(0f, 0f, -10f);
				// The "MainCamera" tag makes this camera the one returned by Camera.main.
				m_oCameraObject.tag = "MainCamera";
				
				Camera m_oCamera = m_oCameraObject.AddComponent<Camera>();
				{
					// Depth-only clearing at depth -1 lets it draw under higher-depth cameras
					// without wiping their output.
					m_oCamera.clearFlags = CameraClearFlags.Depth;
					m_oCamera.orthographic = true;
					m_oCamera.orthographicSize = 6.6f;
					m_oCamera.depth = -1f;
					m_oCamera.cullingMask = LayerMask.GetMask("Default");
				}
				m_oCameraObject.AddComponent<LobbyCamera>();
			}
		} else {
			common.log.error("OutGame Main Camera aready been");
		}
	}

}

/*
 * Finds or builds one scene object named __MOST_TOP that carries a root canvas on the UI layer,
 * and returns its UICanvas child as the parent for topmost windows. The lobby and game entry
 * points create their overlay windows under that child.
 */
using UnityEngine;

// 최상위 UI Canvas

public class MostTopWindowRoot
{
	static public Transform CheckAndCreateMostTopWindowCanvas()
	{
		GameObject go = GameObject.Find("__MOST_TOP");
		if(null == go)
		{
			go = new GameObject("__MOST_TOP");
			go.transform.position = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			go.layer = LayerMask.NameToLayer( "UI" );
			CanvasMaker.MakeRootCanvas( go.transform, 100.0f , true);
		}
		// FindChild returns null when MakeRootCanvas made no child named UICanvas.
		return go.transform.FindChild( "UICanvas" );
	}

    static public void CreateMostTopWindows_ForLobby()
    {
        UINetwork_WaitServerResponse.CreateInstance();
    }

    static public void CreateMostTopWindows_ForGame()
    {
        UINetwork_WaitServerResponse.CreateInstance();
        UINetwork_ReenterGame.CreateInstance();
        UIDevConsole.CreateInstance();
    }
}

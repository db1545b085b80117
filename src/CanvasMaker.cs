using UnityEngine;

/// <summary>Builds the root canvas ("UICanvas") that window managers put their windows under.</summary>
public static class CanvasMaker
{
	/// <summary>
	/// A canvas child of _parent on the UI layer, ordered by _sort_order. An overlay canvas draws
	/// on top without a camera; otherwise a UI camera at that depth is made for it (worldCamera).
	/// </summary>
	public static GameObject MakeRootCanvas(Transform _parent, float _sort_order, bool _is_overlay)
	{
		int layer = LayerMask.NameToLayer("UI");

		GameObject go = new GameObject("UICanvas");
		go.layer = layer;
		go.transform.SetParent(_parent, false);
		Canvas canvas = go.AddComponent<Canvas>();
		canvas.sortingOrder = (int)_sort_order;

		if (!_is_overlay)
		{
			GameObject camGo = new GameObject("UICamera");
			camGo.layer = layer;
			camGo.transform.SetParent(_parent, false);
			Camera cam = camGo.AddComponent<Camera>();
			cam.depth = _sort_order;
			cam.orthographic = true;
			cam.clearFlags = CameraClearFlags.Depth;
			cam.cullingMask = 1 << layer;
			canvas.worldCamera = cam;
		}
		return go;
	}
}

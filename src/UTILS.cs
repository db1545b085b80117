using UnityEngine;
using UnityEngine.EventSystems;

public static class UTILS
{
	/// <summary>Makes a lasting EventSystem when none exists, so UI input keeps working across scenes.</summary>
	public static void CheckEventSystem()
	{
		if (null == EventSystem.current)
		{
			GameObject go = new GameObject("EventSystem");
			go.AddComponent<EventSystem>();
			Object.DontDestroyOnLoad(go);
		}
	}
}

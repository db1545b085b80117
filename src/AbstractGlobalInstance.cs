using UnityEngine;

/// <summary>
/// One global instance per T of a scene MonoBehaviour. The instance registers itself when the
/// component is constructed, since subclasses (GameController, UINetwork_*) declare their own
/// private Awake. A destroyed instance reads as none.
/// </summary>
public abstract class AbstractGlobalInstance<T> : MonoBehaviour where T : MonoBehaviour
{
	protected static T _instance = null;

	protected AbstractGlobalInstance()
	{
		T self = this as T;
		if (null != (object)self)
			_instance = self;
	}

	public static T Get()
	{
		if (null == _instance)
			_instance = null;
		return _instance;
	}

	public static bool IsValidInstance()
	{
		return null != Get();
	}

	/// <summary>Makes a GameObject holding T when there is no instance.</summary>
	public static void CreateInstance()
	{
		if (null == Get())
			new GameObject(typeof(T).Name).AddComponent<T>();
	}
}

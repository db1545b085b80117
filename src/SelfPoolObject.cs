using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of instances of one prefab. Unload deactivates an instance for reuse; instances destroyed
/// with their scene are skipped. Release drops the pool and tells its owner through the callback.
/// </summary>
public class SelfPoolObject
{
	readonly Action<SelfPoolObject> _onRelease;
	readonly List<GameObject> _idle = new List<GameObject>();
	GameObject _prefab;

	public SelfPoolObject(Action<SelfPoolObject> _on_release)
	{
		_onRelease = _on_release;
		SelfPoolMgr.Add(this);
	}

	public void Init(GameObject _prefab_obj)
	{
		_prefab = _prefab_obj;
	}

	public GameObject Load(Transform _parent, bool _world_position_stays)
	{
		GameObject go = null;
		while (0 < _idle.Count && null == go)
		{
			go = _idle[_idle.Count - 1];
			_idle.RemoveAt(_idle.Count - 1);
		}
		if (null == go)
		{
			if (null == _prefab)
				return null;
			go = UnityEngine.Object.Instantiate(_prefab);
		}
		go.transform.SetParent(_parent, _world_position_stays);
		go.SetActive(true);
		return go;
	}

	public void Unload(GameObject _obj)
	{
		if (null == _obj || _idle.Contains(_obj))
			return;
		_obj.SetActive(false);
		_idle.Add(_obj);
	}

	/// <summary>Destroys the idle instances.</summary>
	public void Clear()
	{
		for (int i = 0; i < _idle.Count; ++i)
		{
			if (null != _idle[i])
				UnityEngine.Object.Destroy(_idle[i]);
		}
		_idle.Clear();
	}

	public void Release()
	{
		Clear();
		_prefab = null;
		if (null != _onRelease)
			_onRelease(this);
	}
}

/// <summary>Pool of plain objects; Load reuses an unloaded one or makes a new one.</summary>
public class SelfPoolClass<T> where T : class, new()
{
	readonly Stack<T> _idle = new Stack<T>();

	public T Load()
	{
		return 0 < _idle.Count ? _idle.Pop() : new T();
	}

	public void Unload(T _obj)
	{
		if (null != _obj)
			_idle.Push(_obj);
	}
}

/// <summary>All object pools, for scene changes and restart.</summary>
public static class SelfPoolMgr
{
	static readonly List<SelfPoolObject> _pools = new List<SelfPoolObject>();

	public static void Add(SelfPoolObject _pool)
	{
		_pools.Add(_pool);
	}

	/// <summary>Idle instances belong to the scene being left, so they are dropped.</summary>
	public static void OnBeginChangeScene()
	{
		for (int i = 0; i < _pools.Count; ++i)
			_pools[i].Clear();
	}

	public static void Release()
	{
		SelfPoolObject[] pools = _pools.ToArray();
		_pools.Clear();
		for (int i = 0; i < pools.Length; ++i)
			pools[i].Release();
	}
}

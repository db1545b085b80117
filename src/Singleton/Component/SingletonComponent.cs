using System.Collections.Generic;
using UnityEngine;

namespace Singleton.Component
{
	/// <summary>
	/// Non-generic base of the component singletons: keeps every live one so that they can be
	/// released together (RestartApp), and the quitting flag they share.
	/// </summary>
	public abstract class SingletonComponent : MonoBehaviour
	{
		static readonly List<SingletonComponent> _singletons = new List<SingletonComponent>();
		protected static bool _isQuitting = false;

		/// <summary>Called from Awake; must not reach other objects.</summary>
		protected virtual void AwakeInstance() { }
		/// <summary>Called right after AwakeInstance; other singletons may be used here.</summary>
		protected virtual bool InitInstance() { return true; }
		protected virtual void ReleaseInstance() { }

		protected void Register()
		{
			_singletons.Add(this);
			AwakeInstance();
			if (false == InitInstance())
				Debug.LogError("InitInstance failed. " + GetType().Name);
		}

		/// <summary>
		/// Releases and destroys every component singleton, newest first. As in Unity, a destroyed one
		/// stays in use until the end of the frame and then compares equal to null, so the next Instance
		/// (once isAble is set again) makes a new one.
		/// </summary>
		public static void ReleaseSingletons()
		{
			for (int i = _singletons.Count - 1; i >= 0; --i)
			{
				SingletonComponent s = _singletons[i];
				s.ReleaseInstance();
				if (null != s)
					Destroy(s.gameObject);
			}
			_singletons.Clear();
		}

		void OnApplicationQuit()
		{
			_isQuitting = true;
		}
	}

	/// <summary>
	/// Component singleton: the first Instance creates a DontDestroyOnLoad GameObject holding T.
	/// Order: Awake (AwakeInstance, InitInstance), then Start.
	/// </summary>
	public abstract class SingletonComponent<T> : SingletonComponent where T : SingletonComponent<T>
	{
		static T _instance = null;

		public static T Instance
		{
			get
			{
				if (null == _instance && false == _isQuitting && AbleInstance.isAble)
				{
					GameObject go = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(go);
					go.AddComponent<T>();
				}
				return _instance;
			}
		}

		public static bool IsValid()
		{
			return null != _instance;
		}

		public static bool IsQuitting()
		{
			return _isQuitting;
		}

		void Awake()
		{
			if (null != _instance && this != _instance)
			{
				Destroy(this);
				return;
			}
			_instance = (T)this;
			Register();
		}
	}
}

using System.Collections.Generic;

namespace Singleton.Data
{
	/// <summary>
	/// Non-generic base of the plain data singletons, so that all of them can be released together.
	/// </summary>
	public abstract class SingletonData
	{
		static readonly List<SingletonData> _singletons = new List<SingletonData>();

		protected virtual bool InitInstance() { return true; }
		protected virtual void ReleaseInstance() { }
		protected abstract void ClearInstance();

		protected void Register()
		{
			_singletons.Add(this);
			if (false == InitInstance())
				common.log.error("InitInstance failed. {0}", GetType().Name);
		}

		/// <summary>Releases every data singleton, newest first; the next Instance makes a new one.</summary>
		public static void ReleaseSingletons()
		{
			for (int i = _singletons.Count - 1; i >= 0; --i)
			{
				_singletons[i].ReleaseInstance();
				_singletons[i].ClearInstance();
			}
			_singletons.Clear();
		}
	}

	/// <summary>Plain data singleton created on first Instance.</summary>
	public abstract class SingletonData<T> : SingletonData where T : SingletonData<T>, new()
	{
		static T _instance = null;

		public static T Instance
		{
			get
			{
				if (null == _instance)
				{
					_instance = new T();
					_instance.Register();
				}
				return _instance;
			}
		}

		protected override void ClearInstance()
		{
			if (this == _instance)
				_instance = null;
		}
	}
}

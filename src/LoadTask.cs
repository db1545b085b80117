using System.Collections;
using UnityEngine;

/// <summary>Kinds of load task; LoadTaskMgr runs them in this order (at most 6 kinds).</summary>
public enum LoadTaskType
{
	Scene,
	WaitForInLobby,
	WaitForInGame,
}

/// <summary>Loading screen shown during a load; the value name is the LOAD_PAGE prefab name.</summary>
public enum LoadPageType
{
	None,
	LoadPage_Normal,
	LoadPage_GameTipImg,
	LoadPage_Fade,
}

/// <summary>One step of a load run by LoadTaskMgr: OnProcess runs as a coroutine until OnTaskDone.</summary>
public abstract class LoadTask
{
	public LoadTaskType taskType { get; private set; }
	public bool isDone { get; private set; }
	public float progress { get { return _progress; } }

	protected float _progress = 0f;

	protected LoadTask(LoadTaskType _type)
	{
		taskType = _type;
	}

	public abstract IEnumerator OnProcess();

	public virtual void Destory() { }

	protected void OnTaskDone()
	{
		_progress = 1f;
		isDone = true;
	}

	/// <summary>Raises the progress by one step (up to _max) and waits a frame.</summary>
	protected IEnumerator IEnumIncreaseProgress(float _max, float _step)
	{
		_progress = Mathf.Min(_max, _progress + _step);
		yield return null;
	}
}

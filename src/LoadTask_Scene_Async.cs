using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Loads the added scenes (by name or build index) one after another.</summary>
public class LoadTask_Scene_Async : LoadTask
{
	struct SceneData
	{
		public string name;
		public int index;
		public string descKey;
	}

	readonly List<SceneData> _scenes = new List<SceneData>();
	readonly bool _isFirstLoad;

	public LoadTask_Scene_Async(bool _is_first_load) : base(LoadTaskType.Scene)
	{
		_isFirstLoad = _is_first_load;
	}

	public void AddSceneData(string _scene_name, string _desc_key)
	{
		// An index of -1 marks an entry loaded by name.
		_scenes.Add(new SceneData { name = _scene_name, index = -1, descKey = _desc_key });
	}

	public void AddSceneData(int _scene_index, string _desc_key)
	{
		// name stays null, and the index must be 0 or more; a negative index sends OnProcess down
		// the by-name path.
		_scenes.Add(new SceneData { index = _scene_index, descKey = _desc_key });
	}

	public override IEnumerator OnProcess()
	{
		// Begin and End bracket the whole list, not each scene.
		LoadTaskMgr.Dispatch_ChangeSceneBegin();
		for (int i = 0; i < _scenes.Count; ++i)
		{
			SceneData data = _scenes[i];
			LoadTaskMgr.Instance.SetDescription_Locale(data.descKey);
			Debug.LogFormat("Load scene {0} (first load: {1})", data.index < 0 ? data.name : data.index.ToString(), _isFirstLoad);
			// Each load replaces the scene before it, so only the last scene in the list stays
			// loaded.
			if (data.index < 0)
				SceneManager.LoadScene(data.name);
			else
				Application.LoadLevel(data.index);
			// The new scene's objects wake and start on the following frames.
			yield return null;
			// Counts finished scenes: with 4 scenes it reads 0.25, 0.5, 0.75 and then 1.
			_progress = (float)(i + 1) / _scenes.Count;
		}
		LoadTaskMgr.Dispatch_ChangeSceneEnd();
		// OnTaskDone comes only after ChangeSceneEnd has been dispatched.
		OnTaskDone();
	}
}

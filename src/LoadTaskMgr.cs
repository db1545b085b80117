/*
 * Runs batches of loading work, such as scene loads and waits for the lobby or game to be ready,
 * one batch at a time, with an optional load page shown and progress reported through static
 * delegates. A caller opens a batch with BeginPush, queues LoadTask objects into per-type lists
 * with PushTask, and closes it with EndPush, which starts loading only if some list is non-empty.
 * OnLoadProcess then runs every task as a coroutine. LoadFinish clears the lists and tears down
 * the page before unused assets are unloaded. IsLoading blocks a new batch until OnLoadFinish
 * clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Singleton;
using Singleton.Data;
using Singleton.Component;

public sealed class LoadTaskMgr : SingletonComponent<LoadTaskMgr>
{
	/// <summary>
	/// None means no page is set up; RemoveLoadPage tears down only when this is not None.
	/// </summary>
	private LoadPageType _curLoadPageType = LoadPageType.None;
	private GameObject _loadPagePrefab = null;
	private LoadPage _loadPage = null;
	
    /// <summary>
    /// These two are fired only through the static Dispatch_ChangeSceneBegin/End methods, not by
    /// the loading flow in this class.
    /// </summary>
    public static System.Action notifyChangeSceneBegin;
    public static System.Action notifyChangeSceneEnd;
    
	public static System.Action<string> notifyDescription;
	/// <summary>
	/// Receives values from 0 to 1 during OnLoadProcess, starting at 0 and ending at 1.
	/// </summary>
	public static System.Action<float> notifyProgress;
	/// <summary>
	/// Invoked from LoadFinish only when no load page exists.
	/// </summary>
	public static System.Action eventFinishLoad;
	
	private LoadTask _currentTask = null;
	
	/// <summary>
	/// One list per LoadTaskType value, indexed by the enum's int value. OnLoadProcess walks index
	/// 0 upward, so tasks run grouped by type value and in push order within a type.
	/// </summary>
	private readonly List<LoadTask>[] _loadTaskListArray = new List<LoadTask>[ 6 ];
	
    public bool IsLoading { get; private set; }
    public bool IsPushing { get; private set; }
    /// <summary>
    /// Set to true by AwakeInstance and MakeTask_InitLobby, and to false by MakeTask_GotoLobby.
    /// </summary>
    public bool isFirstLobby { get; private set; }
    //-----------------------------------------------------------------------------------------
    protected override void AwakeInstance()
    {
        isFirstLobby = true;
        // Every list is created up front, so the other methods index the array without null
        // checks.
        for(int i = 0, size = _loadTaskListArray.Length; i < size; ++i)
            _loadTaskListArray[i] = new List<LoadTask>();
    }
    protected override bool InitInstance()
    {
        return true;
    }
    protected override void ReleaseInstance()
    {
        // The static delegates outlive the instance; clearing them stops a later instance from
        // calling stale subscribers.
        notifyChangeSceneBegin = null;
        notifyChangeSceneEnd = null;
        notifyDescription = null;
        notifyProgress = null;
        eventFinishLoad = null;
    }
    private void OnDestroy()
    {
        notifyChangeSceneBegin = null;
        notifyChangeSceneEnd = null;
        notifyDescription = null;
        notifyProgress = null;
        eventFinishLoad = null;
    }
    //-----------------------------------------------------------------------------------------
    public static void Restart()
    {
        LoadTaskMgr.Instance.MakeTask_GotoRestart(); 
    }
    //-----------------------------------------------------------------------------------------
    private bool BeginPush()
	{
        
        // It refuses a batch while a load runs. It does not check IsPushing, so a second call
        // during an open batch also returns true and adds to the same lists.
        if( IsLoading == false )
        {
            IsPushing = true;
            return true;
        }
        return false;
	}
	
	private void PushTask(List<LoadTask> taskList)
    {
        if (IsPushing)
        {
            if (taskList != null)
            {
                for (int i = 0, size = taskList.Count; i < size; ++i)
                    PushTask(taskList[i]);
            }
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.LogError("you must call function(BeginPush)");
        }
    }
    
	private void PushTask( LoadTask task )
	{
	    if (IsPushing)
	    {
	        LoadTaskType taskType = task.taskType;
	        // A type value at or above 6 would index past the array, so the task is logged and
	        // dropped.
	        if ((int)taskType < 6)
	        {
                List<LoadTask> loadTaskList = _loadTaskListArray[(int)task.taskType];
                // Only one Scene task is allowed per batch; a second one is logged and dropped.
                if (taskType == LoadTaskType.Scene &&
                    0 < loadTaskList.Count)
                {
                    if (Debug.isDebugBuild)
                        Debug.LogError("invalid LoadTaskType.Scene");
                    return;
                }
                _loadTaskListArray[(int)task.taskType].Add(task);
            }
	        else
	        {
	            if (Debug.isDebugBuild)
	                Debug.LogError("invalid task");
	        }
	    }
	    else
	    {
            if (Debug.isDebugBuild)
                Debug.LogError("you must call function(BeginPush)");
	    }
	}
	
	private void EndPush(LoadPageType load_page_type = LoadPageType.LoadPage_Normal)
    {
        if (IsPushing)
        {
            IsPushing = false;
            // If nothing was queued, the batch closes without a load. This also means
            // OnLoadProcess never runs with a total of zero tasks.
            if ( 0 < GetValidTaskTypeCount() )
                LoadStart(load_page_type);
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.LogError("Failed EndPush()");
        }
    }
    private void ClearTaskList()
    {
        if (_loadTaskListArray != null)
        {
            for (int i = 0, listCnt = _loadTaskListArray.Length; i < listCnt; ++i)
            {
                var taskList = _loadTaskListArray[i];
                if (taskList != null)
                {
                    for (int j = 0, taskCnt = taskList.Count; j < taskCnt; ++j)
                    {
                        taskList[j].Destory();
                    }
                    taskList.Clear();
                }
            }
        }
    }
	//-----------------------------------------------------------------------------------------
	private void LoadStart(LoadPageType load_page_type)
    {
        if (!IsLoading)
        {
            IsLoading = true;
            // WaitForSeconds, used by LoadTask_WaitInLobby, runs on scaled time, so a timescale of
            // 0 would stall such tasks.
            if (Time.timeScale != 1.0f)
            {
                Time.timeScale = 1.0f;
            }
            // When a page is created and OpenLoadPage returns true, starting is left to the page,
            // which was given OnLoadStart as a callback. Otherwise the process starts at once.
            if (CreateLoadPage(load_page_type))
            {
                if (null != _loadPage && _loadPage.OpenLoadPage())
                    return;
            }
            OnLoadStart();
        }
    }
    
    private void OnLoadStart()
    {
        StartCoroutine(OnLoadProcess());
    }
    
    private IEnumerator OnLoadProcess()
    {
        int totalTaskCount = GetTotalTaskCount();   //  load task를 더한다
        int curTaskIndex = 0;                       //  loade task큐 의 인덱스
        float beginProgress = 0;                    //  시작 프로그래스바의 포지션 퍼센티지
        // Each task gets an equal slice of the bar. With 2 tasks the slice is 0.5, so the second
        // task at progress 0.4 shows 0.5 + 0.5 × 0.4 = 0.7.
        float curProgress = 0, taskMaxProgress = 1.0f / totalTaskCount;
        
        Dispatch_Progress(0);
        Dispatch_Description(string.Empty);
        int listCount = _loadTaskListArray.Length;
        for (int idxList = 0; idxList < listCount; ++idxList)
        {
            List<LoadTask> taskList = _loadTaskListArray[idxList];
            int taskCount = taskList.Count;
            for (int idxTask = 0; idxTask < taskCount; ++idxTask)
            {
                beginProgress = (float)(curTaskIndex) / totalTaskCount;
                LoadTask task = taskList[idxTask];
                _currentTask = task;
                // The task's coroutine runs on this component, and isDone is polled once per
                // frame.
                StartCoroutine(task.OnProcess());
                while (!task.isDone)
                {
                    float progress = beginProgress + taskMaxProgress * task.progress;
                    // Only increases are sent, so listeners never see the bar move backwards.
                    if (curProgress < progress)
                    {
                        curProgress = progress;
                        Dispatch_Progress(curProgress);
                    }
                    yield return null;
                }
                _currentTask = null;
                ++curTaskIndex;
                yield return null;
            }
        }
        Dispatch_Progress(1.0f);
        Dispatch_Description(string.Empty);
        LoadFinish();
    }
    
    private void LoadFinish()
    {
        // Each task's Destory runs and the lists are emptied before the page closes.
        ClearTaskList();
        if ( IsLoading )
        {
            // With a page, finishing is left to the page, which was given OnLoadFinish as a
            // callback. eventFinishLoad is not invoked on this path.
            if ( null != _loadPage )
            {
                _loadPage.CloseLoadPage();
                return ;
            }
            
            if (eventFinishLoad != null)
                eventFinishLoad();
            OnLoadFinish();
        }
    }
    
    private void OnLoadFinish()
    {
        // BeginPush accepts a new batch only once IsLoading is cleared here.
        RemoveLoadPage();
        IsLoading = false;
        BundleMgr.UnloadUnusedAssetBundles();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
	//-----------------------------------------------------------------------------------------
	private bool CreateLoadPage(LoadPageType load_page_type)
	{
	    if ( load_page_type != LoadPageType.None )
	    {
    	    // Any previous page is removed before a new one is built.
    	    RemoveLoadPage();
			
			string type = load_page_type.ToString();
			
	        // The prefab is found by the enum name, so LoadPage_Fade loads the LOAD_PAGE resource
	        // named "LoadPage_Fade".
	        _loadPagePrefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.LOAD_PAGE, type);
	        if (null != _loadPagePrefab)
	        {
	            _curLoadPageType = load_page_type;
	            
	            GameObject go = Object.Instantiate(_loadPagePrefab);
	            if (null != go)
	            {
	                go.SetActive(true);
                    go.transform.SetParent(transform);
                    
	                _loadPage = go.GetComponent<LoadPage>();
	                if ( null != _loadPage )
	                {
						// As the last sibling under this manager, the page is ordered after
						// everything else parented here.
						_loadPage.transform.SetAsLastSibling();
	                    _loadPage.SetLoadPageEventFunc(OnLoadStart, OnLoadFinish);
	                    return true;
	                }
	            }
	        }
	        _loadPagePrefab = null;
	    }
	    return false;
	}
	
	private void RemoveLoadPage()
	{
	    if( _curLoadPageType != LoadPageType.None )
	    {
	        if( null != _loadPage )
	        {
       		    _loadPage.DestoryLoadPage();
       		    _loadPage = null;
	        }
       		_loadPagePrefab = null;
		    _curLoadPageType = LoadPageType.None;
	    }
	}
	//-----------------------------------------------------------------------------------------
	private int GetValidTaskTypeCount()
    {
        int count = 0;
        for (int i = 0, size = _loadTaskListArray.Length; i < size; ++i)
        {
            if (0 < _loadTaskListArray[i].Count)
                ++count;
        }
        return count;
    }
    
	private int GetTotalTaskCount()
	{
	    int totalTaskCount = 0;
		for( int i = 0, size = _loadTaskListArray.Length; i < size; ++i )
		{
		    totalTaskCount += _loadTaskListArray[i].Count;
		}
		return totalTaskCount;
	}
	//-----------------------------------------------------------------------------------------
	public static void Dispatch_ChangeSceneBegin()
	{
	    if (notifyChangeSceneBegin != null)
	        notifyChangeSceneBegin();
	    // SelfPoolMgr is informed after any listeners have run.
	    SelfPoolMgr.OnBeginChangeScene();
	}

	public static void Dispatch_ChangeSceneEnd()
	{
	    if (notifyChangeSceneEnd != null)
	        notifyChangeSceneEnd();
	}
	
	private void Dispatch_Description(string _desc)
	{
	    if (notifyDescription != null)
	        notifyDescription(_desc);
	}
	
	private void Dispatch_Progress(float value)
	{
	    if (notifyProgress != null)
	        notifyProgress(value);
	}
	//-----------------------------------------------------------------------------------------
	public void SetCopyright()
	{
		if( null != _loadPage )
		{
			_loadPage.SetCopyright();
		}
	}
	
    public void SetDescription(string _desc)
    {
        // Descriptions sent while no load runs are dropped.
        if (IsLoading)
            Dispatch_Description(_desc);
    }
    
    public void SetDescription_Locale(string _key, params string[] _arg)
    {
        if (!IsLoading)
            return;
        string desription = string.Empty;
        // A null or empty key sends an empty description.
        if (!string.IsNullOrEmpty(_key))
        {
            desription = Localization.Instance.GetLocalizeStr(_key, _arg);
        }
        Dispatch_Description(desription);
    }
    //-----------------------------------------------------------------------------------------
	public static void DoQuit()
	{
		Debug.Log("DoQuit()");
		Application.Quit();
	}
	//-----------------------------------------------------------------------------------------
	public void MakeTask_InitLobby()
    {
        // With LoadPageType.None no page is created, so loading starts at once.
        isFirstLobby = true;
        Debug.Log("MakeTask_InitLobby()");
        if (BeginPush())
        {
            SceneSharedData.Instance.CurSceneType = SceneSharedData.SceneType.Lobby;
            LoadTask_Scene_Async task = new LoadTask_Scene_Async( true ); 
            task.AddSceneData("RenneRa_Lobby", string.Empty);

            // The run order follows the LoadTaskType values of the two tasks, not the order of
            // these calls.
            PushTask(task);
            PushTask(new LoadTask_WaitInLobby());
            
            EndPush(LoadPageType.None);
        }
        else
        {
            Debug.LogError("Failed push load task. MakeTask_GotoLobby()");
        }
    }
	
	public void MakeTask_GotoLobby(LoadPageType _load_page_type = LoadPageType.LoadPage_GameTipImg)
	{
        isFirstLobby = false;
		Debug.Log("GotoLobby()");
		if( BeginPush() )
		{
			SceneSharedData.Instance.CurSceneType = SceneSharedData.SceneType.Lobby;
			SingletonComponent<WindowEscapeMgr>.Instance.Clear();
			LoadTask_Scene_Async task = new LoadTask_Scene_Async(false);
			task.AddSceneData("RenneRa_Lobby", string.Empty);
			
			PushTask(task);
            PushTask(new LoadTask_WaitInLobby());
			
			EndPush(_load_page_type);
		}
		else
		{
			Debug.LogError( "Failed push load task. MakeTask_GotoLobby()");	
		}
	}
	
	public void MakeTask_GotoGame(LoadPageType _load_page_type = LoadPageType.LoadPage_GameTipImg)
	{
	    Debug.Log("GotoGame()");
	    if( BeginPush() )
		{
			SceneSharedData.Instance.CurSceneType = SceneSharedData.SceneType.Game;
			// The club flag is read from the lobby status before the game scene is loaded.
			SceneSharedData.Instance.IsClub = LobbyManager.Get().LobbyStatus.isMyClub;
			SingletonComponent<WindowEscapeMgr>.Instance.Clear();

			LoadTask_Scene_Async task = new LoadTask_Scene_Async(false);
			task.AddSceneData("RenneRa_Game", string.Empty);

			PushTask(task);
			PushTask(new LoadTask_WaitInGame());
			
			EndPush(_load_page_type);
		}
		else
		{
			Debug.LogError("Failed push load task. MakeTask_GotoGame()");	
		}
	    
	}
	
	public void MakeTask_GotoRestart()
	{
	    Debug.Log("GotoRestart()");
		if( BeginPush() )
		{
		    SingletonComponent<WindowEscapeMgr>.Instance.Clear();
		    
		    LoadTask_Scene_Async task = new LoadTask_Scene_Async(false);
			task.AddSceneData("RenneRa_Restart", string.Empty);
			PushTask(task);
			
			// The restart batch holds only the scene task and uses the fade page.
			EndPush(LoadPageType.LoadPage_Fade);
		}
		else
		{
			Debug.LogError("Failed push load task. MakeTask_GotoRestart()");	
		}
	}
	//////////////////////////////////////////////////////////////////////////////////////////
	public static void NextScene(LoadPageType load_page_type)
	{
		// As a static member of this class, it reaches the instance's private push methods. If a
		// load is running, BeginPush fails and the call returns silently.
		int nextSceneIndex = Application.loadedLevel + 1;
        if (nextSceneIndex >= 0 && nextSceneIndex < Application.levelCount)
        {
            if (!LoadTaskMgr.Instance.BeginPush())
                return;
            LoadTask_Scene_Async task = new LoadTask_Scene_Async(false);
            task.AddSceneData(nextSceneIndex, string.Empty);
            LoadTaskMgr.Instance.PushTask(task);

            LoadTaskMgr.Instance.EndPush(load_page_type);
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.LogError("invalid sceneIndex(" + nextSceneIndex + ")");
        }
	}
	
    public static void PreviousScene(LoadPageType load_page_type)
	{
		// From scene 0 the index becomes -1, so the call is logged and rejected.
		int nextSceneIndex = Application.loadedLevel - 1;
        if (nextSceneIndex >= 0 && nextSceneIndex < Application.levelCount)
        {
            if (!LoadTaskMgr.Instance.BeginPush())
                return;
            LoadTask_Scene_Async task = new LoadTask_Scene_Async(false);
            task.AddSceneData(nextSceneIndex, string.Empty);
            LoadTaskMgr.Instance.PushTask(task);

            LoadTaskMgr.Instance.EndPush(load_page_type);
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.LogError("invalid sceneIndex(" + nextSceneIndex + ")");
        }
	}
}

/*
 * Base class for loading-screen pages. Subclasses supply the open and close behavior and call
 * SendLoadPageBegin and SendLoadPageEnd to fire the callbacks registered through
 * SetLoadPageEventFunc. Helpers pick a random sprite or tooltip entry from name lists held in
 * components loaded through ResourceMgr, and set the page's transparency through canvasGroup.
 * DestoryLoadPage clears both callbacks and then destroys the page's GameObject.
 */
using UnityEngine;
using System.Collections.Generic;
using Singleton.Data;

public abstract class LoadPage : MonoBehaviour 
{
	public CanvasGroup canvasGroup;
	public UILocalizatonText tooltipText;

	private System.Action eventLoadPageBegin;
	private System.Action eventLoadPageEnd;

	public abstract bool OpenLoadPage();
	public abstract void CloseLoadPage();

	public virtual void SetCopyright() { }

	#region += Member Function =========
	/// <summary>
	/// Replaces both callbacks. Either one may be null, and then the matching Send call does
	/// nothing.
	/// </summary>
	public void SetLoadPageEventFunc(System.Action _begin_func, System.Action _end_func)
	{
		eventLoadPageBegin = _begin_func;
		eventLoadPageEnd = _end_func;
	}

	public void DestoryLoadPage()
	{
		// Nulls the callbacks first, so any Send call made later in the same frame, before Destroy
		// takes effect, invokes nothing.
		this.eventLoadPageBegin = null;
		this.eventLoadPageEnd = null;
		Object.Destroy(gameObject);
	}
	#endregion

	#region += Protect Functions =====
	protected void SendLoadPageBegin()
	{
		if(null != eventLoadPageBegin)
		{
			eventLoadPageBegin();
		}
	}

	protected void SendLoadPageEnd()
	{
		if(null != eventLoadPageEnd)
		{
			eventLoadPageEnd();
		}
	}

	protected Sprite LoadRandomImage()
	{
        LoadPageImages comp = SingletonData<ResourceMgr>.Instance.LoadComponent<LoadPageImages>(ResourceMgr.ResType.LOAD_PAGE, "LoadPageImages");
		if(null == comp) 			{ return null; }
	
		string strImageName = GetRandomInList(comp.tipImageNameList);
		if(string.IsNullOrEmpty(strImageName)) 	{ return null; }

        return SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.LOAD_PAGE, strImageName);
	}

	protected Sprite LoadRandomImageTip()
	{
		// Takes the name list from a different component than LoadRandomImage and loads the sprite
		// under the LOAD_PAGE_GAME_TIP_IMG resource type.
		LoadPageImages comp = SingletonData<ResourceMgr>.Instance.LoadComponent<LoadPageImages>(ResourceMgr.ResType.LOAD_PAGE, "LoadPageImageTips");
		if(null == comp) 			{ return null; }
	
		string strImageName = GetRandomInList(comp.tipImageNameList);
		if(string.IsNullOrEmpty(strImageName)) 	{ return null; }

        return SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.LOAD_PAGE_GAME_TIP_IMG, strImageName);
	}

	protected string LoadRandomTooltip()
	{
		LoadPageTips comp = SingletonData<ResourceMgr>.Instance.LoadComponent<LoadPageTips>(ResourceMgr.ResType.LOAD_PAGE, "LoadPageTips");
		// Returns an empty string, not null, when the component is missing. A null or empty list
		// also yields an empty string.
		if(null == comp) 			{ return string.Empty; }
	
		return GetRandomInList(comp.tipLocalKeyList);
	}

	private string GetRandomInList(List<string> _list)
	{
		if(null == _list) 		{ return string.Empty; }

		int iMaxCount = _list.Count;
		if(iMaxCount <= 0) 		{ return string.Empty; }

		// The integer Range excludes its maximum, so a list of 3 entries gives an index of 0, 1 or
		// 2.
		int iRandomIndex = UnityEngine.Random.Range(0, iMaxCount);
		if(iRandomIndex <  0)		{ return string.Empty; }
		if(iRandomIndex >= iMaxCount) 	{ return string.Empty; }
		
		return _list[iRandomIndex];
	}

	protected void SetActive_LoadPage(bool _active)
	{
		this.gameObject.SetActive(_active);
	}

	protected void SetAlpha(float _value)
	{
		if(null != canvasGroup)
		{
			// Clamping keeps the alpha in 0..1 even when the fade loops step past either end.
			canvasGroup.alpha = ExtendMath.Clamp01(_value);
		}
	}
	#endregion
}

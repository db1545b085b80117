/*
 * Fades the page's canvas group from transparent to opaque and then fires the begin callback. On
 * close it fades back out, deactivates the page and fires the end callback. Unscaled time keeps
 * the fade running while the time scale is 0.
 */
using UnityEngine;
using System.Collections;

public class LoadPage_Fade : LoadPage 
{
	//============================
	// Parameter 
	//============================
	[Range(0.1f, 5f)]
	public float transTime = 0.3f;				

	//============================
	// LoadPage Overrides
	//============================
	public override bool OpenLoadPage()
	{
		SetActive_LoadPage(true);
		
		SetAlpha(0f);
		StartCoroutine(OnProcess_Open());
		// Returns at once. The begin callback fires only after the fade-in finishes.
		return true;
	}
	
	public override void CloseLoadPage()
	{
		StartCoroutine(OnProcess_Close());
	}

	//============================
	// Private Functions
	//============================
	IEnumerator OnProcess_Open()
	{
		float fAlpha = 0;
		while(fAlpha < 1f)
		{
			// With transTime 0.3 at 60 frames per second, each frame adds about 0.056, so the fade
			// takes about 18 frames.
			fAlpha+= Time.unscaledDeltaTime / transTime;
			SetAlpha(fAlpha);
			yield return null;
		}
		
		SendLoadPageBegin();
	}
	
	IEnumerator OnProcess_Close()
	{
		float fAlpha = 1f;
		while(fAlpha > 0f)
		{
			fAlpha-= Time.unscaledDeltaTime / transTime;
			SetAlpha(fAlpha);
			yield return null;
		}
		
		SetActive_LoadPage(false);
		
		SendLoadPageEnd();
	}
}

using System;
using UnityEngine;

/// <summary>
/// Plays a window's open and close animation. WindowBase adds one of the OpenWindowAnimator_*
/// subclasses by the registered WindowOpenAniType and waits for the callbacks.
/// </summary>
public abstract class WindowAnimator : MonoBehaviour
{
	protected const float ANI_TIME = 0.2f;

	LTDescr _tween = null;

	/// <summary>
	/// The window is already active; onOpened runs when the animation ends.
	/// </summary>
	public void PlayAniOpen(Action onOpened)
	{
		StopAni();
		_tween = MakeOpenTween().setOnComplete(() => { _tween = null; if (null != onOpened) onOpened(); });
	}

	/// <summary>
	/// With isSkip the window snaps back to its resting state and onClosed runs at once.
	/// </summary>
	public void PlayAniClose(Action onClosed, bool isSkip)
	{
		StopAni();
		if (isSkip)
		{
			ResetAni();
			if (null != onClosed) onClosed();
			return;
		}
		_tween = MakeCloseTween().setOnComplete(() => { _tween = null; ResetAni(); if (null != onClosed) onClosed(); });
	}

	void StopAni()
	{
		if (null != _tween)
		{
			_tween.cancel();
			_tween = null;
		}
	}

	protected abstract LTDescr MakeOpenTween();
	protected abstract LTDescr MakeCloseTween();
	protected abstract void ResetAni();
}

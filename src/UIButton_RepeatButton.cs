/*
 * Update invokes eventFunc every frame once a press set by PointerDown has lasted past pushSec,
 * and once more on the frame after PointerUp; a quick tap gives only that single call.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class UIButton_RepeatButton : MonoBehaviour
{
	private DateTime _endTime;

	private bool _isDown;

	private bool _isOneClick;

	public float pushSec = 1f;

	public UnityEvent eventFunc = new UnityEvent();

	private void Update()
	{
		if (_isOneClick)
		{
			_endTime = DateTime.Now;
			_isOneClick = false;
			if (eventFunc != null)
			{
				eventFunc.Invoke();
			}
		}
		else if (_isDown && _endTime < DateTime.Now && eventFunc != null)
		{
			eventFunc.Invoke();
		}
	}

	public void PointerDown()
	{
		_endTime = DateTime.Now + TimeSpan.FromSeconds(pushSec);
		_isDown = true;
		_isOneClick = false;
	}

	public void PointerUp()
	{
		_endTime = DateTime.Now;
		_isDown = false;
		_isOneClick = true;
	}
}

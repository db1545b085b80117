using UnityEngine;
using common.def;

/// <summary>Calls OnTime every period seconds while started; Update drives it.</summary>
public class FlowController_Periodic
{
	readonly float _period;
	readonly CallbackEmpty _onTime;
	float _elapsed;
	bool _running;

	public FlowController_Periodic(float period, CallbackEmpty onTime)
	{
		_period = period;
		_onTime = onTime;
	}

	public void Start()
	{
		// Restarting drops any partial time, so the first call comes a full period later.
		_elapsed = 0;
		_running = true;
	}

	public void Update()
	{
		if (!_running)
			return;
		_elapsed += Time.deltaTime;
		if (_elapsed >= _period)
		{
			// Subtracting keeps the overshoot. Even a frame longer than several periods makes only
			// one call.
			_elapsed -= _period;
			if (_onTime != null)
				_onTime();
		}
	}
}

using UnityEngine;
using System.Collections.Generic;
using common.def;

/// <summary>
/// Runs named steps in order. Each step calls its DoStep when entered (in UpdateStep) and ends
/// at once (OneShot), after a time, when a condition holds, when an animation clip stops, or when
/// its trigger has been set. UpdateStep returns false once all steps are done.
/// </summary>
public class FlowController_InternalStep
{
	enum StepType { OneShot, WaitTime, WaitCondition, WaitAnimDone, WaitTrigger }

	class Step
	{
		public string name;
		public StepType type;
		public CallbackEmpty doStep;
		public float waitTime;
		public CallbackConditionChecker condition;
		public Animation anim;
		public string clip;
		public string trigger;
	}

	readonly List<Step> _steps = new List<Step>();
	readonly HashSet<string> _triggers = new HashSet<string>();
	CallbackEmpty _onComplete;
	bool _loop;
	bool _playing;
	bool _entered;
	int _index;
	float _elapsed;

	public string CurrentStepName
	{
		get { return (_playing && _index < _steps.Count) ? _steps[_index].name : string.Empty; }
	}

	public void AddStep_OneShot(string name, CallbackEmpty doStep)
	{
		_steps.Add(new Step { name = name, type = StepType.OneShot, doStep = doStep });
	}

	public void AddStep_WaitTime(string name, CallbackEmpty doStep, float sec)
	{
		_steps.Add(new Step { name = name, type = StepType.WaitTime, doStep = doStep, waitTime = sec });
	}

	public void AddStep_WaitCondition(string name, CallbackEmpty doStep, CallbackConditionChecker condition)
	{
		_steps.Add(new Step { name = name, type = StepType.WaitCondition, doStep = doStep, condition = condition });
	}

	public void AddStep_WaitAnimDone(string name, CallbackEmpty doStep, Animation anim, string clip)
	{
		_steps.Add(new Step { name = name, type = StepType.WaitAnimDone, doStep = doStep, anim = anim, clip = clip });
	}

	public void AddStep_WaitTrigger(string name, CallbackEmpty doStep, string trigger)
	{
		_steps.Add(new Step { name = name, type = StepType.WaitTrigger, doStep = doStep, trigger = trigger });
	}

	public void SetConditionTrigger(string trigger)
	{
		_triggers.Add(trigger);
	}

	public void PlaySteps(CallbackEmpty onComplete = null, bool loop = false)
	{
		_onComplete = onComplete;
		_loop = loop;
		_triggers.Clear();
		_index = 0;
		_entered = false;
		_playing = _steps.Count > 0;
	}

	/// <summary>Ends the steps without running the rest and calls the completion callback.</summary>
	public void ForceComplete()
	{
		if (_playing)
			Finish();
	}

	public bool UpdateStep()
	{
		if (!_playing)
			return false;

		int entered = 0;
		while (true)
		{
			Step step = _steps[_index];
			if (!_entered)
			{
				_entered = true;
				_elapsed = 0;
				++entered;
				if (step.doStep != null)
					step.doStep();
				if (!_playing)
					return false;
			}
			else
			{
				_elapsed += Time.deltaTime;
			}

			if (!IsStepDone(step))
				return true;

			_entered = false;
			if (++_index >= _steps.Count)
			{
				if (!_loop)
				{
					Finish();
					return false;
				}
				_index = 0;
			}
			// A looping list of instant steps runs once per frame.
			if (entered >= _steps.Count)
				return true;
		}
	}

	bool IsStepDone(Step step)
	{
		switch (step.type)
		{
			case StepType.WaitTime: return _elapsed >= step.waitTime;
			case StepType.WaitCondition: return step.condition == null || step.condition();
			case StepType.WaitAnimDone: return step.anim == null || !step.anim.IsPlaying(step.clip);
			case StepType.WaitTrigger: return _triggers.Contains(step.trigger);
			default: return true;
		}
	}

	void Finish()
	{
		_playing = false;
		if (_onComplete != null)
			_onComplete();
	}
}

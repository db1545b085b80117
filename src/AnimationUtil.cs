using UnityEngine;

/// <summary>Plays and queries legacy Animation clips by name; a missing animation or clip is logged.</summary>
public class AnimationUtil : Singleton.Component.SingletonComponent<AnimationUtil>
{
	static AnimationState GetState(Animation _anim, string _name)
	{
		if (null == _anim || string.IsNullOrEmpty(_name))
			return null;
		AnimationState state = _anim[_name];
		if (null == state)
			Debug.LogWarningFormat("Not found animation clip. {0} '{1}'", _anim.name, _name);
		return state;
	}

	public static void PlayAnimation(Animation _anim, string _name, WrapMode _wrap = WrapMode.Once, float _speed = 1.0f)
	{
		AnimationState state = GetState(_anim, _name);
		if (null == state)
			return;
		_anim.Stop(_name);
		state.wrapMode = _wrap;
		state.speed = _speed;
		state.normalizedTime = 0f;
		_anim.Play(_name);
	}

	public static bool IsPlayingAnimation(Animation _anim, string _name)
	{
		return null != _anim && _anim.IsPlaying(_name);
	}

	public static void StopAnimation(Animation _anim, string _name = null)
	{
		if (null == _anim)
			return;
		if (string.IsNullOrEmpty(_name))
			_anim.Stop();
		else
			_anim.Stop(_name);
	}

	/// <summary>Stops the clip and puts it back at its start.</summary>
	public static void ResetAni(Animation _anim, string _name)
	{
		AnimationState state = GetState(_anim, _name);
		if (null == state)
			return;
		_anim.Stop(_name);
		state.normalizedTime = 0f;
	}

	/// <summary>Poses the object at the first frame of the clip without playing it.</summary>
	public static void ReadyAni(Animation _anim, string _name)
	{
		AnimationState state = GetState(_anim, _name);
		if (null == state)
			return;
		state.enabled = true;
		state.weight = 1f;
		state.normalizedTime = 0f;
		_anim.Sample();
		state.enabled = false;
	}

	public static float GetAniLength(Animation _anim, string _name)
	{
		AnimationClip clip = (null != _anim) ? _anim.GetClip(_name) : null;
		return (null != clip) ? clip.length : 0f;
	}
}

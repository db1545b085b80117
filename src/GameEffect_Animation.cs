/*
 * Plays an optional start animation, an optional looping animation and an optional end animation
 * in turn, with a sound at each stage, then reports completion with its key. Update advances a
 * step machine by at most one state per frame. PlayEffect enters the machine, and StopEffect jumps
 * to the ending from any step. With a loop clip, the effect waits in LOOP until StopEffect is
 * called.
 */
using UnityEngine;
using common;
using common.def;

public class GameEffect_Animation : GameEffect
{
	public string StartAniName;
	public string LoopAniName;
	public string EndAniName;

	public string SoundStart;
	public string SoundLoop;
	public string SoundEnd;

	protected Animation _Animation;
	/// <summary>
	/// Handle returned for the loop sound; 0 means none was started, so no Stop is sent.
	/// </summary>
	protected ulong _lool_sound_inst_id = 0;

	enum InternalStep
	{
		NONE,
		PLAY_STARTANI,
		WAITDONE_STARTANI,
		PLAY_LOOPANI,
		LOOP,
		PLAY_ENDANI,
		WAITDONE_ENDANI,
		COMPLETE,
	}
	InternalStep CurStep = InternalStep.NONE;

	// Update is called once per frame
	public void Update()
	{
		UpdateStep();
	}

	protected override void InitGameEffect()
	{
		_Animation = GetComponent<Animation>();
	}

	public override void PlayEffect(string EffectNameKey, CallbackString OnComplete)
	{
		base.PlayEffect(EffectNameKey, OnComplete);
		
		// Without a start clip it goes straight to the loop; with neither clip it logs and stays
		// in NONE until StopEffect.
		if (StartAniName != string.Empty)
		{
			CurStep = InternalStep.PLAY_STARTANI;
		}
		else if (LoopAniName != string.Empty)
		{
			CurStep = InternalStep.PLAY_LOOPANI;
		}
		else
		{
			log.error("GameEffect_Animation.PlayEffect() : Check !!!");
		}
	}

	public override void StopEffect()
	{
		// Also applies mid start animation; without an end clip the callback fires on the next
		// frame.
		if (EndAniName != string.Empty)
		{
			CurStep = InternalStep.PLAY_ENDANI;
		}
		else
		{
			CurStep = InternalStep.COMPLETE;
		}
	}

	#region block 'StrategyBase' Updates		

	void UpdateStep()
	{
		switch (CurStep)
		{
			case InternalStep.PLAY_STARTANI: UpdateStep_PLAY_STARTANI(); break;
			case InternalStep.WAITDONE_STARTANI: UpdateStep_WAITDONE_STARTANI(); break;
			case InternalStep.PLAY_LOOPANI: UpdateStep_PLAY_LOOPANI(); break;
			case InternalStep.LOOP: break;
			case InternalStep.PLAY_ENDANI: UpdateStep_PLAY_ENDANI(); break;
			case InternalStep.WAITDONE_ENDANI: UpdateStep_WAITDONE_ENDANI(); break;
			case InternalStep.COMPLETE: UpdateStep_COMPLETE(); break;
		}
	}

	void UpdateStep_PLAY_STARTANI()
	{
		AnimationUtil.PlayAnimation(_Animation, StartAniName, WrapMode.Once, 1.0f);
		PlaySound_GameEffect.Play(SoundStart, false);
		CurStep = InternalStep.WAITDONE_STARTANI;
	}

	void UpdateStep_WAITDONE_STARTANI()
	{
		// Once the start clip ends, goes to the loop, else to the end clip, else to completion.
		if (!AnimationUtil.IsPlayingAnimation(_Animation, StartAniName))
		{
			if (LoopAniName != string.Empty)
			{
				CurStep = InternalStep.PLAY_LOOPANI;
			}
			else
			{
				if (EndAniName != string.Empty)
				{
					CurStep = InternalStep.PLAY_ENDANI;
				}
				else
				{
					CurStep = InternalStep.COMPLETE;
				}
			}
		}
	}
	void UpdateStep_PLAY_LOOPANI()
	{
		AnimationUtil.PlayAnimation(_Animation, LoopAniName, WrapMode.Loop, 1.0f);
		_lool_sound_inst_id = PlaySound_GameEffect.Play(SoundLoop, false);
		CurStep = InternalStep.LOOP;
	}

	void UpdateStep_PLAY_ENDANI()
	{
		AnimationUtil.PlayAnimation(_Animation, EndAniName, WrapMode.Once, 1.0f);
		if (_lool_sound_inst_id != 0)
		{
           PlaySound_GameEffect.Stop(_lool_sound_inst_id);
		}
        PlaySound_GameEffect.Play(SoundEnd, false);
		CurStep = InternalStep.WAITDONE_ENDANI;
	}

	void UpdateStep_WAITDONE_ENDANI()
	{
		if (!AnimationUtil.IsPlayingAnimation(_Animation, EndAniName))
		{
			CurStep = InternalStep.COMPLETE;
		}
	}

	void UpdateStep_COMPLETE()
	{
		if (OnComplete != null)
		{
			OnComplete(EffectNameKey);
		}
		
		// Resetting to NONE makes the callback fire only once per play.
		CurStep = InternalStep.NONE;
	}

	#endregion block 'StrategyBase' Updates
}
